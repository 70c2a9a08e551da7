/*
 * Imports a bank statement CSV that has no header row into SQL Server staging rows. ImportCsvFile
 * has PreprocessFile write a temporary copy with a header added, reads that copy through the Jet
 * text driver using a generated schema.ini, then inserts one row per CSV line inside a single
 * SqlTransaction. Each line's Type column is mapped to a transaction code. The caller must pass an
 * open SqlConnection, and the temporary copy is deleted in the finally block once the try block
 * has been entered.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using Microsoft.SqlServer.Server;

namespace BankRecStatementImport
{
    public class CsvImport : IDisposable
    {
        public CsvImport()
        {

        }

        public void Dispose()
        {

        }

        /// <summary>

        /// Makes the actual import work.  I.e. reads the file and adds records to the import database.

        /// </summary>

        /// <param name="file">Imports file definition</param>

        /// <param name="FileName">Full path of the import file including file name</param>

        /// <param name="toolStripProgressBar">Progress bar</param>

        public int ImportCsvFile(SqlConnection cn, FileDef file, string CheckBookID, string RecordType, string ChekTrxCode,
            string FileName, string BankName, string AccountNumber, string AccountName, ref bool reimport, System.Windows.Forms.ToolStripProgressBar toolStripProgressBar)
        {
            // Set by each catch block so that the finally block knows to roll back the
            // transaction.
            bool blnExceptionOccured = false;
            reimport = false;
            BankImportSysaNor objPMTSysaNor = new BankImportSysaNor();
            // Holds the result of the last insert call, so it stays -1 when the file has no data
            // rows.
            int iResult = -1;
            string strDocNumber = "";
            decimal sngTranAmt = 0;
            string strTransDescription = "";
            string strMiscDescription = "";
            string strCheckTranCode = "";
            string strBankReferenceNumber = "";
            SqlTransaction sqlTran = null;
            // The copy is written next to the source, e.g. C:\in\stmt.csv becomes
            // C:\in\stmt.csv.tmp.csv, so the folder taken below also holds the copy.
            string tempFile = PreprocessFile(FileName);
            // Keeps the trailing backslash, so C:\in\stmt.csv gives C:\in\. The Jet text driver
            // treats that folder as its data source.
            string srcFolder = FileName.Substring(0, FileName.LastIndexOf(@"\") + 1);
            // The temp file's name, e.g. stmt.csv.tmp.csv, serves as the table name in the Jet
            // query.
            string srcFileName = tempFile.Substring(tempFile.LastIndexOf(@"\") + 1);
            CommonClass objCommV2 = new CommonClass();
            DateTime dtTransDate = Convert.ToDateTime("01/01/1900");
            DateTime dtStmtEffDate = Convert.ToDateTime("01/01/1900");
            DataSet ds = new DataSet();
            OleDbConnection conn = new OleDbConnection();
            OleDbDataAdapter da = new OleDbDataAdapter();
            OleDbCommand cmd = new OleDbCommand();
            try
            {

                // schema.ini has to be in the folder before the connection opens so the driver
                // parses the file as comma delimited. It is removed right after the fill.
                objCommV2.CreateScheemaINIFile(srcFolder, srcFileName, "schema.ini", "CSVDelimited");
                conn.ConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;" + @"Data Source=" + srcFolder + @";" + @"Extended Properties='text;FMT=CSVDelimited;HDR=YES'";
                conn.Open();
                cmd.Connection = conn;
                // TableDirect with the file name as CommandText reads the whole file as one table,
                // and HDR=YES takes the prepended header as the column names.
                cmd.CommandType = CommandType.TableDirect;
                cmd.CommandTimeout = 60000;
                cmd.CommandText = srcFileName;
                da.SelectCommand = cmd;
                da.Fill(ds);
                conn.Close();
                objCommV2.DeleteINIFile(srcFolder, "schema.ini");
                //Begin transaction
                sqlTran = cn.BeginTransaction();

                if (toolStripProgressBar != null)
                {
                    toolStripProgressBar.Maximum = ds.Tables[0].Rows.Count;
                    toolStripProgressBar.Value = 0;
                }

                string type = "";
                for (int row = 0; row < ds.Tables[0].Rows.Count; row++)
                {
                    strTransDescription = ds.Tables[0].Rows[row]["Description"].ToString().Trim();
                    type = ds.Tables[0].Rows[row]["Type"].ToString();
                    strDocNumber = "";
                    // Any other type gets an empty code.
                    strCheckTranCode = "";
                    // Matching is exact and case-sensitive, and the value is not trimmed. For
                    // example, "CHECK" gives code 475.
                    switch (type)
                    {
                        case "CREDIT":
                        case "DSLIP":
                            strCheckTranCode = "301";
                            break;
                        case "CHECK":
                            strCheckTranCode = "475";
                            // The check number is whatever follows the leading "CHECK " in
                            // Description, e.g. "CHECK 1042" gives "1042". A shorter description
                            // throws ArgumentOutOfRangeException, which rolls back the import.
                            strDocNumber = strTransDescription.Substring("CHECK ".Length);
                            break;
                        case "DEBIT":
                            strCheckTranCode = "455";
                            break;
                    }
                    // The date text is parsed with the current culture's date format.
                    dtTransDate = (Convert.ToDateTime(ds.Tables[0].Rows[row]["Date"].ToString()));
                    // Rows other than checks, and checks with nothing after the prefix, store "0".
                    strDocNumber = strDocNumber == "" ? "0" : strDocNumber;
                    strMiscDescription = "";
                    // The effective date is the time of import, not a value taken from the file.
                    dtStmtEffDate = DateTime.Now;
                    // The amount keeps its sign from the file and is passed twice to the insert.
                    sngTranAmt = Convert.ToDecimal(ds.Tables[0].Rows[row]["Amount"].ToString());
                    // For every row, the BankName argument is replaced by the checkbook ID.
                    BankName = CheckBookID;
                    

                    iResult = objPMTSysaNor.BANK_REC_STATEMENT_WORK_DATA_INSERT_SP
                        (cn, sqlTran, CheckBookID, RecordType, BankName, AccountNumber, AccountName, dtTransDate, strCheckTranCode, strTransDescription, sngTranAmt,
                            strDocNumber, strMiscDescription, dtStmtEffDate, strBankReferenceNumber, "", "", "", false, FileName, sngTranAmt, 0.00m, 0.00m, "");

                    if (toolStripProgressBar != null)
                    {
                        toolStripProgressBar.Value = row + 1;
                    }
                }

              
                //Commit transaction   
                sqlTran.Commit();

            }
            catch (ArgumentOutOfRangeException)
            {
                blnExceptionOccured = true;
                throw;
            }
            catch (FormatException)
            {
                blnExceptionOccured = true;
                throw;
            }
            catch (InvalidCastException)
            {
                blnExceptionOccured = true;
                throw;
            }
            catch (SqlException)
            {
                blnExceptionOccured = true;
                throw;
            }

            finally
            {
                // The Jet connection is closed and the SQL transaction rolled back only when one
                // of the four caught exception types occurred.
                if (blnExceptionOccured)
                {
                    if (conn.State == ConnectionState.Open)
                    {
                        conn.Close();
                    }
                    if (sqlTran != null)
                    {
                        sqlTran.Rollback();
                    }
                }

                if (File.Exists(tempFile))
                {
                    File.Delete(tempFile);
                }
            }



            return iResult;
        }

        /// <summary>
        /// Writes the header followed by the original text to strFileName + ".tmp.csv", overwriting
        /// any file of that name, and returns that path. The header supplies the column names Type,
        /// Date, Description and Amount that the import loop reads.
        /// </summary>
        string PreprocessFile(string strFileName)
        {
            string header = "Type,Date,Description,Amount\r\n";
            string allLines = File.ReadAllText(strFileName);
            string incompleteFile = header + allLines;
            string tempFile = strFileName + ".tmp.csv";
            File.WriteAllText(tempFile, incompleteFile);
            return tempFile;
        }
    }
}
