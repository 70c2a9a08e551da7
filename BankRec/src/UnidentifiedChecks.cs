/*
 * Holds one table, built by TypedTables.Create and exposed by name through a property. In the
 * column list, a name followed by a Type gets that type, and any other name holds strings.
 */
using System;
using System.Data;

namespace BankRec
{
    /// <summary>
    /// The unidentified checks and deposits of the month, as DataUnidentifiedChecks fills them.
    /// </summary>
    public class UnidentifiedChecks : DataSet
    {
        public UnidentifiedChecks()
        {
            DataSetName = "UnidentifiedChecks";

            // For example, CHECK_NUMBER is followed directly by another name, so it stays a string
            // column, while CHECK_CLEARED_DATE takes DateTime.
            Tables.Add(TypedTables.Create("BANK_REC_UNINDENTIFY_CHECKS_BROWSE_SP",
                "CHECK_NUMBER", "CHECK_CLEARED_DATE", typeof(DateTime), "CHECK_CLEARED_AMOUNT", typeof(decimal),
                "TRXAMNT", typeof(decimal), "ID_KEY", typeof(int), "CMTrxNum", "BATCH", "TRXDATE", typeof(DateTime),
                "SECTION", "DIFF", typeof(decimal), "DOCABREV", "CLRDAMT", typeof(decimal), "CM_SECTION", "DOCNO_SORTER",
                "SECTION_SORTER", "BANK_CODE", "NOTRX", "CM_SORTER", "ThreeDots", "ReverseTrx"));
        }

        /// <summary>
        /// Looks the table up by the exact name given above, so both spellings must stay the same.
        /// </summary>
        public DataTable BANK_REC_UNINDENTIFY_CHECKS_BROWSE_SP { get { return Tables["BANK_REC_UNINDENTIFY_CHECKS_BROWSE_SP"]; } }
    }
}
