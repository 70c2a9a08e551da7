/*
 * Imports a QIF text file into the statement work data for a check book, inside one SQL
 * transaction. ImportQIFile reads the file line by line, taking each line's first character as a
 * field code and the rest as its value. It gathers date, amount, number and memo or payee until a
 * ^ line. The ^ line inserts one record through BankImportSysaNor and clears the values for the
 * next record. Empty lines and lines with other codes are skipped.
 */
using System;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;
using System.IO;

namespace BankRecStatementImport
{
    public class QIF:IDisposable
    {
        BankImportSysaNor bank = new BankImportSysaNor(); //Bank Reocn program uses this common sysanor
        public QIF() { }

        public void Dispose() 
        {
        }

        /// <summary>
        /// Returns the result of the last insert. The account and bank fields are sent as empty
        /// strings, and the BankName argument is cleared before use.
        /// </summary>
        public int ImportQIFile (SqlConnection cn, FileDef file, string CheckBookID, 
            string RecordType, string ChekTrxCode, string FileName, string BankName, 
            string AccountNumber, string AccountName)
        {
            /* QIF File Format
            D          Date
            T          Transaction amount
            N          Transaction number
            M          Description
            L          Category
            ^          Record terminator           */

            bool ErrorOccured = false;
            int retVal = -1;

            string strLine;
            decimal Amount;
            Amount = 0;
            
            string strText = "";
            SqlTransaction trx = null;
            DateTime ImportDate = Convert.ToDateTime("01/01/1900");

            //Used to read in filename
            StreamReader objReader = null;

            string strNarrative = "";
            string strTransactionIdentification = "";
            string strAccNum = "";
            string strAccName = "";
            string strBankName = "";
            int InsertCount = 0;
            string LineCode = "";
            
            BankName = "";
            try
            {
                ////open file.
                objReader = File.OpenText(FileName);

                // The transaction starts after the file is opened, so a missing file throws
                // FileNotFoundException, which is an IOException, before any transaction exists.
                trx = cn.BeginTransaction();

                strLine = objReader.ReadLine();
                //while not end of file.
                while (!(strLine == null))
                {
                    if (strLine.Length > 0)
                    {
                        //Record Line code
                        LineCode = strLine.Substring(0, 1);

                        //lop off the type from the line.
                        strLine = strLine.Substring(1);
                            //Get the date
                        if (LineCode == "D")
                            {
                            // Convert.ToDateTime follows the current culture, so a day-first date
                            // can fail or be read with day and month swapped.
                            ImportDate = Convert.ToDateTime(strLine);
                            }
                            else if (LineCode == "T") //get the amount.
                            {
                            // A leading dollar sign is removed, so T$45.00 and T-45.00 both store
                            // 45.00 after Math.Abs. An empty T line makes Substring throw
                            // ArgumentOutOfRangeException, which rolls back the import.
                            if (strLine.Substring(0, 1) == "$")
                                    strLine = strLine.Substring(1);

                            Amount = Math.Abs(System.Convert.ToDecimal(strLine));
                            }
                        else if (LineCode == "N") //get the checknumber
                        {
                            strTransactionIdentification = strLine;
                                try
                                {
                                    // The parse only checks the value. N1042 keeps 1042, while
                                    // NATM, an empty value, or a number beyond the Int32 range
                                    // becomes 0.
                                    int tmpI = Convert.ToInt32(strTransactionIdentification);
                                }
                                catch (ArgumentException)
                                {
                                    ErrorOccured = true;
                                }
                                catch (FormatException)
                                {
                                    ErrorOccured = true;
                                }
                                catch (OverflowException)
                                {
                                    ErrorOccured = true;
                                }
                                finally
                                {
                                    // Resetting the flag here keeps a bad check number from
                                    // triggering the rollback in the outer finally.
                                    if (ErrorOccured)
                                    {
                                        strTransactionIdentification = "";
                                        ErrorOccured = false;
                                    }
                                }
                            strTransactionIdentification = (strTransactionIdentification == "") ? "0" : strTransactionIdentification;
                        }

                        //get the Memo or payee
                        if ((LineCode == "M")
                                    || (LineCode == "P"))
                        {
                            // This test is separate from the chain above, so when both M and P
                            // lines appear in one record, the later one wins.
                            strNarrative = strLine;
                        }
                        else if (LineCode == "^")
                            {
                            //Call the method to write the to db here
                            retVal = bank.BANK_REC_FILE_WO_BANK_CODE_INSERT(cn, trx, CheckBookID, strTransactionIdentification, strNarrative, ImportDate, Amount,
                                        strAccNum, strAccName, strBankName, strText, BankName);

                            // Counts the inserted records. If the count is still 0 at end of file,
                            // an InvalidCastException is thrown, so its catch below rolls back.
                            InsertCount ++;
                            // The next record starts with no values of its own yet.
                            strTransactionIdentification = "";
                            strNarrative = "";
                            Amount = 0;
                            ImportDate = Convert.ToDateTime("01/01/1900");
                            }
                        }
                        // A final record without a closing ^ line is never inserted.
                        strLine = objReader.ReadLine();
                    }

                //if no record imported raise exception
                if (InsertCount == 0)
                    throw new InvalidCastException("There were no valid transactions in the file.");
            }
            catch (ArgumentNullException)
            {
                // ArgumentNullException and ArgumentOutOfRangeException must precede
                // ArgumentException because they derive from it.
                ErrorOccured = true;
                throw;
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
            catch (InvalidOperationException)
            {
                ErrorOccured = true;
                throw;
            }
            catch (IOException)
            {
                ErrorOccured = true;
                throw;
            }
            catch (OutOfMemoryException)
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
                // The rollback happens only when one of the listed catches set the flag.
                if (ErrorOccured)
                {
                    if (trx != null)
                        trx.Rollback();
                }
                if (objReader != null)
                    objReader.Close();
            }
            // Reached only when no exception left the try, so the commit follows a complete read
            // with at least one inserted record.
            trx.Commit();
            return retVal;
        }

    }
}
