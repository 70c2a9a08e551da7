/*
 * Imports a QIF file line by line into the bank reconciliation file table inside one SQL
 * transaction. Each line's first character selects the field: D sets the date, T the amount, N the
 * check number and P the description. A ^ line inserts the collected values through
 * BankImportSysaNor and resets them for the next record, and lines starting with any other
 * character are ignored. A caught failure, or a file with no ^ line, rolls back every insert and
 * rethrows.
 */
using System;
using System.Data.SqlClient;
using System.IO;

namespace BankRecStatementImport
{
    public class SymeTroQIF : IDisposable
    {
        #region ImportQIFile

        private BankImportSysaNor bank = new BankImportSysaNor();

        public SymeTroQIF()
        {

        }
        public void Dispose()
        {

        }

        /// <summary>
        /// Returns the ID of the last inserted record. The transaction is committed before the
        /// method returns.
        /// </summary>
        public int ImportQIFile(SqlConnection cn, FileDef file, string CheckBookID, string RecordType, string ChekTrxCode, string FileName, string BankName, string AccountNumber, string AccountName)
        {
            bool        bErrorOccurred          = false;
            int         nBankRecStatementWorkID = -1;
            string      strLine                 = null;

            string      TransactionDescription  = "";
            decimal     CheckAmount             = 0;

            string      CheckNumber             = "";
            SqlTransaction trx                  = null;

            DateTime    CheckClearedDate        = Convert.ToDateTime("01/01/1900");

            StreamReader swIn                   = null;

            //
            // QIF specific variables
            //
            string      strRecordType           = "";
            // The five dest values stay empty strings and are passed as such to every insert.
            string      dest1                   = "";
            string      dest2                   = "";
            string      dest3                   = "";
            string      dest4                   = "";
            string      dest5                   = "";

            int         nTotalRecords           = 0;
            
            //
            // Import Records V2
            //
            BankName                            = "";

            try
            {
                swIn = File.OpenText(FileName);

                // The transaction starts after the file has opened, so a missing file leaves
                // nothing to undo.
                trx = cn.BeginTransaction();

                //
                // Parse the file
                //
                strLine = swIn.ReadLine();
                while (strLine != null)
                {
                    if (strLine.Length > 0)
                    {
                        // The rest of the line after the code is the value, so "T-45.00" gives
                        // code T and value "-45.00". Blank lines are skipped by the length check
                        // above.
                        strRecordType = strLine.Substring(0, 1);
                        strLine = strLine.Substring(1);

                        //
                        // Date of the transaction
                        //
                        if (strRecordType == "D")
                        {
                            // Parsed with the current culture, so the date order in the file must
                            // match it.
                            CheckClearedDate = Convert.ToDateTime(strLine);
                        }
                        //
                        // Amount of the transaction
                        //
                        else if (strRecordType == "T")
                        {
                            // A T line with nothing after the code throws
                            // ArgumentOutOfRangeException here, which fails the import.
                            if(strLine.Substring(0,1) == "$") strLine = strLine.Substring(1);

                            // The amount is stored as a magnitude: "-45.00" and "$45.00" both give
                            // 45.00, so the sign from the file is not kept.
                            CheckAmount = Math.Abs(Convert.ToDecimal(strLine));
                        }
                        //
                        // Check Number
                        //   - If it is not an integer, then this is most likely an ACH debit
                        //
                        else if (strRecordType == "N")
                        {
                            CheckNumber = strLine;
                            try
                            {
                                // The conversion only tests the value. A whole number such as
                                // "1042" is kept as written. Text such as "ACH", or a number too
                                // large for an int, is cleared and then becomes "0".
                                int nCheck = Convert.ToInt32(CheckNumber);
                            }
                            catch (ArgumentException)
                            {
                                bErrorOccurred = true;
                            }
                            catch (FormatException)
                            {
                                bErrorOccurred = true;
                            }
                            catch (OverflowException)
                            {
                                bErrorOccurred = true;
                            }
                            finally
                            {
                                if (bErrorOccurred)
                                {
                                    CheckNumber = "";
                                    // The flag is reset so that this per-line failure does not
                                    // make the outer finally block roll back.
                                    bErrorOccurred = false;
                                }
                            }

                            CheckNumber = CheckNumber == "" ? "0" : CheckNumber;
                        }
                        //
                        // Payee
                        //
                        else if (strRecordType == "P")
                        {
                            // The payee becomes the stored description.
                            TransactionDescription = strLine;
                        }
                        //
                        // Last line, where we perform the DB insertion
                        //
                        else if (strRecordType == "^")
                        {
                            // Inserts whatever the record set. A field whose line was missing
                            // keeps its reset value, so a record without an N line is stored with
                            // an empty check number rather than "0".
                            nBankRecStatementWorkID = bank.BANK_REC_FILE_WO_BANK_CODE_INSERT(
                                cn,
                                trx,
                                CheckBookID, 
                                CheckNumber,
                                TransactionDescription,
                                CheckClearedDate,
                                CheckAmount,
                                dest1,
                                dest2,
                                dest3,
                                dest4,
                                dest5
                            );

                            nTotalRecords++;
                            // The next record starts with no values of its own yet.
                            CheckNumber = "";
                            TransactionDescription = "";
                            CheckAmount = 0;
                            CheckClearedDate = Convert.ToDateTime("01/01/1900");
                        }
                    }

                    strLine = swIn.ReadLine();
                }

                //
                // Make sure we found transactions that can be imported
                //
                if (nTotalRecords == 0)
                {

                    // Thrown as one of the types caught below, so the finally block rolls back.
                    throw new InvalidCastException("There were no valid transactions in the file.");
                }
            }
            catch (ArgumentNullException)
            {
                bErrorOccurred = true;

                throw;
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
            catch (InvalidOperationException)
            {
                bErrorOccurred = true;

                throw;
            }
            catch (IOException)
            {
                bErrorOccurred = true;

                throw;
            }
            catch (OutOfMemoryException)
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
                // Rolls back only when one of the exceptions listed above was caught. The reader
                // is closed in every case.
                if (bErrorOccurred)
                {
                    if (trx != null)
                    {
                        trx.Rollback();
                    }
                }
                if (swIn != null)
                {
                    swIn.Close();
                }
            }

            // Reached only when no exception left the try block.
            trx.Commit();

            // The ID from the last insert. A file with no records has already thrown above.
            return nBankRecStatementWorkID;
        }

        #endregion 
    }
}
