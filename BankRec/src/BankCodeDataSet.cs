using System;
using System.Data;

namespace BankRec
{
    /// <summary>
    /// The bank code setup: the automated bank tape codes with their accounts, the sign list, the
    /// companies, the GL accounts and the site name, as BankCodeData and DatabaseInterface fill
    /// them.
    /// </summary>
    public class BankCodeDataSet : DataSet
    {
        public BankCodeDataSet()
        {
            DataSetName = "BankCodeDataSet";

            Tables.Add(new BANK_REC_POPULATE_POSORNEGDROPDOWN_SPDataTable());
            // COMPANY_NAME and the two ACCOUNT_NUMBER_FROM columns are bound by the maintenance
            // grid on top of the mapped columns.
            Tables.Add(TypedTables.Create("BANK_REC_BANKCODE_SELECT",
                "BANK_CODE", "CHECKBOOKID", "BANK_DESCRIPTION", "FL_SHOW_IN_FV", typeof(bool),
                "POSITIVE_OR_NEGATIVE", typeof(short), "ID_ORDERBY", "ID_KEY", typeof(int),
                "ACCOUNT_INDEX_FROM_COMP_CREDIT", "ACCOUNT_INDEX_FROM_COMP_DEBIT", "COMPANY_TO",
                "ACCOUNT_INDEX_TO_COMP_CREDIT", "ACCOUNT_INDEX_TO_COMP_DEBIT", "ACCOUNT_DESC_TO_COMP_CREDIT",
                "ACCOUNT_DESC_TO_COMP_DEBIT", "COMPANY_TO_CHECKBOOKID", "ACCOUNT_NUMBER_TO_COMP_CREDIT",
                "ACCOUNT_NUMBER_TO_COMP_DEBIT", "AUTOMATIC", "COMPANY_NAME", "ACCOUNT_NUMBER_FROM_COMP_CREDIT",
                "ACCOUNT_NUMBER_FROM_COMP_DEBIT"));
            Tables.Add(TypedTables.Create("SY01500", "CMPANYID", typeof(short), "CMPNYNAM", "INTERID"));
            Tables.Add(TypedTables.Create("GL00105", "ACTINDX", typeof(int), "ACTNUMST", "ACTDESCR", "ACTFULLDESCR"));
            Tables.Add(TypedTables.Create("zDP_SY03500F_1",
                "SITENAME", "REGNKEYS_1", "REGNKEYS_2", "REGNKEYS_3", "REGNKEYS_4", "REGNKEYS_5", "DEX_ROW_ID", typeof(int)));
        }

        public DataTable BANK_REC_POPULATE_POSORNEGDROPDOWN_SP { get { return Tables["BANK_REC_POPULATE_POSORNEGDROPDOWN_SP"]; } }
        public DataTable BANK_REC_BANKCODE_SELECT { get { return Tables["BANK_REC_BANKCODE_SELECT"]; } }
        public DataTable SY01500 { get { return Tables["SY01500"]; } }
        public DataTable GL00105 { get { return Tables["GL00105"]; } }
        public DataTable zDP_SY03500F_1 { get { return Tables["zDP_SY03500F_1"]; } }

        /// <summary>
        /// One entry of the positive/negative list.
        /// </summary>
        public class BANK_REC_POPULATE_POSORNEGDROPDOWN_SPRow : DataRow
        {
            internal BANK_REC_POPULATE_POSORNEGDROPDOWN_SPRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string ValueText { get { return this["ValueText"].ToString(); } }

            public string DisplayText { get { return this["DisplayText"].ToString(); } }
        }

        /// <summary>
        /// The positive/negative list, whose rows are BANK_REC_POPULATE_POSORNEGDROPDOWN_SPRow.
        /// </summary>
        private class BANK_REC_POPULATE_POSORNEGDROPDOWN_SPDataTable : DataTable
        {
            public BANK_REC_POPULATE_POSORNEGDROPDOWN_SPDataTable() : base("BANK_REC_POPULATE_POSORNEGDROPDOWN_SP")
            {
                Columns.Add("ValueText", typeof(string));
                Columns.Add("DisplayText", typeof(string));
            }

            protected override Type GetRowType()
            {
                return typeof(BANK_REC_POPULATE_POSORNEGDROPDOWN_SPRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new BANK_REC_POPULATE_POSORNEGDROPDOWN_SPRow(builder);
            }
        }
    }
}
