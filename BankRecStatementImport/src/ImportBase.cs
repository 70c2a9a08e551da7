/*
 * Defines the shared shape of a statement importer. It has a public entry point that imports a BAI
 * file with optional extra account and transit numbers. It also declares protected hooks for check
 * numbers, type 16 and 98 records, merchant IDs, field indexes, cleared dates, description padding
 * and last-minute changes before a save. Implementers supply every hook; the base holds only a
 * bank helper and a Dispose that does nothing.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace BankRecStatementImport
{
    public abstract class ImportBase: IDisposable
    {
        /// <summary>
        /// Each importer object creates its own helper, which derived classes can use for database
        /// calls.
        /// </summary>
        protected BankImportSysaNor bank = new BankImportSysaNor();

        public abstract string ImportFormat { get; set; }

        public abstract int ImportBAIFile(SqlConnection cn, FileDef file, string CheckBookID, string RecordType,
            string FileName, string BankName, string AccountNumber, string AccountName, bool reimport, ToolStripProgressBar toolStripProgressBar, List<string> additionalAccountNumbers, List<string> additionalTransitNumbers);
         protected abstract string GetCheckNumber();
        protected abstract DateTime PreProcessBaiRecord16(string[] strArray, DateTime CheckClearedDate);
        protected abstract int ProcessBaiRecord98(SqlConnection cn, SqlTransaction trx,
            string CheckBookID, string RecordType, string BankName, string AccountNumber, string AccountName,
            bool reimport, string fileName);
        protected abstract void ExtractMerchantID();
        /// <summary>
        /// Takes the index by reference so an implementation can shift the field position the
        /// caller then uses.
        /// </summary>
        protected abstract void AdjustFieldIndexForFundsCode(ref int nIndex);
        protected abstract void PreSaveLastMinuteProcessing(SqlConnection cn, SqlTransaction trx);
        protected abstract void AdjustLocationAndCheckNumbers(string fundsCode);
        /// <summary>
        /// SPECIAL HANDLING: BANK OF AMERICA: SaveInterbank  
        /// Bank of America - only for ClearedDate
        /// upon import - dtClearedDate = BAI 16:  bankTransDate. If populated, then use.  Otherwise, exclude as a check.
        /// </summary>
        protected abstract void SetBatchClearedDate(); 

        /// <summary>
        /// PadMultiLineTransactionDescription - this functions similar to INFRAGISTICS_BOA_BAI
        /// </summary>
        protected abstract void PadMultiLineTransactionDescription(); 

        #region IDisposable Members
        public virtual void Dispose()
        {
        }

        #endregion
    }
}
