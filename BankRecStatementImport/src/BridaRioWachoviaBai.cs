/*
 * Runs the standard pre-save step, then sets card type "C" and replaces MerchantID with the raw
 * field at the check-number index, so "ZX" prefixes are kept. GetCheckNumber starts that index at
 * 4 and returns "0".
 */
namespace BankRecStatementImport
{
    using System.Data.SqlClient;

    internal class BridaRioWachoviaBai : BridaRioStandardBai
    {
        protected override string GetCheckNumber()
        {
            this.nCheckNumberIndex = 4;
            this.AdjustFieldIndexForFundsCode(ref this.nCheckNumberIndex);
            return "0";
        }

        protected override void PreSaveLastMinuteProcessing(SqlConnection cn, SqlTransaction trx)
        {
            base.PreSaveLastMinuteProcessing(cn, trx);
            this.CreditCardType = "C";
            try
            {
                this.MerchantID = this.strArrayPrevious[this.nCheckNumberIndex];
            }
            catch
            {
                this.MerchantID = "";
            }
        }
    }
}
