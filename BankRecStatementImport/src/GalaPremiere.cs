/*
 * Imports a comma-separated bank statement into the reconciliation work data. ImportFile has the
 * common helper write a schema.ini for the file, reads all rows into a DataSet through the Jet OLE
 * DB text driver, and then processes them inside one SQL transaction. Each row's trace number,
 * amount and description become a check number, customer reference or merchant ID, and card type.
 * The transaction type is mapped to a BAI code, and only rows for the requested account are
 * inserted. Any exception rolls the transaction back and is rethrown.
 */
#region using

using System;
using System.Data;
#pragma warning disable 0168
#pragma warning disable 0219
using System.Data.OleDb;

using System.Windows.Forms;

using System.Data.SqlClient;
using Microsoft.Win32;

#endregion

namespace BankRecStatementImport
{
    public class GalaPremiere : IDisposable
    {
        BankImportSysaNor bank = new BankImportSysaNor();

        public GalaPremiere()
        { }

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion

        public int ImportFile(SqlConnection cn, FileDef file, string CheckBookID, string RecordType,
            string ChekTrxCode, string FileName, string BankName, string AccountNumber, string AccountName, bool reimport, ToolStripProgressBar toolStripProgressBar)
        {
            // Starts true so that any exception, including types not caught below, leaves it set
            // and the finally block rolls back.
            bool bError = true;
            // Stays -1 when no row matches the account; otherwise it holds the result of the last
            // insert.
            int RetVal = -1;
            string checkNumber = "";
            string BusinessDescription = "";
            decimal bankTransaction;
            bankTransaction = new decimal();
            string fundsCode = "";
            string bankTransactionType = "";
            string clearedDate = "";
            string custRef = "";
            string MerchantID = "";
            string ccType = "O";
            SqlTransaction trx = null;

            // Determine filepath, filename, and file type.............................
            string sFilepath = FileName.Substring(0, FileName.LastIndexOf("\\") + 1);
            // Splits on the last backslash, so "C:\data\stmt.csv" gives folder "C:\data\" and name
            // "stmt.csv". With no backslash, the folder is empty and the name is the whole string.
            string sFilenameExt = FileName.Substring(FileName.LastIndexOf("\\") + 1);
            CommonClass importcommon = new CommonClass();

            // CSV import file date variables
            DateTime dtStatementDate = Convert.ToDateTime("01/01/1900");
            DateTime dtClearedDate = Convert.ToDateTime("01/01/1900");

            string sThisAccountNumber;

            DataSet myDataSet = new DataSet();
            OleDbConnection myOleDBConnection = new OleDbConnection();
            OleDbDataAdapter myOleDBAdapter = new OleDbDataAdapter();
            OleDbCommand myCommand = new OleDbCommand();

            try
            {
                //create the schema.ini from the csv file
                importcommon.CreateScheemaINIFile(sFilepath, sFilenameExt, "schema.ini", "CSVDelimited");

                // The folder is the data source and the file name is the table. HDR=YES makes the
                // first line supply the column names used below, such as "Effective Date" and
                // "Amount".
                myOleDBConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" +
                    sFilepath + ";Extended Properties='text;FMT=CSVDelimited;HDR=YES'";
                myOleDBConnection.Open();
                myCommand.Connection = myOleDBConnection;
                myCommand.CommandType = CommandType.TableDirect;
                myCommand.CommandTimeout = 60000;
                myCommand.CommandText = sFilenameExt;
                myOleDBAdapter.SelectCommand = myCommand;
                myOleDBAdapter.Fill(myDataSet);
                myOleDBConnection.Close();
                importcommon.DeleteINIFile(sFilepath, "schema.ini");

                // Every BAI code lookup and insert shares this transaction. The next line reads
                // the bank name from the first row, so a file with no data rows throws there and
                // is rolled back.
                trx = cn.BeginTransaction();

                // Defer to the "Bank name or R/T Name" (i.e. Bank of America) versus "Account Name"
                // as the key to the Bank Rec.  I subsequently realized that 'BankName' is used in the BankRec table, rather than AccountName.
                BankName = myDataSet.Tables[0].Rows[0]["FI R/T Name"].ToString().Trim();

                if (toolStripProgressBar != null)
                {
                    toolStripProgressBar.Minimum = 0;
                    toolStripProgressBar.Maximum = myDataSet.Tables[0].Rows.Count;
                    toolStripProgressBar.Value = 0;
                }

                // Start with the first data row. The HEADER line is already read as column names.
                // Read each line and put the data in the respective variables.
                for (int i = 0; i < myDataSet.Tables[0].Rows.Count; i++)
                {
                    // convert date first to check for valid date
                    try
                    {
                        // A row whose effective date does not parse is skipped entirely, before
                        // the per-row reset. It is neither inserted nor shown on the progress bar.
                        dtStatementDate = Convert.ToDateTime(myDataSet.Tables[0].Rows[i]["Effective Date"].ToString());
                    }
                    catch (FormatException)
                    { continue; }

                    // Initialize all variables before each record importation.  
                    fundsCode = "";
                    checkNumber = "";
                    custRef = "";
                    MerchantID = "";
                    ccType = "";
                    // Only the first space-separated token of the trace number is used: "12345
                    // 678" gives "12345", and an empty trace gives "", which becomes "0" below.
                    string[] strArray = myDataSet.Tables[0].Rows[i]["Trace Number"].ToString().Trim().Split(" ".ToCharArray(), 100);

                    if (strArray != null)
                        checkNumber = strArray[0];
                    checkNumber = (checkNumber == "") ? "0" : checkNumber;
                    clearedDate = "";

                    dtClearedDate = System.DateTime.Now;

                    // A non-numeric amount throws FormatException, which is rethrown after the
                    // whole file is rolled back.
                    bankTransaction = Convert.ToDecimal(myDataSet.Tables[0].Rows[i]["Amount"].ToString());

                    BusinessDescription = myDataSet.Tables[0].Rows[i]["Description"].ToString().Trim();

                    // Only positive amounts with a nonzero trace get this treatment; zero and
                    // negative amounts keep the trace token as their check number.
                    if (bankTransaction > 0.00M)
                    {
                        if (checkNumber.Length > 0 && checkNumber.Trim() != "0")
                        {
                            string[] sArray = checkNumber.Split(" ".ToCharArray());
                            if (BusinessDescription.Length > 0)
                                BusinessDescription += " ";
                            BusinessDescription += "BANK DOCUMENT NUMBER ";
                            BusinessDescription += sArray[0];

                            // The search runs on the description after the document number has
                            // been appended. An American Express token longer than five characters
                            // becomes the customer reference and a shorter one becomes the
                            // merchant ID: "123456" goes to custRef, and "12345" goes to
                            // MerchantID.
                            if (BusinessDescription.Contains("AMERICAN EXPRESS"))
                            {
                                if (sArray[0].Trim().Length > 5)
                                    custRef = sArray[0].Trim();
                                else
                                    MerchantID = sArray[0].Trim();

                                ccType = "A";                                      //set credit card type for AMEX, DISCOVER
                            }
                            else
                            if (BusinessDescription.Contains("DISCOVER NETWORK"))
                            {
                                custRef = sArray[0].Trim();
                                ccType = "6";
                            }
                            // The trace number now lives in the description and reference fields,
                            // so the check number column gets "0".
                            checkNumber = "0";
                        }
                    }

                    bankTransactionType = myDataSet.Tables[0].Rows[i]["Transaction Type"].ToString().Trim();

                    if (bankTransactionType.ToUpper() == "DEPOSIT")
                    {           //this field should have been set from prev. line and has priority
                        // The rest of the description becomes the merchant ID and replaces any
                        // card type set above, while custRef is kept. Because the document number
                        // may already be appended, "#4455" with trace 789 and a positive amount
                        // gives "4455 BANK DOCUMENT NUMBER 789".
                        if (BusinessDescription.Length > 0 && BusinessDescription[0] == '#')
                        {
                            MerchantID = BusinessDescription.Substring(1).Trim();
                            ccType = "C";      //only MerchantID is set, no credit card type for this group
                        }
                    }

                    // Map bank transaction codes to BAI codes
                    fundsCode = bank.BANK_REC_GET_BAI_CODE_MAPPING(cn, trx, bankTransactionType);
                    // When the type maps to a BAI code, the description is stored in the type
                    // field and the description is sent empty. Unmapped types keep both values as
                    // read.
                    if (fundsCode.Length > 0)
                    {
                        bankTransactionType = BusinessDescription;
                        BusinessDescription = string.Empty;
                    }

                    // BANK ACCOUNT NUMBER ((AN))
                    sThisAccountNumber = myDataSet.Tables[0].Rows[i]["Account Number"].ToString().Trim();

                    // Rows are inserted only when the trimmed Account Number equals the trimmed
                    // parameter exactly. An empty parameter inserts nothing, yet the transaction
                    // still commits.
                    if (AccountNumber.Trim().Length > 0 && sThisAccountNumber == AccountNumber.Trim())
                    {
                        RetVal = bank.BANK_REC_STATEMENT_WORK_DATA_INSERT_SP(cn, trx, CheckBookID, RecordType,
                                BankName, AccountNumber, AccountName, dtStatementDate, fundsCode,
                                bankTransactionType, bankTransaction, checkNumber, clearedDate, dtClearedDate,
                                BusinessDescription, MerchantID, custRef, ccType, reimport, FileName,
                                bankTransaction, 0.00M, 0.00M, "");
                    }

                    if (toolStripProgressBar != null)
                        toolStripProgressBar.Value = i;

                }

                if (toolStripProgressBar != null)
                    toolStripProgressBar.Value = toolStripProgressBar.Maximum;

                // Commit the file of BANK transactions WORK DATA work data.
                trx.Commit();
                bError = false;
            }
            catch (ArgumentOutOfRangeException)
            {
                bError = true;
                throw;
            }
            catch (ArgumentException)
            {
                bError = true;
                throw;
            }
            catch (FormatException)
            {
                bError = true;
                throw;
            }
            catch (InvalidCastException)
            {
                bError = true;
                throw;
            }
            catch (SqlException)
            {
                bError = true;
                throw;
            }
            finally
            {
                // Any exception before the commit closes the text connection and rolls back the
                // transaction.
                if (bError)
                {
                    if (myOleDBConnection.State == ConnectionState.Open)
                        myOleDBConnection.Close();
                    // trx is null when the failure came before BeginTransaction, so there is
                    // nothing to roll back.
                    if (trx != null)
                        trx.Rollback();
                }
            }

            return RetVal;
        }
    }
}
