/*
 * Adds bank-code filtering on top of BAIFFB. For type codes found in strBankCodes, the check
 * number is forced to '0' and Location is cleared. At save time the description gets a reference
 * or document-number label followed by the field after the check-number index of the buffered
 * line. Other codes keep the BAIFFB behavior.
 */
using System;
using System.Data.SqlClient;

namespace BankRecStatementImport
{
    class BaiNobankBase : BAIFFB
    {
        /// <summary>
        /// Set by each subclass before it calls these hooks. A code counts as listed when its
        /// trimmed text occurs anywhere in this string, and an empty code always does.
        /// </summary>
        protected string strBankCodes = "";
        
        protected override string GetCheckNumber()  {
            string ret = base.GetCheckNumber();
            if (strBankCodes.Contains(BankCode.Trim())) {
                ret = "0";
            }
            return ret;
        }

        protected override void AdjustLocationAndCheckNumbers(string fundsCode) {
            base.AdjustLocationAndCheckNumbers(fundsCode);
            if (strBankCodes.Contains(BankCode.Trim())) {
                Location = "";
            }
        }

        protected override void PreSaveLastMinuteProcessing(SqlConnection cn, SqlTransaction trx)
        {
            if (strBankCodes.Contains(BankCode.Trim()))
            {
                // we use the description to pass the doc number and move one to next field for actual logical check field number
                if (TransactionDescription.Length == 0) {
                    TransactionDescription = "BANK REFERENCE NUMBER ";
                } else {
                    TransactionDescription += " BANK DOCUMENT NUMBER ";
                }
                MerchantID = "";
                CreditCardType = "";
                try {
                    // A missing field is ignored, leaving only the label.
                    TransactionDescription += strArrayPrevious[nCheckNumberIndex + 1];
                } catch (IndexOutOfRangeException) {
                }
            }
            else
            {
                base.PreSaveLastMinuteProcessing(cn, trx);
            }
        }
        
    }
}
