#define MASKED

#define Custom
#define GalaBoaBai
#define BankGalaBaiFile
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
    /// Bank-specific rules for a multi-record bank exchange file; only bank code 175 gets extra
    /// handling after the base processing.
    /// </summary>
    internal class GalaBoaBai : BAIImportBase
    {
        protected override void PreSaveLastMinuteProcessing(SqlConnection cn, SqlTransaction trx)
        {
            base.PreSaveLastMinuteProcessing(cn, trx);
            MerchantID = "";
            CreditCardType = "";

            // Runs after the base call, so the base has already set CheckNumber and the
            // description that are changed here.
            if (BankCode == "175")      // B of A
            {
                //CheckNumber is actual check number; MerchantID is flagg for DEPOSIT
                if (CheckNumber.Length > 0 && CheckNumber != "0")
                {
                    if (TransactionDescription.Length > 0)
                        TransactionDescription += " ";
                    TransactionDescription += "BANK DOCUMENT NUMBER " + CheckNumber;
                    //set merchant id flagg for report comparison
                    MerchantID = CheckNumber;
                }

                // Bank reporting file uses reference number in c:114 whenever this value is populated.
                // Gala ignores the field and goes to 2nd sub-record 16 for transaction number.
                // For B of A, always use c:114.
                CheckNumber = "0";
                // Set for every 175 record, whether or not a check number was present.
                CreditCardType = "C";
            }
        }
    }
}
