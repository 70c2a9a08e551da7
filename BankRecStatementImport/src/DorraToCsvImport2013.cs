using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;
using System.IO;
using System.Globalization;

namespace BankRecStatementImport
{
    /// <summary>
    /// 	DorraToCsvImport2013
    /// </summary>
    public class DorraToCsvImport2013 : IDisposable
    {
        public DorraToCsvImport2013()
        {
        } //DorraToCsvImport2013
        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
        } //Dispose

        /// <summary>
        /// To import the DorraTo CSV 2 file.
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
        /// return int32 number of transactions imported
        /// <returns>rowsAffected</returns>
        public Int32 ImportCsvFile(SqlConnection cn, FileDef file, String CheckBookID, String RecordType, String ChekTrxCode, String FileName, String BankName, String AccountNumber, String AccountName, ref bool reimport, ToolStripProgressBar toolStripProgressBar)
        {
            // Fixes date parsing to month/day/year, whatever the machine's culture is.
            CultureInfo provider = new CultureInfo("en-US");

            Boolean bError = false;
            reimport = false;
            BankImportSysaNor bank = new BankImportSysaNor();
            Int32 rowsAffected = -1;
            String strCheckNo = "";
            decimal strBalance = 0;
            String strTransDesc = "";
            String strFunds = "";
            String tranCode = "";

            /// Creates a Transaction object for the database layer.
            SqlTransaction trx = null;

            string strOutFileName = PreprocessFile(FileName);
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
                ExcelConnection.Open();

                // Define the Worksheet Connection
                dataCommand.Connection = ExcelConnection;
                dataCommand.CommandType = CommandType.TableDirect;
                dataCommand.CommandTimeout = 60000;
                dataCommand.CommandText = strFileName;

                ExcelCommand.SelectCommand = dataCommand;
                ExcelCommand.Fill(ExcelDataSet);
                ExcelConnection.Close();
                cmnClass.DeleteINIFile(dirPath, "schema.ini");

                //// Create Transaction object
                trx = cn.BeginTransaction();

                if (toolStripProgressBar != null)
                {
                    toolStripProgressBar.Maximum = ExcelDataSet.Tables[0].Rows.Count;
                    toolStripProgressBar.Value = 0;
                }

                // Never assigned inside the loop, so the location and merchant ID fields stay
                // empty and every description starts with "Location ".
                String strStoreNumber = "";
                String strLocation = "";
                String strCreditCardType = "C";
                String strTransType = "";
                String d1_str = "";

                for (int i = 0; i < ExcelDataSet.Tables[0].Rows.Count; i++)
                {                  

                    // For a "Draft" row the description is "Location  Draft".
                    strTransDesc = "Location " + strStoreNumber;
                    strTransType = ExcelDataSet.Tables[0].Rows[i]["Transaction Type"].ToString();
                    strTransDesc += " " + strTransType;
                    // A "Draft" row gets code 475, any other row an empty code.
                    tranCode = strTransType == "Draft" ? "475" : "";
                    // The check number is taken as is; an empty value is not replaced with "0".
                    strCheckNo = ExcelDataSet.Tables[0].Rows[i]["CheckNumber"].ToString();
                    d1_str = ExcelDataSet.Tables[0].Rows[i]["CheckDate"].ToString();
                    // CheckDate must be yyyyMMdd text, e.g. "20130305" becomes 03/05/2013. Shorter
                    // values throw ArgumentOutOfRangeException and roll back the import.
                    chkPayDate = Convert.ToDateTime(d1_str.Substring(4, 2) + "/" + d1_str.Substring(6, 2) + "/" + d1_str.Substring(0, 4), provider);
                    strFunds = "";
                    dtJournalDate = System.DateTime.Now;
                    strBalance = Convert.ToDecimal(ExcelDataSet.Tables[0].Rows[i]["Transaction amount"].ToString());
                    BankName = CheckBookID;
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
            catch (ArgumentException ex)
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

                // The temporary copy is deleted even when the import fails.
                if (File.Exists(strOutFileName))
                {
                    File.Delete(strOutFileName);
                }
            }

            return rowsAffected;

        } // ImportCsvFile

        private string PreprocessFile(string strFileName)
        {
            string strFullText = System.IO.File.ReadAllText(strFileName);
            string strOutFileName = strFileName + ".tmp.csv";
            System.IO.File.WriteAllText(strOutFileName, strFullText);
            return strOutFileName;
        } // PreprocessFile
    }
}
