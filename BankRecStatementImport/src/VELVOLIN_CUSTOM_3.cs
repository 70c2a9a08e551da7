/*
 * Sets the merchant ID and card type for a parsed statement line. When BankCode is 165 they come
 * from processor-specific text in TransactionDescription; otherwise the ID comes from the
 * inherited strArrayPrevious array. PreSaveLastMinuteProcessing runs the inherited step, then
 * ExtractMerchantID, then blanks Location, so the extraction must come before the clearing.
 */
using System;
using System.Data.SqlClient;

namespace BankRecStatementImport
{
    class VELVOLIN_CUSTOM_3 : BAI_NOBANK_174
    {
        public VELVOLIN_CUSTOM_3()
        {
        }

        protected override void PreSaveLastMinuteProcessing(SqlConnection cn, SqlTransaction trx)
        {
            base.PreSaveLastMinuteProcessing(cn, trx);
            ExtractMerchantID();
            // Because Location is cleared after extraction, any location set there, such as "PP",
            // is empty when this method returns.
            Location = "";
        }

        protected override void ExtractMerchantID()
        {
            // For code 165 the ID is a fixed-width slice after a processor phrase: 10 characters
            // for American Express, 7 for Paymentech and 15 for either Shift4 phrase. When the
            // phrase is absent, MerchantID and CreditCardType stay as they were.
            if (BankCode == "165")
            {
                int nIndex = -1;
                if (TransactionDescription.IndexOf("AMERICAN EXPRESS") != -1)
                {
                    nIndex = TransactionDescription.IndexOf("AMERICAN EXPRESS SETTLEMENT");
                    if (nIndex != -1)
                    {
                        // The skipped length includes a trailing space that the search phrase
                        // lacks, so the ID starts after "SETTLEMENT ".
                        nIndex += "AMERICAN EXPRESS SETTLEMENT ".Length;
                        MerchantID = TransactionDescription.Substring(nIndex, 10);
                        CreditCardType = "A";
                    }
                }
                else if (TransactionDescription.IndexOf("PAYMENTECH") != -1)
                {
                    nIndex = TransactionDescription.IndexOf("PAYMENTECH DEPOSIT ");
                    if (nIndex != -1)
                    {
                        nIndex += "PAYMENTECH DEPOSIT ".Length;
                        MerchantID = TransactionDescription.Substring(nIndex, 7);
                        Location = "PP";
                        CreditCardType = "4";
                    }
                }
                else if (TransactionDescription.IndexOf("SHIFT4") != -1)
                {
                    nIndex = TransactionDescription.IndexOf("SHIFT4 PAYMENTS PYMT PROC ");
                    if (nIndex != -1)
                    {
                        nIndex += "SHIFT4 PAYMENTS PYMT PROC ".Length;
                        MerchantID = TransactionDescription.Substring(nIndex, 15);
                        CreditCardType = "4";
                    }
                    else if (TransactionDescription.IndexOf("SHIFT4 PYMT PROC ") != -1)
                    {
                        nIndex = TransactionDescription.IndexOf("SHIFT4 PYMT PROC ");
                        nIndex += "SHIFT4 PYMT PROC ".Length;
                        MerchantID = TransactionDescription.Substring(nIndex, 15);
                        CreditCardType = "4";
                    }
                }
            }
            else
            {
                MerchantID = strArrayPrevious[nCheckNumberIndex + 1];
            }
        }

        /// <summary>
        /// An empty override, so this format does nothing at this step.
        /// </summary>
        protected override void PadMultiLineTransactionDescription()
        {
        }
    }
}
