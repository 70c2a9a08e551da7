using System;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace BankRecStatementImport
{
    class BAI_VELVOLIN_CHASE : BAI_NOBANK_175
    {
        protected override void PreSaveLastMinuteProcessing(SqlConnection cn, SqlTransaction trx)
        {
            // The base rewrite runs first, so the ID patterns below also see the appended document
            // number.
            base.PreSaveLastMinuteProcessing(cn, trx);  // for the common nobank utilities

            // Clears Location before extraction, so only the PP or NET values set in
            // ExtractMerchantID are kept.
            Location = "";
            ExtractMerchantID();
        }

        protected override void ExtractMerchantID()
        {
            // this next section is specific to the Chase bank (format?)
            if (BankCode == "165")
            {
                // Chase records have "NAME=" and "ID NO=" preceeding MerchantIDs and CC names, 
                // but can be multiline and CC Number and company name truncated to 26 characters
                int indexOfName = -1;

                // Look specific for each of the four credit card handlers
                if (TransactionDescription.IndexOf("NAME=AMERICAN EXPRESS") != -1)
                {
                    indexOfName = TransactionDescription.IndexOf("ID NO=");  
                    if (indexOfName != -1)
                    {
                        indexOfName += "ID NO=".Length;
                        // A fixed-length take; the call throws ArgumentOutOfRangeException if the
                        // description ends sooner.
                        MerchantID = TransactionDescription.Substring(indexOfName, 10);
                        CreditCardType = "A";
                    }
                }
                else if (TransactionDescription.IndexOf("NAME=MERCHANT BNKCD") != -1)
                {
                    indexOfName = TransactionDescription.IndexOf(" =");  
                    if (indexOfName != -1)
                    {
                        indexOfName += " =".Length;
                        MerchantID = TransactionDescription.Substring(indexOfName, 12);
                        CreditCardType = "4";
                    }
                    else
                    {
                        indexOfName = TransactionDescription.IndexOf("IND ID NO=");  
                        if (indexOfName != -1)
                        {
                            indexOfName += "IND ID NO=".Length;
                            MerchantID = TransactionDescription.Substring(indexOfName, 12);
                            CreditCardType = "4";
                        }
                    }
                }
                else if (TransactionDescription.IndexOf("NAME=PAYMENTECH") != -1)
                {
                    indexOfName = TransactionDescription.IndexOf("ID NO=");  
                    if (indexOfName != -1)
                    {
                        indexOfName += "ID NO=".Length;
                        MerchantID = TransactionDescription.Substring(indexOfName, 7);
                        Location = "PP";
                        CreditCardType = "4";
                    }
                }
                else if (TransactionDescription.IndexOf("ORIG CO NAME=Velvolin") != -1)
                {
                    indexOfName = TransactionDescription.IndexOf("ORIG ID=");
                    if (indexOfName != -1)
                    {
                        indexOfName += "ORIG ID=".Length;
                        MerchantID = TransactionDescription.Substring(indexOfName, 10);
                        Location = "NET";
                        CreditCardType = "C";
                    }
                }
            }
            // End Chase specific

            else  // treat as non-chase
            {
                // Uses the field after the check number on the buffered 16 line; it throws
                // IndexOutOfRangeException if that field is absent.
                MerchantID = strArrayPrevious[nCheckNumberIndex + 1];
            }
        }

        protected override void PadMultiLineTransactionDescription()
        {
            // do nothing;  Chase starts at offset 43 in multi-line records and lines don't need to be extended with spaces.
        }
    }
}
