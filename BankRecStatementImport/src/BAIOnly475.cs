/*
 * Before each save, clears Location and, for every type code except 475, moves a non-zero check
 * number into the description as 'BANK DOCUMENT NUMBER n', leaving the check number '0'.
 */
using System;
using System.Data.SqlClient;

namespace BankRecStatementImport
{
    class BAIOnly475 : BAIImportBase
    {
        protected override void PreSaveLastMinuteProcessing(SqlConnection cn, SqlTransaction trx)
        {
            base.PreSaveLastMinuteProcessing(cn, trx);

            Location = "";

            try
            {
                // A non-numeric type code is caught below, so its check number stays in place.
                if (int.Parse(BankCode) != 475)  // not 475 BAI arrays use something else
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
