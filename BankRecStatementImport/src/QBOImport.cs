/*
 * Imports a QBO bank statement into the bank-rec work table. The file is parsed into a statement
 * header and a list of details. The header's account must match the checkbook's account before
 * anything is written. Each detail is then given a bank code based on its transaction type and the
 * sign of its amount, and is inserted inside one SQL transaction. Either every detail is
 * committed, or on any exception the transaction is rolled back and the exception is rethrown.
 */
using BankRecStatementImport;
using System.Data.SqlClient;
using System;
using System.Windows.Forms;

namespace BankRecStatementImport
{
   /// <summary>
   /// Keeps its own insert helper in bank; everything else an import needs lives in locals of
   /// ImportQBOFile.
   /// </summary>
   public class QBOImport: QBOParser
    {
      BankImportSysaNor bank = new BankImportSysaNor();
      
      public QBOImport()
        {}

        public void Dispose()
        {}

        /// <summary>
        /// Returns the last insert's result, or -1 when the account check fails or the statement
        /// has no details. reimport is always set to false, both for the caller and in every
        /// inserted row.
        /// </summary>
        public int ImportQBOFile(SqlConnection cn, FileDef file, string CheckBookID, string RecordType, string ChekTrxCode, string FileName, String BankName, String AccountNumber, String AccountName, ref bool reimport , ToolStripProgressBar toolStripProgressBar)
        {
            bool bError = false;
            reimport = false;
            bool bProgressBar = toolStripProgressBar != null;

            int rc = -1;

            string CheckNumber="";
            decimal CheckAmount;
            CheckAmount = 0;
            string BankCode = "";
            string TransactionDescription = "";
            string Location = "";
           
            string OnlineNO = "";

            SqlTransaction trx = null;
            string sDestPath = FileName.Substring(0, FileName.LastIndexOf("\\") + 1);
            string checkPath = FileName.Substring(FileName.LastIndexOf("\\") + 1);
            CommonClass common = new CommonClass();
           
            DateTime TransactionDate = Convert.ToDateTime("01/01/1900");
            
            // Set to the current time for each detail and passed in the import-date position of
            // the insert.
            DateTime FITID = Convert.ToDateTime("01/01/1900");
            
            
            try
            {
                System.Collections.Generic.List<ELSALIOStatementDetail> stmntDetails = new System.Collections.Generic.List<ELSALIOStatementDetail>();

                ELSALIOStatementHeader stmntHeader = new ELSALIOStatementHeader();

                // Fills stmntDetails and stmntHeader; both are fresh objects created just above.
                ParseBankStatement(FileName, ref stmntDetails, ref stmntHeader);


                // Both sides are trimmed, so surrounding spaces don't cause a mismatch. On a
                // mismatch a warning box is shown, no transaction is opened and nothing is
                // written.
                if (AccountNumber.Trim() != stmntHeader.AccountID.Trim())
                {
                    rc = -1;
                    MessageBox.Show("Account number on the import file must match the account number on Checkbook. No transactions will be imported.", "Warning!");
                }

                else
                {
                   
                    trx = cn.BeginTransaction();

                    // Init Progress Bar
                    if (toolStripProgressBar != null)
                    {
                        toolStripProgressBar.Maximum = stmntDetails.Count;
                        toolStripProgressBar.Value = 0;
                    }


                    int rowcount = 0;
                    foreach (ELSALIOStatementDetail dtl in stmntDetails)
                    {
                        TransactionDate = dtl.TransactionDate;
                        CheckNumber = dtl.CheckNumber;
                        BankCode = "";

                        OnlineNO = "";
                        FITID = DateTime.Now;

                        decimal dlr = 0;
                        // The amount is converted through its string form, and both ToString and
                        // Convert.ToDecimal use the current culture.
                        dlr = Convert.ToDecimal(dtl.Amount.ToString());
                        CheckAmount = dlr;
                        TransactionDescription = dtl.PayeeName.Trim();
                        // Payee and memo are joined with five spaces between them.
                        TransactionDescription += "     ";
                        TransactionDescription += dtl.Memo.Trim();

                        // Each check tests a different type string, so at most one sets a code. A
                        // type whose sign doesn't fit its check, such as CREDIT with a negative
                        // amount, falls through to the default below.
                        if (dtl.TransactionType == "CREDIT" && dlr > 0)
                            BankCode = "108"; // Bank Credit

                        if (dtl.TransactionType == "POS")
                        {
                            if (dlr < 0)
                                BankCode = "696"; // Point of sale Withdrawal
                            else
                                BankCode = "147"; // POINT OF SALE DEPOSIT
                        }

                        if (dtl.TransactionType == "DIRECTDEP" && dlr > 0)
                            BankCode = "166"; // ACH CREDIT (Direct Deposit)

                        if (dtl.TransactionType == "DIV" && dlr > 0)
                            BankCode = "249"; // INTEREST OR ACCT. INVENTORY ADD.

                        if (dtl.TransactionType == "DEP" && dlr > 0)
                            BankCode = "301"; // Lockbox and deposit credits

                        if (dtl.TransactionType == "ATM")
                        {
                            if (dlr < 0)
                                BankCode = "595"; //Mobile, interactive voice response, Internet, other wireless channel withdrawals
                            else
                                BankCode = "353";
                        }

                        if (dtl.TransactionType == "INT")
                        {
                            if (dlr < 0)
                                BankCode = "654"; //INTEREST DEBITED
                            else
                                BankCode = "354"; // INTEREST EARNED
                        }

                        if (dtl.TransactionType == "DEBIT" && dlr < 0)
                            BankCode = "409"; //Bank Debit

                        if (dtl.TransactionType == "PAYMENT" && dlr < 0)
                            BankCode = "451"; // ELECTRONIC PAYMENT

                        if (dtl.TransactionType == "REPEATPMT" && dlr < 0)
                            BankCode = "452"; // REPEATING PAYMENT

                        if (dtl.TransactionType == "DIRECTDEBIT" && dlr < 0)
                            BankCode = "455"; // ACH Debit (Direct Payment)

                        if (dtl.TransactionType == "HOLD")
                        {
                            if (dlr < 0)
                                BankCode = "469"; // Funds reservation for specific authorization requests
                            else
                                BankCode = "391";
                            // Reserves and escrow settlement debit (reserves and escrow) / credit (holds for payment of outstanding debits)
                        }
                        if (dtl.TransactionType == "CHECK" && dlr < 0)
                            BankCode = "475"; // Branch cashier's checks drawn

                        if (dtl.TransactionType == "CASH" && dlr < 0)
                            BankCode = "629"; // Cash withdrawal

                        if (dtl.TransactionType == "FEE" && dlr < 0)
                            BankCode = "657"; // Uncollected future ACH principal debit

                        if (dtl.TransactionType == "SRVCHG" && dlr < 0)
                            BankCode = "661"; // NON-SUFFICIENT FUNDS

                        if (dtl.TransactionType == "XFER" && dlr < 0)
                            BankCode = "691"; // Transfers involving intrabank movements

                        if (dtl.TransactionType == "OTHER" && dlr < 0)
                            BankCode = "698"; // Account closed

                        // The default is 699 for a negative amount and 399 for zero or positive;
                        // for example a DEBIT of +25 gets 399.
                        if (BankCode == "")
                        {
                            if (dlr < 0)
                            {
                                BankCode = "699";

                            }

                            else
                            {
                                BankCode = "399";// MISC
                            }
                        }


                        // Clean up default strings to prevent an import failure.
                        if (CheckNumber == "")
                        {
                            CheckNumber = "0";
                        }

                        // Carriage returns and line feeds become spaces, so the stored description
                        // is a single line.
                        TransactionDescription = TransactionDescription.Replace("\r", " ");
                        TransactionDescription = TransactionDescription.Replace("\n", " ");
                        

                        // The arguments are positional: OnlineNO fills the user check-number slot,
                        // FITID the import date and Location the additional info. The full amount
                        // is passed again as the zero-day float, with the other two floats at
                        // zero.
                        rc = bank.BANK_REC_STATEMENT_WORK_DATA_INSERT_SP(cn, trx, CheckBookID, RecordType, BankName, AccountNumber, AccountName, TransactionDate, BankCode, TransactionDescription, CheckAmount, CheckNumber, OnlineNO, FITID, Location, "", "", "", false, FileName, CheckAmount, 0.00M, 0.00M, "");

                        // Update Progress Bar
                        if (toolStripProgressBar != null)
                        {
                            toolStripProgressBar.Value = rowcount + 1;
                        }

                        rowcount++;

                    }

                    // Commits once after all details, so if any row fails, none of the file's rows
                    // stay in the table.
                    trx.Commit();
                }
            }
            catch (Exception)
            {
                // Any exception sets the flag, so the finally block rolls back the open
                // transaction before the exception is rethrown.
                bError = true;
                throw;
            }
            finally
            {
                if (bError)
                {
                    if (trx != null)
                        trx.Rollback();
                }
            }

            return rc;


        }

    }
}
