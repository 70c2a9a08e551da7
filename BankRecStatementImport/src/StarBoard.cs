/*
 * Post-processes each parsed BAI row for one bank just before save, rewriting check number,
 * location, merchant ID, card type and description by bank code. Codes 142, 173, 301 and 451 take
 * a merchant ID and card type from markers in the description and move any check number into the
 * text. Codes 275 and 575 read an account number from the description; if it matches one of the
 * checkbook's linked accounts, the check number becomes a dated ZBAXFR_ key. Linked accounts are
 * fetched through the open transaction and kept on the instance for later rows.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace BankRecStatementImport
{
    internal class StarBoard : BAIImportBase
    {
        /// <summary>
        /// Linked accounts for CurrentCheckBookID, loaded on the first 275 or 575 row. A null
        /// result is fetched again on the next such row.
        /// </summary>
        private DataSet dsLinkedAccounts = null;

        protected override void PreSaveLastMinuteProcessing (SqlConnection cn, SqlTransaction trx)
        {
            base.PreSaveLastMinuteProcessing (cn, trx);

            // Cleared after the base step so each row starts with no location, merchant ID or card
            // type.
            Location = "";
            MerchantID = "";
            CreditCardType = "";

            if (BankCode == "142" || BankCode == "173" || BankCode == "301" || BankCode == "451")
            {
                ExtractMerchantID ();

                if (CheckNumber.Length > 0 && CheckNumber != "0")
                {
                    // The space is added before the code is examined, so an RCM change-order row
                    // ends with a trailing space and no added text.
                    if (TransactionDescription.Length > 0)
                    {
                        TransactionDescription += " ";
                    }
                    // For 301, an RCM change-order payment keeps its raw check field prefixed with
                    // X, and any other 301 row turns the check number into its location. Both
                    // paths set card type C, replacing any type found by ExtractMerchantID.
                    if (BankCode == "301")
                    {
                        if (TransactionDescription.StartsWith ("RCM CHANGE ORDER PAYMENT"))
                        {
                            CheckNumber = "X" + this.strArrayPrevious[this.nCheckNumberIndex];
                        }
                        else
                        {
                            TransactionDescription += "LOCATION " + CheckNumber;
                            Location = CheckNumber;
                            CheckNumber = "0";
                        }
                        CreditCardType = "C";
                    }
                    else
                    {
                        TransactionDescription += "BANK DOCUMENT NUMBER " + CheckNumber;
                        CheckNumber = "0";
                    }
                }
            }
            else if (BankCode == "275" || BankCode == "575")
            {
                string strSearchString = "ZBA TRANSFER ";

                // Code 275 reads the account after "ZBA TRANSFER FROM ", and code 575 reads it
                // after "ZBA TRANSFER TO ".
                if (BankCode == "275")
                {
                    strSearchString += "FROM ";
                }
                else
                {
                    strSearchString += "TO ";
                }
                ExtractMerchantID (strSearchString, 0);
                CheckNumber = "0";

                if (dsLinkedAccounts == null)
                {
                    dsLinkedAccounts = BankImportSysaNor.BANK_REC_GET_SECONDARY_ACCOUNTS_FOR_CHECKBOOKID (cn, trx, CurrentCheckBookID);
                }

                if (dsLinkedAccounts != null && MerchantID.Length > 0)
                {
                    // Each "Account Numbers" value must parse as a decimal.
                    for (int i = 0; i < dsLinkedAccounts.Tables[0].Rows.Count; i++)
                    {
                        // If no account digits were found, MerchantID is left empty from the reset
                        // above and no comparison is made. Comparing as decimals
                        // makes leading zeros irrelevant.
                        if (decimal.Parse (dsLinkedAccounts.Tables[0].Rows[i]["Account Numbers"].ToString ()) == decimal.Parse (MerchantID))
                        {
                            // The key is ZBAXFR_ plus the file creation date as yyyyMMdd. The loop
                            // stops at the first matching account.
                            CheckNumber = "ZBAXFR_";
                            CheckNumber += FileCreatedDate.Year.ToString ();
                            CheckNumber += FileCreatedDate.Month.ToString ("D2");
                            CheckNumber += FileCreatedDate.Day.ToString ("D2");
                            break;
                        }
                    }
                }
            }
            else if (BankCode == "666")
            {
                // A currency-and-coin shipment keeps its raw check field prefixed with X. Other
                // 666 rows leave CheckNumber as the base step set it.
                if (TransactionDescription.StartsWith ("CURRENCY AND COIN SHIPPED"))
                {
                    CheckNumber = "X" + this.strArrayPrevious[this.nCheckNumberIndex];
                }
            }
        }

        protected override void ExtractMerchantID ()
        {
            // Markers are tried in the order gift card, American Express, bankcard deposit. The
            // first one found sets card type G, A or 4, even if no ID follows.
            int n = TransactionDescription.IndexOf ("256 GIFT CARD GIFT CARD");
            if (n != -1)
            {
                ExtractMerchantID ("256 GIFT CARD GIFT CARD ", n);
                CreditCardType = "G";
            }
            else
            {
                n = TransactionDescription.IndexOf ("AMERICAN EXPRESS PAYMENT");
                if (n != -1)
                {
                    ExtractAmexMerchantID ();
                    CreditCardType = "A";
                }
                else
                {
                    n = TransactionDescription.IndexOf ("5-3 BANKCARD CREDIT DEP");
                    if (n != -1)
                    {
                        ExtractMerchantID ("5-3 BANKCARD CREDIT DEP ", n);
                        CreditCardType = "4";
                    }
                }
            }
        }

        private void ExtractMerchantID (string strSkip, int nStartIndex)
        {
            // Collects the unbroken run of digits right after the marker, so "5-3 BANKCARD CREDIT
            // DEP 98765 X" gives "98765". MerchantID is emptied first, but left untouched when the
            // marker is absent.
            int n = TransactionDescription.IndexOf (strSkip, nStartIndex);
            if (n != -1)
            {
                n += strSkip.Length;
                MerchantID = "";
                while (n < TransactionDescription.Length && Char.IsDigit (TransactionDescription[n]))
                {
                    MerchantID += (TransactionDescription[n++]).ToString ();
                }
            }
        }

        private void ExtractAmexMerchantID ()
        {
            // Takes the second-to-last space-separated token and drops its leading non-digits, so
            // "... PAYMENT SE1234567 XYZ" gives "1234567". Characters after the first digit are
            // kept as they are, and a token with no digit leaves MerchantID unchanged.
            string[] strArray = TransactionDescription.Split (" ".ToCharArray (), 100);
            string strTemp = strArray[strArray.Length - 2];
            int n = 0;
            while (n < strTemp.Length && !Char.IsDigit (strTemp[n]))
            {
                n++;
            }
            if (n < strTemp.Length)
            {
                MerchantID = strTemp.Substring (n);
            }
        }
    }
}
