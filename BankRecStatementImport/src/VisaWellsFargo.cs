/*
 * Imports a Visa card statement CSV into bank reconciliation work data. PreprocessFile writes a
 * cleaned copy of the file in the same folder: it flattens stray line feeds, drops comma-led lines
 * before the header, rejoins split fields and quotes bare fields. ImportVisaFile then reads that
 * copy through the Jet text driver with a temporary schema.ini. It inserts one row per statement
 * line through the shared BankImportSysaNor helper, all inside one SQL transaction. The temp copy
 * is deleted on success and failure alike; on failure the transaction is rolled back and the
 * exception rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace BankRecStatementImport
{
    public class VisaWellsFargo : IDisposable
    {
        private BankImportSysaNor bank = new BankImportSysaNor();

        public VisaWellsFargo()
        {
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Needs cn already open, since a transaction is begun on it. Returns the last insert's
        /// result, or -1 when the file has no data rows; reimport is only ever set false.
        /// </summary>
        public int ImportVisaFile(SqlConnection cn, FileDef file, string CheckBookID, string RecordType, string ChekTrxCode, string FileName, string BankName, string AccountNumber, string AccountName, ref bool reimport, ToolStripProgressBar toolStripProgressBar)
        {
            bool bError = false;
            reimport = false;
            int nResult = -1;
            string strCheckNumber = "";
            decimal decAmount = 0;
            string strDescription = "";
            string strReference = "";
            string strBankCode = "";
            string strMerchantID = "";
            SqlTransaction trx = null;

            string strTempFile = PreprocessFile(FileName);
            // Folder part of FileName, trailing backslash kept; it becomes the Jet Data Source,
            // while the temp file's bare name is the table read with TableDirect.
            string strPath = FileName.Substring(0, FileName.LastIndexOf("\\") + 1);
            string strTempName = strTempFile.Substring(strTempFile.LastIndexOf("\\") + 1);
            CommonClass common = new CommonClass();
            DateTime dtPosting = Convert.ToDateTime("01/01/1900");
            string strPostingDate = "";
            DateTime dtNow = Convert.ToDateTime("01/01/1900");

            DataSet ds = new DataSet();
            OleDbConnection oleCn = new OleDbConnection();
            OleDbDataAdapter adapter = new OleDbDataAdapter();
            OleDbCommand cmd = new OleDbCommand();

            try
            {
                common.CreateScheemaINIFile(strPath, strTempName, "schema.ini", "CSVDelimited");
                // HDR=YES makes the header row supply the column names read below, such as
                // "Posting Date" and "Amount".
                oleCn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strPath + ";Extended Properties='text;FMT=CSVDelimited;HDR=YES'";
                oleCn.Open();
                cmd.Connection = oleCn;
                cmd.CommandType = CommandType.TableDirect;
                cmd.CommandTimeout = 60000;
                cmd.CommandText = strTempName;
                adapter.SelectCommand = cmd;
                adapter.Fill(ds);
                oleCn.Close();
                // schema.ini is removed once the data is in memory, before any database work.
                common.DeleteINIFile(strPath, "schema.ini");

                // The transaction starts only after the file is fully read, so a bad file never
                // touches the database.
                trx = cn.BeginTransaction();

                if (toolStripProgressBar != null)
                {
                    toolStripProgressBar.Maximum = ds.Tables[0].Rows.Count;
                    toolStripProgressBar.Value = 0;
                }

                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    DataRow row = ds.Tables[0].Rows[i];

                    strPostingDate = row["Posting Date"].ToString();
                    // A seven-digit date has lost its leading month zero; padding restores eight
                    // digits for MMddyyyy. Any other shape makes ParseExact throw and aborts the
                    // whole import.
                    if (strPostingDate.Length == 7)
                        strPostingDate = "0" + strPostingDate;
                    dtPosting = DateTime.ParseExact(strPostingDate, "MMddyyyy", CultureInfo.InvariantCulture);

                    strCheckNumber = "";
                    strMerchantID = "";
                    dtNow = DateTime.Now;
                    decAmount = Convert.ToDecimal(row["Amount"].ToString());

                    // Five fields are joined with five spaces between each; empty fields still
                    // leave their spacing.
                    strDescription = row["Cardholder Name 1"].ToString().Trim();
                    strDescription += "     ";
                    strDescription += row["Custom Field 1"].ToString().Trim();
                    strDescription += "     ";
                    strDescription += row["Merchant Name"].ToString().Trim();
                    strDescription += "     ";
                    strDescription += row["Merchant State / Province"].ToString().Trim();
                    strDescription += "     ";
                    strDescription += row["MCC Description"].ToString().Trim();

                    // Negative amounts get bank code 301; zero and positive amounts get 475.
                    if (decAmount < 0.00m)
                    {
                        strBankCode = "301";
                    }
                    else
                    {
                        strBankCode = "475";
                    }

                    strCheckNumber = "0";
                    // Line breaks inside fields are flattened so the stored description stays on
                    // one line.
                    strDescription = strDescription.Replace("\r", " ");
                    strDescription = strDescription.Replace("\n", " ");

                    // The amount is passed twice, check number is "0", and merchant ID and
                    // reference are empty for every row.
                    nResult = bank.BANK_REC_STATEMENT_WORK_DATA_INSERT_SP(cn, trx, CheckBookID, RecordType, BankName, AccountNumber, AccountName, dtPosting, strBankCode, strDescription, decAmount, strCheckNumber, strMerchantID, dtNow, strReference, "", "", "", false, FileName, decAmount, 0.00m, 0.00m, "");

                    if (toolStripProgressBar != null)
                    {
                        toolStripProgressBar.Value = i + 1;
                    }
                }

                // Commit happens only after every row is inserted, so one failing row rolls back
                // the whole file.
                trx.Commit();
            }
            catch (Exception)
            {
                bError = true;
                throw;
            }
            finally
            {
                // The OLE DB connection needs closing only here, because the success path already
                // closed it after Fill.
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
                // Runs on both paths, so the temp copy never outlives the call.
                if (File.Exists(strTempFile))
                {
                    File.Delete(strTempFile);
                }
            }

            return nResult;
        }

        private string PreprocessFile(string strFileName)
        {
            byte[] bytes = File.ReadAllBytes(strFileName);

            // Line feeds inside fields (not preceded by a carriage return) become spaces
            for (int i = 0; i < bytes.Length; i++)
            {
                if (bytes[i] == 10 && bytes[i - 1] != 13)
                {
                    bytes[i] = 32;
                }
            }

            // Appending to the full name keeps the copy in the source folder, where the Jet Data
            // Source looks for it.
            string strTempFile = strFileName + ".tmp.csv";
            File.WriteAllBytes(strTempFile, bytes);

            // Lines are split at CR LF, because the pass above turned every other line feed into a
            // space.
            string[] lines = File.ReadAllLines(strTempFile);
            int nLineCount = lines.Length;
            // FileMode.Create truncates the temp copy; its content is rewritten from the lines
            // already held in memory.
            StreamWriter writer = new StreamWriter(new FileStream(strTempFile, FileMode.Create));

            int nLine = 0;
            // Lines starting with a comma before the header are dropped, and the first other line
            // is taken as the header.
            while (lines[nLine][0] == ',')
            {
                nLine++;
            }
            writer.WriteLine(lines[nLine]);
            // Counts the header's columns; a comma inside a quoted name separates none.
            int nColumns = 1;
            bool bInQuotes = false;
            foreach (char c in lines[nLine])
            {
                if (c == '"') bInQuotes = !bInQuotes;
                else if (c == ',' && !bInQuotes) nColumns++;
            }
            nLine++;

            bool bQuoted = false;
            for (; nLine < nLineCount; nLine++)
            {
                string[] fields = lines[nLine].Split(",".ToCharArray());
                // More pieces than the header has columns means commas inside strings. Such a
                // comma is followed by a space and a separating one is not, so each piece that
                // starts with a space joins the piece before it, from the right, until the count
                // is the header's.
                List<string> pieces = new List<string>(fields);
                // With a three-column header, "a,Smith, John,5" splits into four pieces; " John"
                // starts with a space and joins "Smith", giving "a", "Smith, John", "5" and
                // stopping the loop.
                for (int n = pieces.Count - 1; n > 0 && pieces.Count > nColumns; n--)
                {
                    if (pieces[n].StartsWith(" "))
                    {
                        pieces[n - 1] += "," + pieces[n];
                        pieces.RemoveAt(n);
                    }
                }
                fields = pieces.ToArray();
                for (int n = 0; n < fields.Length; n++)
                {
                    // A non-empty field with no quote at either end is wrapped in quotes, so
                    // rejoined commas stay inside one CSV field. Empty fields and fields already
                    // starting or ending with a quote are written unchanged.
                    if (fields[n].Length > 0 && fields[n][0] != '"' && fields[n][fields[n].Length - 1] != '"')
                    {
                        writer.Write("\"");
                        bQuoted = true;
                    }
                    writer.Write(fields[n]);
                    if (bQuoted)
                    {
                        writer.Write("\"");
                        bQuoted = false;
                    }
                    if (n != fields.Length - 1)
                    {
                        writer.Write(",");
                    }
                }
                // Each record ends with CR LF.
                writer.Write("\r\n");
            }
            writer.Close();

            return strTempFile;
        }
    }
}
