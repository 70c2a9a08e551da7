/*
 * Reads a CSV file through the Jet text driver and writes each of its rows as a statement work
 * record for the given check book, all inside one SQL transaction. ImportCsvFile first copies the
 * file with PreprocessFile. It then writes a schema.ini beside the copy through CommonClass, loads
 * the copy into a DataSet, and deletes the schema.ini before any database work starts. Each row
 * gets a narrative built from the account code, supplier name and transaction reference, a fixed
 * booking number, and the row's date and amount, and is then passed to BankImportSysaNor. The
 * temporary copy is deleted on every path, and the transaction is committed only after every row
 * has been inserted.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;
using System.IO;
using System.Globalization;

namespace BankRecStatementImport
{
    public class BriderenCsvImport:IDisposable
    {
        public BriderenCsvImport() { }

        public void Dispose() 
        {
        }

        /// <summary>
        /// Returns the result of the last insert call, or -1 when the file has no data rows. The
        /// method always sets reimport to false. BankName is overwritten with CheckBookID on each
        /// row, which does not reach the caller because the string is passed by value.
        /// </summary>
        public int ImportCsvFile(SqlConnection cn, FileDef file, string CheckBookID,
            string RecordType, string ChekTrxCode, string FileName, string BankName,
            string AccountNumber, string AccountName, ref bool reimport, ToolStripProgressBar toolStripProgressBar)
        {
            CultureInfo provider = new CultureInfo("en-US");
            bool ErrorOccured = false;
            reimport = false;
            BankImportSysaNor bank = new BankImportSysaNor(); //Bank Reocn program uses this common sysanor
            int retVal = -1;

            string strBookingNumber = "";
            decimal Amount = 0;
            string strDesc = "";
            string strNarrative = "";
            string strChkTrxCd = "";
            string strValueDate = "";
            string strSupplierName = "";
            string strText = "";
            string strTransDate = "";
            SqlTransaction trx = null;

            // The copy is FileName plus .tmp.csv, so it lies in the same folder, and the folder
            // taken from FileName below is also the copy's folder.
            string strNewTmpFilename = this.PreprocessFile(FileName);

            // Code for CSV file.
            string path = FileName.Substring(0, FileName.LastIndexOf("\\") + 1);
            // For C:\in\a.csv the path is C:\in\ and TableName is a.csv.tmp.csv. With no
            // backslash, LastIndexOf gives -1, so the path is empty and TableName is the whole
            // name.
            string TableName = strNewTmpFilename.Substring(strNewTmpFilename.LastIndexOf("\\") + 1);

            CommonClass cmc = new CommonClass();
            // The text 01/01/1900 parses to the same date whether the current culture reads the
            // day or the month first.
            DateTime ImportDate = Convert.ToDateTime("01/01/1900");
            DateTime BookingDateDT0562 = Convert.ToDateTime("01/01/1900");
            DataSet dsDataSet = new DataSet();
            OleDbConnection conn = new OleDbConnection();
            OleDbDataAdapter adp = new OleDbDataAdapter();
            OleDbCommand comm = new OleDbCommand();

            try
            {
                //Write the .INI file
                cmc.CreateScheemaINIFile(path, TableName, "schema.ini", "CSVDelimited");

                // HDR=YES makes Jet take the first line as column names, and the loop below reads
                // cells by those names. A missing header such as ALLOCATED AMOUNT makes the row
                // indexer throw ArgumentException.
                conn.ConnectionString = ("Provider=Microsoft.Jet.OLEDB.4.0;Data Source="
                        + (path + ";Extended Properties='text;FMT=CSVDelimited;HDR=YES'"));
                conn.Open();
                comm.Connection = conn;
                // TableDirect with the file name as the table reads the whole file. CommandTimeout
                // is in seconds.
                comm.CommandType = CommandType.TableDirect;
                comm.CommandTimeout = 60000;
                comm.CommandText = TableName;
                adp.SelectCommand = comm;
                adp.Fill(dsDataSet);
                conn.Close();

                //Delete INI File
                cmc.DeleteINIFile(path, "schema.ini");

                // The transaction starts only after the file has been read, so a failure while
                // reading leaves trx null and there is nothing to roll back.
                trx = cn.BeginTransaction();
                if (toolStripProgressBar != null)
                {
                    toolStripProgressBar.Maximum = dsDataSet.Tables[0].Rows.Count;
                    toolStripProgressBar.Value = 0;
                }

                for (int j = 0; j < dsDataSet.Tables[0].Rows.Count; j++)
                {
                    strNarrative = dsDataSet.Tables[0].Rows[j]["BRIDEREN Account Codes"].ToString().Trim();
                    // For account code A12, supplier Acme and reference 9001, the narrative
                    // becomes A12: Acme -- TRANSACTION REFERENCE #9001.
                    strNarrative = (strNarrative + ": ");
                    strNarrative = (strNarrative + dsDataSet.Tables[0].Rows[j]["SUPPLIER NAME"].ToString().Trim());
                    strNarrative = (strNarrative + " -- TRANSACTION REFERENCE #");
                    strNarrative = (strNarrative + dsDataSet.Tables[0].Rows[j]["TRANSACTION REFERENCE"].ToString().Trim());
                    strDesc = (strNarrative);
                    strBookingNumber = "475";
                    strChkTrxCd = "0";
                    strTransDate = dsDataSet.Tables[0].Rows[j]["TRANSACTION DATE"].ToString();
                    // DateTime.Parse uses the current culture. A day-first date with a day above
                    // 12 throws FormatException under a month-first culture, and that exception is
                    // caught below and rolls back.
                    ImportDate = DateTime.Parse(strTransDate);
                    strText = "";
                    BookingDateDT0562 = DateTime.Now;
                    // The sign is kept as read, so -12.50 stays negative. Amount is passed a
                    // second time to the insert, after FileName.
                    Amount = System.Convert.ToDecimal(dsDataSet.Tables[0].Rows[j]["ALLOCATED AMOUNT"].ToString());
                    BankName = CheckBookID;
                    strSupplierName = dsDataSet.Tables[0].Rows[j]["SUPPLIER NAME"].ToString().Trim();

                    // The three strValueDate arguments are all empty strings.
                    retVal = bank.BANK_REC_STATEMENT_WORK_DATA_INSERT_SP(cn, trx, CheckBookID, RecordType,
                            BankName, AccountNumber, AccountName, ImportDate, strBookingNumber, strDesc,
                            Amount, strChkTrxCd, strText, BookingDateDT0562, strValueDate, strValueDate, strValueDate,
                            "C", false, FileName, Amount, 0.00m, 0.00m, strSupplierName);

                    if (toolStripProgressBar != null)
                    {
                        // Setting the value to j + 1 makes the bar show 3 of 3 after the last of 3
                        // rows.
                        toolStripProgressBar.Value = j + 1;
                    }
                }
                trx.Commit();
            }
            catch (ArgumentOutOfRangeException)
            {
                ErrorOccured = true;
                throw;
            }
            catch (ArgumentException)
            {
                ErrorOccured = true;
                throw;
            }
            catch (FormatException)
            {
                ErrorOccured = true;
                throw;
            }
            catch (InvalidCastException)
            {
                ErrorOccured = true;
                throw;
            }
            catch (SqlException)
            {
                ErrorOccured = true;
                throw;
            }
            finally
            {
                // Only the five exception types caught above set this flag, and so cause the
                // rollback.
                if (ErrorOccured)
                {
                    // On success the OleDb connection was already closed after Fill. This line
                    // closes it only when the failure came while it was still open.
                    if (conn.State == ConnectionState.Open)
                        conn.Close();
                    if (trx != null)
                        trx.Rollback();
                }
                //Delete File
                if (File.Exists(strNewTmpFilename))
                    File.Delete(strNewTmpFilename);
            }

            return retVal;
        }
       
        //This method will preprocess the original file.
        private string PreprocessFile(string strFileName)
        {
            // Preprocess the file before trying to import the data.
            string strFileText = System.IO.File.ReadAllText(strFileName);
            // Copies the file text unchanged, overwriting any earlier copy of the same name.
            // ImportCsvFile deletes the copy in its finally block.
            string strNewFilenameTemp = strFileName + ".tmp.csv";
            System.IO.File.WriteAllText(strNewFilenameTemp, strFileText);

            return strNewFilenameTemp;
        }
    }
}
