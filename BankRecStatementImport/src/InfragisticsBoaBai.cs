#define MASKED

#define Custom
#define InfragisticsBoaBai
#define BankIIFile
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
    /// <summary>
    /// Location is cleared for every bank; only 275, 455 and 575 move the check number into the
    /// description.
    /// </summary>
    internal class InfragisticsBoaBai : BAIImportBase
    {
        protected override void PreSaveLastMinuteProcessing(SqlConnection cn, SqlTransaction trx)
        {
            base.PreSaveLastMinuteProcessing(cn, trx);

            // Bank reporting file uses reference number in c:114 whenever this value is populated.
            // Gala ignores the field and goes to 2nd sub-record 16 for transaction number.
            // For B of A, always use c:114.
            Location = "";

            //CheckNumber is actual check number; MerchantID is flagg for DEPOSIT
            if (BankCode == "275" || BankCode == "455" || BankCode == "575")     //2nd - Premiere, 3rd - North West
            {
                // A check number of "0" or empty means there is none, so nothing is appended.
                if (CheckNumber.Length > 0 && CheckNumber != "0")
                {
                    if (TransactionDescription.Length > 0)
                        TransactionDescription += " ";
            
                    TransactionDescription  += "BANK DOCUMENT NUMBER " + CheckNumber; 
                    CheckNumber = "0";
                }
            }
        }
    }
}
