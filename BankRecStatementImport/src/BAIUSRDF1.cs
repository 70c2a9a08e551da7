/*
 * Imports one account's transactions from a BAI file by reading it one line at a time. Each 16
 * record and its 88 continuation text are buffered in local variables. The buffer is inserted
 * through the USRDF1 work-table procedure when the next 16 or a 98 record arrives. 02 headers
 * supply the date and 03 headers select the account. All inserts share one SQL transaction, which
 * commits only when at least one record was written and no handled exception occurred.
 * ProcessBaiRecord98 is also overridden, so base-class save paths use the same USRDF1 procedure.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.IO;
using System.Globalization;

namespace BankRecStatementImport
{
    /// <summary>
    /// A simpler variant that buffers 16/88 records using locals and writes through the USRDF1
    /// insert; it ignores 49, additional accounts and funds types.
    /// </summary>
    public class BAIUSRDF1 : BAIImportBase
    {
        /// <summary>
        /// Replaces the base parsing loop rather than extending it. None of the base hooks, such as
        /// GetCheckNumber, PreProcessBaiRecord16 or PreSaveLastMinuteProcessing, is called on this
        /// path.
        /// </summary>
        public override Int32 ImportBAIFile(SqlConnection cn, FileDef file, string CheckBookID, string RecordType, string FileName, string BankName,
            string AccountNumber, string AccountName, bool reimport, ToolStripProgressBar toolStripProgressBar, 
                List<string> additionalAccountNumbers, List<string> additionalTransitNumbers)
        {  
            bool fErrorDuringImport = false;
            int ireturn = -1;
            string line;
            string[] l;
            string ChkNum = "";
            // This local decimal hides the inherited string field Amount, so that field is left
            // unchanged by this method.
            decimal Amount = 0;
            string str = "";
            string d = "";
            string c = "";
            string CheckCFLAG = "";
            string CheckAccountType = "";
            string AmountText = "";
            SqlTransaction trx = null;
            // The as-of date from 02 is used for every record in the group, parsed with the
            // en-US culture.
            DateTime ParamCheckClearedDate = System.Convert.ToDateTime("01/01/1900");
            DateTime postedDate = System.Convert.ToDateTime("01/01/1900");
            StreamReader masterfile = null;
            // Hides the inherited counter of the same name, so the instance field is not updated
            // by this import.
            int TotalRecordsImported = 0;
            // Counts the inserts performed; a count of zero at end of file aborts the import.
            int fImported = 0;
            // Assigning the parameter discards the caller's bank name, so the inserts always
            // receive an empty one.
            BankName = "";
            // Stays empty until the first 03 record, so 16 and 88 records before it are kept only
            // when AccountNumber is also empty.
            string FileAccountNumber = "";
            try
            {
                // A missing file throws FileNotFoundException, an IOException, before any
                // transaction exists, so there is nothing to roll back.
                masterfile = File.OpenText(FileName);
                trx = cn.BeginTransaction();

                line = masterfile.ReadLine();
                while (line != null)
                {
                    // Slashes are stripped before splitting, so 88 continuation text also loses
                    // its slashes, unlike in the base class.
                    line = line.Replace("/", "");
                    l = line.Split(",".ToCharArray(), 100);

                    // extra check -- need at least a transaction code plus another field, so length > 1
                    if (l.Length > 1)
                    {
                        // trim all elements for accurancy
                        for (int i = 0; i < l.Length; i++)
                        {
                            l[i] = l[i].Trim();
                        }

                        // Is this transaction of interest for importing?
                        CheckCFLAG = l[0];
                        // An 02 line with fewer than five fields throws IndexOutOfRangeException
                        // and rolls back the file. A date of any other length keeps the previous
                        // group's date.
                        if (CheckCFLAG == "02")
                        {
                            // process BAI "02" record
                            if (l[4].Length == 6)
                            {
                                // YYMMDD is rebuilt as MM/DD/YY; for example, 240315 becomes
                                // 03/15/24.
                                ParamCheckClearedDate = System.Convert.ToDateTime(l[4].Substring(2, 2) + 
                                    "/" + l[4].Substring(4, 2) + "/" + l[4].Substring(0, 2), CultureInfo.GetCultureInfo("en-US"));
                            }
                            else if (l[4].Length == 8)
                            {
                                ParamCheckClearedDate = System.Convert.ToDateTime(l[4].Substring(4, 2) + 
                                    "/" + l[4].Substring(6, 2) + "/" + l[4].Substring(0, 4), CultureInfo.GetCultureInfo("en-US"));
                            }
                        }
                        else if (CheckCFLAG == "03")
                        {
                            // Only an exact match with AccountNumber keeps this account's records;
                            // there is no checkbook lookup for other accounts.
                            FileAccountNumber = l[1];
                        }
                        else if (CheckCFLAG == "16" && FileAccountNumber == AccountNumber)
                        {
                            // Reuses the name TotalRecordsImported as a 0/1 flag meaning a 16
                            // record is buffered.
                            if (TotalRecordsImported > 0)
                            {
                                // dump the post to work table
                                ireturn = bank.BANK_REC_STATEMENT_WORK_DATA_INSERT_USRDF1_SP(cn, trx, CheckBookID, RecordType, BankName, AccountNumber, AccountName,
                                    ParamCheckClearedDate, CheckAccountType, str, Amount, ChkNum, c, postedDate, d, false, "");
                                // Counts the write of the previous buffered transaction before the
                                // new one is loaded.
                                fImported++;
                            }
                            TotalRecordsImported = 0;
                            str = "";
                            // Collect and setup the checkbook, et.al. info
                            CheckAccountType = l[1];
                            // Field 5 is read without any funds-type shift. A 16 line with fewer
                            // than six fields throws IndexOutOfRangeException and rolls back the
                            // file.
                            ChkNum = l[5];
                            try {
                                // Int32 parsing, so check numbers longer than about 10 digits
                                // overflow and are stored as "0".
                                int statusReturn = System.Convert.ToInt32(ChkNum);
                                // Zero values such as "000" collapse to "0". Nonzero numbers keep
                                // their original text, including any leading zeros.
                                if (statusReturn == 0)
                                    ChkNum = "0";
                            } catch (ArgumentException) {
                                fErrorDuringImport = true;
                            } catch (FormatException) {
                                fErrorDuringImport = true;
                            } catch (InvalidCastException) {
                                fErrorDuringImport = true;
                            } catch (OverflowException) {
                                fErrorDuringImport = true;
                            } finally {
                                if (fErrorDuringImport) {
                                    ChkNum = "";
                                    fErrorDuringImport = false;
                                }
                            }
                            ChkNum = ChkNum == "" ? "0" : ChkNum;  // can't convert to int, so use 0
                            c = "";
                            postedDate = System.DateTime.Now;
                            AmountText = l[2];
                            if (AmountText.Length > 2)
                            {
                                AmountText = AmountText.Substring(0, AmountText.Length-2) + 
                                    "." + AmountText.Substring(AmountText.Length - 2);
                            }
                            else if (AmountText.Length == 2)
                            {
                                AmountText = "0." + AmountText;
                            }
                            else if (AmountText.Length == 1)
                            {
                                AmountText = "0.0" + AmountText;
                            }
                            // Parsed with the current thread culture rather than en-US; for
                            // example, "12345" becomes "123.45", which is 123.45.
                            Amount = System.Convert.ToDecimal(AmountText);
                            d = "";
                            // The description is field 6, or empty when the line is shorter.
                            str = (l.Length > 6 ? l[6] : "");
                            TotalRecordsImported++;
                        }
                        else if (CheckCFLAG == "88" && FileAccountNumber == AccountNumber)
                        {
                            if (str.Length > 0)
                            {
                                // Continuation text is joined with six spaces rather than the base
                                // class's single space.
                                str = str + "      " + l[1];
                            }
                            else
                            {
                                // The first continuation line starts the description when the 16
                                // record had none.
                                str += l[1];
                            }
                        }
                        else if (CheckCFLAG == "98")
                        {  // end of account
                            // Only 98 closes an account here. A file that ends without one loses
                            // its last buffered transaction.
                            if (TotalRecordsImported > 0)
                            {  // the last one, so harvest it
                                ireturn = bank.BANK_REC_STATEMENT_WORK_DATA_INSERT_USRDF1_SP(cn, trx, CheckBookID, RecordType, BankName, AccountNumber, AccountName, 
                                    ParamCheckClearedDate, CheckAccountType, str, Amount, ChkNum, c, postedDate, d, false, "");
                                // Clearing the flag keeps a second 98 from writing the same
                                // transaction twice.
                                TotalRecordsImported = 0;
                                fImported++;
                            }
                        }
                    }
                    line = masterfile.ReadLine();  // will be null if EOF
                }

                // A file without any transaction for the account is treated as a failure, so the
                // catch below rolls it back.
                if (fImported == 0) {
                    // The catch for InvalidCastException below rethrows this, so the caller
                    // receives this message.
                    throw new System.InvalidCastException("There were no valid transactions in the file.");
                }
            } // end try
            catch (System.ArgumentNullException)
            {
                fErrorDuringImport = true;
                throw;
            }
            catch (System.ArgumentOutOfRangeException)
            {
                fErrorDuringImport = true;
                throw;
            }
            catch (System.ArgumentException)
            {
                fErrorDuringImport = true;
                throw;
            }
            catch (System.IndexOutOfRangeException)
            {
                fErrorDuringImport = true;
                throw;
            }
            catch (System.FormatException)
            {
                fErrorDuringImport = true;
                throw;
            }
            catch (System.InvalidCastException)
            {
                fErrorDuringImport = true;
                throw;
            }
            catch (System.InvalidOperationException)
            {
                fErrorDuringImport = true;
                throw;
            }
            catch (System.IO.IOException)
            {
                fErrorDuringImport = true;
                throw;
            }
            catch (System.OutOfMemoryException)
            {
                fErrorDuringImport = true;
                throw;
            }
            catch (System.Data.SqlClient.SqlException)
            {
                fErrorDuringImport = true;
                throw;
            }
            finally
            {
                if (masterfile != null)
                {
                    // The reader is closed on every path, including failures.
                    masterfile.Close();
                }
                if (fErrorDuringImport)
                {
                    if (trx != null)
                    {
                        // The rethrow that follows skips the Commit below, so trx does not need to
                        // be cleared here.
                        trx.Rollback();
                    }
                }
            }
            // Reached only without an exception; trx is non-null here because BeginTransaction
            // succeeded.
            trx.Commit();

            return ireturn;

        }

        /// <summary>
        /// Serves base-class save paths; this class's own import never calls it. It passes instance
        /// buffer fields, which the import loop above does not fill, to the shorter USRDF1 overload
        /// with no float or merchant values.
        /// </summary>
        protected override Int32 ProcessBaiRecord98(SqlConnection cn, SqlTransaction trx, string CheckBookID, string RecordType, string BankName,
                string AccountNumber, string AccountName, bool reimport, string fileName)
        {
            return bank.BANK_REC_STATEMENT_WORK_DATA_INSERT_USRDF1_SP(cn, trx, CheckBookID, RecordType, BankName, AccountNumber, AccountName,
                CheckClearedDate, BankCode, TransactionDescription, CheckAmount, CheckNumber, CheckNumberUserInput, ImportDate,
                AdditionalInfo, reimport, fileName);
        }
    }
}
