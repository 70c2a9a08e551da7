/*
 * Replaces the base date rule: field 4 of each 16 line, as YYMMDD or YYYYMMDD, becomes the record
 * date whatever the funds code, without the raise to the group date.
 */
using System;
using System.Data.SqlClient;

namespace BankRecStatementImport
{
    public class BAI_SUN_MTH : BAIImportBase
    {
        // overrides
        
        protected override DateTime PreProcessBaiRecord16(string[] strArray, DateTime CheckClearedDate) {

            // Parse errors are not caught here, so a bad date aborts the import; other lengths
            // keep the incoming date.
            if (strArray[4].Length == 6) {  // Or other date, as necessary
                CheckClearedDate = System.Convert.ToDateTime(strArray[4].Substring(2, 2) + "/" + strArray[4].Substring(4, 2) + "/" + strArray[4].Substring(0, 2), System.Globalization.CultureInfo.GetCultureInfo("en-US"));
            }
            else if (strArray[4].Length == 8) {
                CheckClearedDate = System.Convert.ToDateTime(strArray[4].Substring(4, 2) + "/" + strArray[4].Substring(6, 2) + "/" + strArray[4].Substring(0, 4), System.Globalization.CultureInfo.GetCultureInfo("en-US"));
            }
            return CheckClearedDate;
        }

    }
}
