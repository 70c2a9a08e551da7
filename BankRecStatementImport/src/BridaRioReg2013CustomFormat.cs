/*
 * After the base pre-save step, type 175 records have their check number, description, MerchantID,
 * CreditCardType and Location rewritten in place; other codes keep the base values.
 */
namespace BankRecStatementImport
{
    using System.Data.SqlClient;

    internal class BridaRioReg2013CustomFormat : BAIFFB
    {
        protected override void PreSaveLastMinuteProcessing(SqlConnection cn, SqlTransaction trx)
        {
            base.PreSaveLastMinuteProcessing(cn, trx);
            if (this.BankCode == "175")
            {
                LannoVanCommon.ProcessCheckNumberForBAI175(ref this.CheckNumber, ref this.TransactionDescription, ref this.MerchantID, ref this.CreditCardType, ref this.Location);
            }
        }
    }
}
