using System;
using System.Linq;

namespace BankRecStatementImport
{
    class MELNOLIO : BAIFFB
    {
        #region PreSaveLastMinuteProcessing
        /// <summary>
        /// For bank codes 169 and 469 (credit card entries), the merchant ID is read from the
        /// description, and the check number is forced to "0".
        /// </summary>
        protected override void PreSaveLastMinuteProcessing(System.Data.SqlClient.SqlConnection cn, System.Data.SqlClient.SqlTransaction trx)
        {
            base.PreSaveLastMinuteProcessing(cn, trx);

            //
            // Check to see if this is a credit card
            //   - If it is, then obtain the merchant account from the description
            //
            if (BankCode == "169" || BankCode == "469")
            {
                MerchantID = "";
                CheckNumber = "0";

                //
                // Description pattern is ...
                //  MMDD 01274599D1228 VISA SALE 12/11 CUSTOMER ID:   123456789012345 *****  EDC SLIP
                //
                //  - VISA SALE = Visa charge
                //  - VISA RET-DB = Visa debit (represented as negative. in the file)
                //  - MC INTERCHANGE = Master Credit credit ???
                //  - MC SALE = Master credit charge
                //  - MC RET-DB = Master Credit debit (represented as negative. in the file)
                //  - DISCVR.SALE = Discover credit charge
                //  - STORM RET-DB = Discover debit (represented as negative. in the file)
                //  - STORM SALE = Discover credit charge
                //
                if (TransactionDescription.Contains("CUSTOMER ID:"))
                {
                    // Card type "4" is set whenever "CUSTOMER ID:" appears, even when the
                    // three-space form is missing and no merchant ID is extracted.
                    CreditCardType = "4";

                    int loc = TransactionDescription.IndexOf("CUSTOMER ID:   ");
                    if (loc != -1)
                    {
                        string strMerchantId;
                        int pos;

                        //
                        // Get the merchant account
                        //
                        loc = loc + "CUSTOMER ID:   ".Length;

                        try
                        {
                            //
                            // Extract the string beyond the credit card text
                            //
                            strMerchantId = TransactionDescription.Substring(loc);

                            //
                            // Get ID then add to BankRecStatementWork
                            //
                            pos = strMerchantId.IndexOf(" ");
                            if (pos == -1) pos = strMerchantId.Length;
                            // Takes the text up to the next space and parses it as a decimal,
                            // which drops leading zeros. For example, "012345 *****" gives
                            // "12345". Text that is not a number clears the ID.
                            MerchantID = decimal.Parse(TransactionDescription.Substring(loc, pos)).ToString();
                        }
                        catch (System.FormatException)
                        {
                            MerchantID = "";
                        }
                    }
                }
            }
        }
     
        #endregion
    }
}
