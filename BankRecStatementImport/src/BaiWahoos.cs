using System;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace BankRecStatementImport
{
    public class BaiWahoos : BAIImportBase
    {
        protected override void PreSaveLastMinuteProcessing(SqlConnection cn, SqlTransaction trx) {

            // For these type codes the date sits inside the description, 26 characters before the
            // end, as MMDDYY. It becomes the date of the record being saved.
            if (BankCode == "165" || BankCode == "455") {
                int strlen = TransactionDescription.Trim().Length;

                if (strlen > 26) {
                    strlen = strlen - 26;
                }

                try {
                    string dt = TransactionDescription.Substring(strlen, 6);
                    CheckClearedDate = System.Convert.ToDateTime(dt.Substring(0, 2) + "/" + dt.Substring(2, 2) + "/" + dt.Substring(4, 2), System.Globalization.CultureInfo.GetCultureInfo("en-US"));
                } catch (FormatException) {
                } catch (ArgumentOutOfRangeException) {
                } catch (IndexOutOfRangeException) {
                }
            }
        }

    }

}
