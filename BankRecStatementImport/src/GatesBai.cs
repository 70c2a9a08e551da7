#define MASKED

#define Custom
#define GatesBai
#define BankGatesBaiFile
//BUG#85209 - PVCS 
#define PVCS

#region using

using System;
using System.Windows;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.Win32;

#endregion

namespace BankRecStatementImport
{
    public class GatesBai : BAIImportBase
    {
        /// <summary>
        /// Fund code V holds a YYMMDD date in field 4, such as 240315, which gives 03/15/2024. An
        /// unparsable date keeps the previous cleared date.
        /// </summary>
        protected override void AdjustLocationAndCheckNumbers(string fundsCode)
        {
            if (fundsCode == "V")
            {   //change date for CLEARED CHECKS or IMMEDIATE WITHDRWALLS
                string strDate = strArray[4];
                // The Substring calls are outside the try, so a date field shorter than 6
                // characters throws.
                string strNewDate = "20" + strDate.Substring(0, 2);     //YY
                string sMonth = strDate.Substring(2, 2);                //MM
                string sDay = strDate.Substring(4, 2);                  //DD
                DateTime dt = CheckClearedDate;
                try { CheckClearedDate = Convert.ToDateTime(sMonth + "/" + sDay + "/" + strNewDate, System.Globalization.CultureInfo.GetCultureInfo("en-US")); }
                catch (InvalidCastException) { CheckClearedDate = dt; }
                catch (FormatException) { CheckClearedDate = dt; }

                if (BankCode == "475")
                {	  //take check # from record: 16 : record 401 : Filed 7   where field 7 is item 400
                    // TransactionDescription works because subrecord was terminated on another occasion
                    CheckNumber = strArray[7];
                }
            }
        }

        //"0000164429": US	C	BILL PAYMENT000164429
        //"0000166020": US	MISC C	000166020
        //"469494211": statement line item 0000005151	US BARCLAY CARD   C	BARCLAY CARD  -ACH WEB DEBIT-
        protected override void PreSaveLastMinuteProcessing(SqlConnection cn, SqlTransaction trx)
        {
            if (BankCode == "475")
                TransactionDescription = "";
        }
    }
}
