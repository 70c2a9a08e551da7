/*
 * Builds the main reconcile data set from seventeen named tables and supplies one adapter that
 * reads and writes the bank tape details. Two shared static column lists give two pairs of tables
 * the same columns. NewTapeDetailsTable builds the tape details shape both for the data set and
 * for each GetData result, so the two stay alike. The adapter's commands get their connection only
 * through the Connection property, which must be set before GetData or Update. GetData returns a
 * new table that is not added to the data set, while Update writes the data set's own tape details
 * table.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace BankRec
{
    /// <summary>
    /// The main data set of the add-in: checkbooks, the checks and deposits of the month, the
    /// drop-down lists, the bank tape rows and the lists that the import and the maintenance
    /// windows fill. Each table carries the name and columns of the procedure result that the
    /// DatabaseInterface adapters map into it.
    /// </summary>
    public class ReconcileDataSet : DataSet
    {
        // Columns of a checkbook transaction as BANK_REC_CM20200_BROWSE_SP and
        // BANK_REC_UPDATE_GLPOSTDATE__SP return them.
        private static readonly object[] Cm20200Columns =
        {
            "CHEKBKID", "CMTRXNUM", "CMTRXTYPE", typeof(short), "TRXDATE", typeof(DateTime), "GLPOSTDT", typeof(DateTime),
            "TRXAMNT", typeof(decimal), "PAIDTORCVDFROM", "DSCRIPTN", "RECOND", typeof(byte), "CLRDAMT", typeof(decimal),
            "CLEAREDATE", typeof(DateTime), "VOIDED", typeof(byte), "VOIDDATE", typeof(DateTime), "DOCABREV", "USERDEF1", "USERDEF2"
        };

        // Columns of an imported statement row as BANK_REC_CHECK_IF_NEW_BANKCODES_SP and
        // BANK_REC_STATEMENT_WORK_ALREADY_IMPORTED_SELECT return them.
        private static readonly object[] StatementWorkColumns =
        {
            "BANK", "RECORD_TYPE", "BANK_NAME", "ACCOUNT_NUMBER", "ACCOUNT_NAME", "CHECK_CLEARED_DATE", typeof(DateTime),
            "BANK_CODE", "TRANSACTION_DESCRIPTION", "CHECK_CLEARED_AMOUNT", typeof(decimal), "CHECK_NUMBER",
            "CHECK_NUMBER_USER_INPUT", "DT_IMPORT", typeof(DateTime), "DT_IMPORT1", "TX_SECTION", "AdditionalInfo"
        };

        public ReconcileDataSet()
        {
            // DataSetName is the root element name if the set is written to XML.
            DataSetName = "ReconcileDataSet";

            // INACTIVE and Recond are typed byte, so values read from them are byte, not bool.
            Tables.Add(TypedTables.Create("BANK_REC_POPULATE_CHECKBOOK_SP",
                "CHEKBKID", "DSCRIPTN", "BANKID", "CURNCYID", "ACTINDX", typeof(int), "BNKACTNM", "NXTCHNUM",
                "Next_Deposit_Number", "INACTIVE", typeof(byte), "DYDEPCLR", typeof(short), "XCDMCHPW", typeof(byte),
                "MXCHDLR", typeof(decimal), "DUPCHNUM", typeof(byte), "OVCHNUM1", typeof(byte), "LOCATNID",
                "NOTEINDX", typeof(decimal), "CMUSRDF1", "CMUSRDF2", "Last_Reconciled_Date", typeof(DateTime),
                "Last_Reconciled_Balance", typeof(decimal), "CURRBLNC", typeof(decimal), "CREATDDT", typeof(DateTime),
                "MODIFDT", typeof(DateTime), "Recond", typeof(byte), "Reconcile_In_Progress", typeof(short),
                "Deposit_In_Progress", typeof(short), "CHBKPSWD", "CURNCYPD", "CRNCYRCD", "ADPVADLR", typeof(decimal),
                "ADPVAPWD", "DYCHTCLR", typeof(short), "CMPANYID", typeof(short), "CHKBKTYP", typeof(short), "DDACTNUM",
                "DDINDNAM", "DDTRANS", "PaymentRateTypeID", "DepositRateTypeID", "CashInTransAcctIdx", typeof(int),
                "DEX_ROW_ID", typeof(int), "LastClearedDate", typeof(DateTime)));
            // The check-or-deposit list and the mark list share one shape: a ValueText column and
            // a DisplayText column.
            Tables.Add(TypedTables.Create("BANK_REC_POPULATE_CHECKORDEPOSITDROPDOWN_SP", "ValueText", "DisplayText"));
            Tables.Add(TypedTables.Create("BANK_REC_POPULATE_MARK_DROPDOWN_SP", "ValueText", "DisplayText"));
            // U through ARGB are bound by the main window's grid on top of the mapped columns.
            Tables.Add(TypedTables.Create("BANK_REC_CHECKS_DEPOSIT_BROWSE_SP",
                "CHECK_NUMBER", "CHECK_CLEARED_DATE", typeof(DateTime), "CHECK_CLEARED_AMOUNT", typeof(decimal),
                "TRXAMNT", typeof(decimal), "ID_KEY", typeof(int), "CMTrxNum", "BATCH", "TRXDATE", typeof(DateTime),
                "SECTION", "DIFF", typeof(decimal), "DOCABREV", "CLRDAMT", typeof(decimal), "CM_SECTION", "DOCNO_SORTER",
                "SECTION_SORTER", "BANK_CODE", "NOTRX", "CM_SORTER", "CHECK_NUMBER_USER_INPUT", "CHECKTYPE",
                "U", "D", "M", "N", "ThreeDots", "FourDots", "ARGB", typeof(int)));
            // The two user account ID columns are long and the two date columns are DateTime.
            Tables.Add(TypedTables.Create("PR_APPLICATIONPARAMETERSSELECT",
                "AppParamShortName", "AppParamDesc", "AppParamValue", "AppParamMinValue", "AppParamMaxValue", "PreLoad",
                "IsActive", "UserAccountIDCreated", typeof(long), "DateCreated", typeof(DateTime),
                "UserAccountIDUpdated", typeof(long), "DateUpdated", typeof(DateTime), "UpdateLink", "DeleteLink"));
            // Built from Cm20200Columns, which BANK_REC_UPDATE_GLPOSTDATE__SP also uses, so a
            // change to that array changes both tables.
            Tables.Add(TypedTables.Create("BANK_REC_CM20200_BROWSE_SP", Cm20200Columns));
            Tables.Add(TypedTables.Create("BANK_REC_IMPORT_FILE_DEF_SELECT",
                "FILE_SHORTNAME", "FILE_DESC", "FILE_EXTENSION", "BANK_NAME", "FILE_HAS_CODE", "FIRST_LINE_IS_HEADER",
                "IsActive", "SITENAME", "ISFILEMAPPED", "FileType"));
            // Shares StatementWorkColumns with BANK_REC_STATEMENT_WORK_ALREADY_IMPORTED_SELECT, so
            // editing the array reshapes both tables.
            Tables.Add(TypedTables.Create("BANK_REC_CHECK_IF_NEW_BANKCODES_SP", StatementWorkColumns));
            // Holds the from-company and to-company credit and debit accounts side by side with
            // the cleared amount and date.
            Tables.Add(TypedTables.Create("BANK_REC_TRANSFER_ZBA_TO_GP_SP",
                "BANK_CODE", "CHECKBOOKID", "CHECK_NUMBER", "BANK_DESCRIPTION", "POSITIVE_OR_NEGATIVE", typeof(short),
                "ID_KEY", typeof(int), "ACCOUNT_INDEX_FROM_COMP_CREDIT", "ACCOUNT_INDEX_FROM_COMP_DEBIT",
                "ACCOUNT_NUMBER_FROM_COMP_CREDIT", "ACCOUNT_NUMBER_FROM_COMP_DEBIT", "ACCOUNT_DESC_FROM_COMP_CREDIT",
                "ACCOUNT_DESC_FROM_COMP_DEBIT", "COMPANY_TO", "ACCOUNT_INDEX_TO_COMP_CREDIT", "ACCOUNT_INDEX_TO_COMP_DEBIT",
                "ACCOUNT_NUMBER_TO_COMP_CREDIT", "ACCOUNT_NUMBER_TO_COMP_DEBIT", "ACCOUNT_DESC_TO_COMP_CREDIT",
                "ACCOUNT_DESC_TO_COMP_DEBIT", "COMPANY_TO_CHECKBOOKID", "CHECK_CLEARED_AMOUNT", typeof(decimal),
                "CHECK_CLEARED_DATE", typeof(DateTime)));
            // SuggestedCode and SuggestedCodeDesc sit next to the current BankCode and
            // BankCodeDesc for each description.
            Tables.Add(TypedTables.Create("BANK_REC_DESC_CODE_MAPPING_SELECT",
                "CHECKBOOKID", "Description", "BankCode", "BankCodeDesc", "SuggestedCodeDesc", "SuggestedCode"));
            Tables.Add(TypedTables.Create("BANK_REC_TRANS_CODES_MASTER_LIST",
                "BANK_CODE", "TYPE", "DBCR", "BANK_DESCRIPTION", "POSITIVE_OR_NEGATIVE", typeof(short), "MOVE_TO_PNI"));
            // MONEY_IN and MONEY_OUT are bool, and ROWID and TRANSACTIONTYPE are int.
            Tables.Add(TypedTables.Create("BANK_REC_DOCUMENT_UPDATE_EXCLUSION_SP",
                "ROWID", typeof(int), "CHECKBOOKID", "STARTING_DOC_NUMBER", "ENDING_DOC_NUMBER", "MONEY_IN", typeof(bool),
                "MONEY_OUT", typeof(bool), "TRANSACTIONTYPE", typeof(int)));
            Tables.Add(TypedTables.Create("BANK_REC_STATEMENT_WORK_ALREADY_IMPORTED_SELECT", StatementWorkColumns));
            // Has the same columns as BANK_REC_CM20200_BROWSE_SP through the shared Cm20200Columns
            // array.
            Tables.Add(TypedTables.Create("BANK_REC_UPDATE_GLPOSTDATE__SP", Cm20200Columns));
            // Selected through CC_DESCRIPTION are bound by the deposit number window's grid.
            Tables.Add(TypedTables.Create("BANK_REC_UPDATE_DEPOSITNO__SP",
                "CMTrxNum", "TRXAMNT", typeof(decimal), "CHECK_CLEARED_AMOUNT", typeof(decimal), "CHECK_NUMBER",
                "CHECK_NUMBER_USER_INPUT", "CheckCount", typeof(int), "CHECK_CLEARED_DATE", typeof(DateTime),
                "Selected", typeof(bool), "GLPOSTDATE", typeof(DateTime), "DATE_DIF", "PAYERPAYEE", "DSCRIPTN",
                "ID_KEY", typeof(int), "MERCHANT_ID", "LOCATION", "CM_MERCHANT_ID", "CM_LOCATION", "CC_DESCRIPTION"));
            // IDKEY here is spelled without the underscore that other tables use in ID_KEY, so
            // code must use each table's own spelling.
            Tables.Add(TypedTables.Create("BANK_REC_TAPE_DATA_ZBA",
                "CheckNumber", "BankCode", "IDKEY", typeof(int), "POSITIVE_OR_NEGATIVE", typeof(short),
                "AMOUNT", typeof(decimal), "Comments", "TRXDATE", typeof(DateTime)));
            // Added through NewTapeDetailsTable so its columns match what GetData fills.
            Tables.Add(NewTapeDetailsTable());
        }

        /// <summary>
        /// The bank tape rows behind one grid row, as BANK_REC_GET_TAPE_DETAILS returns them.
        /// </summary>
        internal static DataTable NewTapeDetailsTable()
        {
            // Each call returns a new table, so the data set and every GetData result get separate
            // instances of the same shape.
            return TypedTables.Create("BANK_REC_GET_TAPE_DETAILS",
                "BANK", "BANK_NAME", "ACCOUNT_NUMBER", "ACCOUNT_NAME", "CHECK_CLEARED_DATE", typeof(DateTime),
                "BANK_CODE", "TRANSACTION_DESCRIPTION", "CHECK_CLEARED_AMOUNT", typeof(decimal), "CHECK_NUMBER",
                "CHECK_NUMBER_USER_INPUT", "DT_IMPORT", typeof(DateTime), "DT_PROCESSED", typeof(DateTime),
                "DT_RECONCILED", typeof(DateTime), "TX_SECTION", "ID_KEY", typeof(int), "ADDITIONALINFO");
        }

        /// <summary>
        /// Each property finds its table by name on every call and returns null if the name differs
        /// from the one added.
        /// </summary>
        public DataTable BANK_REC_POPULATE_CHECKBOOK_SP { get { return Tables["BANK_REC_POPULATE_CHECKBOOK_SP"]; } }
        public DataTable BANK_REC_POPULATE_CHECKORDEPOSITDROPDOWN_SP { get { return Tables["BANK_REC_POPULATE_CHECKORDEPOSITDROPDOWN_SP"]; } }
        public DataTable BANK_REC_POPULATE_MARK_DROPDOWN_SP { get { return Tables["BANK_REC_POPULATE_MARK_DROPDOWN_SP"]; } }
        public DataTable BANK_REC_CHECKS_DEPOSIT_BROWSE_SP { get { return Tables["BANK_REC_CHECKS_DEPOSIT_BROWSE_SP"]; } }
        public DataTable PR_APPLICATIONPARAMETERSSELECT { get { return Tables["PR_APPLICATIONPARAMETERSSELECT"]; } }
        public DataTable BANK_REC_CM20200_BROWSE_SP { get { return Tables["BANK_REC_CM20200_BROWSE_SP"]; } }
        public DataTable BANK_REC_IMPORT_FILE_DEF_SELECT { get { return Tables["BANK_REC_IMPORT_FILE_DEF_SELECT"]; } }
        public DataTable BANK_REC_CHECK_IF_NEW_BANKCODES_SP { get { return Tables["BANK_REC_CHECK_IF_NEW_BANKCODES_SP"]; } }
        public DataTable BANK_REC_TRANSFER_ZBA_TO_GP_SP { get { return Tables["BANK_REC_TRANSFER_ZBA_TO_GP_SP"]; } }
        public DataTable BANK_REC_DESC_CODE_MAPPING_SELECT { get { return Tables["BANK_REC_DESC_CODE_MAPPING_SELECT"]; } }
        public DataTable BANK_REC_TRANS_CODES_MASTER_LIST { get { return Tables["BANK_REC_TRANS_CODES_MASTER_LIST"]; } }
        public DataTable BANK_REC_DOCUMENT_UPDATE_EXCLUSION_SP { get { return Tables["BANK_REC_DOCUMENT_UPDATE_EXCLUSION_SP"]; } }
        public DataTable BANK_REC_STATEMENT_WORK_ALREADY_IMPORTED_SELECT { get { return Tables["BANK_REC_STATEMENT_WORK_ALREADY_IMPORTED_SELECT"]; } }
        public DataTable BANK_REC_UPDATE_GLPOSTDATE__SP { get { return Tables["BANK_REC_UPDATE_GLPOSTDATE__SP"]; } }
        public DataTable BANK_REC_UPDATE_DEPOSITNO__SP { get { return Tables["BANK_REC_UPDATE_DEPOSITNO__SP"]; } }
        public DataTable BANK_REC_TAPE_DATA_ZBA { get { return Tables["BANK_REC_TAPE_DATA_ZBA"]; } }
        public DataTable BANK_REC_GET_TAPE_DETAILS { get { return Tables["BANK_REC_GET_TAPE_DETAILS"]; } }
    }
}

namespace BankRec.ReconcileDataSetTableAdapters
{
    /// <summary>
    /// Reads the bank tape rows of a checkbook through BANK_REC_GET_TAPE_DETAILS and writes the
    /// user's document numbers back through BANK_REC_UPDATE_TAPE_DETAILS. The caller owns the
    /// connection.
    /// </summary>
    public class BANK_REC_GET_TAPE_DETAILSTableAdapter
    {
        /// <summary>
        /// One adapter and its commands are reused for every call, so each GetData overwrites the
        /// parameter values left by the previous call.
        /// </summary>
        private SqlDataAdapter adapter = new SqlDataAdapter();
        /// <summary>
        /// Null until the Connection property is set, because the commands are created without one.
        /// </summary>
        private SqlConnection connection;

        /// <summary>
        /// Builds the select and update commands without a connection; the Connection property
        /// supplies it.
        /// </summary>
        public BANK_REC_GET_TAPE_DETAILSTableAdapter()
        {
            // The procedure name is bracketed so it is sent as a quoted identifier.
            adapter.SelectCommand = new SqlCommand("[BANK_REC_GET_TAPE_DETAILS]");
            adapter.SelectCommand.CommandType = CommandType.StoredProcedure;
            // The two text parameters send at most 64 characters, and longer values are cut to
            // that size.
            adapter.SelectCommand.Parameters.Add("@CheckBookId", SqlDbType.VarChar, 64);
            adapter.SelectCommand.Parameters.Add("@ID_KEY", SqlDbType.Int, 4);
            adapter.SelectCommand.Parameters.Add("@CHECK_NUMBER", SqlDbType.VarChar, 64);

            // Only the document number is edited in the tape details grid. Each changed row is
            // found by its checkbook and key.
            adapter.UpdateCommand = new SqlCommand("[BANK_REC_UPDATE_TAPE_DETAILS]");
            // Each parameter names a source column, so Update reads its value from the row being
            // saved; @CHECKBOOKID is taken from the BANK column.
            adapter.UpdateCommand.CommandType = CommandType.StoredProcedure;
            adapter.UpdateCommand.Parameters.Add("@CHECKBOOKID", SqlDbType.VarChar, 64, "BANK");
            adapter.UpdateCommand.Parameters.Add("@ID_KEY", SqlDbType.Int, 4, "ID_KEY");
            // Example: a modified row with BANK A1, ID_KEY 42 and CHECK_NUMBER_USER_INPUT 1001
            // runs the procedure with those three values.
            adapter.UpdateCommand.Parameters.Add("@CHECK_NUMBER_USER_INPUT", SqlDbType.VarChar, 64, "CHECK_NUMBER_USER_INPUT");
        }

        /// <summary>
        /// Setting this points both commands at the connection, and GetData and Update fail while
        /// it is null.
        /// </summary>
        public SqlConnection Connection
        {
            get { return connection; }
            set
            {
                connection = value;
                adapter.SelectCommand.Connection = value;
                adapter.UpdateCommand.Connection = value;
            }
        }

        /// <summary>
        /// Returns the tape rows of the checkbook for the key or the check number. A null key or
        /// check number is sent as no value.
        /// </summary>
        public DataTable GetData(string CheckBookId, int? ID_KEY, string CHECK_NUMBER)
        {
            // A null argument is sent as DBNull, which the procedure receives as SQL NULL.
            adapter.SelectCommand.Parameters["@CheckBookId"].Value = (object)CheckBookId ?? DBNull.Value;
            // Casting the nullable int to object turns a null value into a null reference, so the
            // ?? still applies.
            adapter.SelectCommand.Parameters["@ID_KEY"].Value = (object)ID_KEY ?? DBNull.Value;
            adapter.SelectCommand.Parameters["@CHECK_NUMBER"].Value = (object)CHECK_NUMBER ?? DBNull.Value;

            // Because the table is fresh, each call returns only this call's rows, with nothing
            // kept from earlier calls.
            DataTable table = ReconcileDataSet.NewTapeDetailsTable();
            // Fill opens a closed connection and closes it again afterwards, but leaves an already
            // open one open. Result columns are matched to table columns by name.
            adapter.Fill(table);
            return table;
        }

        /// <summary>
        /// Writes back only the data set's BANK_REC_GET_TAPE_DETAILS table, not a table returned by
        /// GetData, so rows edited elsewhere must be brought into it first.
        /// </summary>
        public int Update(ReconcileDataSet dataSet)
        {
            // Only UpdateCommand is set, so modified rows are saved, while an added or deleted row
            // makes Update throw. The return value is the count of rows updated.
            return adapter.Update(dataSet.BANK_REC_GET_TAPE_DETAILS);
        }
    }
}
