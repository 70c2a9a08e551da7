/*
 * Fills location, merchant ID, card type and description text for a parsed statement line
 * according to its BankCode. PreSaveLastMinuteProcessing clears those fields and takes a
 * two-character location from the inherited strArrayPrevious array. It then appends a document
 * number for codes below 400 and code 455, and adds a deposit number from BuildDepositNumber for
 * codes 165 and 301. For 165 the card type comes from ExtractMerchantID, which reads the ID after
 * "CO ID:" and picks a type code from keywords, so it must run before the type-to-prefix mapping.
 */
using System;
using System.Data.SqlClient;

namespace BankRecStatementImport
{
    class EvreNiaV2 : BAIFFB
    {
        public EvreNiaV2()
        {
        }

        protected override void PreSaveLastMinuteProcessing(SqlConnection cn, SqlTransaction trx)
        {
            base.PreSaveLastMinuteProcessing(cn, trx);

            Location = "";
            MerchantID = "";
            CreditCardType = "";

            // Every code except 475 takes Location from the last two characters of the slot after
            // nCheckNumberIndex, so "00017" becomes "17".
            if (BankCode != "475")
            {
                Location = strArrayPrevious[nCheckNumberIndex + 1];
                Location = Location.Substring(Location.Length - 2);
            }

            string strType = "";

            // int.Parse requires a numeric BankCode here. The document number is appended before
            // CheckNumber is reset to "0", so the original number reaches the description.
            if (int.Parse(BankCode) < 400 || BankCode == "455")
            {
                AppendDocumentNumberToDescription();
                CheckNumber = "0";
            }

            switch (BankCode)
            {
                case "165":
                    ExtractMerchantID();
                    switch (CreditCardType)
                    {
                        case "A":
                            strType = "AM";
                            break;
                        case "4":
                            strType = "VM";
                            break;
                        default:
                            strType = "OT";
                            break;
                    }
                    BuildDepositNumber(strType);
                    break;

                case "455":
                case "501":
                case "301":
                    CreditCardType = "C";
                    if (BankCode == "301")
                    {
                        BuildDepositNumber("CA");
                    }
                    else
                    {
                        CheckNumber = "0";
                    }
                    break;
            }
        }

        private void AppendDocumentNumberToDescription()
        {
            // Nothing is appended when the description is empty.
            if (TransactionDescription.Length > 0)
            {
                TransactionDescription += " ";
                TransactionDescription = TransactionDescription + "BANK DOCUMENT NUMBER " + CheckNumber;
            }
        }

        /// <summary>
        /// Produces location, type and cleared date joined by dashes, with a four-digit year
        /// followed by a two-digit month and day; Location "17" with type "VM" gives "17-VM-"
        /// followed by those eight digits.
        /// </summary>
        private void BuildDepositNumber(string strType)
        {
            string strDepositNumber = Location + "-" + strType + "-";
            strDepositNumber = strDepositNumber + CheckClearedDate.Year.ToString() + CheckClearedDate.Month.ToString("00") + CheckClearedDate.Day.ToString("00");

            if (TransactionDescription.Length > 0)
            {
                TransactionDescription += " ";
            }
            TransactionDescription = TransactionDescription + "DEPOSIT NUMBER " + strDepositNumber;
        }

        protected override void ExtractMerchantID()
        {
            ExtractMerchantID("CO ID:", 0);

            // Keywords are checked in this order and the first match wins; a description that
            // matches none gets "O".
            if (TransactionDescription.IndexOf("BANKCARD") != -1)
            {
                CreditCardType = "4";
            }
            else if (TransactionDescription.IndexOf("AMERICAN EXPRESS") != -1)
            {
                CreditCardType = "A";
            }
            else if (TransactionDescription.IndexOf("GLOBAL PAY") != -1)
            {
                CreditCardType = "L";
            }
            else if (TransactionDescription.IndexOf("GREATERGIVING") != -1)
            {
                CreditCardType = "R";
            }
            else if (TransactionDescription.IndexOf("MINNOWFISH") != -1)
            {
                CreditCardType = "M";
            }
            else if (TransactionDescription.IndexOf("SAGE PAYMENT") != -1)
            {
                CreditCardType = "S";
            }
            else if (TransactionDescription.IndexOf("UNITED WAY") != -1)
            {
                CreditCardType = "W";
            }
            else
            {
                CreditCardType = "O";
            }
        }

        /// <summary>
        /// Copies the characters after the first strSkip found at or past nStartIndex, up to
        /// whitespace or the end, so "CO ID:1234567 SEC:CCD" gives "1234567". Without the tag,
        /// MerchantID keeps its previous value.
        /// </summary>
        private void ExtractMerchantID(string strSkip, int nStartIndex)
        {
            int nIndex = TransactionDescription.IndexOf(strSkip, nStartIndex);
            if (nIndex != -1)
            {
                nIndex += strSkip.Length;
                MerchantID = "";
                while (nIndex < TransactionDescription.Length && !char.IsWhiteSpace(TransactionDescription, nIndex))
                {
                    MerchantID += TransactionDescription[nIndex++].ToString();
                }
            }
        }
    }
}
