/*
 * Reads a bank CSV export through the Jet text driver and writes each row into the statement work
 * table inside one SQL transaction. ImportCsvFile first has PreprocessFile copy the input to a
 * temporary .tmp.csv beside it. It then writes a schema.ini for that copy, loads the copy into a
 * DataSet and removes the ini. Each row's Type is mapped to a bank code, its post date and amount
 * are parsed, and the row is inserted through BankImportSysaNor. A caught failure rolls back the
 * transaction and rethrows, and the temporary copy is deleted whether the import succeeds or not.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;



namespace BankRecStatementImport
{
    public class ChaseCsvImport : IDisposable
    {
        #region ImportCsvFile

        public ChaseCsvImport()
        {

        }
        public void Dispose()
        {

        }

        /// <summary>
        /// Returns the work ID of the last inserted row. The reimport flag is set to false at the
        /// start and is not changed again in this method.
        /// </summary>
        public int ImportCsvFile(SqlConnection cn, FileDef file, string CheckBookID, string RecordType, string ChekTrxCode, string FileName, string BankName, string AccountNumber, string AccountName, ref bool reimport, ToolStripProgressBar toolStripProgressBar)
        {
            bool        bErrorOccurred = false;
            reimport = false;

            BankImportSysaNor bIF = new BankImportSysaNor();
            int nBankRecStatementWorkID             = -1;
            decimal     CheckAmount                 = 0;

            string      Description                 = "";
            string      CheckNumber                 = "";
            string      Location                    = "";
            string      BankCode                    = "";
            string      AdditionalInfo              = "";
            SqlTransaction trx                      = null;

            

            // The copy's name is FileName plus ".tmp.csv", so it sits in the same folder as the
            // original. That is why strPath is taken from the original name while strFileName is
            // taken from the copy.
            string      theFile                     = PreprocessFile(FileName);

            string      strPath                     = FileName.Substring(0,FileName.LastIndexOf("\\")+1);
            string      strFileName                 = theFile.Substring(theFile.LastIndexOf("\\")+1);

            CommonClass newStuff = new CommonClass();

            DateTime    CheckClearedDate            = Convert.ToDateTime("01/01/1900");
            DateTime    ImportDate                  = Convert.ToDateTime("01/01/1900");

            DataSet ds = new DataSet();
            OleDbConnection SQLcon = new OleDbConnection();
            OleDbDataAdapter sda = new OleDbDataAdapter();
            OleDbCommand cmd = new OleDbCommand();
	   
            try
            {
                
                    // The Jet text driver reads schema.ini from the data folder. The section named
                    // after the copy marks that file as comma-delimited.
                    newStuff.CreateScheemaINIFile(strPath, strFileName, "schema.ini", "CSVDelimited");

                    // The folder acts as the database and each file in it as a table. HDR=YES
                    // makes the first CSV line the column names, which the loop below reads by
                    // name: Description, Type, Post Date and Amount.
                    SQLcon.ConnectionString = @"Provider=" + "Microsoft.Jet.OLEDB.4.0" +
                        ";Data Source=" + strPath + ";Extended Properties='" + "text;" + "FMT=CSVDelimited;" + "HDR=YES'";
                    SQLcon.Open();
                    cmd.Connection = SQLcon;
                    cmd.CommandType = CommandType.TableDirect;
                    cmd.CommandTimeout = 60000;
                    // With TableDirect the command text is just a table name, which here is the
                    // copy's file name.
                    cmd.CommandText = strFileName;
                    sda.SelectCommand = cmd;
                    sda.Fill(ds);
                    SQLcon.Close();

                    newStuff.DeleteINIFile(strPath, "schema.ini");

                // The transaction starts only after the CSV has been read, so a read failure
                // leaves no database work to undo.
                trx = cn.BeginTransaction();
                //
                // Parse the file
                //
                if (toolStripProgressBar != null) toolStripProgressBar.Maximum = ds.Tables[0].Rows.Count;
                if (toolStripProgressBar != null) toolStripProgressBar.Value = 0;

                string strType = "";

                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    Description = ds.Tables[0].Rows[i]["Description"].ToString().Trim();
                    strType = ds.Tables[0].Rows[i]["Type"].ToString();
                    CheckNumber = "";
                    // A type not listed here gets an empty bank code.
                    BankCode = "";
                    switch (strType)
                    {
                        case "CREDIT":
                         BankCode = "301";
                            break;
                        case "CHECK":
                        BankCode = "475";
                        // Takes everything after the first six characters, so "CHECK 1042" gives
                        // "1042". The description was trimmed above, so a bare "CHECK" is five
                        // characters long and throws ArgumentOutOfRangeException, which rolls back
                        // the whole import.
                        CheckNumber = Description.Substring("CHECK ".Length);
                            break;
                        case "DEBIT":
                         BankCode = "455";
                            break;
                        case "DSLIP":
                            BankCode = "301";
                            break;
                    }
                    // Post Date is parsed with the current culture's date rules.
                    CheckClearedDate = Convert.ToDateTime(ds.Tables[0].Rows[i]["Post Date"].ToString());

                    // Rows that are not checks are stored with check number "0".
                    CheckNumber = CheckNumber == "" ? "0" : CheckNumber;

                    AdditionalInfo = "";
                    ImportDate = DateTime.Now;
                    CheckAmount = Convert.ToDecimal(ds.Tables[0].Rows[i]["Amount"].ToString());
                    // The BankName argument is replaced by the checkbook ID for every row.
                    BankName = CheckBookID;

                    // The amount is passed twice: once as the check amount and again in the slot
                    // that CitizensBai fills with ZeroDayFloat. The two float slots after it get
                    // zero, and reimport is passed as false.
                    nBankRecStatementWorkID = bIF.BANK_REC_STATEMENT_WORK_DATA_INSERT_SP(
                       cn,
                       trx,
                       CheckBookID,
                       RecordType,
                       BankName,
                       AccountNumber,
                       AccountName,
                       CheckClearedDate,
                       BankCode,
                       Description,
                       CheckAmount,
                       CheckNumber,
                       "", //userInput
                       ImportDate,
                       AdditionalInfo,
                       "",
                       "",
                       "",
                       false,
                       FileName,
                       CheckAmount,
                       0.00M,
                       0.00M,
                       ""
                   );
                    if (toolStripProgressBar != null) toolStripProgressBar.Value = i+1;
                }

                // Reached only when every row has been inserted without an exception.
                trx.Commit();

            }
            catch (ArgumentOutOfRangeException)
            {
                bErrorOccurred = true;

                throw;
            }
            catch (ArgumentException)
            {
                bErrorOccurred = true;

                throw;
            }
            catch (FormatException)
            {
                bErrorOccurred = true;

                throw;
            }
            catch (InvalidCastException)
            {
                bErrorOccurred = true;

                throw;
            }
            catch (SqlException)
            {
                bErrorOccurred = true;

                throw;
            }
            finally
            {
                // On a caught failure, this closes the OLE DB connection if Fill failed while it
                // was still open and undoes any rows already inserted.
                if (bErrorOccurred)
                {
                    if (SQLcon.State == ConnectionState.Open)
                    {
                        SQLcon.Close();
                    }

                    if (trx != null)
                    {
                        trx.Rollback();
                    }
                }

                // delete the temporary file
                if( File.Exists(theFile) )
                {
                    // This runs whether the import succeeded or threw.
                    File.Delete(theFile);
                }
            }

            // The ID of the last row inserted, or -1 if the CSV had no data rows.
            return (nBankRecStatementWorkID);
        }

        #endregion

        /// <summary>
        /// Copies the file unchanged to FileName.tmp.csv and returns the copy's path.
        /// File.WriteAllText overwrites any existing file of that name.
        /// </summary>
        private string PreprocessFile(string strFileName)
        {
            string fileContents = File.ReadAllText(strFileName);

            // new temporary file for use with OleDb and .Trim()
            string strTmpFileName = strFileName + ".tmp.csv";
            File.WriteAllText(strTmpFileName, fileContents);

            return strTmpFileName;
        }
    }
}
