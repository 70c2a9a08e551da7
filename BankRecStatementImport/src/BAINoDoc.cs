/*
 * Before each save, clears Location and, for type codes below 400 or equal to 575 or 577, moves a
 * non-zero check number into the description as 'BANK DOCUMENT NUMBER n', leaving the check number
 * '0'.
 */
using System;
using System.Data.SqlClient;

namespace BankRecStatementImport
{
    class BAINoDoc : BAIImportBase
    {
        protected override void PreSaveLastMinuteProcessing(SqlConnection cn, SqlTransaction trx)
        {
            base.PreSaveLastMinuteProcessing(cn, trx);

            Location = "";

            try
            {
                // A non-numeric type code throws FormatException, which is swallowed, so the
                // record is saved unchanged apart from Location.
                if (!(int.Parse(BankCode) >= 400 && BankCode != "575") || BankCode == "577")
                {
                    if (CheckNumber.Length > 0 && CheckNumber != "0")
                    {
                        if (TransactionDescription.Length > 0)
                        {
                            TransactionDescription += " ";
                        }
                        TransactionDescription += "BANK DOCUMENT NUMBER " + CheckNumber;
                        CheckNumber = "0";
                    }
                }

            }
            catch (System.FormatException)
            {
            }
        }
    }
}
