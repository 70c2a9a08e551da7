/*
 * Before each save, takes the check number from a trailing field of the buffered 16 line for four
 * type codes. It then moves that number into the description as a bank document number, leaving
 * the check number '0'.
 */
using System.Data.SqlClient;
using System.Windows.Forms;

namespace BankRecStatementImport
{
    public class BAI_PAM_BOA : BAIImportBase
    {

        protected override void PreSaveLastMinuteProcessing(SqlConnection cn, SqlTransaction trx)
        {
            bool fMove = false;

            // strArrayPrevious is set whenever a record is buffered, so it is non-null when a save
            // runs.
            if (BankCode == "187" || BankCode == "301")
            {
                // one more field ahead
                CheckNumber = strArrayPrevious[strArrayPrevious.Length-2];
                fMove = true;
            }
            else if (BankCode == "201" || BankCode == "501")
            {
                // two more fields ahead
                CheckNumber = strArrayPrevious[strArrayPrevious.Length-1];
                fMove = true;
            }

            if (fMove) {
                if (TransactionDescription.Length > 0) {
                    TransactionDescription += " ";
                }
                TransactionDescription += "BANK DOCUMENT NUMBER " + CheckNumber;
                CheckNumber = "0";
            }

        }
    }
}
