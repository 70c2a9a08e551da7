/*
 * Imports a tab-delimited bank file into the statement work table inside one SQL transaction.
 * ImportCGMABOAFile removes every comma from a line and splits it on tabs. It then reads a date, a
 * description ending in a bank code, an amount and a fifth field, which serves as the location
 * and, on check lines, as the check number. A line that fails to parse is skipped without stopping
 * the import, while a database or file failure rolls back every row and rethrows.
 */
using System;
using System.Data.SqlClient;
using System.IO;

namespace BankRecStatementImport
{
    public class ZENVENOImport : IDisposable
    {
        #region ImportZENVENOBankFile

        private BankImportSysaNor bank = new BankImportSysaNor();

        public ZENVENOImport()
        {

        }

        public void Dispose()
        {

        }

        /// <summary>
        /// Returns the ID of the last inserted row, or -1 when no line was inserted. A file with no
        /// usable lines still reaches the commit.
        /// </summary>
        public int ImportCGMABOAFile(SqlConnection cn, FileDef file, string CheckBookID, string RecordType, string ChekTrxCode, string FileName, string BankName, string AccountNumber, string AccountName, bool reimport)
        {
            bool        bErrorOccurred          = false;
            int         nBankRecStatementWorkID = -1;
            string      strLine                 = null;
            string[]    strTokens               = null;

            string      TransactionDescription  = "";
            decimal     CheckAmount             = 0;

            string      CheckNumber              = "";
            string      CheckNumberUserInput     = "";
            string      Location                 = "";
            string      BankCode                 = "";
            SqlTransaction trx                   = null;
            DateTime    CheckClearedDate         = Convert.ToDateTime("01/01/1900");
            DateTime    ImportDate               = Convert.ToDateTime("01/01/1900");

            StreamReader swIn                    = null;
            bool        proceed = false;

            try
            {
                swIn = File.OpenText(FileName);

                trx = cn.BeginTransaction();

                //
                // Parse the file
                //
                strLine = swIn.ReadLine();
                while (strLine != null)
                {
                    proceed = false;
                    // Commas are removed before splitting, so an amount such as "1,234.56" reads
                    // as 1234.56. Commas in the text fields are lost too.
                    strLine = strLine.Replace(",", "");
                    strTokens = strLine.Split("\t".ToCharArray(), 100);

                    // Four fields are enough to pass this test, but field 4 is read below. A
                    // four-field line therefore fails inside the inner try and is skipped.
                    if( strTokens.Length > 3 )
                    {
                        
                        try
                        {

                            for (int loop = 0; loop < strTokens.Length; loop++)
                            {
                                strTokens[loop] = strTokens[loop].Trim();
                            }
                            // Field 1 is the date, field 2 the description ending in a
                            // three-character code, field 3 the amount and field 4 the check
                            // number or location. Field 0 is not read. The date uses the current
                            // culture, and a header row whose date field is text is skipped this
                            // way.
                            CheckClearedDate = Convert.ToDateTime(strTokens[1]);
                            // The bank code is the last three characters of field 2, so "CHECK
                            // PAID 475" gives "475". A field shorter than three characters throws
                            // ArgumentOutOfRangeException and the line is skipped.
                            BankCode = strTokens[2].Substring(strTokens[2].Length - 3, 3);
                            // Field 4 becomes the check number only when that code equals
                            // ChekTrxCode. Every other line is stored with "0".
                            CheckNumber = strTokens[2].Substring(strTokens[2].Length - 3, 3) == ChekTrxCode ? strTokens[4] : "0";

                            CheckNumberUserInput = "";
                            ImportDate = DateTime.Now;
                            CheckAmount = Convert.ToDecimal(strTokens[3]);
                            TransactionDescription = strTokens[2];

                            // Field 4 is also stored as the location on every line, check lines
                            // included.
                            Location = strTokens[4];
                            // Set last, so a line that throws at any earlier step is not inserted.
                            proceed = true;
                        }
                        catch(FormatException)
                        {
                            bErrorOccurred = true;
                        }
                        catch (InvalidCastException)
                        {
                            bErrorOccurred = true;
                        }
                        catch (ArgumentOutOfRangeException)
                        {
                            bErrorOccurred = true;
                        }
                        catch ( IndexOutOfRangeException )
                        {
                            bErrorOccurred = true;
                        }
                        finally
                        {
                            // A parse failure only skips the line. The flag is reset so that the
                            // outer finally block does not treat it as an import failure.
                            if (bErrorOccurred)
                            {
                                proceed = false;
                                bErrorOccurred = false;
                            }
                        }

                        if (proceed)
                        {                   
                            // The amount is passed again in the slot that carries ZeroDayFloat in
                            // CitizensBai, with zero for the other two float slots. reimport is
                            // passed through from the caller.
                            nBankRecStatementWorkID = bank.BANK_REC_STATEMENT_WORK_DATA_INSERT_SP(
                                cn,
                                trx,
                                CheckBookID,
                                RecordType,
                                BankName,
                                AccountNumber,
                                AccountName,
                                CheckClearedDate,
                                BankCode,
                                TransactionDescription,
                                CheckAmount,
                                CheckNumber,
                                CheckNumberUserInput,
                                ImportDate,
                                Location,
                                "",
                                "",
                                "",
                                reimport, 
                                FileName,
                                CheckAmount,
                                0.00M,
                                0.00M,
                                ""
                            );
                        }
                    }

                    strLine = swIn.ReadLine();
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
                // A rollback happens only for the exception types caught above. The reader is
                // closed whether or not the import failed.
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
            
            // Reached only when no exception left the try block. Lines that were skipped do not
            // prevent the commit.
            trx.Commit();

            return nBankRecStatementWorkID;
        }

        #endregion
    }
}
