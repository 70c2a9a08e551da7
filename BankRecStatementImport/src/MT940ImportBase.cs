/*
 * Imports an MT940-style bank statement text file into the bank-rec work table inside one SQL
 * transaction, and provides this format's versions of the ImportBase overrides. ImportBAIFile
 * reads each line, removes slashes, splits it on colons and acts on the tag in the second field. A
 * 25 line records the account. A 61 line fills the shared protected fields with date, amount, bank
 * code and description. The next 86 line for the matching account writes that pending entry with
 * the 86 text as additional info. The protected fields are a state machine shared by ImportBAIFile
 * and the overrides, so ImportBAIFile resets them at the start of each import. The helpers handle
 * funds-code float amounts, implied-decimal amounts, leading-zero check numbers and a 16-bit file
 * checksum.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using System.Globalization;

namespace BankRecStatementImport
{
    public class MT940ImportBase : ImportBase
    {
        /// <summary>
        /// A fixed en-US culture makes the MM/DD/YY dates built below and the dot-separated amounts
        /// parse the same way whatever the machine's locale.
        /// </summary>
        private CultureInfo culture = new CultureInfo("en-US");

        /// <summary>
        /// Fields of the current line after slash removal, colon split and trimming; index 1 holds
        /// the tag and index 2 the payload. GetCheckNumber and AdjustFieldIndexForFundsCode also
        /// read it.
        /// </summary>
        protected string[] strArray;
        /// <summary>
        /// Holds the fields of the last 86 line processed; it is reset to null at the start of each
        /// import.
        /// </summary>
        protected string[] strArrayPrevious;

        protected string Amount = "";
        protected DateTime CheckClearedDate = Convert.ToDateTime("01/01/1900");
        /// <summary>
        /// MinValue means no batch date is in force; SetBatchClearedDate and PreProcessBaiRecord16
        /// only apply it when it holds a real value.
        /// </summary>
        protected DateTime BatchCheckClearedDate = DateTime.MinValue;
        /// <summary>
        /// Acts as the pending flag: it is 1 after a 61 line fills the fields and 0 once the
        /// following 86 line has handled them.
        /// </summary>
        protected int TotalCount = 0;
        protected int TotalRecordsImported = 0;
        protected int nImportID = -1;
        protected string strImportFormat = "";
        protected string CheckNumber = "";
        protected string CurrentCheckBookID = "";
        protected DateTime FileCreatedDate = System.DateTime.Now;
        protected uint FileChecksum = 0;
        protected string BankCode = "";
        protected string TransactionDescription = "";
        protected decimal CheckAmount = 0;
        protected decimal ZeroDayFloat = 0m;
        protected decimal OneDayFloat = 0m;
        protected decimal TwoDayFloat = 0m;
        protected string CheckNumberUserInput = "";
        protected DateTime ImportDate = Convert.ToDateTime("01/01/1900");
        protected string AdditionalInfo = "";
        protected string strFundsCode = "";
        /// <summary>
        /// Position of the funds code within strArray; for code S the three float amounts are read
        /// from the fields right after it.
        /// </summary>
        protected int nFundsCodeIndex = 0;
        protected string TransactionType = "";
        protected string Location = "";
        protected string MerchantID = "";
        protected string CreditCardType = "";
        protected int nCheckNumberIndex;
        protected int nDescriptionIndex;

        public override string ImportFormat
        {
            get { return strImportFormat; }
            set { strImportFormat = value; }
        }

        /// <summary>
        /// Returns the result of the last insert call, or -1 when no row was written.
        /// </summary>
        public override int ImportBAIFile(SqlConnection cn, FileDef file, string CheckBookID, string RecordType, String FileName, String BankName, String AccountNumber, String AccountName, bool reimport, ToolStripProgressBar toolStripProgressBar, List<string> additionalAccountNumbers, List<string> additionalTransitNumbers)
        {
            bool bError = false;
            CurrentCheckBookID = CheckBookID;
            int rc = -1;
            string recordLine;
            string[] fileRecords;
            int inputRecordCount;
            int i = 0;
            SqlTransaction trx = null;
            int detailRecordCount = 0;
            // The BankName argument is cleared here, so every row from this method is stored with
            // an empty bank name.
            BankName = "";
            string bankAccountNumber = "";
            string bankAccountName = "";
            // Every shared field is reset so values left from an earlier import on the same
            // instance can't reach the first row of this one.
            Amount = "";
            CheckClearedDate = System.Convert.ToDateTime("01/01/1900");
            BatchCheckClearedDate = DateTime.MinValue;
            TotalCount = 0;
            TotalRecordsImported = 0;
            CheckNumber = "";
            BankCode = "";
            TransactionDescription = "";
            TransactionType = "";
            CheckAmount = 0;
            ZeroDayFloat = 0m;
            OneDayFloat = 0m;
            TwoDayFloat = 0m;
            CheckNumberUserInput = "";
            ImportDate = System.Convert.ToDateTime("01/01/1900");
            Location = "";
            MerchantID = "";
            CreditCardType = "";
            AdditionalInfo = "";
            strArrayPrevious = null;

            try
            {
                // The checksum is taken from the raw bytes before the lines are read, so it covers
                // the file exactly as stored.
                FileChecksum = ComputeFileChecksum(FileName);
                fileRecords = File.ReadAllLines(FileName);
                inputRecordCount = fileRecords.Length;
                // Every insert shares this transaction; it is committed only after all lines have
                // been processed.
                trx = cn.BeginTransaction();

                if (toolStripProgressBar != null)
                {
                    toolStripProgressBar.Maximum = inputRecordCount + 5;
                }

                for (int nRecord = 0; nRecord < inputRecordCount; nRecord++)
                {
                    recordLine = fileRecords[nRecord];

                    string originalRecordLine = recordLine;

                    // Every slash is removed before splitting, including those inside account
                    // numbers and descriptions; the character positions used below count from this
                    // slash-free text.
                    recordLine = recordLine.Replace("/","");
                    // A line starting with a colon splits into an empty first field, then the tag,
                    // then the payload; for example ":25:12345" gives "", "25", "12345". Colons
                    // inside the payload split it further, and only field 2 is read.
                    strArray = recordLine.Split(":".ToCharArray(), 100);

                    // Lines without a colon, such as description continuation lines, skip all tag
                    // handling.
                    if (strArray.Length > 1)
                    {
                        // Clean up the parsed fields.
                        for (int n = 0; n < strArray.Length; n++)
                        {
                            strArray[n] = strArray[n].Trim();
                        }

                        TransactionType = strArray[1];

                        // This transaction code may be repeated more than once for each statement.
                        if (TransactionType == "25")
                        {
                            // Later 86 lines are saved only while this value equals the
                            // AccountNumber argument, so entries for another account in the same
                            // file are skipped.
                            bankAccountNumber = strArray[2];
                        }

                        // Transaction descriptor and amount.
                        else if (TransactionType == "61")
                        {
                            string temp = strArray[2];

                            int nEndOfAmount = temp.IndexOf(",");

                            // The first six payload characters are read as YYMMDD and rearranged
                            // into MM/DD/YY before parsing with the en-US culture.
                            CheckClearedDate = Convert.ToDateTime(strArray[2].Substring(2, 2) + "/" + strArray[2].Substring(4, 2) + "/" + strArray[2].Substring(0, 2), culture);

                            // 'nEndOfAmount' is the index of the decimal comma; the amount runs from position 12
                            // up to two digits past it.
                            var strAmount = strArray[2].Substring(12, nEndOfAmount - 9);
                            // Worked example: with the comma at index 16 the length is 7, covering
                            // indexes 12 to 18, such as "1234,56", which becomes "1234.56" and
                            // then the decimal 1234.56.
                            Amount = strAmount.Replace(",", ".");
                            CheckAmount = Convert.ToDecimal(Amount, culture);

                            // 'nEndOfAmount + 3' sets the index to the beginning of the bank code, 4 characters in length.
                            BankCode = strArray[2][10] + strArray[2].Substring(nEndOfAmount + 3, 4);

                            // 'nEndOfAmount + 7' sets the index to after the end of the bank code; the rest is the description.
                            TransactionDescription = strArray[2].Substring(nEndOfAmount + 7);
                        // Append the following line to the description when it continues this
                        // statement line rather than starting a tag of its own.
                        if (nRecord + 1 < inputRecordCount && !fileRecords[nRecord + 1].StartsWith(":"))
                            TransactionDescription += fileRecords[nRecord + 1];

                            // Marks the 61 entry as pending. It is written only when an 86 line
                            // for the matching account follows, and it is overwritten if another
                            // 61 line comes first.
                            TotalCount = 1;
                        }

                        // Additional information lines.  There can be many of these for each '61'/'25' record.
                        else if (TransactionType == "86" && bankAccountNumber == AccountNumber)
                        {
                            // Only the first 86 line after a 61 is saved with it; any further 86
                            // lines only run the resets below, because TotalCount is already 0.
                            AdditionalInfo = strArray[2];

                            // Save the import line if there is an additional line
                            if (TotalCount > 0)
                            {
                                try
                                {
                                    // A numeric value equal to zero, such as "000", becomes "0". A
                                    // value that fails to parse, including an empty string, is
                                    // caught, cleared in finally, and then defaults to "0" below.
                                    if (Convert.ToDecimal(CheckNumber, culture) == 0)
                                        CheckNumber = "0";
                                }
                                catch (ArgumentException)
                                {
                                    bError = true;
                                }
                                catch (FormatException)
                                {
                                    bError = true;
                                }
                                catch (InvalidCastException)
                                {
                                    bError = true;
                                }
                                catch (OverflowException)
                                {
                                    bError = true;
                                }
                                finally
                                {
                                    if (bError)
                                    {
                                        CheckNumber = "";
                                        bError = false;
                                    }
                                }

                                CheckNumber = CheckNumber == "" ? "0" : CheckNumber;

                                // A hook that runs inside the transaction just before the insert;
                                // it is empty in this class.
                                PreSaveLastMinuteProcessing(cn, trx);

                                TotalRecordsImported += TotalCount;
                                // The row combines the fields filled from the pending 61 line with
                                // this 86 line's text and the account number taken from the last
                                // 25 line.
                                rc = bank.BANK_REC_STATEMENT_WORK_DATA_INSERT_SP(
                                    cn, trx, CheckBookID,
                                    RecordType,
                                    BankName,
                                    bankAccountNumber,
                                    AccountName,
                                    CheckClearedDate,
                                    BankCode,
                                    TransactionDescription,
                                    CheckAmount,
                                    CheckNumber,
                                    CheckNumberUserInput,
                                    ImportDate,
                                    AdditionalInfo,
                                    Location,
                                    MerchantID,
                                    CreditCardType,
                                    reimport,
                                    FileName,
                                    ZeroDayFloat,
                                    OneDayFloat,
                                    TwoDayFloat,
                                    ""); // custom mapping meta data.  leave blank here because the C# currently doesn't use it.

                                detailRecordCount++;
                                // Runs after the insert, so a batch date only changes
                                // CheckClearedDate for whatever reads it next.
                                SetBatchClearedDate();
                            }

                            strArrayPrevious = strArray;

                            // Save the additional information and reset for next chunk.
                            TotalCount = 0;
                            TransactionDescription = "";
                            BankCode = "";

                            CheckNumberUserInput = "";
                            // ImportDate becomes the current time after each 86 line, so the first
                            // saved row carries the 1900 default and later rows carry the time of
                            // the previous reset.
                            ImportDate = System.DateTime.Now;
                            AdditionalInfo = "";
                        }
                    }

                    if (toolStripProgressBar != null)
                    {
                        toolStripProgressBar.Value = nRecord + 1;
                    }
                }
            }
            catch (ArgumentNullException)
            {
                // Each listed exception sets the error flag, so the finally block rolls back the
                // transaction before the exception propagates.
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
                if (bError)
                {
                    if (trx != null)
                    {
                        trx.Rollback();
                        trx = null;
                    }
                }
            }

            // Reached only when no exception escaped the loop.
            if (trx != null)
                trx.Commit();

            return rc;
        }

        /// <summary>
        /// Adds six spaces only when a description already exists, so an empty description stays
        /// empty.
        /// </summary>
        protected override void PadMultiLineTransactionDescription()
        {
            if (TransactionDescription.Length > 0)
                TransactionDescription += "      ";
        }

        /// <summary>
        /// The last two digits are treated as cents: "1403401" gives 14034.01, "45" gives 0.45 and
        /// "5" gives 0.05. An empty string is passed through unchanged, and Convert.ToDecimal then
        /// throws a FormatException.
        /// </summary>
        private decimal ConvertAmountToDecimal(string strAmount, CultureInfo culture)
        {
            // If the Amount is '1403401' make it into '14034.01'.
            if (strAmount.Length > 2)
            {
                strAmount = strAmount.Substring(0, strAmount.Length - 2) + "." +
                            strAmount.Substring(strAmount.Length - 2);
            }
            else if (strAmount.Length == 2)
            {
                strAmount = "0." + strAmount;
            }
            else if (strAmount.Length == 1)
            {
                strAmount = "0.0" + strAmount;
            }

            decimal dec = Convert.ToDecimal(strAmount, culture);
            return dec;
        }

        /// <summary>
        /// Starts at field 5 and lets the funds code shift it: S moves it to 8 and V to 6. It
        /// returns "0" when the line has too few fields. Calling it also resets the three float
        /// amounts, and refills them for code S, through AdjustFieldIndexForFundsCode.
        /// </summary>
        protected override string GetCheckNumber()
        {
            // Defines the index in the record where the CheckNumber can be found.
            nCheckNumberIndex = 5;
            AdjustFieldIndexForFundsCode(ref nCheckNumberIndex);

            string strCheckNumber = "0";

            // Get the check number if it is valid.
            if (nCheckNumberIndex < strArray.Length)
            {
                strCheckNumber = strArray[nCheckNumberIndex];
            }

            return strCheckNumber;
        }

        /// <summary>
        /// For funds code V with a six-character fifth field, that field is read as YYMMDD and
        /// parsed as MM/DD/YY; a result earlier than a set batch date is raised to that date. If
        /// parsing fails, the date passed in is returned unchanged.
        /// </summary>
        protected override DateTime PreProcessBaiRecord16(string[] strArray, DateTime CheckClearedDate)
        {
            // When the funds code is "V", use the 6-digit date in the fifth field as the cleared date.
            if (strFundsCode == "V" && strArray[4].Length == 6)
            {
                try
                {
                    CheckClearedDate = Convert.ToDateTime(
                    strArray[4].Substring(2, 2) + "/" +
                        strArray[4].Substring(4, 2) + "/" +
                        strArray[4].Substring(0, 2), culture);

                    if (CheckClearedDate < BatchCheckClearedDate)
                        CheckClearedDate = BatchCheckClearedDate;
                }
                catch (InvalidCastException) { }
                catch (FormatException) { }
            }

            return CheckClearedDate;
        }

        /// <summary>
        /// Writes one row from the current shared fields, using the AccountNumber argument rather
        /// than an account read from a 25 line.
        /// </summary>
        protected override int ProcessBaiRecord98(SqlConnection cn, SqlTransaction trx, string CheckBookID,
            string RecordType, string BankName, string AccountNumber, string AccountName, bool reimport,
            string fileName)
        {
            return bank.BANK_REC_STATEMENT_WORK_DATA_INSERT_SP(
                cn, trx, CheckBookID,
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
                AdditionalInfo,
                Location,
                MerchantID,
                CreditCardType,
                reimport,
                fileName,
                ZeroDayFloat,
                OneDayFloat,
                TwoDayFloat,
                ""); // custom mapping meta data.  leave blank here because the C# currently doesn't use it.
        }

        protected override void ExtractMerchantID() { }

        /// <summary>
        /// Resets the three float amounts to zero. For code S it reads the three fields after the
        /// funds code as implied-decimal amounts, each in its own try, so a bad field leaves only
        /// that amount at zero, and it moves the index past them by 3. Code V moves the index by 1.
        /// Any other code leaves both the index and the floats unchanged.
        /// </summary>
        protected override
        void AdjustFieldIndexForFundsCode(ref int nIndex)
        {
            ZeroDayFloat = 0.00m;
            OneDayFloat = 0.00m;
            TwoDayFloat = 0.00m;

            switch (strFundsCode)
            {
                case "S":
                    try
                    {
                        ZeroDayFloat = ConvertAmountToDecimal(strArray[nFundsCodeIndex + 1], culture);
                    }
                    catch (FormatException)
                    {
                    }

                    try
                    {
                        OneDayFloat = ConvertAmountToDecimal(strArray[nFundsCodeIndex + 2], culture);
                    }
                    catch (FormatException)
                    {
                    }

                    try
                    {
                        TwoDayFloat = ConvertAmountToDecimal(strArray[nFundsCodeIndex + 3], culture);
                    }
                    catch (FormatException)
                    {
                    }

                    // Update the check number position for records carrying all three float amounts.
                    nIndex += 3;
                    break;
                case "V":
                    nIndex += 1;
                    break;
                default:
                    break;
            }

        }

        protected override void PreSaveLastMinuteProcessing(SqlConnection cn, SqlTransaction trx) { }

        protected override void AdjustLocationAndCheckNumbers(string fundsCode) { }

        /// <summary>
        /// Replaces the cleared date with the batch date whenever a batch date has been set.
        /// </summary>
        protected override void SetBatchClearedDate()
        {
            if (BatchCheckClearedDate != DateTime.MinValue)
                CheckClearedDate = BatchCheckClearedDate;
        }

        /// <summary>
        /// Strips leading zeros: "000123" gives "123" and "000" gives "0". A one-character input is
        /// returned as is, so "0" stays "0".
        /// </summary>
        public static string CanonicalCheckNumber(string rawCheckNumber)
        {
            int nIndex = 0;
            string result;

            if (rawCheckNumber.Length == 1)
            {
                result = rawCheckNumber;
            }
            else
            {
                nIndex = 0;
                while (nIndex < rawCheckNumber.Length && rawCheckNumber[nIndex] == '0')
                    nIndex++;

                if (nIndex >= rawCheckNumber.Length)
                    result = "0";
                else
                    result = rawCheckNumber.Substring(nIndex);
            }

            return result;
        }

        /// <summary>
        /// Computes a 16-bit ones' complement sum over big-endian byte pairs; an odd final byte is
        /// paired with a zero low byte.
        /// </summary>
        public UInt32 ComputeFileChecksum(string FileName)
        {
            byte[] bytes = File.ReadAllBytes(FileName);
            UInt32 uiSum = 0;
            UInt32 uiCarry = 0;

            // Sum all the 16-bit WORDs in the byte stream
            for (int i = 0; i < bytes.Length; i += 2)
            {
                ushort wordHigh, wordLow;

                // The first byte of each pair forms the high half and the second the low half.
                // Their bits don't overlap, so adding them can't overflow the ushort.
                wordHigh = (ushort)(bytes[i] << 8);
                if (i + 1 < bytes.Length)
                    wordLow = (ushort)bytes[i + 1];
                else
                    wordLow = 0;

                wordLow += wordHigh;

                uiSum += wordLow;
            }

            // Perform ones complement (one's complement 1s complement)
            uiCarry = uiSum & 0xffff0000;
            uiSum &= 0xffff;
            uiCarry >>= 16;
            uiSum += uiCarry;
            uiSum = ~uiSum;     // One's complement
            uiSum &= 0xffff;    // Just the 16-bit checksum as result

            return uiSum;
        }
    }
}
