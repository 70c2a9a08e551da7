using System;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinGrid;

namespace BankRecStatementImport
{
    /// <summary>
    /// 	SeldaviaBai
    /// </summary>
    public class SeldaviaBai : BAIImportBase
    {
        /// <summary>
        /// Replaces the check number with the token after "PAR#:", or after "REF#:" when there is
        /// no PAR#:, and moves the old check number into the description.
        /// </summary>
        protected override void PreSaveLastMinuteProcessing(SqlConnection cn, SqlTransaction trx)
        {
            int n = TransactionDescription.IndexOf("PAR#:");
            if (n == -1)
            {
                n = TransactionDescription.IndexOf("REF#:");
            }

            if (n != -1)
            {
                string strResult = TransactionDescription.Substring(n);
                string[] strArray = strResult.Split(new char[] { ' ' });
                if (CheckNumber != "0")
                {
                    if (TransactionDescription.Length > 0)
                    {
                        TransactionDescription += " ";
                    }
                    TransactionDescription += "BANK DOC#: " + CheckNumber;
                }

                // strArray[0] is the label itself. A label at the very end of the description
                // leaves no second token, so nothing is changed in that case.
                if (strArray.Length < 2)
                {
                    return;
                }
                CheckNumberUserInput = strArray[1];
                CheckNumber = strArray[1];
            }
        } // PreSaveLastMinuteProcessing
    } // Class
} // Namespace
