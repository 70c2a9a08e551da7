/*
 * Before saving, MerchantID is taken from strArrayPrevious at the check-number index. Values
 * starting "ZX" or "ACH" mark the record as card type "C" with an empty location.
 */
namespace BankRecStatementImport
{
    using System.Data.SqlClient;

    internal class BridaRioStandardBai : BAIFFB
    {
        protected override void PreSaveLastMinuteProcessing(SqlConnection cn, SqlTransaction trx)
        {
            base.PreSaveLastMinuteProcessing(cn, trx);
            try
            {
                this.MerchantID = this.strArrayPrevious[this.nCheckNumberIndex];
                if ((this.MerchantID.Substring(0, 2) == "ZX") || (this.MerchantID.Substring(0, 3) == "ACH"))
                {
                    this.Location = "";
                    this.CreditCardType = "C";
                    if (this.MerchantID.Substring(0, 2) == "ZX")
                    {
                        // The first three characters are dropped, so "ZX-12345" becomes "12345".
                        this.MerchantID = this.MerchantID.Substring(3);
                    }
                }
            }
            catch
            {
                // Any exception here, such as a value shorter than three characters or an index
                // past the end of strArrayPrevious, leaves MerchantID empty.
                this.MerchantID = "";
            }
        }
    }
}
