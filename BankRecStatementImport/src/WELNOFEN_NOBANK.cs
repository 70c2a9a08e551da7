/*
 * Supplies bank codes 169, 201, 301 and 501 to the no-bank BAI import. Each of the three overrides
 * assigns the same space-delimited list to strBankCodes before calling the base, so the list is
 * set whichever of these hooks runs first.
 */
#define MASKED

#define WELNOFEN_NOBANK_MODE
#define WELNOFEN_NOBANK
#define WELNOFEN_NOBANK_FILE
#define BankRecon
#define CUSTOM_DRIVE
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
    internal class WELNOFEN_NOBANK : BaiNobankBase
    {
        protected override string GetCheckNumber()
        {
            strBankCodes = " 169 201 301 501 ";
            return base.GetCheckNumber();
        }
        //BUG#87406 - NoBank.csv
        protected override void AdjustLocationAndCheckNumbers(string fundsCode)
        {
            strBankCodes = " 169 201 301 501 ";
            base.AdjustLocationAndCheckNumbers(fundsCode);
        }
        protected override void PreSaveLastMinuteProcessing(SqlConnection cn, SqlTransaction trx)
        {
            strBankCodes = " 169 201 301 501 ";
            base.PreSaveLastMinuteProcessing(cn, trx);
        }
    }
}
