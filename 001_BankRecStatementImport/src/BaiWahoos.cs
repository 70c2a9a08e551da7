using System;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace BankRecStatementImport
{
    public class BaiWahoos : BAIImportBase
    {
        protected override DateTime PreProcessBaiRecord16(string[] strArray, DateTime CheckClearedDate) {

            // For these type codes the date sits inside the description, 26 characters before the
            // end, as MMDDYY. The date read here comes from the previous record's description,
            // because this runs before the buffer is flushed.
            if (BankCode == "165" || BankCode == "455") {
                int strlen = TransactionDescription.Trim().Length;

                if (strlen > 26) {
                    strlen = strlen - 26;
                }

                try {
                    string dt = TransactionDescription.Substring(strlen, 6);
                    CheckClearedDate = System.Convert.ToDateTime(dt.Substring(0, 2) + "/" + dt.Substring(2, 2) + "/" + dt.Substring(4, 2));
                } catch (FormatException) {
                } catch (ArgumentOutOfRangeException) {
                } catch (IndexOutOfRangeException) {
                }
            }
            return CheckClearedDate;
        }

    }

}
