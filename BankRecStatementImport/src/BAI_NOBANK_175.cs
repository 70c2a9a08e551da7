/*
 * Sets the bank-code list before each inherited hook runs: type code 175 alone for the
 * check-number and location steps, and a wider list for the save step.
 */
using System.Data.SqlClient;

namespace BankRecStatementImport
{
    class BAI_NOBANK_175 : BaiNobankBase
    {
        protected override string GetCheckNumber()
        {
            strBankCodes = " 175 ";
            return base.GetCheckNumber();
        }

        protected override void AdjustLocationAndCheckNumbers(string fundsCode)
        {
            strBankCodes = " 175 ";
            base.AdjustLocationAndCheckNumbers(fundsCode);
        }

        protected override void PreSaveLastMinuteProcessing(SqlConnection cn, SqlTransaction trx)
        {
            // Each override sets its own list, so every hook sees the right list whatever ran
            // before it.
            strBankCodes = " 175 353 399 629 695 ";
            base.PreSaveLastMinuteProcessing(cn, trx);
        }
    }
}
