/*
 * Moves the check number into the description as a document number, copies it to MerchantID for
 * codes 366, 666, 856 and 868 and blanks MerchantID otherwise, then resets CheckNumber to "0".
 */
using System.Data.SqlClient;
using System.Windows.Forms;

namespace BankRecStatementImport
{
    class GWSPSW : BAIImportBase
    {
        public GWSPSW()
        {
        }

        protected override void PreSaveLastMinuteProcessing(SqlConnection cn, SqlTransaction trx)
        {
            base.PreSaveLastMinuteProcessing(cn, trx);

            if (BankCode == "366" || BankCode == "666" || BankCode == "856" || BankCode == "868")
            {
                AppendDocumentNumberToDescription();
                MerchantID = CheckNumber;
            }
            else
            {
                AppendDocumentNumberToDescription();
                MerchantID = "";
            }
            CheckNumber = "0";
        }

        private void AppendDocumentNumberToDescription()
        {
            if (TransactionDescription.Length > 0)
            {
                TransactionDescription += " ";
                // The number goes in front and a trailing space remains: "ACH CREDIT" with number
                // 42 becomes "BANK DOCUMENT NUMBER 42 ACH CREDIT ".
                TransactionDescription = "BANK DOCUMENT NUMBER " + CheckNumber + " " + TransactionDescription;
            }
        }
    }
}
