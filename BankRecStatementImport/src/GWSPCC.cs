/*
 * Adjusts parsed records for bank codes 165 and 455 by clearing the merchant ID and setting the
 * check number to "0". When the description holds a recognised tag, it also sets card type "4" and
 * takes the number after the tag as the merchant ID. For 455 the three tags are tried in order and
 * the first one present wins. Other codes keep the values the base class produced.
 */
using System;
using System.Linq;
using System.Data.SqlClient;

namespace BankRecStatementImport
{
    /// <summary>
    /// For codes 165 and 455 the card type and a numeric merchant ID come from fixed, space-padded
    /// tags; the space counts must match exactly.
    /// </summary>
    class GWSPCC : BAIFFB
    {
        public GWSPCC()
        {
        }

        protected override void PreSaveLastMinuteProcessing(SqlConnection cn, SqlTransaction trx)
        {
            base.PreSaveLastMinuteProcessing(cn, trx);

            switch (BankCode)
            {
                case "165":
                    MerchantID = "";
                    CheckNumber = "0";
                    // Without the tag, MerchantID stays empty and the card type keeps the base
                    // value.
                    if (TransactionDescription.Contains("DEPOSIT    ID:"))
                    {
                        CreditCardType = "4";
                        ExtractNumericMerchantID("DEPOSIT    ID:");
                    }
                    break;

                case "455":
                    MerchantID = "";
                    CheckNumber = "0";
                    if (TransactionDescription.Contains("DES:INTERCHNG  ID:"))
                    {
                        CreditCardType = "4";
                        ExtractNumericMerchantID("DES:INTERCHNG  ID:");
                    }
                    else if (TransactionDescription.Contains("DES:FEE        ID:"))
                    {
                        CreditCardType = "4";
                        ExtractNumericMerchantID("DES:FEE        ID:");
                    }
                    else if (TransactionDescription.Contains("DES:DISCOUNT   ID:"))
                    {
                        CreditCardType = "4";
                        ExtractNumericMerchantID("DES:DISCOUNT   ID:");
                    }
                    break;
            }
        }

        /// <summary>
        /// Reads the text after the first occurrence of strTag up to the next space and stores it
        /// in numeric form. Example: "DEPOSIT    ID:000789 X" gives "789". Non-numeric text gives
        /// an empty merchant ID, and so does a space right after the tag, because that yields an
        /// empty string.
        /// </summary>
        private void ExtractNumericMerchantID(string strTag)
        {
            int nIndex = TransactionDescription.IndexOf(strTag);
            if (nIndex != -1)
            {
                nIndex += strTag.Length;
                try
                {
                    string strRemainder = TransactionDescription.Substring(nIndex);
                    int nEnd = strRemainder.IndexOf(" ");
                    if (nEnd == -1) nEnd = strRemainder.Length;
                    // When no space follows the ID, the ID runs to the end of the description.
                    MerchantID = decimal.Parse(TransactionDescription.Substring(nIndex, nEnd)).ToString();
                }
                catch (FormatException)
                {
                    MerchantID = "";
                }
            }
        }
    }
}
