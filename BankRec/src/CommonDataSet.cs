/*
 * Builds a data set with one note-lookup table, exposed through a property that looks the table up
 * by name.
 */
using System;
using System.Data;

namespace BankRec
{
    /// <summary>
    /// The text of a note, as CommonData.BANK_REC_LOOKUP_FIND_SP fills it.
    /// </summary>
    public class CommonDataSet : DataSet
    {
        public CommonDataSet()
        {
            DataSetName = "CommonDataSet";

            Tables.Add(TypedTables.Create("BANK_REC_LOOKUP_FIND_SP",
                "NOTEINDX", typeof(decimal), "DATE1", typeof(DateTime), "TIME1", typeof(DateTime),
                "DEX_ROW_ID", typeof(int), "TXTFIELD"));
        }

        /// <summary>
        /// Returns null if this name ever differs from the one added in the constructor.
        /// </summary>
        public DataTable BANK_REC_LOOKUP_FIND_SP { get { return Tables["BANK_REC_LOOKUP_FIND_SP"]; } }
    }
}
