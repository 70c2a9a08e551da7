/*
 * Imports a comma-separated BAI statement file into the bank reconciliation work table inside one
 * SQL transaction. A 02 record sets the cleared date and a 03 record sets the current account. A
 * 16 record is parsed into the instance fields and held until the next 16 or a 98 inserts it, and
 * an 88 record adds text to the held description. Only records for AccountNumber are kept unless
 * the checkbook is set to import all. Any exception rolls back and is rethrown; otherwise the
 * transaction commits and the result of the last insert is returned.
 */
namespace BankRecStatementImport
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.IO;
    using System.Windows.Forms;

    public class BridaRioCitizensBai : BAIImportBase
    {
        /// <summary>
        /// Set per import from the checkbook. When true, 16 and 88 records from every account are
        /// kept and the held record's account number is also written to MerchantID.
        /// </summary>
        protected bool bImportAll = false;

        public override int ImportBAIFile(SqlConnection cn, FileDef file, string CheckBookID, string RecordType, string FileName, string BankName, string AccountNumber, string AccountName, bool reimport, ToolStripProgressBar toolStripProgressBar, List<string> additionalAccountNumbers, List<string> additionalTransitNumbers)
        {
            bool flag = false;
            int updatedRecordID = -1;
            string line;
            string[] lines;
            int lineCount;
            int lineIndex = 0;
            SqlTransaction trx = null;
            // Read before the transaction is opened, while trx is still null.
            this.bImportAll = BankImportSysaNor.ImportAllBaiRecords(cn, trx, CheckBookID);
            int transactionCount = 0;
            // The passed bank name is discarded, so every insert receives an empty BankName.
            BankName = "";
            string currentAccountNumber = "";
            string pendingAccountNumber = "";
            this.Amount = "";
            // Records get this placeholder cleared date until a 02 record supplies one.
            this.CheckClearedDate = Convert.ToDateTime("01/01/1900");
            this.BatchCheckClearedDate = DateTime.MinValue;
            this.TotalCount = 0;
            this.CheckNumber = "";
            this.BankCode = "";
            this.TransactionDescription = "";
            this.TransactionType = "";
            this.CheckAmount = 0M;
            this.CheckNumberUserInput = "";
            this.ImportDate = Convert.ToDateTime("01/01/1900");
            this.Location = "";
            this.MerchantID = "";
            this.CreditCardType = "";
            this.AdditionalInfo = "";
            try
            {
                // The whole file is read before the transaction begins, so a read error leaves trx
                // null and the finally block has nothing to roll back.
                lines = File.ReadAllLines(FileName);
                lineCount = lines.Length;
                trx = cn.BeginTransaction();
                if (toolStripProgressBar != null)
                {
                    toolStripProgressBar.Maximum = lineCount + 5;
                }
                lineIndex = 0;
                while (lineIndex < lineCount)
                {
                    line = lines[lineIndex];
                    // Every "/" is removed, including the BAI record terminator, so the last field
                    // has no trailing slash; slashes inside description text are lost as well.
                    line = line.Replace("/", "");
                    // At most 100 fields are produced, and anything beyond the 99th comma stays in
                    // the last field.
                    this.strArray = line.Split(",".ToCharArray(), 0x64);
                    // Lines with no comma are skipped but still advance the progress bar.
                    if (this.strArray.GetUpperBound(0) > 0)
                    {
                        for (int i = 0; i < this.strArray.Length; i++)
                        {
                            this.strArray[i] = this.strArray[i].Trim();
                        }
                        this.TransactionType = this.strArray[0];
                        if (this.TransactionType == "02")
                        {
                            // The as-of date in field 4 is reordered for en-US parsing: six digits
                            // YYMMDD become MM/DD/YY and eight digits YYYYMMDD become MM/DD/YYYY.
                            // Any other length keeps the previous date.
                            if (this.strArray[4].Length == 6)
                            {
                                this.CheckClearedDate = Convert.ToDateTime(this.strArray[4].Substring(2, 2) + "/" + this.strArray[4].Substring(4, 2) + "/" + this.strArray[4].Substring(0, 2), System.Globalization.CultureInfo.GetCultureInfo("en-US"));
                            }
                            else if (this.strArray[4].Length == 8)
                            {
                                this.CheckClearedDate = Convert.ToDateTime(this.strArray[4].Substring(4, 2) + "/" + this.strArray[4].Substring(6, 2) + "/" + this.strArray[4].Substring(0, 4), System.Globalization.CultureInfo.GetCultureInfo("en-US"));
                            }
                            this.BatchCheckClearedDate = this.CheckClearedDate;
                        }
                        else if (this.TransactionType == "03")
                        {
                            // Field 1 is the account number; it applies to every following 16 and
                            // 88 record until the next 03.
                            currentAccountNumber = this.strArray[1];
                        }
                        else if (this.TransactionType == "16" && (this.bImportAll || (currentAccountNumber == AccountNumber)))
                        {
                            // A new 16 saves the one buffered before it, with its 88 text.
                            if (this.TotalCount > 0)
                            {
                                // The pre-save hook runs first and MerchantID is overwritten
                                // afterwards when importing all, so the account number replaces
                                // anything the hook set.
                                this.PreSaveLastMinuteProcessing(cn, trx);
                                if (this.bImportAll)
                                {
                                    this.MerchantID = pendingAccountNumber;
                                }
                                // Type codes 275 and 577 are dropped here and in the 98 branch
                                // alike.
                                if ((this.BankCode != "275") && (this.BankCode != "577"))
                                {
                                    updatedRecordID = this.ProcessBaiRecord98(cn, trx, CheckBookID, RecordType, BankName, pendingAccountNumber, AccountName, reimport, FileName);
                                }
                                this.SetBatchClearedDate();
                            }
                            if (this.strArray.Length >= 4)
                            {
                                // The funds code is stored before the field-index adjustments
                                // below use it.
                                this.strFundsCode = this.strArray[3];
                            }
                            // The returned date becomes this record's cleared date, and it is also
                            // what the next 16 record's call receives.
                            this.CheckClearedDate = this.PreProcessBaiRecord16(this.strArray, this.CheckClearedDate);
                            // Reset here and raised to 1 below, so TotalCount > 0 means one record
                            // is being held.
                            this.TotalCount = 0;
                            this.TransactionDescription = "";
                            // Field 1 of a 16 record is its BAI type code.
                            this.BankCode = this.strArray[1];
                            // GetCheckNumber in this class only records the check-number field
                            // index and returns "0".
                            this.CheckNumber = this.GetCheckNumber();
                            this.AdjustLocationAndCheckNumbers(this.strFundsCode);
                            try
                            {
                                // A numeric zero such as "000" is normalized to "0". Other numbers
                                // keep their written form, so "00123" stays "00123". A value that
                                // fails conversion is blanked in the finally block and becomes "0"
                                // below.
                                decimal checkNumberValue = Convert.ToDecimal(this.CheckNumber);
                                if (checkNumberValue == 0M)
                                {
                                    this.CheckNumber = "0";
                                }
                            }
                            catch (ArgumentException)
                            {
                                flag = true;
                            }
                            catch (FormatException)
                            {
                                flag = true;
                            }
                            catch (InvalidCastException)
                            {
                                flag = true;
                            }
                            catch (OverflowException)
                            {
                                flag = true;
                            }
                            finally
                            {
                                if (flag)
                                {
                                    this.CheckNumber = "";
                                    flag = false;
                                }
                            }
                            this.CheckNumber = (this.CheckNumber == "") ? "0" : this.CheckNumber;
                            this.CheckNumberUserInput = "";
                            this.ImportDate = DateTime.Now;
                            // Field 2 holds the amount with two implied decimal places: "12345"
                            // becomes "123.45", "45" becomes "0.45" and "5" becomes "0.05". An
                            // empty field stays "", and Convert.ToDecimal then throws
                            // FormatException, which rolls back the whole import.
                            this.Amount = this.strArray[2];
                            if (this.Amount.Length > 2)
                            {
                                this.Amount = this.Amount.Substring(0, this.Amount.Length - 2) + "." + this.Amount.Substring(this.Amount.Length - 2);
                            }
                            else if (this.Amount.Length == 2)
                            {
                                this.Amount = "0." + this.Amount;
                            }
                            else if (this.Amount.Length == 1)
                            {
                                this.Amount = "0.0" + this.Amount;
                            }
                            this.CheckAmount = Convert.ToDecimal(this.Amount);
                            this.AdditionalInfo = "";
                            // The description starts at field 6 before the funds-code adjustment.
                            // If the line has fewer fields, the description stays empty from the
                            // reset above.
                            this.nDescriptionIndex = 6;
                            this.AdjustFieldIndexForFundsCode(ref this.nDescriptionIndex);
                            if (this.strArray.Length > this.nDescriptionIndex)
                            {
                                this.TransactionDescription = this.strArray[this.nDescriptionIndex];
                            }
                            // The record is saved when the next 16 or the 98 arrives. Records with
                            // type codes 275 and 577 are never inserted. They still count toward
                            // transactionCount.
                            transactionCount++;
                            this.TotalCount++;
                            // The held record keeps the account it was read under, so it is saved
                            // with that account even if a later 03 changes currentAccountNumber.
                            pendingAccountNumber = currentAccountNumber;
                        }
                        else if ((this.TransactionType == "88") && (this.bImportAll || (currentAccountNumber == AccountNumber)))
                        {
                            // Continuation records (88) add text to the description of the
                            // buffered 16 record.
                            if (this.TransactionDescription.Length > 0)
                            {
                                // Six spaces separate successive 88 texts. Only field 1 is
                                // appended, so any text after a comma in an 88 record is lost.
                                this.TransactionDescription = this.TransactionDescription + "      " + this.strArray[1];
                            }
                            else
                            {
                                this.TransactionDescription = this.TransactionDescription + this.strArray[1];
                            }
                        }
                        else if (this.TransactionType == "98")
                        {
                            // The group trailer (98) saves the buffered 16 record.
                            if (this.TotalCount > 0)
                            {
                                // The 98 is handled for any account, so a held record is still
                                // saved when the current 03 account no longer matches.
                                this.PreSaveLastMinuteProcessing(cn, trx);
                                if (this.bImportAll)
                                {
                                    this.MerchantID = pendingAccountNumber;
                                }
                                if ((this.BankCode != "275") && (this.BankCode != "577"))
                                {
                                    updatedRecordID = this.ProcessBaiRecord98(cn, trx, CheckBookID, RecordType, BankName, pendingAccountNumber, AccountName, reimport, FileName);
                                }
                                // Clearing the count keeps a following 16 from saving this record
                                // a second time.
                                this.TotalCount = 0;
                            }
                        }
                    }
                    if (toolStripProgressBar != null)
                    {
                        toolStripProgressBar.Value = lineIndex + 1;
                    }
                    lineIndex++;
                }
                // The count includes kept 275 and 577 records, so a file whose only kept records
                // are those types commits nothing without raising this.
                if (transactionCount == 0)
                {
                    // Raised inside the try, so it is caught below, triggers the rollback and then
                    // reaches the caller.
                    throw new InvalidCastException("There were no valid transactions in the file.");
                }
            }
            catch (ArgumentNullException)
            {
                // Each handler sets flag and rethrows, so the finally block rolls back and the
                // caller still sees the original exception.
                flag = true;
                throw;
            }
            catch (ArgumentOutOfRangeException)
            {
                flag = true;
                throw;
            }
            catch (ArgumentException)
            {
                flag = true;
                throw;
            }
            catch (FormatException)
            {
                flag = true;
                throw;
            }
            catch (InvalidCastException)
            {
                flag = true;
                throw;
            }
            catch (InvalidOperationException)
            {
                flag = true;
                throw;
            }
            catch (IOException)
            {
                flag = true;
                throw;
            }
            catch (OutOfMemoryException)
            {
                flag = true;
                throw;
            }
            catch (SqlException)
            {
                flag = true;
                throw;
            }
            catch (Exception)
            {
                flag = true;
                throw;
            }
            finally
            {
                // Any exception that escapes the try block triggers a rollback.
                if (flag && (trx != null))
                {
                    trx.Rollback();
                    trx = null;
                }
            }
            // Reached only when no exception escaped, so trx is still open and commits all inserts
            // together.
            if (trx != null)
            {
                trx.Commit();
            }
            // Stays -1 when no record was inserted.
            return updatedRecordID;
        }

        protected override string GetCheckNumber()
        {
            // Field 4 is the starting index, which the funds-code adjustment may shift. The index
            // is kept in nCheckNumberIndex, and the value returned is always "0".
            this.nCheckNumberIndex = 4;
            this.AdjustFieldIndexForFundsCode(ref this.nCheckNumberIndex);
            return "0";
        }

        /// <summary>
        /// Saves the buffered 16 record with its continuation text.
        /// </summary>
        protected override int ProcessBaiRecord98(SqlConnection cn, SqlTransaction trx, string CheckBookID, string RecordType, string BankName, string AccountNumber, string AccountName, bool reimport, string fileName)
        {
            // Reads the fields held since the last 16, so it must run before the next 16
            // overwrites them. AccountNumber here is the held record's account, and a fixed "C"
            // argument is passed.
            return this.bank.BANK_REC_STATEMENT_WORK_DATA_INSERT_SP(cn, trx, CheckBookID, RecordType, BankName, AccountNumber, AccountName, this.CheckClearedDate, this.BankCode, this.TransactionDescription, this.CheckAmount, this.CheckNumber, this.CheckNumberUserInput, this.ImportDate, this.AdditionalInfo, this.Location, this.MerchantID, "C", reimport, fileName, this.ZeroDayFloat, this.OneDayFloat, this.TwoDayFloat, "");
        }
    }
}
