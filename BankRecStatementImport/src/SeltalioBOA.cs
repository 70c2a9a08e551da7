using System;
using System.IO;
using System.Data.SqlClient;
using System.Data;
using System.Data.OleDb;

namespace BankRecStatementImport
{
    /// <summary>
    /// 	SeltalioBOA
    /// </summary>
    public class SeltalioBOA : IDisposable
    {
        /// <summary>
        /// Create instance of BankImportSysaNor
        /// </summary>
        private BankImportSysaNor bank = new BankImportSysaNor();
        /// <summary>
        /// Default Constructor
        /// </summary>
        public SeltalioBOA()
        {
        } //SeltalioBOA
        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
        } //Dispose
        /// <summary>
        /// To import the Seltalio BOA file.
        /// </summary>
        /// <param name="cn">Connection to import the transactions table</param>
        /// <param name="file">File object</param>
        /// <param name="CheckBookID">Checkbook Id code</param>
        /// <param name="RecordType">Record type</param>
        /// <param name="ChekTrxCode">Check Transaction code</param>
        /// <param name="FileName">File name</param>
        /// <param name="BankName">Bank name</param>
        /// <param name="AccountNumber">Bank account number</param>
        /// <param name="AccountName">Bank account name</param>
        /// <param name="reimport">whether this is a reimport or not</param>
        /// returns Int32 Number of transactions imported
        /// <returns>rowsAffected</returns>
        public Int32 ImportSeltalioBOAFile(SqlConnection cn, FileDef file, String CheckBookID, String RecordType, String ChekTrxCode, String FileName, String BankName, String AccountNumber, String AccountName, bool reimport)
        {
            Boolean bError = false;
            Int32 rowsAffected = -1;
            String CheckNo = "";
            decimal ChkAmount = 0;
            String TransDesc = "";
            String BankReference = "";
            String funds = "";
            String MerchantID = "";
            SqlTransaction trx = null;
            // Jet text tables treat the folder as the database and the file as the table, so the
            // path is split into directory and file name.
            string dirPath = FileName.Substring(0, FileName.LastIndexOf(@"\") + 1);
            string strFileName = FileName.Substring(FileName.LastIndexOf(@"\") + 1);
            CommonClass cmnClass = new CommonClass();
            System.DateTime chkPayDate = Convert.ToDateTime("01/01/1900");
            System.DateTime dtJournalDate = Convert.ToDateTime("01/01/1900");
            DataSet ExcelDataSet = new DataSet();
            OleDbConnection ExcelConnection = new OleDbConnection();
            OleDbDataAdapter ExcelCommand = new OleDbDataAdapter();
            OleDbCommand dataCommand = new OleDbCommand();
            /// If a database exception is thrown, the error flag 
            /// is set to true and the transaction is rolled back.
            try
            {

                // Create .INI file in the folder
                cmnClass.CreateScheemaINIFile(dirPath, strFileName, "schema.ini", "CSVDelimited");
                // provide the .INI file to identify column names
                ExcelConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dirPath + ";Extended Properties='text;FMT=CSVDelimited;HDR=YES'";
                // Column names come from the header row (HDR=YES), so the CSV must contain the
                // headers read below.
                ExcelConnection.Open();

                // Define the Worksheet Connection
                dataCommand.Connection = ExcelConnection;
                // TableDirect reads the whole file as one table, with the file name as the table
                // name.
                dataCommand.CommandType = CommandType.TableDirect;
                dataCommand.CommandTimeout = 60000;
                dataCommand.CommandText = strFileName;

                ExcelCommand.SelectCommand = dataCommand;
                ExcelCommand.Fill(ExcelDataSet);
                ExcelConnection.Close();
                // The INI file is deleted only when the fill succeeds; after a failure it stays in
                // the folder.
                cmnClass.DeleteINIFile(dirPath, "schema.ini");

                //// Create Transaction object
                trx = cn.BeginTransaction();

                // Every CSV row is inserted; there is no skip or filter, so any bad row rolls back
                // the whole file.
                for (int i = 0; i < ExcelDataSet.Tables[0].Rows.Count; i++)
                {
                    // Parsed with the current culture, so the date format in the file has to match
                    // the machine's settings.
                    chkPayDate = Convert.ToDateTime(ExcelDataSet.Tables[0].Rows[i]["As Of"].ToString());
                    funds = ExcelDataSet.Tables[0].Rows[i]["BAI Code"].ToString().Trim();
                    CheckNo = ExcelDataSet.Tables[0].Rows[i]["Customer Reference"].ToString().Trim();
                    // A blank customer reference is stored as check number "0".
                    CheckNo = CheckNo == "" ? "0" : CheckNo;
                    MerchantID = "";
                    dtJournalDate = System.DateTime.Now;
                    ChkAmount = Convert.ToDecimal(ExcelDataSet.Tables[0].Rows[i]["Amount"].ToString());
                    TransDesc = ExcelDataSet.Tables[0].Rows[i]["Description"].ToString().Trim();
                    // The account number and bank name passed in are replaced per row by values
                    // from the file.
                    AccountNumber = ExcelDataSet.Tables[0].Rows[i]["Account"].ToString().Trim();
                    BankName = ExcelDataSet.Tables[0].Rows[i]["BankID"].ToString().Trim();
                    BankReference = ExcelDataSet.Tables[0].Rows[i]["Bank Reference"].ToString().Trim();
                    // Here the BAI code goes in the position where the other importers pass the
                    // funds code, and the description goes where they pass the transaction code.
                    rowsAffected = bank.BANK_REC_STATEMENT_WORK_DATA_INSERT_SP(cn, trx, CheckBookID, RecordType, BankName, AccountNumber, AccountName, chkPayDate, funds, TransDesc, ChkAmount, CheckNo, MerchantID, dtJournalDate, BankReference, "", "", "", reimport, FileName, ChkAmount, 0, 0, "");
                } // loop

                //Commit 
                trx.Commit();
            }

                /// 
                /// Exception Handling
                /// Here are a couple of the specific ones I know about. The rest of them are just libled as .
                /// 
                /// 
            catch (ArgumentOutOfRangeException ex)
            {
                bError = true;
                throw;
            }
            catch (FormatException ex)
            {
                bError = true;
                throw;
            }
            catch (InvalidCastException ex)
            {
                bError = true;
                throw;
            }
            // We're interested in a SQL scenario. Database n'existe pas, tables don't match,
            // a type in the error code isn't present.
            catch (SqlException ex)
            {
                bError = true;
                throw;
            }
            catch (Exception ex)
            {
                bError = true;
                throw;
            }

                // Finishing out the Try-Catch-Finally routines, we conclude here. 
            // Database transactions are rolled back if there was an error.
            finally
            {
                if (bError)
                {
                    // close connection
                    if (ExcelConnection.State == ConnectionState.Open)
                    {
                        ExcelConnection.Close();
                    }
                    if (trx != null)
                    {
                        trx.Rollback();
                    }
                }
            }

            // Returns the last insert's result, or -1 when the file has no rows.
            return rowsAffected;
        } // ImportSeltalioBOAFile
    } // Class		
} // Namespace
