#define MASKED

#define WELNOFEN_NOBANK_MODE
#define BankNobankHzgFile
#define BankRecon
//BUG#85209 - PVCS 
#define PVCS

#region using

using System.Windows;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.Win32;

#endregion

namespace BankRecStatementImport
{
    internal class WELNOFEN_NOBANK_BAI : BaiNobankBase
    {
        //Last 2 digits hold the Funds Availability Code which can make the splitting incorrect
        //Item 16 - Filed 6   V160000000000002000000
        // CHECK NUMBER = the last filed in record: 50=1675
        protected override string GetCheckNumber()
        {
            //50 1675
            nCheckNumberIndex = strArray.Length - 1;        //take the very last field
            string strCheckNumber = "0";
            // An empty strArray gives index -1, and -1 < 0 is false... actually -1 < 0 is true, so
            // an empty array throws here.
            if (nCheckNumberIndex < strArray.Length)
                strCheckNumber = strArray[nCheckNumberIndex];
            return strCheckNumber;
        }
        protected override void AdjustLocationAndCheckNumbers(string fundsCode)
        {
            Location = "";
        }

        protected override void PreSaveLastMinuteProcessing(SqlConnection cn, SqlTransaction trx)
        {
            bool bBaseFunction = false;
            // For these banks a non-zero check number is moved into the description, and base
            // processing is skipped entirely.
            if ((BankCode == "169" || BankCode == "201" || BankCode == "501") || BankCode == "698")
            {
                if (CheckNumber != "0")
                {
                    if (TransactionDescription.Length > 0)
                        TransactionDescription += "     ";
                    TransactionDescription += "BANK DOCUMENT NUMBER ";
                    TransactionDescription += CheckNumber;

                    // Bank reporting file uses reference number in c:114 whenever this value is populated.
                    // Gala ignores the field and goes to 2nd sub-record 16 for transaction number.
                    // For B of A, always use c:114.
                    CheckNumber = "0";
                }
                else
                    bBaseFunction = true;
            }
            else
                bBaseFunction = true;

            // The base runs only when the description was not changed here.
            if (bBaseFunction)
                base.PreSaveLastMinuteProcessing(cn, trx);
        }
    }
}
