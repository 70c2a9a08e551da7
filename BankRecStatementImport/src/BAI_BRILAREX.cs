/*
 * Before each save, clears MerchantID and CreditCardType and refills them from phrases in the
 * finished description, for the three card settlement texts it recognizes. Records with none of
 * those phrases are saved with both fields empty. The checks run in a fixed order, and the first
 * match wins.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace BankRecStatementImport
{
    public class BAI_BRILAREX : BAIImportBase
    {
        // Overrides
        protected override void PreSaveLastMinuteProcessing(SqlConnection cn, SqlTransaction trx)
        {
            MerchantID = "";
            CreditCardType = "";
            ExtractMerchantID();
        }
        
        private int CheckAmericanExpress()
        {
            int indx = TransactionDescription.IndexOf("AMERICAN EXPRESS SETTLEMENT");  
            if (indx >= 0)
            {
                CreditCardType = "A";
                // The phrase alone is 27 characters, so the description always has at least ten
                // characters to take from its end.
                MerchantID = TransactionDescription.Substring(TransactionDescription.Length - 10, 10);
            }
            return indx;
        }
    
        private int CheckVisaMC()
        {
            int indx = TransactionDescription.IndexOf("MERCHANT BNKCD");  
            if (indx >= 0)
            {
                CreditCardType = "4";
                // The merchant ID is the text after the last space of the description.
                var splitString = TransactionDescription.Split(new char[] { ' ' });
                if (splitString != null) 
                {
                    MerchantID = splitString[splitString.Length - 1];
                }
            }
            return indx;
        }
    
        private int CheckDiscover()
        {
            int indx = TransactionDescription.IndexOf("DISCOVER NETWORK SETTLEMENT");  
            if (indx >= 0)
            {
                CreditCardType = "6";
                var splitString = TransactionDescription.Split(new char[] { ' ' });
                if (splitString != null)
                {
                    MerchantID = splitString[splitString.Length - 1];
                }
            }
            return indx;
        }
        
        protected override void ExtractMerchantID()
        {
            // Each check returns -1 when its phrase is absent, which lets the next check run.
            int indx = CheckVisaMC();
            if (indx < 0) {
                indx = CheckAmericanExpress();
            }
            if (indx < 0) {
                indx = CheckDiscover();
            }
        }
    }
}
