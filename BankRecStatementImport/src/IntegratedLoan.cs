/*
 * Reads a fixed-width text file line by line and turns each line whose 11th character is K into
 * one statement work-data row, inserted through the BankImportSysaNor helper inside a single SQL
 * transaction. The date, amount, payment number and description are cut from fixed offsets of the
 * line after its first character is dropped. The transaction commits only when at least one row
 * was inserted and no exception escaped. A caught failure sets bError so the finally rolls back,
 * and the reader is closed either way.
 */
#region using

using System;
#pragma warning disable 0168
#pragma warning disable 0219
using System.IO;

using System.Windows.Forms;

using System.Data.SqlClient;
using Microsoft.Win32;

#endregion

namespace BankRecStatementImport
{
    /// <summary>
    /// Fixed-width loan file importer. Only lines whose 11th character is K are imported, under BAI
    /// code 475.
    /// </summary>
    public class IntegratedLoan : IDisposable
    {
        /// <summary>
        /// Helper that performs each work-data insert.
        /// </summary>
        BankImportSysaNor bank = new BankImportSysaNor();

        public IntegratedLoan()
        { }

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion

        /// <summary>
        /// Returns what the last insert call returned. A file with no K lines throws instead of
        /// returning.
        /// </summary>
        public int ImportIntegratedLoan(SqlConnection cn, FileDef file, string CheckBookID, string RecordType,
            string ChekTrxCode, string FileName, string BankName, string AccountNumber, string AccountName, bool reimport)
        {
            // Starts false and is set only by a failure, so the finally rolls back only when
            // something went wrong. The payment-number check below borrows this flag and then
            // resets it.
            bool bError = false;
            int RetVal = -1;
            string PaymentNumber = "";
            decimal Amount;
            Amount = new decimal();
            SqlTransaction trx = null;
            DateTime LoanDate = Convert.ToDateTime("01/01/1900");
            System.IO.StreamReader bankRecon = null;
            string desc = "";
            int linecounter = 0;
            string amt = "";
            string ccType = "";
            // The caller's bank name is discarded, so every row is saved with an empty bank name.
            BankName = "";
            // Every imported line is filed under this one code, and nothing in the line selects
            // it.
            string bankCode = "475";    //Cash Receipts - BAI code
            try
            {
                bankRecon = File.OpenText(FileName);

                // The transaction starts only after the file is opened, so an open failure leaves
                // trx null and nothing to roll back.
                trx = cn.BeginTransaction();

                string strLine;
                strLine = bankRecon.ReadLine();
                while (strLine != null)
                {
                    // Empty lines are skipped and not counted.
                    if (strLine.Length > 0)
                    {
                        // The type is read before the leading character is dropped, so later
                        // offsets count from the second character of the line. Lines shorter than
                        // 11 characters throw.
                        ccType = strLine.Substring(10, 1);
                        strLine = strLine.Substring(1);
                        if (ccType == "K")
                        {
                            // Characters 34-41 of the trimmed line hold the date as MMDDYYYY.
                            LoanDate = Convert.ToDateTime(
                                strLine.Substring(33, 2) + "/" +
                                strLine.Substring(35, 2) + "/" +
                                strLine.Substring(37, 4), System.Globalization.CultureInfo.GetCultureInfo("en-US"));
                            // The amount has two implied decimals; "0000000012345" becomes
                            // "00000000123.45", which is 123.45.
                            amt = strLine.Substring(20, 13);
                            if (amt.Length > 2)
                            {
                                amt = amt.Substring(0, amt.Length - 2) + "." +
                                      amt.Substring(amt.Length - 2);
                            }
                            else if (amt.Length == 2)
                                amt = "0." + amt;
                            else if (amt.Length == 1)
                                amt = "0.0" + amt;

                            Amount = Convert.ToDecimal(amt);
                            // These are characters 11-20 of the trimmed line, which are characters
                            // 12-21 of the raw line.
                            PaymentNumber = strLine.Substring(10, 10);
                            try
                            {
                                // Only validates the payment number; text that is not numeric, or
                                // overflows Int32, becomes "0".
                                int itemp = Convert.ToInt32(strLine.Substring(10, 10));
                            }
                            catch (ArgumentOutOfRangeException)
                            { bError = true; }
                            catch (ArgumentException)
                            { bError = true; }
                            catch (FormatException)
                            { bError = true; }
                            catch (OverflowException)
                            { bError = true; }
                            finally
                            {
                                if (bError)
                                {
                                    PaymentNumber = "";
                                    // Reset so the finally below does not treat the validation
                                    // failure as an import failure.
                                    bError = false;
                                }
                            }
                            // Only a failed check leaves PaymentNumber empty here, and that case
                            // is stored as "0". A passing value is stored as its original text,
                            // leading zeros included.
                            PaymentNumber = (PaymentNumber == "") ? "0" : PaymentNumber;
                            // The description is the 13 characters at positions 42-54 of the
                            // trimmed line and is stored untrimmed. A trimmed line shorter than 54
                            // characters throws.
                            desc = strLine.Substring(41, 13);


                            // The K type goes in the transaction-type argument and the credit card
                            // type argument is left empty. The cleared date is the import time,
                            // and the amount is passed a second time after the file name.
                            RetVal = bank.BANK_REC_STATEMENT_WORK_DATA_INSERT_SP(cn, trx,
                                CheckBookID, RecordType, BankName, AccountNumber, AccountName,
                                LoanDate, bankCode, ccType, Amount, PaymentNumber, "",
                                DateTime.Now, desc, "", "", "",
                                reimport, FileName, Amount, 0.00M, 0.00M, "");
                            // Counts only inserted K lines, and this count decides the empty-file
                            // check below.
                            linecounter++;
                        }
                    }
                    strLine = bankRecon.ReadLine();
                }   //end while

                // A file with no K lines is an error and rolls back.
                if (linecounter == 0)
                {
                    // Set before throwing because the plain Exception matches none of the catches
                    // below, so this flag alone tells the finally to roll back.
                    bError = true;
                    throw new Exception("There were no valid transactions in the file.");
                }

            }
            catch (ArgumentNullException)
            {
                // Each typed catch marks the failure for the finally and rethrows the original
                // exception unchanged.
                bError = true;
                throw;
            }
            catch (ArgumentOutOfRangeException)
            {
                bError = true;
                throw;
            }
            catch (ArgumentException)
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
            catch (InvalidOperationException)
            {
                bError = true;
                throw;
            }
            catch (IOException)
            {
                bError = true;
                throw;
            }
            catch (OutOfMemoryException)
            {
                bError = true;
                throw;
            }
            catch (SqlException)
            {
                bError = true;
                throw;
            }
            finally
            {
                if (bankRecon != null)
                    bankRecon.Close();
                if (bError)
                {
                    // trx is null when the file could not be opened, so the null check is needed.
                    if (trx != null)
                        trx.Rollback();
                }
            }
            // Commit comes after the finally, so the reader is already closed; it runs only when
            // no exception escaped.
            trx.Commit();
            return RetVal;
        }
    }
}
