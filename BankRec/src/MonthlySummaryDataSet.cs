/*
 * Builds the monthly summary data set by adding nine tables, each named after the procedure or
 * function result that fills it. Each table is exposed through a property that looks it up by that
 * name. Money columns are typed decimal, and the sort columns and the month and year indexes are
 * int. The statement info table carries Reconcile_Messages as a plain object column.
 */
using System;
using System.Data;

namespace BankRec
{
    /// <summary>
    /// The monthly summary: the CM and GL comparison, the outstanding balances, the GP grid, the
    /// errors and their drill-down, the journal entries and the month and year lists, as
    /// MonthlySummaryData fills them.
    /// </summary>
    public class MonthlySummaryDataSet : DataSet
    {
        /// <summary>
        /// Tables are added in a fixed order, and adding a second table with a name already present
        /// throws DuplicateNameException.
        /// </summary>
        public MonthlySummaryDataSet()
        {
            // DataSetName becomes the root element name when the set is written or read as XML.
            DataSetName = "MonthlySummaryDataSet";

            // DEBITAMT, CRDTAMNT, Total, Diff and DrillDown are decimal and TYPE and Sort are int,
            // while SOURCDOC and CM_GL carry no Type in the list.
            Tables.Add(TypedTables.Create("BANK_REC_COMPARE_CM_GL_SP",
                "SOURCDOC", "DEBITAMT", typeof(decimal), "CRDTAMNT", typeof(decimal), "TYPE", typeof(int),
                "Total", typeof(decimal), "Diff", typeof(decimal), "DrillDown", typeof(decimal), "Sort", typeof(int), "CM_GL"));
            // All four columns are decimal.
            Tables.Add(TypedTables.Create("BANK_REC_OUTSTANDING_BALANCE_SP",
                "OUTSTANDING_AMOUNT", typeof(decimal), "OUTSTANDING_CHECKS", typeof(decimal),
                "OUTSTANDING_DEPOSITS", typeof(decimal), "OUTSTANDING_VOIDED_TRX", typeof(decimal)));
            // Each row pairs a CM document and amount with a GL document and amount, plus a
            // decimal DIFF and an Error column.
            Tables.Add(TypedTables.Create("BANK_REC_ERROR_DRILLDOWN_SP",
                "Type", "DOCNO_CM", "AMOUNT_CM", typeof(decimal), "DOCNO_GL", "AMOUNT_GL", typeof(decimal),
                "DIFF", typeof(decimal), "Error"));
            // The names in this list must match the names the procedure returns. A result column
            // whose name matches none here is added as a new column rather than filling an
            // existing one.
            Tables.Add(TypedTables.Create("BANK_REC_GET_JRNENTRY_LIST",
                "OPENYEAR", typeof(short), "JRNENTRY", typeof(int), "RCTRXSEQ", typeof(decimal), "SOURCDOC", "REFRENCE",
                "DSCRIPTN", "TRXDATE", typeof(DateTime), "TRXSORCE", "ACTINDX", typeof(int), "POLLDTRX", typeof(byte),
                "LASTUSER", "LSTDTEDT", typeof(DateTime), "USWHPSTD", "ORGNTSRC", "ORGNATYP", typeof(short),
                "QKOFSET", typeof(short), "SERIES", typeof(short), "ORTRXTYP", typeof(short), "ORCTRNUM", "ORMSTRID",
                "ORMSTRNM", "ORDOCNUM", "ORPSTDDT", typeof(DateTime), "ORTRXSRC", "OrigDTASeries", typeof(short),
                "OrigSeqNum", typeof(int), "SEQNUMBR", typeof(int), "DTA_GL_Status", typeof(short),
                "DTA_Index", typeof(decimal), "CURNCYID", "CURRNIDX", typeof(short), "RATETPID", "EXGTBLID",
                "XCHGRATE", typeof(decimal), "EXCHDATE", typeof(DateTime), "TIME1", typeof(DateTime),
                "RTCLCMTD", typeof(short), "NOTEINDX", typeof(decimal), "ICTRX", typeof(byte), "ORCOMID",
                "ORIGINJE", typeof(int), "PERIODID", typeof(short), "CRDTAMNT", typeof(decimal), "DEBITAMT", typeof(decimal),
                "ORCRDAMT", typeof(decimal), "ORDBTAMT", typeof(decimal), "DOCDATE", typeof(DateTime),
                "PSTGNMBR", typeof(int), "PPSGNMBR", typeof(int), "DENXRATE", typeof(decimal), "MCTRXSTT", typeof(short),
                "CorrespondingUnit", "DEX_ROW_ID", typeof(int), "ACTDESCR", "ACTNUMST"));
            // The month and year lists each pair a display name with an int index.
            Tables.Add(TypedTables.Create("FN_GETMONTHLIST", "MONTHNAME", "MONTHINDEX", typeof(int)));
            Tables.Add(TypedTables.Create("BANK_REC_GET_YEAR_LIST", "YearName", "YearIndex", typeof(int)));
            // VarianceStatus and ErrorMessage are bound by the summary's GP grid on top of the
            // mapped columns.
            Tables.Add(TypedTables.Create("BANK_REC_GET_GP_GRID",
                "GPCHeaderDesc", "GPCTotal", typeof(decimal), "GreatPlainsTotal", typeof(decimal), "GPCDesc",
                "Variance", typeof(decimal), "Sort", typeof(int), "VarianceStatus", "ErrorMessage"));
            // Money totals are decimal, ClrdPay and ClrdDep are int and Recond is a byte.
            // Reconcile_Messages is typed object, so any value the procedure returns can be stored
            // in it.
            Tables.Add(TypedTables.Create("BANK_REC_GET_BANK_STATEMENT_INFO",
                "CHEKBKID", "RECONUM", typeof(decimal), "Recond", typeof(byte), "StmntDate", typeof(DateTime),
                "StmntBal", typeof(decimal), "CUTOFFBAL", typeof(decimal), "ClrdPay", typeof(int), "ClrdDep", typeof(int),
                "ClrePayAmt", typeof(decimal), "ClrdDepAmt", typeof(decimal), "Cleared_Difference", typeof(decimal),
                "OUTPAYTOT", typeof(decimal), "OUTDEPTOT", typeof(decimal), "IINADJTOT", typeof(decimal),
                "DECADJTOT", typeof(decimal), "ASOFBAL", typeof(decimal), "CUTOFDAT", typeof(DateTime),
                "GLPOSTDT", typeof(DateTime), "MDFUSRID", "MODIFDT", typeof(DateTime), "CURNCYID", "NOTEINDX", typeof(decimal),
                "RCRDSTTS", typeof(short), "Reconcile_Messages", typeof(object), "AUDITTRAIL", "DEX_ROW_ID", typeof(int),
                "StatementVariance", typeof(decimal), "BankTapeTotal", typeof(decimal), "LastStmntBal", typeof(decimal),
                "BankTapeVariance", typeof(decimal)));
            // ErrorID and Sort are int.
            Tables.Add(TypedTables.Create("BANK_REC_GET_ALL_ERRORS", "ErrorID", typeof(int), "ErrorMessage", "Sort", typeof(int)));
        }

        /// <summary>
        /// Each property looks its table up by name on every call and returns null if the names
        /// here and in the constructor drift apart.
        /// </summary>
        public DataTable BANK_REC_COMPARE_CM_GL_SP { get { return Tables["BANK_REC_COMPARE_CM_GL_SP"]; } }
        public DataTable BANK_REC_OUTSTANDING_BALANCE_SP { get { return Tables["BANK_REC_OUTSTANDING_BALANCE_SP"]; } }
        public DataTable BANK_REC_ERROR_DRILLDOWN_SP { get { return Tables["BANK_REC_ERROR_DRILLDOWN_SP"]; } }
        public DataTable BANK_REC_GET_JRNENTRY_LIST { get { return Tables["BANK_REC_GET_JRNENTRY_LIST"]; } }
        public DataTable FN_GETMONTHLIST { get { return Tables["FN_GETMONTHLIST"]; } }
        public DataTable BANK_REC_GET_YEAR_LIST { get { return Tables["BANK_REC_GET_YEAR_LIST"]; } }
        public DataTable BANK_REC_GET_GP_GRID { get { return Tables["BANK_REC_GET_GP_GRID"]; } }
        public DataTable BANK_REC_GET_BANK_STATEMENT_INFO { get { return Tables["BANK_REC_GET_BANK_STATEMENT_INFO"]; } }
        public DataTable BANK_REC_GET_ALL_ERRORS { get { return Tables["BANK_REC_GET_ALL_ERRORS"]; } }
    }
}
