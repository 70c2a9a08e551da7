/*
 * Before each held BAI record is saved, MerchantID, Location and CreditCardType are cleared after
 * the base step. For type codes 175 and 108, ProcessCheckNumberForBAI175 then rewrites the check
 * number, description and those fields in place.
 */
namespace BankRecStatementImport
{
    using System.Data.SqlClient;

    internal class BridaRioJan2013CustomFormat : BAIImportBase
    {
        protected override void PreSaveLastMinuteProcessing(SqlConnection cn, SqlTransaction trx)
        {
            base.PreSaveLastMinuteProcessing(cn, trx);
            this.MerchantID = "";
            this.Location = "";
            this.CreditCardType = "";
            if ((this.BankCode == "175") || (this.BankCode == "108"))
            {
                LannoVanCommon.ProcessCheckNumberForBAI175(ref this.CheckNumber, ref this.TransactionDescription, ref this.MerchantID, ref this.CreditCardType, ref this.Location);
            }
        }
    }
}
