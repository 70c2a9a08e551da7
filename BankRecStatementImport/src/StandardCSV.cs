/*
 * Imports a CSV bank statement with Date, Description and Amount columns into the statement work
 * table. The file's text is copied to a temporary ".tmp.csv" file beside it and read through the
 * Jet OLE DB text driver using a generated schema.ini. Every row is then inserted by the
 * stored-procedure wrapper inside one SQL transaction. A failure anywhere rolls back any started
 * transaction and rethrows, and the temporary file is deleted in every case.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;

namespace BankRecStatementImport
{
    public class StandardCSV : IDisposable
    {
        public StandardCSV()
        {
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Returns the result of the last row insert, or -1 when the file has no data rows.
        /// reimport is always set to false, and the progress bar may be null.
        /// </summary>
        public int ImportCsvFile(SqlConnection cn, FileDef file, string CheckBookID, string RecordType, string ChekTrxCode, string FileName, string BankName, string AccountNumber, string AccountName, ref bool reimport, ToolStripProgressBar toolStripProgressBar)
        {
            bool bError = false;
            reimport = false;
            BankImportSysaNor bank = new BankImportSysaNor();
            int nResult = -1;
            string strCheckNumber = "";
            decimal decAmount = 0;
            string strDescription = "";
            string strReference = "";
            string strBankCode = "";
            string strMerchantID = "";
            SqlTransaction trx = null;

            string strTempFile = PreprocessFile(FileName);
            // The Jet text driver takes the folder as its data source and the file name as the
            // table, so both parts are split from the paths. The path keeps its trailing
            // backslash.
            string strPath = FileName.Substring(0, FileName.LastIndexOf("\\") + 1);
            string strTempName = strTempFile.Substring(strTempFile.LastIndexOf("\\") + 1);
            CommonClass common = new CommonClass();
            DateTime dtPosting = Convert.ToDateTime("01/01/1900");
            DateTime dtNow = Convert.ToDateTime("01/01/1900");

            DataSet ds = new DataSet();
            OleDbConnection oleCn = new OleDbConnection();
            OleDbDataAdapter adapter = new OleDbDataAdapter();
            OleDbCommand cmd = new OleDbCommand();

            try
            {
                // The schema.ini written into the same folder tells the driver that the file is
                // comma-delimited. It is deleted right after the rows are read.
                common.CreateScheemaINIFile(strPath, strTempName, "schema.ini", "CSVDelimited");
                oleCn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strPath + ";Extended Properties='text;FMT=CSVDelimited;HDR=YES'";
                oleCn.Open();
                cmd.Connection = oleCn;
                cmd.CommandType = CommandType.TableDirect;
                cmd.CommandTimeout = 60000;
                cmd.CommandText = strTempName;
                adapter.SelectCommand = cmd;
                adapter.Fill(ds);
                oleCn.Close();
                common.DeleteINIFile(strPath, "schema.ini");

                // The transaction starts only after the file is read, so a read failure leaves trx
                // null with nothing to roll back.
                trx = cn.BeginTransaction();

                if (toolStripProgressBar != null)
                {
                    toolStripProgressBar.Maximum = ds.Tables[0].Rows.Count;
                    toolStripProgressBar.Value = 0;
                }

                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    DataRow row = ds.Tables[0].Rows[i];

                    strDescription = row["Description"].ToString().Trim();
                    strCheckNumber = "";
                    // Date and Amount are converted using the current culture. A value that will
                    // not convert throws and aborts the whole import.
                    dtPosting = Convert.ToDateTime(row["Date"].ToString());
                    strCheckNumber = "0";
                    strMerchantID = "";
                    dtNow = DateTime.Now;
                    decAmount = Convert.ToDecimal(row["Amount"].ToString());

                    // Positive amounts become code 301, and zero or negative amounts become code
                    // 475.
                    if (decAmount > 0)
                    {
                        strBankCode = "301";
                    }
                    else
                    {
                        strBankCode = "475";
                    }

                    // The bank name passed in is replaced by the checkbook ID for every row.
                    BankName = CheckBookID;

                    // The amount is passed twice. The check number "0", the empty merchant ID and
                    // the empty reference are the same for every CSV row.
                    nResult = bank.BANK_REC_STATEMENT_WORK_DATA_INSERT_SP(cn, trx, CheckBookID, RecordType, BankName, AccountNumber, AccountName, dtPosting, strBankCode, strDescription, decAmount, strCheckNumber, strMerchantID, dtNow, strReference, "", "", "", false, FileName, decAmount, 0.00m, 0.00m, "");

                    if (toolStripProgressBar != null)
                    {
                        toolStripProgressBar.Value = i + 1;
                    }
                }

                trx.Commit();
            }
            catch (ArgumentOutOfRangeException)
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
            catch (Exception)
            {
                bError = true;
                throw;
            }
            finally
            {
                // Rollback runs only on the error path, because on success the commit has already
                // ended the transaction.
                if (bError)
                {
                    if (oleCn.State == ConnectionState.Open)
                    {
                        oleCn.Close();
                    }
                    if (trx != null)
                    {
                        trx.Rollback();
                    }
                }
                if (File.Exists(strTempFile))
                {
                    File.Delete(strTempFile);
                }
            }

            return nResult;
        }

        /// <summary>
        /// Writes the file's text to "&lt;name&gt;.tmp.csv", giving the driver a .csv-named file in
        /// the same folder to read.
        /// </summary>
        private string PreprocessFile(string strFileName)
        {
            string strContents = File.ReadAllText(strFileName);
            string strTempFile = strFileName + ".tmp.csv";
            File.WriteAllText(strTempFile, strContents);
            return strTempFile;
        }
    }
}
