/*
 * Reads a comma-separated statement file line by line and inserts each usable row through
 * BankImportSysaNor, all inside one SQL transaction on the caller's connection. AEROFileDef
 * supplies the column positions. ImportAEROFile can skip a header line, then splits and trims each
 * line, parses the date and amounts, and calls BANK_REC_FILE_WO_BANK_CODE_INSERT once per row.
 * Rows with too few columns are skipped. Any listed exception type that escapes a row rolls back
 * the whole transaction and is rethrown. The connection must already be open, since
 * BeginTransaction is called on it directly.
 */
using System;
using System.IO;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace BankRecStatementImport
{
    /// <summary>
    /// Zero-based column positions within a split line. ImportAEROFile creates one with these
    /// defaults, so a file whose columns are ordered differently needs these values changed.
    /// </summary>
    public class AEROFileDef
    {
        public int DateIndex = 0;
        public int ItemNoIndex = 1;
        public int DescriptionIndex = 2;
        public int MemoIndex = 3;
        public int CategoryIndex = 4;
        public int DebitIndex = 5;
        public int CreditIndex = 6;
    }

    /// <summary>
    /// Holds one BankImportSysaNor that is used for every insert. Dispose releases nothing.
    /// </summary>
    public class AEROImport : IDisposable
    {
        private BankImportSysaNor bank = new BankImportSysaNor();
        
        public AEROImport()
        {
        }

        public void Dispose()
        {
        }
        /// <summary>
        /// Returns the value from the last insert call, or -1 when no row was inserted. The
        /// caller's connection must be open and must not already have an active transaction.
        /// </summary>
        public int ImportAEROFile(SqlConnection cn,
            FileDef file,
            string CheckBookID,
            string RecordType,
            string ChekTrxCode,
            string FileName,
            string BankName,
            string AccountNumber,
            string AccountName)
        {
            // Set by the catch blocks and read in the matching finally. Each inner finally resets
            // it, so a parse failure in one field does not carry into the next field or line.
            bool Failure = false;
            int nRetCode = -1;
            string strLine;
            string[] strArray;
            string strItem = "";
            decimal amount = 0;
            string strDesc = "";
            SqlTransaction trx = null;
            DateTime dtDate = Convert.ToDateTime("01/01/1900");
            DateTime dtReconDate = Convert.ToDateTime("01/01/1900");
            StreamReader reader = null;
            bool bContinue = false;
            AEROFileDef GEFileDef = new AEROFileDef();
            decimal CreditAmt = 0;
            decimal DebitAmt = 0;
            string Memo = "";
            string CheckNumber = "";
            string Category = "";
            string VendorName = "";
            string CheckTrxCode = "";
            int nCount = 0;
            try
            {
                reader = File.OpenText(FileName);
                trx = cn.BeginTransaction();

                // Any value other than exactly "Y" treats the first line as data.
                if (file.FIRST_LINE_IS_HEADER == "Y")
                    strLine = reader.ReadLine();    // Trash the header

                strLine = reader.ReadLine();
                while (strLine != null)
                {
                    bContinue = false;
                    // Every double quote is removed before splitting, so a field such as "12.50"
                    // becomes 12.50 and parses as a number.
                    strLine = strLine.Replace("\"", "");
                    // At most 100 fields are produced; anything past the 99th comma stays in the
                    // last field.
                    strArray = strLine.Split(",".ToCharArray(), 100);
                    try
                    {
                        for (int i = 0; i < strArray.Length; i++)
                        {
                            strArray[i] = strArray[i].Trim();
                        }
                        // A date that cannot be parsed throws FormatException, which the inner
                        // handlers do not catch. It reaches the outer handlers, rolls back every
                        // row inserted so far and is rethrown.
                        dtDate = Convert.ToDateTime(strArray[GEFileDef.DateIndex]);
                        strItem = strArray[GEFileDef.ItemNoIndex];
                        try
                        {
                            // A blank, non-numeric or missing debit column leaves DebitAmt at 0
                            // instead of stopping the row.
                            DebitAmt = Convert.ToDecimal(strArray[GEFileDef.DebitIndex]);
                        }
                        catch (FormatException)
                        {
                            Failure = true;
                        }
                        catch (InvalidCastException)
                        {
                            Failure = true;
                        }
                        catch (IndexOutOfRangeException)
                        {
                            Failure = true;
                        }
                        finally
                        {
                            if (Failure)
                            {
                                DebitAmt = 0;
                                Failure = false;
                            }
                        }
                        try
                        {
                            CreditAmt = Convert.ToDecimal(strArray[GEFileDef.CreditIndex]);
                        }
                        catch (FormatException)
                        {
                            Failure = true;
                        }
                        catch (InvalidCastException)
                        {
                            Failure = true;
                        }
                        catch (IndexOutOfRangeException)
                        {
                            Failure = true;
                        }
                        finally
                        {
                            if (Failure)
                            {
                                CreditAmt = 0;
                                Failure = false;
                            }
                        }
                        // Credit is used when it is non-zero; the sign is then dropped, so the
                        // stored amount does not show direction. Example: debit "-25.00" with an
                        // empty credit gives CreditAmt 0, amount -25.00, then 25.00.
                        amount = (CreditAmt == 0 ? DebitAmt : CreditAmt);
                        amount = Math.Abs(amount);
                        strDesc = strArray[GEFileDef.DescriptionIndex];
                        Memo = strArray[GEFileDef.MemoIndex];
                        Category = strArray[GEFileDef.CategoryIndex];
                        // Reached only when the description, memo and category columns all exist.
                        // A shorter line raises IndexOutOfRangeException and is skipped without an
                        // insert.
                        bContinue = true;
                    }
                    catch (IndexOutOfRangeException)
                    {
                        Failure = true;
                    }
                    finally
                    {
                        if (Failure)
                        {
                            bContinue = false;
                            Failure = false;
                        }
                    }
                    if (bContinue)
                    {
                        // CheckNumber and VendorName are still empty here. Each insert joins trx,
                        // so nothing is committed until the loop finishes.
                        nRetCode = bank.BANK_REC_FILE_WO_BANK_CODE_INSERT(
                                                            cn,
                                                            trx,
                                                            CheckBookID,
                                                            strItem,
                                                            strDesc,
                                                            dtDate,
                                                            amount,
                                                            Memo,
                                                            Category,
                                                            CheckNumber,
                                                            ChekTrxCode,
                                                            VendorName);
                        ++nCount;
                    }
                    strLine = reader.ReadLine();
                }
            }
            catch (ArgumentNullException)
            {
                Failure = true;
                throw;
            }
            catch (ArgumentOutOfRangeException)
            {
                Failure = true;
                throw;
            }
            catch (ArgumentException)
            {
                Failure = true;
                throw;
            }
            catch (FormatException)
            {
                Failure = true;
                throw;
            }
            catch (InvalidCastException)
            {
                Failure = true;
                throw;
            }
            catch (InvalidOperationException)
            {
                Failure = true;
                throw;
            }
            catch (IOException)
            {
                Failure = true;
                throw;
            }
            catch (OutOfMemoryException)
            {
                Failure = true;
                throw;
            }
            catch (SqlException)
            {
                Failure = true;
                throw;
            }
            finally
            {
                // Rollback runs only for the listed exception types; the reader is closed on every
                // path.
                if (Failure)
                {
                    if (trx != null) trx.Rollback();
                }
                if (reader != null) reader.Close();
            }
            // Reached only when the try block finished normally, since each catch rethrows.
            trx.Commit();
            ++nCount;
            return nRetCode;
        }
    }
}
