using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;
using System.IO;


namespace BankRecStatementImport
{
    /// <summary>
    /// 	DorraToCsvImport
    /// </summary>
    public class DorraToCsvImport : IDisposable
    {
        public DorraToCsvImport()
        {
        } //DorraToCsvImport
        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
        } //Dispose
        /// <summary>
        /// To import the DorraTo CSV file.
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
        /// <param name="toolStripProgressBar">set progress bar</param>
        /// returns Int32 Number of transactions imported
        /// <returns>rowsAffected</returns>
        public Int32 ImportCsvFile(SqlConnection cn, FileDef file, String CheckBookID, String RecordType, String ChekTrxCode, String FileName, String BankName, String AccountNumber, String AccountName, ref bool reimport, ToolStripProgressBar toolStripProgressBar)
        {
            Boolean bError = false;
            // Forced to false, so every row is inserted as a first import, whatever the caller
            // passed.
            reimport = false;
            BankImportSysaNor bank = new BankImportSysaNor();
            Int32 rowsAffected = -1;
            String strCheckNo = "";
            decimal strBalance = 0;
            String strStoreNumber = "";
            String strTransDesc = "";
            String strFunds = "";
            String tranCode = "";

            /// Creates a Transaction object for the database layer.
            SqlTransaction trx = null;

            // The import works on a copy; the finally deletes the copy but leaves the original
            // file alone.
            string strOutFileName = PreprocessFile(FileName);
            // The copy sits next to the original, so the directory is taken from the original name
            // and the table name from the copy.
            string dirPath = FileName.Substring(0, FileName.LastIndexOf(@"\") + 1);
            string strFileName = strOutFileName.Substring(strOutFileName.LastIndexOf(@"\") + 1);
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
                // Column headers StoreCode, BAICode, Date and sumAmount must be present because
                // HDR=YES takes names from the first row.
                ExcelConnection.Open();

                // Define the Worksheet Connection
                dataCommand.Connection = ExcelConnection;
                dataCommand.CommandType = CommandType.TableDirect;
                dataCommand.CommandTimeout = 60000;
                dataCommand.CommandText = strFileName;

                ExcelCommand.SelectCommand = dataCommand;
                ExcelCommand.Fill(ExcelDataSet);
                ExcelConnection.Close();
                // Deleted only on success; after a failure the INI file stays in the folder.
                cmnClass.DeleteINIFile(dirPath, "schema.ini");

                //// Create Transaction object
                trx = cn.BeginTransaction();

                // The progress bar is optional; when present, its maximum is the number of rows,
                // so the final value equals the maximum.
                if (toolStripProgressBar != null)
                {
                    toolStripProgressBar.Maximum = ExcelDataSet.Tables[0].Rows.Count;
                    toolStripProgressBar.Value = 0;
                }

                String strLocation = "";
                String strCreditCardType = "C";

               for (int i = 0; i < ExcelDataSet.Tables[0].Rows.Count; i++)
               {
                    strStoreNumber = ExcelDataSet.Tables[0].Rows[i]["StoreCode"].ToString().Trim();
                    strLocation = strStoreNumber;
                    // Each row is described as "Location <store>", e.g. "Location 0123".
                    strTransDesc = "Location " + (strStoreNumber);
                    // The BAI code is passed in the position the SYVIREX import uses for the funds
                    // code.
                    tranCode = ExcelDataSet.Tables[0].Rows[i]["BAICode"].ToString();
                    // These rows carry no check number, so "0" is stored.
                    strCheckNo = "0";
                    chkPayDate = Convert.ToDateTime(ExcelDataSet.Tables[0].Rows[i]["Date"].ToString());
                    strFunds = "";
                    dtJournalDate = System.DateTime.Now;
                   strBalance = Convert.ToDecimal(ExcelDataSet.Tables[0].Rows[i]["sumAmount"].ToString());
                    // The checkbook ID is stored as the bank name.
                    BankName = CheckBookID;
                    // The store number is passed as both location and merchant ID, and the card
                    // type is always "C".
                    rowsAffected = bank.BANK_REC_STATEMENT_WORK_DATA_INSERT_SP(cn, trx, CheckBookID, RecordType, BankName, AccountNumber, AccountName, chkPayDate, tranCode, strTransDesc, strBalance, strCheckNo, strFunds, dtJournalDate, "", strLocation, strStoreNumber, strCreditCardType, reimport, FileName, strBalance, 0, 0, "");
                    if (toolStripProgressBar != null)
                    {
                        toolStripProgressBar.Value = i + 1;
                    }
                } // loop

                //Commit 
                trx.Commit();
            }

                /// 
                /// Exception Handling
                /// Here are a couple of the specific ones I know about. The rest of them are just labled as .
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

                // The temporary copy is removed whether the import succeeded or failed.
                if (File.Exists(strOutFileName))
                {
                    File.Delete(strOutFileName);
                }
            }

            return rowsAffected;

        } // ImportCsvFile

        /// <summary>
        /// Copies the file to "&lt;name&gt;.tmp.csv". For "C:\in\x.csv" the copy is
        /// "C:\in\x.csv.tmp.csv".
        /// </summary>
        private string PreprocessFile(string strFileName)
        {
            string strFullText = System.IO.File.ReadAllText(strFileName);
            string strOutFileName = strFileName + ".tmp.csv";
            System.IO.File.WriteAllText(strOutFileName, strFullText);
            return strOutFileName;
        } // PreprocessFile
    }
}
