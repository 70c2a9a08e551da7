using System.Data.SqlClient;
using System.Windows.Forms;

namespace BankRecStatementImport
{
    // Handles import processing of the BAI file specific to BOM
    public class BAI_SBA_BOM : BAIImportBase
    {
        protected override void PreSaveLastMinuteProcessing(SqlConnection cn, SqlTransaction trx)
        {
            if (BankCode == "472")
            {
                // Only the check number is replaced here; the description is not changed.
                CheckNumber = strArrayPrevious[strArrayPrevious.Length - 1];
            }
        }
    }
}
