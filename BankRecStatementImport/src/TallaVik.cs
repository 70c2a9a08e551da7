/*
 * Adjusts BAIImportBase rows for one bank's description text just before they are saved.
 * PreSaveLastMinuteProcessing first runs the base step, then pulls a merchant ID and card type out
 * of TransactionDescription. For four bank codes it moves the check number into the description
 * and replaces it with "0". The override of ExtractMerchantID picks a marker by searching for
 * fixed phrases in a set order. The private overload then reads the digit run that follows that
 * marker.
 */
using System;
using System.Data.SqlClient;

namespace BankRecStatementImport
{
    class TallaVik : BAIImportBase
    {
        protected override void PreSaveLastMinuteProcessing(SqlConnection cn, SqlTransaction trx)
        {
            base.PreSaveLastMinuteProcessing(cn, trx);
            // Runs before the description is extended below, so the appended LOCATION or BANK
            // DOCUMENT NUMBER text cannot affect the marker search.
            ExtractMerchantID();
            

            Location = "";

            if (BankCode == "142" ||
                BankCode == "173" ||
                BankCode == "301" ||
                BankCode == "451")
            {
                if (CheckNumber.Length > 0 && CheckNumber != "0")
                {
                    if (TransactionDescription.Length > 0) TransactionDescription += " ";
                    // Code 301 also records the number as Location and sets card type "C",
                    // replacing whatever ExtractMerchantID chose.
                    if (BankCode == "301")
                    {
                        TransactionDescription += "LOCATION " + CheckNumber;
                        Location = CheckNumber;
                        CreditCardType = "C";
                    }
                    else
                    {
                        TransactionDescription += "BANK DOCUMENT NUMBER " + CheckNumber;
                    }
                }
                // Set for all four codes, whether or not a number was moved.
                CheckNumber = "0";
            }
        }

        protected override void ExtractMerchantID()
        {
            MerchantID = "";
            CreditCardType = "";
            int start;
            start = TransactionDescription.IndexOf("AMERICAN EXPRESS");
            if (start != -1)
            {
                string[] tokens = TransactionDescription.Split(" ".ToCharArray(), 100);
                // Takes the second-to-last space-separated word. Example: "AMERICAN EXPRESS
                // SETTLEMENT 1234567 X" yields "1234567"; with a trailing space it would instead
                // yield the last word.
                MerchantID = tokens[tokens.Length - 2];
                CreditCardType = "A";
            }
            else
            {
                start = TransactionDescription.IndexOf("GE MONEY ");
                if (start == -1)
                {
                    start = TransactionDescription.IndexOf("GE CAPITAL ");
                }
                if (start != -1)
                {
                    if (TransactionDescription.Contains(" DEP "))
                    {
                        ExtractMerchantID(" DEP ", start);
                    }
                    else if (TransactionDescription.Contains(" DISC "))
                    {
                        ExtractMerchantID(" DISC ", start);
                    }
                    // Card type "O" is set even when neither marker is found and MerchantID stays
                    // empty.
                    CreditCardType = "O";
                }
                else
                {
                    start = TransactionDescription.IndexOf("VISA-MC");
                    if (start != -1)
                    {
                        ExtractMerchantID(" DEP ", start);
                        CreditCardType = "4";
                    }
                    else
                    {
                        start = TransactionDescription.IndexOf("BANKCARD CREDIT");
                        if (start != -1)
                        {
                            ExtractMerchantID(" DEP ", start);
                            CreditCardType = "4";
                        }
                        else
                        {
                            start = TransactionDescription.IndexOf("DISC DEP ");
                            if (start != -1)
                            {
                                ExtractMerchantID(" DEP ", start);
                                CreditCardType = "6";
                            }
                            else
                            {
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Searches for strSkip at or after nStartIndex and copies the run of digits right after
        /// it. Example: "VISA-MC DEP 887766 ABC" gives "887766". If strSkip is absent, MerchantID
        /// is left as it was.
        /// </summary>
        private void ExtractMerchantID(string strSkip, int nStartIndex)
        {
            int temp1;
            temp1 = TransactionDescription.IndexOf(strSkip, nStartIndex);
            if (temp1 != -1)
            {
                temp1 += strSkip.Length;
                MerchantID = "";
                while (temp1 < TransactionDescription.Length && Char.IsDigit(TransactionDescription[temp1]))
                    MerchantID += TransactionDescription[temp1++];
            }
        }
    }
}
