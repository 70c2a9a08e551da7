/*
 * Imports a BAI-style comma-delimited statement into the statement work table within one SQL
 * transaction. ImportBAIFile walks the lines in order. An 02 record sets the cleared date, and an
 * 03 record sets the account that the following detail records belong to. A 16 record starts a new
 * pending transaction, 88 records extend its description, and the next 16 or a 98 record saves it.
 * The pending transaction lives in fields inherited from BAIImportBase, which helpers such as
 * PreProcessBaiRecord16, GetCheckNumber and PreSaveLastMinuteProcessing read and change between
 * steps. A caught failure, or a file that yields no saved record, rolls back every row.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinDataSource;
using System.Windows.Forms;
using System.Diagnostics;

namespace BankRecStatementImport
{
    public class CitizensBai : BAIImportBase
    {

        /// <summary>
        /// When true, detail records from every account are imported, and each saved record also
        /// carries its own account in MerchantID. When false, only records under an 03 account
        /// equal to AccountNumber are taken. It is set at the start of each import by a lookup that
        /// runs before the transaction has begun, with trx still null.
        /// </summary>
        protected bool bImportAll = false;


        /// <summary>
        /// Returns the work ID of the last saved record, from either the 16 or the 98 path. The
        /// BankName argument is cleared before use, so saved records carry an empty bank name.
        /// </summary>
        public override int ImportBAIFile(
            SqlConnection cn,
            FileDef file,
            string CheckBookID,
            string RecordType,
            string FileName,
            string BankName,
            string AccountNumber,
            string AccountName,
            bool reimport,
            ToolStripProgressBar toolStripProgressBar,
            List<string> additionalAccountNumbers,
            List<string> additionalTransitNumbers
        )
        {
            bool bErrorOccurred = false;
            int nBankRecStatementWorkID = -1;
            string strLine = null;
            int nLoop = 0;
            string[] allLines;
            int totalLines = 0;

            //
            // Set up the SQL Transaction for our Import
            //
            SqlTransaction trx = null;
            //
            // Determine if all records in this file should be imported
            //
            bImportAll = BankImportSysaNor.ImportAllBaiRecords(cn, trx, CheckBookID);

            int nTotalRecords = 0;
            //
            // Import Records V2
            //
            BankName = "";
            // strRecordAccount is the account of the most recent 03 record, while
            // strPendingAccount is the account of the 16 record waiting to be saved. The two
            // differ when a new 03 line arrives before the pending record is saved, which is why
            // every save uses strPendingAccount.
            string strRecordAccount = "";
            string strPendingAccount = "";

            // Clears the inherited fields that hold the pending transaction, so nothing is carried
            // over from an earlier call on the same instance.
            Amount = "";
            CheckClearedDate = Convert.ToDateTime("01/01/1900");
            BatchCheckClearedDate = DateTime.MinValue;
            TotalCount = 0;
            CheckNumber = "";
            BankCode = "";

            TransactionDescription = "";
            TransactionType = "";
            CheckAmount = 0;
            CheckNumberUserInput = "";
            ImportDate = Convert.ToDateTime("01/01/1900");
            Location = "";
            MerchantID = "";
            CreditCardType = "";
            AdditionalInfo = "";



            try
            {

                // The whole file is read before the transaction begins, so a missing or unreadable
                // file fails with nothing to roll back.
                allLines = System.IO.File.ReadAllLines(FileName);
              
                totalLines = allLines.Length;

                trx = cn.BeginTransaction();


                // Value ends at totalLines, so the bar stops five steps short of its maximum.
                if (toolStripProgressBar != null) toolStripProgressBar.Maximum = totalLines + 5;

                for (nLoop = 0; nLoop < totalLines; nLoop++)
                {
                    strLine = allLines[nLoop];
                    // Removes every slash, including the one that ends each BAI record, so the
                    // last field holds only its value. Slashes inside text fields such as
                    // descriptions are removed as well.
                    strLine = strLine.Replace("/", "");
                    // Splits into at most 100 fields. A line with no comma yields a single field
                    // and is skipped by the length check below.
                    strArray = strLine.Split(",".ToCharArray(), 100);
                    if (strArray.Length > 1)
                    {
                        for (int i = 0; i < strArray.Length - 1; i++)
                        {
                            strArray[i] = strArray[i].Trim();
                        }

                        TransactionType = strArray[0];

                        //
                        // 02 = Header Record
                        //
                        if (TransactionType == "02")
                        {
                            //
                            // For some reason the BAI will any date fileds a length of six
                            // and the year is always first
                            //
                            if (strArray[4].Length == 6)
                            {
                                // A six-digit date has the year first. For example, 240315 becomes
                                // "03/15/24". Convert.ToDateTime then reads it month first, as
                                // en-US does.
                                CheckClearedDate = Convert.ToDateTime(strArray[4].Substring(2, 2) + "/" + strArray[4].Substring(4, 2) + "/" + strArray[4].Substring(0, 2), System.Globalization.CultureInfo.GetCultureInfo("en-US"));
                            }
                            else if (strArray[4].Length == 8)
                            {
                                // An eight-digit date is year, month, day, so 20240315 becomes
                                // "03/15/2024". A date of any other length leaves CheckClearedDate
                                // at its previous value.
                                CheckClearedDate = Convert.ToDateTime(strArray[4].Substring(4, 2) + "/" + strArray[4].Substring(6, 2) + "/" + strArray[4].Substring(0, 4), System.Globalization.CultureInfo.GetCultureInfo("en-US"));
                            }

                            // Keeps the header date separately, because CheckClearedDate itself is
                            // replaced by PreProcessBaiRecord16 for each detail record.
                            BatchCheckClearedDate = CheckClearedDate;

                        }
                        //
                        // 03 = BATC header containing group cleared date
                        //
                        else if (TransactionType == "03")
                        {
                            strRecordAccount = strArray[1]; //this is really the record account number not the checkbook account number
                        }
                        //
                        // 16 = Record detail that contains check number
                        //    = Might also contain, depending on info sent to bank:
                        //       - Returned Item Number
                        //       - Description
                        //       - Transaction reference number
                        //       - Transaction type
                        //
                        //    = If the 88 record is not there, then, in some cases, this
                        //      second line contains the transaction description
                        //
                        else if (TransactionType == "16" && ((bImportAll) || (strRecordAccount == AccountNumber)))
                        {
                            // Save previous record, if we have accumulated one
                            if (TotalCount > 0)
                            {
                                //
                                // Allow any last-minute processing before we commit the transaction
                                //
                                PreSaveLastMinuteProcessing(cn, trx);

                                //
                                // Save any previous transaction
                                //
                                if (bImportAll)
                                {
                                    // Puts the pending record's account into MerchantID as well as
                                    // into the account argument.
                                    MerchantID = strPendingAccount;
                                }

                                // Bank codes 105 and 406 are rewritten as 301 and 475 before
                                // saving, here and on the 98 path.
                                if (BankCode == "105") BankCode = "301";
                                else if (BankCode == "406") BankCode = "475";
                                

                                // Saves the pending record using the fields built from its 16 and
                                // 88 lines. The account argument is strPendingAccount, not the
                                // AccountNumber parameter, and "C" and the three float fields are
                                // passed the same way as in ProcessBaiRecord98.
                                nBankRecStatementWorkID = bank.BANK_REC_STATEMENT_WORK_DATA_INSERT_SP(
                                    cn,
                                    trx,
                                    CheckBookID,
                                    RecordType,
                                    BankName,
                                    strPendingAccount,
                                    AccountName,
                                    CheckClearedDate,
                                    BankCode,
                                    TransactionDescription,
                                    CheckAmount,
                                    CheckNumber,
                                    CheckNumberUserInput,
                                    ImportDate,
                                    AdditionalInfo, //AdditionalInfo
                                    Location,       // Location Name
                                    MerchantID,     //Merchant Account
                                    "C",
                                    reimport,
                                    FileName,
                                    ZeroDayFloat,
                                    OneDayFloat,
                                    TwoDayFloat,
                                    ""
                                );
                                // Called only after a save on this path. The 98 path does not call
                                // it.
                                SetBatchClearedDate();

                                nTotalRecords++;
                            }
                            //
                            // For Citizens, Z Codes need to set the location field with the
                            // funds availability
                            //
                            if (strArray.Length >= 4)
                            {
                                // The fourth field is the funds-availability code. When a line has
                                // fewer than four fields, the previous record's code is kept.
                                strFundsCode = strArray[3];
                            }

                            //
                            // Process the record
                            //
                            CheckClearedDate = PreProcessBaiRecord16(strArray, CheckClearedDate);
                            // TotalCount is 0 here and becomes 1 once this record is accumulated.
                            // Both save paths test it as the flag that a record is pending.
                            TotalCount = 0;

                            TransactionDescription = "";
                            //
                            // Deposit Bank Number
                            //
                            BankCode = strArray[1];
                            //
                            // Check Number
                            //
                            CheckNumber = GetCheckNumber();


                            // Runs after BankCode and CheckNumber are set for this record, so it
                            // sees this record's values and not the previous one's.
                            AdjustLocationAndCheckNumbers(strFundsCode);

                            try
                            {
                                //
                                // Try converting
                                //
                                if (Convert.ToDecimal(CheckNumber) == 0) CheckNumber = "0";
                            }
                            catch (ArgumentException)
                            {
                                bErrorOccurred = true;
                            }
                            catch (FormatException)
                            {
                                bErrorOccurred = true;
                            }
                            catch (InvalidCastException)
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
                                    // The flag is reset so that this per-field failure is not
                                    // taken for an import failure by the outer finally block.
                                    bErrorOccurred = false;
                                }
                            }

                            CheckNumber = CheckNumber == "" ? "0" : CheckNumber;

                            CheckNumberUserInput = "";
                            ImportDate = DateTime.Now;
                            Amount = strArray[2];
                            if (Amount.Length > 2)
                            {
                                // The amount has two implied decimal places: "12345" becomes
                                // "123.45", "45" becomes "0.45" and "5" becomes "0.05". An empty
                                // amount reaches Convert.ToDecimal unchanged and throws
                                // FormatException, which fails the whole import.
                                Amount = Amount.Substring(0, Amount.Length - 2) + "." + Amount.Substring(Amount.Length - 2);
                            }
                            else if (Amount.Length == 2)
                            {
                                Amount = "0." + Amount;
                            }
                            else if (Amount.Length == 1)
                            {
                                Amount = "0.0" + Amount;
                            }
                            CheckAmount = Convert.ToDecimal(Amount);
                            AdditionalInfo = "";
                            // The description is normally field 7. The index is passed by
                            // reference so AdjustFieldIndexForFundsCode can move it. A line with
                            // too few fields leaves the description empty until an 88 line adds to
                            // it.
                            nDescriptionIndex = 7;
                            AdjustFieldIndexForFundsCode(ref nDescriptionIndex);
                            if (strArray.Length > nDescriptionIndex)
                            {
                                TransactionDescription = strArray[nDescriptionIndex];
                            }
                            
                            //
                            // Accumulate the number of detail records processed
                            //
                            TotalCount++;
                            // Ties the pending record to the account in force now, before a later
                            // 03 line can change strRecordAccount.
                            strPendingAccount = strRecordAccount;
                        
                        }
                        //
                        // 88 = Continuation record to 16, for addendum records
                        //     - Item description
                        //     - Electronic ref number
                        //     - Othe description
                        //
                        else if (TransactionType == "88" && ((bImportAll) || (strRecordAccount == AccountNumber)))
                        {
                            // Appends the line's second field with no separator. An 88 line that
                            // comes before any 16 still changes TransactionDescription, but the
                            // next 16 clears it before use.
                            TransactionDescription = TransactionDescription + strArray[1];
                        }
                        //
                        // 98
                        //
                        else if (TransactionType == "98") 
                        {
                            // Save previous record, if we have accumulated one
                            if (TotalCount > 0)
                            {
                                //
                                // Allow any last-minute processing before we commit the transaction
                                //
                               
                                PreSaveLastMinuteProcessing(cn, trx);

                                //
                                // Save any previous transaction
                                //
                                if (bImportAll)
                                {
                                    MerchantID = strPendingAccount;
                                }

                                // A 98 line closes a group and saves the last pending record. It
                                // is not filtered by account, because the pending record already
                                // passed that check when its 16 line was read.
                                nBankRecStatementWorkID = ProcessBaiRecord98(
                                    cn,
                                    trx,
                                    CheckBookID,
                                    RecordType,
                                    BankName,
                                    strPendingAccount,
                                    AccountName,
                                    reimport,
                                    FileName
                                );

                                // Cleared so that a following 98 line with no new 16 in between
                                // does not save this record again.
                                TotalCount = 0;
                                nTotalRecords++;
                            }
                        }
                    }

                    if (toolStripProgressBar != null) toolStripProgressBar.Value = nLoop + 1;

                }

                // Counts saves from both the 16 and the 98 paths. A file whose detail records all
                // belong to other accounts ends here with zero.
                if (nTotalRecords == 0)
                {
                    // Thrown as one of the types caught below, so the transaction is rolled back
                    // before the exception leaves the method.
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
            catch (IndexOutOfRangeException)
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
                // Rolling back and clearing trx here means the commit below runs only on the
                // success path.
                if (bErrorOccurred)
                {
                    if (trx != null)
                    {
                        trx.Rollback();
                        trx = null;
                    }
                }
            }

            if (trx != null)
            {
                // Reached only when the loop finished and at least one record was saved.
                trx.Commit();
            }

            return (nBankRecStatementWorkID);
        }

        /// <summary>
        /// Saves the last 16 record of the group the same way the 16 path saves the others.
        /// </summary>
        protected override int ProcessBaiRecord98(
            SqlConnection cn,
            SqlTransaction trx,
            string CheckBookID,
            string RecordType,
            string BankName,
            string AccountNumber,
            string AccountName,
            bool reimport,
            string fileName)
        {
            if (BankCode == "105") BankCode = "301";
            else if (BankCode == "406") BankCode = "475";
            // Every value except the account and the ImportBAIFile arguments comes from the
            // inherited fields filled while the 16 and 88 lines were processed.
            return bank.BANK_REC_STATEMENT_WORK_DATA_INSERT_SP(cn, trx, CheckBookID, RecordType, BankName, AccountNumber, AccountName,
                CheckClearedDate, BankCode, TransactionDescription, CheckAmount, CheckNumber, CheckNumberUserInput, ImportDate,
                AdditionalInfo, Location, MerchantID, "C", reimport, fileName, ZeroDayFloat, OneDayFloat, TwoDayFloat, "");
        }
    }
}
