/*
 * Reads a comma-separated BAI bank statement file line by line and writes one work-table row per
 * transaction detail record, all inside one SQL transaction. ImportBAIFile acts on the first field
 * of each line: 01, 02 and 03 lines set the file date, the group date, the transit number and the
 * account. A 16 line buffers one transaction in the protected fields, and 88 lines extend its
 * description. The next 16 line, or a 98/49 line, saves the buffered transaction through the
 * work-data insert. The virtual hooks (GetCheckNumber, PreProcessBaiRecord16,
 * AdjustLocationAndCheckNumbers, PreSaveLastMinuteProcessing and others) run at fixed points in
 * that loop, so subclasses can reshape the shared fields for one bank's layout.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using System.Globalization;

namespace BankRecStatementImport
{
    /// <summary>
    /// Base BAI importer; the fields below hold the record being built from its 16 line until the
    /// line that saves it, and subclasses change them through the hooks.
    /// </summary>
    public class BAIImportBase : ImportBase
    {
        // BAI import common data attributes
        protected string[] strArray;
        /// <summary>
        /// Fields of the 16 line whose record is buffered. When a save hook runs, strArray already
        /// holds the line that triggered the save (the next 16 or the 98/49), so hooks must read
        /// the saved record's fields from here.
        /// </summary>
        protected string[] strArrayPrevious;
        /// <summary>
        /// Fixed en-US culture, so the month/day/year strings built below and the amount strings
        /// parse the same on any machine locale.
        /// </summary>
        private CultureInfo culture = new CultureInfo("en-US");
        /// <summary>
        /// Raw amount field of the current 16 line: digits with two implied decimal places.
        /// </summary>
        protected string Amount = "";

        protected DateTime CheckClearedDate = System.Convert.ToDateTime("01/01/1900");
        /// <summary>
        /// Date from the latest 02 line; MinValue until one is read, which SetBatchClearedDate
        /// treats as no group date.
        /// </summary>
        protected DateTime BatchCheckClearedDate = DateTime.MinValue;
        /// <summary>
        /// 1 while a 16 record is buffered and not yet saved, 0 otherwise; the 16 and 98/49
        /// branches save only when it is above 0.
        /// </summary>
        protected int TotalCount = 0;
        protected int TotalRecordsImported = 0;

        protected int nImportID = -1;
        protected string strImportFormat = "";
        protected string CheckNumber = "";
        protected string CurrentCheckBookID = "";
        protected DateTime FileCreatedDate = DateTime.Now;
        /// <summary>
        /// 16-bit checksum of the file's bytes, set at the start of each import.
        /// </summary>
        protected UInt32 FileChecksum = 0;
        
        protected string BankCode = "";
        protected string TransactionDescription = "";
        protected decimal CheckAmount = 0;
        /// <summary>
        /// Availability split of the amount: read from the three float fields for funds code S,
        /// otherwise the whole amount ends up in ZeroDayFloat.
        /// </summary>
        protected decimal ZeroDayFloat = 0M;
        protected decimal OneDayFloat = 0M;
        protected decimal TwoDayFloat = 0M;
        protected string CheckNumberUserInput = "";
        protected DateTime ImportDate = System.Convert.ToDateTime("01/01/1900");
        protected string AdditionalInfo = "";

        /// <summary>
        /// Field positions within a 16 line after the funds-code shift applied by
        /// AdjustFieldIndexForFundsCode.
        /// </summary>
        protected int nCheckNumberIndex = 0;
        protected int nDescriptionIndex = 0;
        /// <summary>
        /// Funds code from field 3 of the latest 16 line that has at least four fields; it decides
        /// how many fields sit before the check number and the description.
        /// </summary>
        protected string strFundsCode = "";
        protected int nFundsCodeIndex = 0;
        protected string TransactionType = "";
        protected string Location = "";
        protected string MerchantID = "";
        protected string CreditCardType = "";
        
        // Constructor
        public BAIImportBase()
        {
        }

        // Abstract/Interface overrides

        public override string ImportFormat
        {
            get
            {
                return strImportFormat;
            }
            set
            {
                strImportFormat = value;
            }
        }

        /// <summary>
        /// Returns the status of the last work-data insert, or -1 when no record was saved. It
        /// commits when the loop ends normally, and the exception types caught below roll the
        /// transaction back and are rethrown. Records under an account that neither equals
        /// AccountNumber nor maps to CheckBookID are skipped, and that account is reported through
        /// the additional lists.
        /// </summary>
        public override Int32 ImportBAIFile(SqlConnection cn, FileDef file, string CheckBookID, string RecordType, string FileName, string BankName,
                string AccountNumber, string AccountName, bool reimport, ToolStripProgressBar toolStripProgressBar, 
                  List<string> additionalAccountNumbers, List<string> additionalTransitNumbers)
        {
            bool fErrorDuringImport = false;
            CurrentCheckBookID = CheckBookID;
            int ireturn = -1;
            string line;
            string[] l;
            string bankfile;
            int count;
            SqlTransaction trx = null;
            int importCount = 0;

            // setup for import processing
            BankName = "";
            // Start empty for each call, so 16 lines before any 03 line match only an empty
            // AccountNumber.
            string TransitNum = "";
            string FileCommonAccountNumber = "";
            // Per-file reset of all buffered-record state, so an instance used for an earlier file
            // starts clean.
            Amount = "";
            CheckClearedDate  = System.Convert.ToDateTime("01/01/1900");
            BatchCheckClearedDate = DateTime.MinValue;
            TotalCount = 0;
            TotalRecordsImported = 0;
            CheckNumber = "";    
            BankCode = "";
            TransactionDescription = "";
            TransactionType = "";
            CheckAmount = 0;
            ZeroDayFloat = 0;
            OneDayFloat = 0;
            TwoDayFloat = 0;
            CheckNumberUserInput = "";
            ImportDate  = System.Convert.ToDateTime("01/01/1900");
            Location = "";
            MerchantID = "";
            CreditCardType = "";
            AdditionalInfo = "";
            strArrayPrevious = null;

            try
            {
                // The file is read twice: once as bytes for the checksum, then as text lines for
                // parsing.
                FileChecksum = ComputeFileChecksum(FileName);
                l = File.ReadAllLines(FileName);
                count = l.Length;
                
                // The checkbook lookup and every insert run on this one transaction, so a rollback
                // removes every row written for this file.
                trx = cn.BeginTransaction();

                if (toolStripProgressBar != null)
                {
                    // Maximum is count + 5 while Value only reaches count.
                    toolStripProgressBar.Maximum = count + 5;
                }

                for (int ln_index = 0; ln_index < count; ln_index++)
                {
                    // get next line of the import file
                    bankfile = l[ln_index];

                    // 88 lines are reparsed from this raw copy, which keeps its '/' characters.
                    line = bankfile;  // save the raw line for later use
                    
                    // strip the "/"s, if any from the line
                    bankfile = bankfile.Replace("/", "");

                    // split the line into its fields
                    strArray = bankfile.Split(",".ToCharArray(), 100);

                    // extra check -- need at least a transaction code plus another field, so length > 1
                    if (strArray.Length > 1) {
                        // trim all elements for accurancy
                        for (int i = 0; i < strArray.Length; i++) {
                            // Trimming is needed because the type-code and bank-code tests below
                            // use exact string equality.
                            strArray[i] = strArray[i].Trim();
                        }

                        // Is this transaction of interest for importing?
                        TransactionType = strArray[0];

                        // A 01 line: field 3 is the file creation date as YYMMDD (six digits) or
                        // YYYYMMDD (eight), rearranged into a month/day/year string.
                        if (TransactionType == "01") {
                            // Any other length leaves FileCreatedDate unchanged. Fewer than four
                            // fields throws IndexOutOfRangeException, which rolls back the file.
                            if (strArray[3].Length == 6) {
                                // mm/dd/yy
                                FileCreatedDate = System.Convert.ToDateTime(strArray[3].Substring(2, 2) + 
                                    "/" + strArray[3].Substring(4, 2) + "/" + strArray[3].Substring(0, 2), culture);
                            }
                            else if (strArray[3].Length == 8) {
                                // mm/dd/yyyy
                                FileCreatedDate = System.Convert.ToDateTime(strArray[3].Substring(4, 2) + 
                                    "/" + strArray[3].Substring(6, 2) + "/" + strArray[3].Substring(0, 4), culture);
                            }
                        }
                        else if (TransactionType == "02") {
                            // A 02 line: field 2 is kept as the transit number for the lookup on
                            // 03 lines, and field 4 becomes the group date in both
                            // CheckClearedDate and BatchCheckClearedDate.
                            TransitNum = strArray[2];
                            if (strArray[4].Length == 6) {
                                // mm/dd/yy
                                CheckClearedDate = System.Convert.ToDateTime(strArray[4].Substring(2, 2) + 
                                    "/" + strArray[4].Substring(4, 2) + "/" + strArray[4].Substring(0, 2), culture);
                            }
                            else if (strArray[4].Length == 8) 
                            {
                                // mm/dd/yyyy
                                CheckClearedDate = System.Convert.ToDateTime(strArray[4].Substring(4, 2) + 
                                    "/" + strArray[4].Substring(6, 2) + "/" + strArray[4].Substring(0, 4), culture);
                            }
                            BatchCheckClearedDate = CheckClearedDate;
                        }
                        else if (TransactionType == "03") {
                            // A 03 line: field 1 is the account for the lines that follow. A
                            // different account is looked up by account and transit number. If it
                            // maps to this checkbook, AccountNumber is switched to it so its 16
                            // and 88 lines are imported; otherwise the account tests on the 16 and
                            // 88 branches skip them.
                            FileCommonAccountNumber = strArray[1];
                            if (FileCommonAccountNumber != AccountNumber) {  // param account and import account match?
                                string accountCheckBookId = BankImportSysaNor.BANK_REC_GET_CHECKBOOKID_FOR_ACCOUNT(cn, trx, FileCommonAccountNumber, TransitNum);
                                if (accountCheckBookId != CheckBookID) {  // no match
                                    if (additionalAccountNumbers != null)
                                    {
                                        // Entries are deduplicated by account number only, and the
                                        // transit list is added to in step, so it must be non-null
                                        // whenever the account list is.
                                        if (!additionalAccountNumbers.Contains(FileCommonAccountNumber))
                                        {
                                            additionalAccountNumbers.Add(FileCommonAccountNumber);
                                            additionalTransitNumbers.Add(TransitNum);
                                        }
                                    }
                                }
                                else {  // adjust account number to import file account
                                    // The switch lasts for the rest of the file, so later 03 lines
                                    // are compared with this account.
                                    AccountNumber = FileCommonAccountNumber;
                                }
                            }
                        }
                        else if (TransactionType == "16" && FileCommonAccountNumber == AccountNumber)
                        {
                            // A line with fewer than four fields keeps the funds code of an
                            // earlier 16 line. The code is updated before the buffered record is
                            // saved, so the save hooks already see the new line's funds code.
                            if (strArray.Length >= 4) {
                                strFundsCode = strArray[3];  // 16 type code
                                nFundsCodeIndex = 3;
                            }
                            // A new 16 closes the one buffered before it. This write uses the
                            // buffered fields, including the buffered record's own date.
                            if (TotalCount > 0) {  // dump the post to work table
                                // The hook runs before the insert, so any subclass change to the
                                // check number, description, location or merchant fields reaches
                                // the saved row.
                                PreSaveLastMinuteProcessing(cn, trx);
                                TotalRecordsImported += TotalCount;
                                ireturn = bank.BANK_REC_STATEMENT_WORK_DATA_INSERT_SP(cn, trx, CheckBookID, RecordType, BankName, FileCommonAccountNumber,
                                        AccountName, CheckClearedDate, BankCode, TransactionDescription, CheckAmount,
                                        CheckNumber, CheckNumberUserInput, ImportDate, AdditionalInfo, Location, MerchantID,
                                        CreditCardType, reimport, FileName, ZeroDayFloat, OneDayFloat, TwoDayFloat, "");
                                importCount++;
                                // Runs after the insert, so a date taken from the saved record is
                                // replaced by the group date and does not carry into the next one.
                                SetBatchClearedDate();
                            }
                            // Receives the group date (or the date left by the first record);
                            // overrides may replace it from this line's fields.
                            CheckClearedDate = PreProcessBaiRecord16(strArray, CheckClearedDate);
                            // Kept so the next save can still read this record's fields after
                            // strArray moves on.
                            strArrayPrevious = strArray;
                            TotalCount = 0;
                            TransactionDescription = "";
                            // Collect and setup the checkbook, et.al. info
                            BankCode = strArray[1];
                            // Both calls read strArray and BankCode, so they must follow the
                            // BankCode assignment.
                            CheckNumber = GetCheckNumber();
                            AdjustLocationAndCheckNumbers(strFundsCode);
                            try {
                                // A numeric check number equal to zero collapses to '0' (for
                                // example '0000'). Non-zero numbers keep their text, leading zeros
                                // included. Non-numeric text is cleared and then becomes '0'.
                                decimal checkValue = System.Convert.ToDecimal(CheckNumber, culture);
                                if (checkValue == 0)
                                    CheckNumber = "0";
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
                                    CheckNumber = "";
                                    fErrorDuringImport = false;
                                }
                            }
                            CheckNumber = CheckNumber == "" ? "0" : CheckNumber;
                            CheckNumberUserInput = "";
                            ImportDate = DateTime.Now;
                            // Example: '12345' becomes 123.45.
                            Amount = strArray[2];
                            CheckAmount = ConvertAmountToDecimal(Amount, culture);

                            AdditionalInfo = "";
                            // The description sits at field 6 with no funds fields, 7 for V, and 9
                            // for S. This call also resets and recomputes the floats.
                            nDescriptionIndex = 6;
                            AdjustFieldIndexForFundsCode(ref nDescriptionIndex);

                            // With no S floats, or an S line whose zero-day float is 0, the whole
                            // amount goes to ZeroDayFloat and the other two are cleared. For
                            // example, raw S floats 0, 5000, 0 end as CheckAmount, 0, 0.
                            if (ZeroDayFloat == 0.00M)
                            {
                                ZeroDayFloat = CheckAmount;
                                OneDayFloat = 0.00M;  // reset these two for next record
                                TwoDayFloat = 0.00M;
                            }
                            if (strArray.Length > nDescriptionIndex)
                            {
                                // The description field is dropped when it only repeats the check
                                // number. '000123' against check '123' both give '123', so
                                // TransactionDescription stays empty.
                                if (CanonicalCheckNumber(strArray[nDescriptionIndex]) != CanonicalCheckNumber(CheckNumber))
                                    TransactionDescription = strArray[nDescriptionIndex];
                            }
                            // Marks the record as buffered, so the next 16 or 98/49 line saves it.
                            TotalCount += 1;
                        }
                        else if (TransactionType == "88" && FileCommonAccountNumber == AccountNumber)
                        {
                            // some banks terminate single-line, continuation records with a "/" in column 1
                            // remove it now to deal with it as same as other multi-line continuation records
                            if (line.Trim().EndsWith("/")) {
                                // Drops the final character, which is the trailing '/'.
                                line = line.Substring(0, line.Trim().Length-1);
                            }

                            // The raw line is split again, so the fields keep leading spaces and
                            // any '/' characters; field 0 is the 88 code and is not appended.
                            strArray = line.Split(",".ToCharArray(), 100);
                            PadMultiLineTransactionDescription();
                            // Fields are joined with ', ' and appended. For example, an existing
                            // description 'ACH' and the line '88,PAY,REF' give 'ACH PAY, REF'.
                            TransactionDescription =  TransactionDescription + strArray[1].TrimEnd();
                            for (int i = 2; i < strArray.Length; i++)
                            {
                                TransactionDescription = TransactionDescription + ", " + strArray[i].TrimEnd();
                            }
                            if (CanonicalCheckNumber(strArray[strArray.Length - 1]) == CanonicalCheckNumber(CheckNumber)) {
                                TransactionDescription += " ";
                            }
                        }
                        else if (TransactionType == "98" || TransactionType == "49")
                        {  // end of account
                            // Note that the 49 code is used by some Banks for consolidated checking accounts.
                            if (TotalCount > 0) {  // the last one, so harvest it
                                // Saves the last buffered record of the account; a 98/49 line with
                                // nothing buffered writes nothing.
                                PreSaveLastMinuteProcessing(cn, trx);
                                TotalRecordsImported += TotalCount;
                                ireturn = ProcessBaiRecord98(cn, trx, CheckBookID, RecordType, BankName, FileCommonAccountNumber, AccountName, reimport, FileName);
                                TotalCount = 0;
                                importCount++;
                            }
                        }
                    }

                    // update progress bar, if present
                    if (toolStripProgressBar != null) {
                        toolStripProgressBar.Value = ln_index + 1;
                    }
                }

            } // end try
            catch (System.ArgumentNullException)
            {
                // Each handler only sets the flag and rethrows; the finally block uses the flag to
                // roll back before the exception leaves the method.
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
                if (fErrorDuringImport)
                {
                    if (trx != null)
                    {
                        trx.Rollback();
                        trx = null;
                    }
                }
            }

            if (trx !=null)
            {
                // Reached only when no exception left the loop.
                trx.Commit();
            }
            return ireturn;
        }

        // Utility methods
        protected override void PadMultiLineTransactionDescription() {
            // Adds a separating space only when text already exists, so the first 88 line does not
            // start with a space.
            if (TransactionDescription.Length > 0)
            {
                TransactionDescription += " ";
            }
        }

        /// <summary>
        /// Inserts a decimal point before the last two digits: '12345' becomes 123.45, '07' becomes
        /// 0.07 and '5' becomes 0.05. An empty string reaches the parser unchanged and throws
        /// FormatException.
        /// </summary>
        private decimal ConvertAmountToDecimal(string strAmount, CultureInfo culture)
        {
            if (strAmount.Length > 2)
            {
                strAmount = strAmount.Substring(0, strAmount.Length - 2) + "." + strAmount.Substring(strAmount.Length - 2);
            }
            else if (strAmount.Length == 2)
            {
                strAmount = "0." + strAmount;
            }
            else if (strAmount.Length == 1)
            {
                strAmount = "0.0" + strAmount;
            }

            decimal d = System.Convert.ToDecimal(strAmount, culture);
            return d;
        }

        // can be overridden
        protected override string GetCheckNumber() {
            // The check number sits in field 5, shifted to 6 for funds code V and to 8 for S; a
            // line too short for that index gives '0'. The shift call also recomputes the floats.
            nCheckNumberIndex = 5;
            AdjustFieldIndexForFundsCode(ref nCheckNumberIndex);
            string ret = "0";
            if (nCheckNumberIndex < strArray.Length) {
                ret = strArray[nCheckNumberIndex];
            }
            return ret;
        }

        /// <summary>
        /// Applies only to funds code V with a six-digit field 4. That field, read as YYMMDD,
        /// becomes the record date, raised to the group date when it is earlier. In every other
        /// case, and when parsing fails, the incoming date is returned.
        /// </summary>
        protected override DateTime PreProcessBaiRecord16(string[] strArray, DateTime CheckClearedDate) {
            if (strFundsCode == "V" && strArray[4].Length == 6) {  // Or other date, as necessary
                try {
                    CheckClearedDate = System.Convert.ToDateTime(strArray[4].Substring(2, 2) + "/" + strArray[4].Substring(4, 2) + "/" + strArray[4].Substring(0, 2), culture);
                    if (CheckClearedDate < BatchCheckClearedDate) {
                        CheckClearedDate = BatchCheckClearedDate;
                    }
                } catch (InvalidCastException) {
                } catch (FormatException) {
                }
            }
            return CheckClearedDate;
        }
        /// <summary>
        /// Saves the buffered record at the end of an account with the same arguments as the insert
        /// in the 16 branch, including the current CheckClearedDate.
        /// </summary>
        protected override Int32 ProcessBaiRecord98(SqlConnection cn, SqlTransaction trx, string CheckBookID, string RecordType, string BankName,
                string AccountNumber, string AccountName, bool reimport, string fileName)
        {
            return bank.BANK_REC_STATEMENT_WORK_DATA_INSERT_SP(cn, trx, CheckBookID, RecordType, BankName, AccountNumber, AccountName,
                CheckClearedDate, BankCode, TransactionDescription, CheckAmount, CheckNumber, CheckNumberUserInput, ImportDate,
                AdditionalInfo, Location, MerchantID, CreditCardType, reimport, fileName, ZeroDayFloat, OneDayFloat, TwoDayFloat, "");
        }
        /// <summary>
        /// Empty here; subclasses fill MerchantID and CreditCardType.
        /// </summary>
        protected override void ExtractMerchantID() {
        }
        /// <summary>
        /// Called twice per 16 line, so the floats are reset each time and, for S, read again from
        /// the three fields after the funds code. An unparsable float stays 0, but a line too short
        /// for them throws IndexOutOfRangeException, which aborts the import.
        /// </summary>
        protected override void AdjustFieldIndexForFundsCode(ref int nIndex) {
            ZeroDayFloat = 0.00M;
            OneDayFloat = 0.00M;
            TwoDayFloat = 0.00M;
            
            switch (strFundsCode) {
                case "S":
                    // three additional fields between code and description
                    try {
                        ZeroDayFloat = ConvertAmountToDecimal(strArray[nFundsCodeIndex + 1], culture);  // Float details
                    }
                    catch (FormatException) {
                    }
                    try {
                        OneDayFloat = ConvertAmountToDecimal(strArray[nFundsCodeIndex + 2], culture);  // Float details
                    }
                    catch (FormatException) {
                    }
                    try {
                        TwoDayFloat = ConvertAmountToDecimal(strArray[nFundsCodeIndex + 3], culture);  // Float details
                    }
                    catch (FormatException) {
                    }
                    nIndex += 3;
                    break;
                case "V":
                    // one additional field between code and description
                    nIndex += 1;
                    break;
                default:
                    break;
            } // end switch

        }

        protected override void PreSaveLastMinuteProcessing(SqlConnection cn, SqlTransaction trx)
        {
            // bank-specific override method to be called before process to save compiler-built record into work table for final processing
        }

        protected override void AdjustLocationAndCheckNumbers(string fundsCode)
        {
            // bank-specific override method to adjust location where necessary
        }

        /// <summary>
        /// Restores the group date after a save; before any 02 line it leaves CheckClearedDate
        /// unchanged.
        /// </summary>
        protected override void SetBatchClearedDate()
        {
            if (BatchCheckClearedDate != System.DateTime.MinValue)
            {
                CheckClearedDate = BatchCheckClearedDate;
            }
        }
        
        /// <summary>
        /// Strips leading zeros for comparison: '000123' gives '123', while '000' and the empty
        /// string give '0'. Any single character is returned as is.
        /// </summary>
        public static string CanonicalCheckNumber(string rawCheckNumber)
        {
            int i = 0;
            string result;
            if (rawCheckNumber.Length == 1)
            {
                result = rawCheckNumber;
            }
            else
            {
                i = 0;
                while (i < rawCheckNumber.Length && rawCheckNumber[i] == '0')
                {
                    i++;
                }
                if (i >= rawCheckNumber.Length)
                {
                    result = "0";
                }
                else
                {
                    result = rawCheckNumber.Substring(i);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Reads big-endian 16-bit words, padding an odd last byte with a zero low byte, and sums
        /// them in 32 bits. It folds the upper half into the lower once, then returns the 16-bit
        /// complement. Example: the hex bytes 12 34 56 give the words 1234 and 5600, the sum 6834
        /// and the result 97CB.
        /// </summary>
        public UInt32 ComputeFileChecksum(string FileName) {
            Byte[] Binaryfile = File.ReadAllBytes(FileName);
            UInt32 sum = 0;
            UInt32 sum2 = 0;
            UInt16 w1, w2;

            // Simple one's compliment addition mod 65535
            for (int i = 0; i < Binaryfile.Length; i += 2 ) {
                w1 = (UInt16)(Binaryfile[i] << 8);
                if ( (i + 1) < Binaryfile.Length) {
                    w2 = Binaryfile[i + 1];
                }
                else {
                    w2 = 0;
                }
                w2 += w1;
                sum += w2;  // sum the words into a long 32, there will be some overflow
            }

            sum2 = sum & 0xFFFF0000;  // check if we have a carry into the upper 16 bits
            sum = sum & 0xFFFF;
            sum2 = sum2 >> 16;
            sum = sum + sum2;  // mod 65535

            sum = ~sum;
            sum = sum & 0xFFFF;

            return sum;
        }
    }
}
