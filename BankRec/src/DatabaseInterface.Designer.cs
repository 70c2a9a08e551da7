using System;
namespace BankRec {
    public partial class DatabaseInterface : global::System.ComponentModel.Component {
        private void InitializeComponent() {
            this.oleDbBankRecConnection = new global::System.Data.SqlClient.SqlConnection();
            this.oleDbDataAdapterPopulateCheckBook = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.oleDbDataAdapterPopulateCheckorDeposit = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand2 = new global::System.Data.SqlClient.SqlCommand();
            this.oleDbDataAdapterPopulateMarkUnMark = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand3 = new global::System.Data.SqlClient.SqlCommand();
            this.oleDbDataAdapterBrowseChecksDeposits = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand4 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlDataAdapterPopulatePosNeg = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand5 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlCommandCheckIfNewBankCodes = new global::System.Data.SqlClient.SqlCommand();
            this.sqlCommandBANK_REC_CHECK_IF_FISCAL_PERIOD_CLOSED = new global::System.Data.SqlClient.SqlCommand();
            this.sqlCommandBANK_REC_GET_OPEN_BANK_REC_DATE = new global::System.Data.SqlClient.SqlCommand();
            this.sqlCommandBANK_REC_UPDATE_USER_INPUT_CHECK_NO = new global::System.Data.SqlClient.SqlCommand();
            this.sqlCommandBANK_REC_UPDATE_CHECKNOS_AND_DESCRIPTION = new global::System.Data.SqlClient.SqlCommand();
            this.oleDbDataAdapterApplicationParametersSelect = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand6 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlCommandBANK_REC_UPDATE_GLPOSTDATE__SP = new global::System.Data.SqlClient.SqlCommand();
            this.sqlCommandBANK_REC_UPDATE_DEPOSITNO__SP = new global::System.Data.SqlClient.SqlCommand();
            this.sqlCommandBANK_REC_UPDATE_INDIVIDUAL_DEPOSITNO_SP = new global::System.Data.SqlClient.SqlCommand();
            this.sqlCommandBANK_REC_MARK_TO_RECONCILE_SP = new global::System.Data.SqlClient.SqlCommand();
            this.sqlCommandGetAccountIndex = new global::System.Data.SqlClient.SqlCommand();
            this.sqlCommandBANK_REC_CHECKS_BANKED_NOT_BOOKED_SP = new global::System.Data.SqlClient.SqlCommand();
            this.sqlCommandGetAccountName = new global::System.Data.SqlClient.SqlCommand();
            this.sqlCommandBANK_REC_SMALL_DIFF_MARK_TO_RECONCILE_SP = new global::System.Data.SqlClient.SqlCommand();
            this.sqlCommandBANK_REC_TRANSFER_ZBA_TO_GP_SP = new global::System.Data.SqlClient.SqlCommand();
            this.sqlCommandBANK_REC_TRANSFER_ZBA_TO_ECONNECT_SP = new global::System.Data.SqlClient.SqlCommand();
            this.sqlCommandBANK_REC_MARK_DOC_TO_RECONCILE_SP = new global::System.Data.SqlClient.SqlCommand();
            this.sqlCommandBANK_REC_CM_ADJUSTMENTS_SP = new global::System.Data.SqlClient.SqlCommand();
            this.sqlCommandGetAccountNumber = new global::System.Data.SqlClient.SqlCommand();
            this.sqlDataAdapterBANK_REC_CM20200_BROWSE_SP = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand7 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlDataAdapterBANK_REC_IMPORT_FILE_DEF_SELECT = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand2 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand2 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand8 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand2 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlDataAdapterBANK_REC_CHECK_IF_NEW_BANKCODES_SP = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand9 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlCommandBANK_REC_STATEMENT_PROCESSED_INSERT_SP = new global::System.Data.SqlClient.SqlCommand();
            this.sqlDataAdapterBANK_REC_TRANSFER_ZBA_TO_GP_SP = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand10 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlDataAdapterBANK_REC_TRANSFER_ZBA_TO_ECONNECT_SP = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlDataAdapterBANK_REC_DESC_CODE_MAPPING = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand11 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand3 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlDataAdapterBANK_REC_TRANS_CODES_MASTER_LIST = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand3 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand3 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand12 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand4 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlCommandBANK_REC_FILE_WO_BANK_CODE_TRANSFER_TO_WORK = new global::System.Data.SqlClient.SqlCommand();
            this.sqlCommandBANK_REC_IMPORT_CLEANUP = new global::System.Data.SqlClient.SqlCommand();
            this.sqlSiteNameDataAdapter = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlDynamicsConnection = new global::System.Data.SqlClient.SqlConnection();
            this.sqlCommandBANK_REC_DESC_CODE_MAPPING_UPDATE = new global::System.Data.SqlClient.SqlCommand();
            this.sqlDataAdapterBANK_REC_STATEMENT_WORK_ALREADY_IMPORTED_SELECT = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand13 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlDataAdapterBANK_REC_UPDATE_GLPOSTDATE__SP = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand14 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlDataAdapterBANK_REC_UPDATE_DEPOSITNO__SP = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand15 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlCommandBANK_REC_GET_LAST_BANK_REC_DATE = new global::System.Data.SqlClient.SqlCommand();
            this.sqlCommandBANK_REC_CHECK_IF_ZBA_SWEEP_CODES_ARE_SETUP = new global::System.Data.SqlClient.SqlCommand();
            this.sqlCommandBANK_REC_FUNLCURR_IDENTIFY_SP = new global::System.Data.SqlClient.SqlCommand();
            this.sqlCommandBANK_REC_UPDATE_USER_INPUT_ZBA_ACCT = new global::System.Data.SqlClient.SqlCommand();
            this.sqlCommandAddStatementProcessedRecord = new global::System.Data.SqlClient.SqlCommand();
            this.sqlCommandELSALIO_UPDATE_BTPBANKRECECONNECTPROCESSED = new global::System.Data.SqlClient.SqlCommand();
            this.sqlCommandELSALIO_UPDATE_GPCBANKRECSTATEMENTPROCESSED = new global::System.Data.SqlClient.SqlCommand();
            this.sqlDataAdapterELSALIO_GET_BTPBANKRECECONNECTPROCESSED = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand16 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlDataAdapterBANK_REC_DOCUMENT_UPDATE_EXCLUSION_LIST = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteExclusionCommand3 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlInsertExclusionCommand3 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlUpdateExclusionCommand3 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlSelectExclusionCommand3 = new global::System.Data.SqlClient.SqlCommand();
            // 
            // oleDbBankRecConnection
            // 
            this.oleDbBankRecConnection.ConnectionString = "Data Source=devsql.example;Initial Catalog=TWO;Persist Security Info=False;Integrated Security=True" +
                ";Packet Size=4096;Workstation ID=WORKSTATION01";
            this.oleDbBankRecConnection.FireInfoMessageEventOnUserErrors = false;
            // 
            // oleDbDataAdapterPopulateCheckBook
            // 
            this.oleDbDataAdapterPopulateCheckBook.SelectCommand = this.sqlSelectCommand1;
            this.oleDbDataAdapterPopulateCheckBook.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
                        new global::System.Data.Common.DataTableMapping("Table", "BANK_REC_POPULATE_CHECKBOOK_SP", new global::System.Data.Common.DataColumnMapping[] {
                                    new global::System.Data.Common.DataColumnMapping("CHEKBKID", "CHEKBKID"),
                                    new global::System.Data.Common.DataColumnMapping("DSCRIPTN", "DSCRIPTN"),
                                    new global::System.Data.Common.DataColumnMapping("BANKID", "BANKID"),
                                    new global::System.Data.Common.DataColumnMapping("CURNCYID", "CURNCYID"),
                                    new global::System.Data.Common.DataColumnMapping("ACTINDX", "ACTINDX"),
                                    new global::System.Data.Common.DataColumnMapping("BNKACTNM", "BNKACTNM"),
                                    new global::System.Data.Common.DataColumnMapping("NXTCHNUM", "NXTCHNUM"),
                                    new global::System.Data.Common.DataColumnMapping("Next_Deposit_Number", "Next_Deposit_Number"),
                                    new global::System.Data.Common.DataColumnMapping("INACTIVE", "INACTIVE"),
                                    new global::System.Data.Common.DataColumnMapping("DYDEPCLR", "DYDEPCLR"),
                                    new global::System.Data.Common.DataColumnMapping("XCDMCHPW", "XCDMCHPW"),
                                    new global::System.Data.Common.DataColumnMapping("MXCHDLR", "MXCHDLR"),
                                    new global::System.Data.Common.DataColumnMapping("DUPCHNUM", "DUPCHNUM"),
                                    new global::System.Data.Common.DataColumnMapping("OVCHNUM1", "OVCHNUM1"),
                                    new global::System.Data.Common.DataColumnMapping("LOCATNID", "LOCATNID"),
                                    new global::System.Data.Common.DataColumnMapping("NOTEINDX", "NOTEINDX"),
                                    new global::System.Data.Common.DataColumnMapping("CMUSRDF1", "CMUSRDF1"),
                                    new global::System.Data.Common.DataColumnMapping("CMUSRDF2", "CMUSRDF2"),
                                    new global::System.Data.Common.DataColumnMapping("Last_Reconciled_Date", "Last_Reconciled_Date"),
                                    new global::System.Data.Common.DataColumnMapping("Last_Reconciled_Balance", "Last_Reconciled_Balance"),
                                    new global::System.Data.Common.DataColumnMapping("CURRBLNC", "CURRBLNC"),
                                    new global::System.Data.Common.DataColumnMapping("CREATDDT", "CREATDDT"),
                                    new global::System.Data.Common.DataColumnMapping("MODIFDT", "MODIFDT"),
                                    new global::System.Data.Common.DataColumnMapping("Recond", "Recond"),
                                    new global::System.Data.Common.DataColumnMapping("Reconcile_In_Progress", "Reconcile_In_Progress"),
                                    new global::System.Data.Common.DataColumnMapping("Deposit_In_Progress", "Deposit_In_Progress"),
                                    new global::System.Data.Common.DataColumnMapping("CHBKPSWD", "CHBKPSWD"),
                                    new global::System.Data.Common.DataColumnMapping("CURNCYPD", "CURNCYPD"),
                                    new global::System.Data.Common.DataColumnMapping("CRNCYRCD", "CRNCYRCD"),
                                    new global::System.Data.Common.DataColumnMapping("ADPVADLR", "ADPVADLR"),
                                    new global::System.Data.Common.DataColumnMapping("ADPVAPWD", "ADPVAPWD"),
                                    new global::System.Data.Common.DataColumnMapping("DYCHTCLR", "DYCHTCLR"),
                                    new global::System.Data.Common.DataColumnMapping("CMPANYID", "CMPANYID"),
                                    new global::System.Data.Common.DataColumnMapping("CHKBKTYP", "CHKBKTYP"),
                                    new global::System.Data.Common.DataColumnMapping("DDACTNUM", "DDACTNUM"),
                                    new global::System.Data.Common.DataColumnMapping("DDINDNAM", "DDINDNAM"),
                                    new global::System.Data.Common.DataColumnMapping("DDTRANS", "DDTRANS"),
                                    new global::System.Data.Common.DataColumnMapping("PaymentRateTypeID", "PaymentRateTypeID"),
                                    new global::System.Data.Common.DataColumnMapping("DepositRateTypeID", "DepositRateTypeID"),
                                    new global::System.Data.Common.DataColumnMapping("CashInTransAcctIdx", "CashInTransAcctIdx"),
                                    new global::System.Data.Common.DataColumnMapping("DEX_ROW_ID", "DEX_ROW_ID"),
                                    new global::System.Data.Common.DataColumnMapping("LastClearedDate", "LastClearedDate")})});
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = "[BANK_REC_POPULATE_CHECKBOOK_SP]";
            this.sqlSelectCommand1.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand1.Connection = this.oleDbBankRecConnection;
            this.sqlSelectCommand1.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@CHEKBKID", global::System.Data.SqlDbType.VarChar, 32)});
            // 
            // oleDbDataAdapterPopulateCheckorDeposit
            // 
            this.oleDbDataAdapterPopulateCheckorDeposit.SelectCommand = this.sqlSelectCommand2;
            this.oleDbDataAdapterPopulateCheckorDeposit.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
                        new global::System.Data.Common.DataTableMapping("Table", "BANK_REC_POPULATE_CHECKORDEPOSITDROPDOWN_SP", new global::System.Data.Common.DataColumnMapping[] {
                                    new global::System.Data.Common.DataColumnMapping("ValueText", "ValueText"),
                                    new global::System.Data.Common.DataColumnMapping("DisplayText", "DisplayText")})});
            // 
            // sqlSelectCommand2
            // 
            this.sqlSelectCommand2.CommandText = "[BANK_REC_POPULATE_CHECKORDEPOSITDROPDOWN_SP]";
            this.sqlSelectCommand2.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand2.Connection = this.oleDbBankRecConnection;
            this.sqlSelectCommand2.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null)});
            // 
            // oleDbDataAdapterPopulateMarkUnMark
            // 
            this.oleDbDataAdapterPopulateMarkUnMark.SelectCommand = this.sqlSelectCommand3;
            this.oleDbDataAdapterPopulateMarkUnMark.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
                        new global::System.Data.Common.DataTableMapping("Table", "BANK_REC_POPULATE_MARK_DROPDOWN_SP", new global::System.Data.Common.DataColumnMapping[] {
                                    new global::System.Data.Common.DataColumnMapping("ValueText", "ValueText"),
                                    new global::System.Data.Common.DataColumnMapping("DisplayText", "DisplayText")})});
            // 
            // sqlSelectCommand3
            // 
            this.sqlSelectCommand3.CommandText = "[BANK_REC_POPULATE_MARK_DROPDOWN_SP]";
            this.sqlSelectCommand3.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand3.Connection = this.oleDbBankRecConnection;
            this.sqlSelectCommand3.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null)});
            // 
            // oleDbDataAdapterBrowseChecksDeposits
            // 
            this.oleDbDataAdapterBrowseChecksDeposits.SelectCommand = this.sqlSelectCommand4;
            this.oleDbDataAdapterBrowseChecksDeposits.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
                        new global::System.Data.Common.DataTableMapping("Table", "BANK_REC_CHECKS_DEPOSIT_BROWSE_SP", new global::System.Data.Common.DataColumnMapping[] {
                                    new global::System.Data.Common.DataColumnMapping("CHECK_NUMBER", "CHECK_NUMBER"),
                                    new global::System.Data.Common.DataColumnMapping("CHECK_CLEARED_DATE", "CHECK_CLEARED_DATE"),
                                    new global::System.Data.Common.DataColumnMapping("CHECK_CLEARED_AMOUNT", "CHECK_CLEARED_AMOUNT"),
                                    new global::System.Data.Common.DataColumnMapping("TRXAMNT", "TRXAMNT"),
                                    new global::System.Data.Common.DataColumnMapping("ID_KEY", "ID_KEY"),
                                    new global::System.Data.Common.DataColumnMapping("CMTrxNum", "CMTrxNum"),
                                    new global::System.Data.Common.DataColumnMapping("BATCH", "BATCH"),
                                    new global::System.Data.Common.DataColumnMapping("TRXDATE", "TRXDATE"),
                                    new global::System.Data.Common.DataColumnMapping("SECTION", "SECTION"),
                                    new global::System.Data.Common.DataColumnMapping("DIFF", "DIFF"),
                                    new global::System.Data.Common.DataColumnMapping("DOCABREV", "DOCABREV"),
                                    new global::System.Data.Common.DataColumnMapping("CLRDAMT", "CLRDAMT"),
                                    new global::System.Data.Common.DataColumnMapping("CM_SECTION", "CM_SECTION"),
                                    new global::System.Data.Common.DataColumnMapping("DOCNO_SORTER", "DOCNO_SORTER"),
                                    new global::System.Data.Common.DataColumnMapping("SECTION_SORTER", "SECTION_SORTER"),
                                    new global::System.Data.Common.DataColumnMapping("BANK_CODE", "BANK_CODE"),
                                    new global::System.Data.Common.DataColumnMapping("NOTRX", "NOTRX"),
                                    new global::System.Data.Common.DataColumnMapping("CM_SORTER", "CM_SORTER"),
                                    new global::System.Data.Common.DataColumnMapping("CHECK_NUMBER_USER_INPUT", "CHECK_NUMBER_USER_INPUT"),
                                    new global::System.Data.Common.DataColumnMapping("CHECKTYPE", "CHECKTYPE")})});
            // 
            // sqlSelectCommand4
            // 
            this.sqlSelectCommand4.CommandText = "[BANK_REC_CHECKS_DEPOSIT_BROWSE_SP]";
            this.sqlSelectCommand4.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand4.Connection = this.oleDbBankRecConnection;
            this.sqlSelectCommand4.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@TYPE", global::System.Data.SqlDbType.Int, 4),
                        new global::System.Data.SqlClient.SqlParameter("@PLUSMINUS5", global::System.Data.SqlDbType.Bit, 1),
                        new global::System.Data.SqlClient.SqlParameter("@BANK", global::System.Data.SqlDbType.VarChar, 64),
                        new global::System.Data.SqlClient.SqlParameter("@CMCUTOFFDATE", global::System.Data.SqlDbType.DateTime, 8),
                        new global::System.Data.SqlClient.SqlParameter("@BKCUTOFFDATE", global::System.Data.SqlDbType.DateTime, 8),
                        new global::System.Data.SqlClient.SqlParameter("@CHECKORDEPOSIT", global::System.Data.SqlDbType.VarChar, 2),
                        new global::System.Data.SqlClient.SqlParameter("@SECTION", global::System.Data.SqlDbType.VarChar, 5),
                        new global::System.Data.SqlClient.SqlParameter("@MARKED", global::System.Data.SqlDbType.SmallInt, 2),
                        new global::System.Data.SqlClient.SqlParameter("@DIFF", global::System.Data.SqlDbType.Int, 4),
                        new global::System.Data.SqlClient.SqlParameter("@SORT_BY", global::System.Data.SqlDbType.Bit, 1),
                        new global::System.Data.SqlClient.SqlParameter("@FROMSCREEN", global::System.Data.SqlDbType.Bit, 1),
                        new global::System.Data.SqlClient.SqlParameter("@LSTSTDATE", global::System.Data.SqlDbType.DateTime, 8),
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_CMRECNUM", global::System.Data.SqlDbType.Bit, 4)});
            // 
            // sqlDataAdapterPopulatePosNeg
            // 
            this.sqlDataAdapterPopulatePosNeg.SelectCommand = this.sqlSelectCommand5;
            this.sqlDataAdapterPopulatePosNeg.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
                        new global::System.Data.Common.DataTableMapping("Table", "BANK_REC_POPULATE_POSORNEGDROPDOWN_SP", new global::System.Data.Common.DataColumnMapping[] {
                                    new global::System.Data.Common.DataColumnMapping("ValueText", "ValueText"),
                                    new global::System.Data.Common.DataColumnMapping("DisplayText", "DisplayText")})});
            // 
            // sqlSelectCommand5
            // 
            this.sqlSelectCommand5.CommandText = "[BANK_REC_POPULATE_POSORNEGDROPDOWN_SP]";
            this.sqlSelectCommand5.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand5.Connection = this.oleDbBankRecConnection;
            this.sqlSelectCommand5.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null)});
            // 
            // sqlCommandCheckIfNewBankCodes
            // 
            this.sqlCommandCheckIfNewBankCodes.CommandText = "[BANK_REC_CHECK_IF_NEW_BANKCODES_SP]";
            this.sqlCommandCheckIfNewBankCodes.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlCommandCheckIfNewBankCodes.Connection = this.oleDbBankRecConnection;
            this.sqlCommandCheckIfNewBankCodes.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null)});
            // 
            // sqlCommandBANK_REC_CHECK_IF_FISCAL_PERIOD_CLOSED
            // 
            this.sqlCommandBANK_REC_CHECK_IF_FISCAL_PERIOD_CLOSED.CommandText = "[BANK_REC_CHECK_IF_FISCAL_PERIOD_CLOSED]";
            this.sqlCommandBANK_REC_CHECK_IF_FISCAL_PERIOD_CLOSED.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlCommandBANK_REC_CHECK_IF_FISCAL_PERIOD_CLOSED.Connection = this.oleDbBankRecConnection;
            this.sqlCommandBANK_REC_CHECK_IF_FISCAL_PERIOD_CLOSED.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@CHECKBOOKID", global::System.Data.SqlDbType.VarChar, 64),
                        new global::System.Data.SqlClient.SqlParameter("@CMCUTOFFDATE", global::System.Data.SqlDbType.DateTime, 8),
                        new global::System.Data.SqlClient.SqlParameter("@ODESCTN", global::System.Data.SqlDbType.VarChar, 100)});
            // 
            // sqlCommandBANK_REC_GET_OPEN_BANK_REC_DATE
            // 
            this.sqlCommandBANK_REC_GET_OPEN_BANK_REC_DATE.CommandText = "[BANK_REC_GET_OPEN_BANK_REC_DATE]";
            this.sqlCommandBANK_REC_GET_OPEN_BANK_REC_DATE.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlCommandBANK_REC_GET_OPEN_BANK_REC_DATE.Connection = this.oleDbBankRecConnection;
            this.sqlCommandBANK_REC_GET_OPEN_BANK_REC_DATE.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@CHECKBOOKID", global::System.Data.SqlDbType.VarChar, 64),
                        new global::System.Data.SqlClient.SqlParameter("@CMCUTOFFDATE", global::System.Data.SqlDbType.DateTime, 8),
                        new global::System.Data.SqlClient.SqlParameter("@BANKRECDATE", global::System.Data.SqlDbType.DateTime, 8, global::System.Data.ParameterDirection.Output, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@WITHINRANGE", global::System.Data.SqlDbType.VarChar, 1, global::System.Data.ParameterDirection.Output, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null)});
            // 
            // sqlCommandBANK_REC_UPDATE_USER_INPUT_CHECK_NO
            // 
            this.sqlCommandBANK_REC_UPDATE_USER_INPUT_CHECK_NO.CommandText = "[BANK_REC_UPDATE_USER_INPUT_CHECK_NO]";
            this.sqlCommandBANK_REC_UPDATE_USER_INPUT_CHECK_NO.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlCommandBANK_REC_UPDATE_USER_INPUT_CHECK_NO.Connection = this.oleDbBankRecConnection;
            this.sqlCommandBANK_REC_UPDATE_USER_INPUT_CHECK_NO.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@CHECKBOOKID", global::System.Data.SqlDbType.VarChar, 64),
                        new global::System.Data.SqlClient.SqlParameter("@ID_KEY", global::System.Data.SqlDbType.Int, 4),
                        new global::System.Data.SqlClient.SqlParameter("@CHECK_NUMBER_USER_INPUT", global::System.Data.SqlDbType.VarChar, 64)});
            // 
            // sqlCommandBANK_REC_UPDATE_CHECKNOS_AND_DESCRIPTION
            // 
            this.sqlCommandBANK_REC_UPDATE_CHECKNOS_AND_DESCRIPTION.CommandText = "[BANK_REC_UPDATE_CHECKNOS_AND_DESCRIPTION]";
            this.sqlCommandBANK_REC_UPDATE_CHECKNOS_AND_DESCRIPTION.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlCommandBANK_REC_UPDATE_CHECKNOS_AND_DESCRIPTION.Connection = this.oleDbBankRecConnection;
            this.sqlCommandBANK_REC_UPDATE_CHECKNOS_AND_DESCRIPTION.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@CHECKBOOKID", global::System.Data.SqlDbType.VarChar, 64),
                        new global::System.Data.SqlClient.SqlParameter("@ID_KEY", global::System.Data.SqlDbType.Int, 4),
                        new global::System.Data.SqlClient.SqlParameter("@CHECK_NUMBER", global::System.Data.SqlDbType.VarChar, 50),
                        new global::System.Data.SqlClient.SqlParameter("@CHECK_NUMBER_USER_INPUT", global::System.Data.SqlDbType.VarChar, 64),
                        new global::System.Data.SqlClient.SqlParameter("@TRANSACTION_DESCRIPTION", global::System.Data.SqlDbType.VarChar, 512)});
            // 
            // oleDbDataAdapterApplicationParametersSelect
            // 
            this.oleDbDataAdapterApplicationParametersSelect.DeleteCommand = this.sqlDeleteCommand1;
            this.oleDbDataAdapterApplicationParametersSelect.InsertCommand = this.sqlInsertCommand1;
            this.oleDbDataAdapterApplicationParametersSelect.SelectCommand = this.sqlSelectCommand6;
            this.oleDbDataAdapterApplicationParametersSelect.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
                        new global::System.Data.Common.DataTableMapping("Table", "PR_APPLICATIONPARAMETERSSELECT", new global::System.Data.Common.DataColumnMapping[] {
                                    new global::System.Data.Common.DataColumnMapping("AppParamShortName", "AppParamShortName"),
                                    new global::System.Data.Common.DataColumnMapping("AppParamDesc", "AppParamDesc"),
                                    new global::System.Data.Common.DataColumnMapping("AppParamValue", "AppParamValue"),
                                    new global::System.Data.Common.DataColumnMapping("AppParamMinValue", "AppParamMinValue"),
                                    new global::System.Data.Common.DataColumnMapping("AppParamMaxValue", "AppParamMaxValue"),
                                    new global::System.Data.Common.DataColumnMapping("PreLoad", "PreLoad"),
                                    new global::System.Data.Common.DataColumnMapping("IsActive", "IsActive"),
                                    new global::System.Data.Common.DataColumnMapping("UserAccountIDCreated", "UserAccountIDCreated"),
                                    new global::System.Data.Common.DataColumnMapping("DateCreated", "DateCreated"),
                                    new global::System.Data.Common.DataColumnMapping("UserAccountIDUpdated", "UserAccountIDUpdated"),
                                    new global::System.Data.Common.DataColumnMapping("DateUpdated", "DateUpdated"),
                                    new global::System.Data.Common.DataColumnMapping("UpdateLink", "UpdateLink"),
                                    new global::System.Data.Common.DataColumnMapping("DeleteLink", "DeleteLink")})});
            this.oleDbDataAdapterApplicationParametersSelect.UpdateCommand = this.sqlUpdateCommand1;
            // 
            // sqlDeleteCommand1
            // 
            this.sqlDeleteCommand1.CommandText = "[PR_APPLICATIONPARAMETERSDELETE]";
            this.sqlDeleteCommand1.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlDeleteCommand1.Connection = this.oleDbBankRecConnection;
            this.sqlDeleteCommand1.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@APPPARAMSHORTNAME", global::System.Data.SqlDbType.VarChar, 66, global::System.Data.ParameterDirection.Input, false, 0, 0, "AppParamShortName", global::System.Data.DataRowVersion.Original, null),
                        new global::System.Data.SqlClient.SqlParameter("@USERACCOUNTID", global::System.Data.SqlDbType.BigInt, 8, global::System.Data.ParameterDirection.Input, false, 0, 0, "", global::System.Data.DataRowVersion.Original, null),
                        new global::System.Data.SqlClient.SqlParameter("@ERRORCODE", global::System.Data.SqlDbType.VarChar, 100, global::System.Data.ParameterDirection.Output, false, 0, 0, "", global::System.Data.DataRowVersion.Original, null)});
            // 
            // sqlInsertCommand1
            // 
            this.sqlInsertCommand1.CommandText = "[PR_APPLICATIONPARAMETERSINSERT]";
            this.sqlInsertCommand1.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlInsertCommand1.Connection = this.oleDbBankRecConnection;
            this.sqlInsertCommand1.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@APPPARAMSHORTNAME", global::System.Data.SqlDbType.VarChar, 66, "AppParamShortName"),
                        new global::System.Data.SqlClient.SqlParameter("@APPPARAMDESC", global::System.Data.SqlDbType.VarChar, 6000, "AppParamDesc"),
                        new global::System.Data.SqlClient.SqlParameter("@APPPARAMVALUE", global::System.Data.SqlDbType.VarChar, 255, "AppParamValue"),
                        new global::System.Data.SqlClient.SqlParameter("@APPPARAMMINVALUE", global::System.Data.SqlDbType.VarChar, 255, "AppParamMinValue"),
                        new global::System.Data.SqlClient.SqlParameter("@APPPARAMMAXVALUE", global::System.Data.SqlDbType.VarChar, 255, "AppParamMaxValue"),
                        new global::System.Data.SqlClient.SqlParameter("@PRELOAD", global::System.Data.SqlDbType.VarChar, 1, "PreLoad"),
                        new global::System.Data.SqlClient.SqlParameter("@ISACTIVE", global::System.Data.SqlDbType.VarChar, 1, "IsActive"),
                        new global::System.Data.SqlClient.SqlParameter("@USERACCOUNTIDCREATED", global::System.Data.SqlDbType.BigInt, 8, "UserAccountIDCreated"),
                        new global::System.Data.SqlClient.SqlParameter("@DATECREATED", global::System.Data.SqlDbType.DateTime, 8, "DateCreated"),
                        new global::System.Data.SqlClient.SqlParameter("@USERACCOUNTIDUPDATED", global::System.Data.SqlDbType.BigInt, 8, "UserAccountIDUpdated"),
                        new global::System.Data.SqlClient.SqlParameter("@DATEUPDATED", global::System.Data.SqlDbType.DateTime, 8, "DateUpdated"),
                        new global::System.Data.SqlClient.SqlParameter("@ERRORCODE", global::System.Data.SqlDbType.VarChar, 100, global::System.Data.ParameterDirection.Output, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null)});
            // 
            // sqlSelectCommand6
            // 
            this.sqlSelectCommand6.CommandText = "[PR_APPLICATIONPARAMETERSSELECT]";
            this.sqlSelectCommand6.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand6.Connection = this.oleDbBankRecConnection;
            this.sqlSelectCommand6.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@USERACCOUNTID", global::System.Data.SqlDbType.BigInt, 8),
                        new global::System.Data.SqlClient.SqlParameter("@APPPARAMSHORTNAME", global::System.Data.SqlDbType.VarChar, 66),
                        new global::System.Data.SqlClient.SqlParameter("@ISACTIVE", global::System.Data.SqlDbType.VarChar, 1)});
            // 
            // sqlUpdateCommand1
            // 
            this.sqlUpdateCommand1.CommandText = "[PR_APPLICATIONPARAMETERSUPDATE]";
            this.sqlUpdateCommand1.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlUpdateCommand1.Connection = this.oleDbBankRecConnection;
            this.sqlUpdateCommand1.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@APPPARAMSHORTNAME", global::System.Data.SqlDbType.VarChar, 66, "AppParamShortName"),
                        new global::System.Data.SqlClient.SqlParameter("@APPPARAMDESC", global::System.Data.SqlDbType.VarChar, 6000, "AppParamDesc"),
                        new global::System.Data.SqlClient.SqlParameter("@APPPARAMVALUE", global::System.Data.SqlDbType.VarChar, 255, "AppParamValue"),
                        new global::System.Data.SqlClient.SqlParameter("@APPPARAMMINVALUE", global::System.Data.SqlDbType.VarChar, 255, "AppParamMinValue"),
                        new global::System.Data.SqlClient.SqlParameter("@APPPARAMMAXVALUE", global::System.Data.SqlDbType.VarChar, 255, "AppParamMaxValue"),
                        new global::System.Data.SqlClient.SqlParameter("@PRELOAD", global::System.Data.SqlDbType.VarChar, 1, "PreLoad"),
                        new global::System.Data.SqlClient.SqlParameter("@ISACTIVE", global::System.Data.SqlDbType.VarChar, 1, "IsActive"),
                        new global::System.Data.SqlClient.SqlParameter("@USERACCOUNTIDCREATED", global::System.Data.SqlDbType.BigInt, 8, "UserAccountIDCreated"),
                        new global::System.Data.SqlClient.SqlParameter("@DATECREATED", global::System.Data.SqlDbType.DateTime, 8, "DateCreated"),
                        new global::System.Data.SqlClient.SqlParameter("@USERACCOUNTIDUPDATED", global::System.Data.SqlDbType.BigInt, 8, "UserAccountIDUpdated"),
                        new global::System.Data.SqlClient.SqlParameter("@DATEUPDATED", global::System.Data.SqlDbType.DateTime, 8, "DateUpdated"),
                        new global::System.Data.SqlClient.SqlParameter("@ERRORCODE", global::System.Data.SqlDbType.VarChar, 100, global::System.Data.ParameterDirection.Output, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null)});
            // 
            // sqlCommandBANK_REC_UPDATE_GLPOSTDATE__SP
            // 
            this.sqlCommandBANK_REC_UPDATE_GLPOSTDATE__SP.CommandText = "[BANK_REC_UPDATE_GLPOSTDATE__SP]";
            this.sqlCommandBANK_REC_UPDATE_GLPOSTDATE__SP.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlCommandBANK_REC_UPDATE_GLPOSTDATE__SP.Connection = this.oleDbBankRecConnection;
            this.sqlCommandBANK_REC_UPDATE_GLPOSTDATE__SP.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@BANK", global::System.Data.SqlDbType.VarChar, 32),
                        new global::System.Data.SqlClient.SqlParameter("@FIRSTDATE", global::System.Data.SqlDbType.DateTime),
                        new global::System.Data.SqlClient.SqlParameter("@LASTDATE", global::System.Data.SqlDbType.DateTime),
                        new global::System.Data.SqlClient.SqlParameter("@SELECTONLY", global::System.Data.SqlDbType.Char, 1)});
            // 
            // sqlCommandBANK_REC_UPDATE_DEPOSITNO__SP
            // 
            this.sqlCommandBANK_REC_UPDATE_DEPOSITNO__SP.CommandText = "[BANK_REC_UPDATE_DEPOSITNO__SP]";
            this.sqlCommandBANK_REC_UPDATE_DEPOSITNO__SP.CommandTimeout = 300;
            this.sqlCommandBANK_REC_UPDATE_DEPOSITNO__SP.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlCommandBANK_REC_UPDATE_DEPOSITNO__SP.Connection = this.oleDbBankRecConnection;
            this.sqlCommandBANK_REC_UPDATE_DEPOSITNO__SP.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@BANK", global::System.Data.SqlDbType.VarChar, 32),
                        new global::System.Data.SqlClient.SqlParameter("@CUTOFFDATE", global::System.Data.SqlDbType.DateTime, 8),
                        new global::System.Data.SqlClient.SqlParameter("@BKCUTOFFDATE", global::System.Data.SqlDbType.DateTime),
                        new global::System.Data.SqlClient.SqlParameter("@TYPE", global::System.Data.SqlDbType.VarChar, 1),
                        new global::System.Data.SqlClient.SqlParameter("@SELECTONLY", global::System.Data.SqlDbType.VarChar, 1),
                        new global::System.Data.SqlClient.SqlParameter("@INCLUDEALLTRXNUMS", global::System.Data.SqlDbType.Bit, 1),
                        new global::System.Data.SqlClient.SqlParameter("@FILTER_FOR_DATE_RANGES", global::System.Data.SqlDbType.Bit, 1),
                        new global::System.Data.SqlClient.SqlParameter("@ABSMATCH", global::System.Data.SqlDbType.VarChar, 1),
                        new global::System.Data.SqlClient.SqlParameter("@VARIANCE", global::System.Data.SqlDbType.Money, 4)});
            // 
            // sqlCommandBANK_REC_UPDATE_INDIVIDUAL_DEPOSITNO_SP
            // 
            this.sqlCommandBANK_REC_UPDATE_INDIVIDUAL_DEPOSITNO_SP.CommandText = "[BANK_REC_UPDATE_INDIVIDUAL_DEPOSITNO_SP]";
            this.sqlCommandBANK_REC_UPDATE_INDIVIDUAL_DEPOSITNO_SP.CommandTimeout = 300;
            this.sqlCommandBANK_REC_UPDATE_INDIVIDUAL_DEPOSITNO_SP.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlCommandBANK_REC_UPDATE_INDIVIDUAL_DEPOSITNO_SP.Connection = this.oleDbBankRecConnection;
            this.sqlCommandBANK_REC_UPDATE_INDIVIDUAL_DEPOSITNO_SP.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@CMTrxNum", global::System.Data.SqlDbType.Char, 21),
                        new global::System.Data.SqlClient.SqlParameter("@ID_KEY", global::System.Data.SqlDbType.Int, 4)});
            // 
            // sqlCommandBANK_REC_MARK_TO_RECONCILE_SP
            // 
            this.sqlCommandBANK_REC_MARK_TO_RECONCILE_SP.CommandText = "[BANK_REC_MARK_TO_RECONCILE_SP]";
            this.sqlCommandBANK_REC_MARK_TO_RECONCILE_SP.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlCommandBANK_REC_MARK_TO_RECONCILE_SP.Connection = this.oleDbBankRecConnection;
            this.sqlCommandBANK_REC_MARK_TO_RECONCILE_SP.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@BANK", global::System.Data.SqlDbType.VarChar, 32),
                        new global::System.Data.SqlClient.SqlParameter("@CMCUTOFFDATE", global::System.Data.SqlDbType.DateTime, 8),
                        new global::System.Data.SqlClient.SqlParameter("@BKCUTOFFDATE", global::System.Data.SqlDbType.DateTime, 8),
                        new global::System.Data.SqlClient.SqlParameter("@LSTSTDATE", global::System.Data.SqlDbType.DateTime, 8)});
            // 
            // sqlCommandGetAccountIndex
            // 
            this.sqlCommandGetAccountIndex.CommandText = "SELECT dbo.FN_GETACCOUNTINDEX(@Param1) AS Expr1";
            this.sqlCommandGetAccountIndex.Connection = this.oleDbBankRecConnection;
            this.sqlCommandGetAccountIndex.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@Param1", global::System.Data.SqlDbType.VarChar)});
            // 
            // sqlCommandBANK_REC_CHECKS_BANKED_NOT_BOOKED_SP
            // 
            this.sqlCommandBANK_REC_CHECKS_BANKED_NOT_BOOKED_SP.CommandText = "[BANK_REC_CHECKS_BANKED_NOT_BOOKED_SP]";
            this.sqlCommandBANK_REC_CHECKS_BANKED_NOT_BOOKED_SP.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlCommandBANK_REC_CHECKS_BANKED_NOT_BOOKED_SP.Connection = this.oleDbBankRecConnection;
            this.sqlCommandBANK_REC_CHECKS_BANKED_NOT_BOOKED_SP.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@BANK", global::System.Data.SqlDbType.VarChar, 32),
                        new global::System.Data.SqlClient.SqlParameter("@CM_CUTOFFDATE", global::System.Data.SqlDbType.DateTime, 8),
                        new global::System.Data.SqlClient.SqlParameter("@BKCUTOFFDATE", global::System.Data.SqlDbType.DateTime, 8),
                        new global::System.Data.SqlClient.SqlParameter("@COMMENT", global::System.Data.SqlDbType.VarChar, 1000),
                        new global::System.Data.SqlClient.SqlParameter("@CASHACCOUNTINDEX", global::System.Data.SqlDbType.Int, 4),
                        new global::System.Data.SqlClient.SqlParameter("@OTHERACCOUNTINDEX", global::System.Data.SqlDbType.Int, 4),
                        new global::System.Data.SqlClient.SqlParameter("@SELECTONLY", global::System.Data.SqlDbType.Char, 1)});
            // 
            // sqlCommandGetAccountName
            // 
            this.sqlCommandGetAccountName.CommandText = "SELECT dbo.FN_GETACCOUNTNAME(@ACTINDX) AS Expr1";
            this.sqlCommandGetAccountName.Connection = this.oleDbBankRecConnection;
            this.sqlCommandGetAccountName.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@ACTINDX", global::System.Data.SqlDbType.Int)});
            // 
            // sqlCommandBANK_REC_SMALL_DIFF_MARK_TO_RECONCILE_SP
            // 
            this.sqlCommandBANK_REC_SMALL_DIFF_MARK_TO_RECONCILE_SP.CommandText = "[BANK_REC_SMALL_DIFF_MARK_TO_RECONCILE_SP]";
            this.sqlCommandBANK_REC_SMALL_DIFF_MARK_TO_RECONCILE_SP.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlCommandBANK_REC_SMALL_DIFF_MARK_TO_RECONCILE_SP.Connection = this.oleDbBankRecConnection;
            this.sqlCommandBANK_REC_SMALL_DIFF_MARK_TO_RECONCILE_SP.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@BANK", global::System.Data.SqlDbType.VarChar, 32),
                        new global::System.Data.SqlClient.SqlParameter("@CMCUTOFFDATE", global::System.Data.SqlDbType.DateTime, 8),
                        new global::System.Data.SqlClient.SqlParameter("@BKCUTOFFDATE", global::System.Data.SqlDbType.DateTime, 8),
                        new global::System.Data.SqlClient.SqlParameter("@DIFF", global::System.Data.SqlDbType.Money, 4),
                        new global::System.Data.SqlClient.SqlParameter("@SECTION", global::System.Data.SqlDbType.VarChar, 5),
                        new global::System.Data.SqlClient.SqlParameter("@CASHINDEX", global::System.Data.SqlDbType.Int),
                        new global::System.Data.SqlClient.SqlParameter("@OTHERINDEX", global::System.Data.SqlDbType.Int),
                        new global::System.Data.SqlClient.SqlParameter("@SELECTONLY", global::System.Data.SqlDbType.Char, 1),
                        new global::System.Data.SqlClient.SqlParameter("@USERID", global::System.Data.SqlDbType.VarChar, 15)});
            // 
            // sqlCommandBANK_REC_TRANSFER_ZBA_TO_GP_SP
            // 
            this.sqlCommandBANK_REC_TRANSFER_ZBA_TO_GP_SP.CommandText = "[BANK_REC_TRANSFER_ZBA_TO_GP_SP]";
            this.sqlCommandBANK_REC_TRANSFER_ZBA_TO_GP_SP.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlCommandBANK_REC_TRANSFER_ZBA_TO_GP_SP.Connection = this.oleDbBankRecConnection;
            this.sqlCommandBANK_REC_TRANSFER_ZBA_TO_GP_SP.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@BANK", global::System.Data.SqlDbType.VarChar, 32),
                        new global::System.Data.SqlClient.SqlParameter("@STARTDATE", global::System.Data.SqlDbType.DateTime, 8),
                        new global::System.Data.SqlClient.SqlParameter("@CMCUTOFFDATE", global::System.Data.SqlDbType.DateTime, 8),
                        new global::System.Data.SqlClient.SqlParameter("@USER", global::System.Data.SqlDbType.VarChar, 15),
                        new global::System.Data.SqlClient.SqlParameter("@COMPANYA", global::System.Data.SqlDbType.Bit, 1),
                        new global::System.Data.SqlClient.SqlParameter("@COMPANYB", global::System.Data.SqlDbType.Bit, 1),
                        new global::System.Data.SqlClient.SqlParameter("@SELECTONLY", global::System.Data.SqlDbType.Char, 1)});
            // 
            // sqlCommandBANK_REC_TRANSFER_ZBA_TO_ECONNECT_SP
            // 
            this.sqlCommandBANK_REC_TRANSFER_ZBA_TO_ECONNECT_SP.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlCommandBANK_REC_TRANSFER_ZBA_TO_ECONNECT_SP.Connection = this.oleDbBankRecConnection;
            this.sqlCommandBANK_REC_TRANSFER_ZBA_TO_ECONNECT_SP.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@BANK", global::System.Data.SqlDbType.VarChar, 32),
                        new global::System.Data.SqlClient.SqlParameter("@STARTDATE", global::System.Data.SqlDbType.DateTime, 8),
                        new global::System.Data.SqlClient.SqlParameter("@CMCUTOFFDATE", global::System.Data.SqlDbType.DateTime, 8),
                        new global::System.Data.SqlClient.SqlParameter("@USER", global::System.Data.SqlDbType.VarChar, 15),
                        new global::System.Data.SqlClient.SqlParameter("@COMPANYA", global::System.Data.SqlDbType.Bit, 1),
                        new global::System.Data.SqlClient.SqlParameter("@COMPANYB", global::System.Data.SqlDbType.Bit, 1),
                        new global::System.Data.SqlClient.SqlParameter("@SELECTONLY", global::System.Data.SqlDbType.Char, 1)});
            // 
            // sqlCommandBANK_REC_MARK_DOC_TO_RECONCILE_SP
            // 
            this.sqlCommandBANK_REC_MARK_DOC_TO_RECONCILE_SP.CommandText = "[BANK_REC_MARK_DOC_TO_RECONCILE_SP]";
            this.sqlCommandBANK_REC_MARK_DOC_TO_RECONCILE_SP.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlCommandBANK_REC_MARK_DOC_TO_RECONCILE_SP.Connection = this.oleDbBankRecConnection;
            this.sqlCommandBANK_REC_MARK_DOC_TO_RECONCILE_SP.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@BANK", global::System.Data.SqlDbType.VarChar, 32),
                        new global::System.Data.SqlClient.SqlParameter("@CMTRXNUM", global::System.Data.SqlDbType.VarChar, 30),
                        new global::System.Data.SqlClient.SqlParameter("@CMCUTOFFDATE", global::System.Data.SqlDbType.DateTime, 8),
                        new global::System.Data.SqlClient.SqlParameter("@COMMENT", global::System.Data.SqlDbType.VarChar, 100)});
            // 
            // sqlCommandBANK_REC_CM_ADJUSTMENTS_SP
            // 
            this.sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.CommandText = "[BANK_REC_CM_ADJUSTMENTS_SP]";
            this.sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.Connection = this.oleDbBankRecConnection;
            this.sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@BANK", global::System.Data.SqlDbType.VarChar, 32),
                        new global::System.Data.SqlClient.SqlParameter("@CMTRXNUM", global::System.Data.SqlDbType.VarChar, 31),
                        new global::System.Data.SqlClient.SqlParameter("@SECTION", global::System.Data.SqlDbType.VarChar, 5),
                        new global::System.Data.SqlClient.SqlParameter("@AMOUNT", global::System.Data.SqlDbType.Money, 4),
                        new global::System.Data.SqlClient.SqlParameter("@TRXDATE", global::System.Data.SqlDbType.DateTime, 8),
                        new global::System.Data.SqlClient.SqlParameter("@USER", global::System.Data.SqlDbType.VarChar, 15),
                        new global::System.Data.SqlClient.SqlParameter("@TYPE", global::System.Data.SqlDbType.SmallInt, 2),
                        new global::System.Data.SqlClient.SqlParameter("@COMMENTS", global::System.Data.SqlDbType.VarChar, 1000),
                        new global::System.Data.SqlClient.SqlParameter("@PAIDTO", global::System.Data.SqlDbType.VarChar, 61),
                        new global::System.Data.SqlClient.SqlParameter("@DESCRIPTION", global::System.Data.SqlDbType.VarChar, 31),
                        new global::System.Data.SqlClient.SqlParameter("@REFERENCE", global::System.Data.SqlDbType.VarChar, 31),
                        new global::System.Data.SqlClient.SqlParameter("@CASHACCOUNTINDEX", global::System.Data.SqlDbType.Int, 4),
                        new global::System.Data.SqlClient.SqlParameter("@OTHERACCOUNTINDEX", global::System.Data.SqlDbType.Int, 4)});
            // 
            // sqlCommandGetAccountNumber
            // 
            this.sqlCommandGetAccountNumber.CommandText = "SELECT dbo.FN_GETACCOUNTNUMBER(@ACTINDX) AS Expr1";
            this.sqlCommandGetAccountNumber.Connection = this.oleDbBankRecConnection;
            this.sqlCommandGetAccountNumber.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@ACTINDX", global::System.Data.SqlDbType.Int)});
            // 
            // sqlDataAdapterBANK_REC_CM20200_BROWSE_SP
            // 
            this.sqlDataAdapterBANK_REC_CM20200_BROWSE_SP.SelectCommand = this.sqlSelectCommand7;
            this.sqlDataAdapterBANK_REC_CM20200_BROWSE_SP.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
                        new global::System.Data.Common.DataTableMapping("Table", "BANK_REC_CM20200_BROWSE_SP", new global::System.Data.Common.DataColumnMapping[] {
                                    new global::System.Data.Common.DataColumnMapping("CHEKBKID", "CHEKBKID"),
                                    new global::System.Data.Common.DataColumnMapping("CMTRXNUM", "CMTRXNUM"),
                                    new global::System.Data.Common.DataColumnMapping("CMTRXTYPE", "CMTRXTYPE"),
                                    new global::System.Data.Common.DataColumnMapping("TRXDATE", "TRXDATE"),
                                    new global::System.Data.Common.DataColumnMapping("GLPOSTDT", "GLPOSTDT"),
                                    new global::System.Data.Common.DataColumnMapping("TRXAMNT", "TRXAMNT"),
                                    new global::System.Data.Common.DataColumnMapping("PAIDTORCVDFROM", "PAIDTORCVDFROM"),
                                    new global::System.Data.Common.DataColumnMapping("DSCRIPTN", "DSCRIPTN"),
                                    new global::System.Data.Common.DataColumnMapping("RECOND", "RECOND"),
                                    new global::System.Data.Common.DataColumnMapping("CLRDAMT", "CLRDAMT"),
                                    new global::System.Data.Common.DataColumnMapping("CLEAREDATE", "CLEAREDATE"),
                                    new global::System.Data.Common.DataColumnMapping("VOIDED", "VOIDED"),
                                    new global::System.Data.Common.DataColumnMapping("VOIDDATE", "VOIDDATE"),
                                    new global::System.Data.Common.DataColumnMapping("DOCABREV", "DOCABREV"),
                                    new global::System.Data.Common.DataColumnMapping("USERDEF1", "USERDEF1"),
                                    new global::System.Data.Common.DataColumnMapping("USERDEF2", "USERDEF2")})});
            // 
            // sqlSelectCommand7
            // 
            this.sqlSelectCommand7.CommandText = "[BANK_REC_CM20200_BROWSE_SP]";
            this.sqlSelectCommand7.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand7.Connection = this.oleDbBankRecConnection;
            this.sqlSelectCommand7.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@BANK", global::System.Data.SqlDbType.VarChar, 32),
                        new global::System.Data.SqlClient.SqlParameter("@CMTRXNUM", global::System.Data.SqlDbType.VarChar, 30)});
            // 
            // sqlDataAdapterBANK_REC_IMPORT_FILE_DEF_SELECT
            // 
            this.sqlDataAdapterBANK_REC_IMPORT_FILE_DEF_SELECT.DeleteCommand = this.sqlDeleteCommand2;
            this.sqlDataAdapterBANK_REC_IMPORT_FILE_DEF_SELECT.InsertCommand = this.sqlInsertCommand2;
            this.sqlDataAdapterBANK_REC_IMPORT_FILE_DEF_SELECT.SelectCommand = this.sqlSelectCommand8;
            this.sqlDataAdapterBANK_REC_IMPORT_FILE_DEF_SELECT.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
                        new global::System.Data.Common.DataTableMapping("Table", "BANK_REC_IMPORT_FILE_DEF_SELECT", new global::System.Data.Common.DataColumnMapping[] {
                                    new global::System.Data.Common.DataColumnMapping("FILE_SHORTNAME", "FILE_SHORTNAME"),
                                    new global::System.Data.Common.DataColumnMapping("FILE_DESC", "FILE_DESC"),
                                    new global::System.Data.Common.DataColumnMapping("FILE_EXTENSION", "FILE_EXTENSION"),
                                    new global::System.Data.Common.DataColumnMapping("BANK_NAME", "BANK_NAME"),
                                    new global::System.Data.Common.DataColumnMapping("FILE_HAS_CODE", "FILE_HAS_CODE"),
                                    new global::System.Data.Common.DataColumnMapping("FIRST_LINE_IS_HEADER", "FIRST_LINE_IS_HEADER"),
                                    new global::System.Data.Common.DataColumnMapping("IsActive", "IsActive"),
                                    new global::System.Data.Common.DataColumnMapping("SITENAME", "SITENAME"),
                                    new global::System.Data.Common.DataColumnMapping("ISFILEMAPPED", "ISFILEMAPPED"),
                                    new global::System.Data.Common.DataColumnMapping("FileType", "FileType")})});
            this.sqlDataAdapterBANK_REC_IMPORT_FILE_DEF_SELECT.UpdateCommand = this.sqlUpdateCommand2;
            // 
            // sqlDeleteCommand2
            // 
            this.sqlDeleteCommand2.CommandText = "[BANK_REC_IMPORT_FILE_DEF_DELETE]";
            this.sqlDeleteCommand2.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlDeleteCommand2.Connection = this.oleDbBankRecConnection;
            this.sqlDeleteCommand2.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@FILE_SHORTNAME", global::System.Data.SqlDbType.VarChar, 20, global::System.Data.ParameterDirection.Input, false, 0, 0, "FILE_SHORTNAME", global::System.Data.DataRowVersion.Original, null)});
            // 
            // sqlInsertCommand2
            // 
            this.sqlInsertCommand2.CommandText = "[BANK_REC_IMPORT_FILE_DEF_INSERT_UPDATE]";
            this.sqlInsertCommand2.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlInsertCommand2.Connection = this.oleDbBankRecConnection;
            this.sqlInsertCommand2.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@FILE_SHORTNAME", global::System.Data.SqlDbType.VarChar, 20, "FILE_SHORTNAME"),
                        new global::System.Data.SqlClient.SqlParameter("@FILE_DESC", global::System.Data.SqlDbType.VarChar, 100, "FILE_DESC"),
                        new global::System.Data.SqlClient.SqlParameter("@FILE_EXTENSION", global::System.Data.SqlDbType.VarChar, 100, "FILE_EXTENSION"),
                        new global::System.Data.SqlClient.SqlParameter("@FILE_HAS_CODE", global::System.Data.SqlDbType.VarChar, 1, "FILE_HAS_CODE"),
                        new global::System.Data.SqlClient.SqlParameter("@FIRST_LINE_IS_HEADER", global::System.Data.SqlDbType.VarChar, 1, "FIRST_LINE_IS_HEADER"),
                        new global::System.Data.SqlClient.SqlParameter("@BANK_NAME", global::System.Data.SqlDbType.VarChar, 100, "BANK_NAME"),
                        new global::System.Data.SqlClient.SqlParameter("@ISACTIVE", global::System.Data.SqlDbType.VarChar, 1, "IsActive"),
                        new global::System.Data.SqlClient.SqlParameter("@SITENAME", global::System.Data.SqlDbType.VarChar, 100, "SITENAME"),
                        new global::System.Data.SqlClient.SqlParameter("@ISFILEMAPPED", global::System.Data.SqlDbType.VarChar, 10, "ISFILEMAPPED")});
            // 
            // sqlSelectCommand8
            // 
            this.sqlSelectCommand8.CommandText = "[BANK_REC_IMPORT_FILE_DEF_SELECT]";
            this.sqlSelectCommand8.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand8.Connection = this.oleDbBankRecConnection;
            this.sqlSelectCommand8.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@SITENAME", global::System.Data.SqlDbType.VarChar, 100)});
            // 
            // sqlUpdateCommand2
            // 
            this.sqlUpdateCommand2.CommandText = "[BANK_REC_IMPORT_FILE_DEF_INSERT_UPDATE]";
            this.sqlUpdateCommand2.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlUpdateCommand2.Connection = this.oleDbBankRecConnection;
            this.sqlUpdateCommand2.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@FILE_SHORTNAME", global::System.Data.SqlDbType.VarChar, 20, "FILE_SHORTNAME"),
                        new global::System.Data.SqlClient.SqlParameter("@FILE_DESC", global::System.Data.SqlDbType.VarChar, 100, "FILE_DESC"),
                        new global::System.Data.SqlClient.SqlParameter("@FILE_EXTENSION", global::System.Data.SqlDbType.VarChar, 100, "FILE_EXTENSION"),
                        new global::System.Data.SqlClient.SqlParameter("@FILE_HAS_CODE", global::System.Data.SqlDbType.VarChar, 1, "FILE_HAS_CODE"),
                        new global::System.Data.SqlClient.SqlParameter("@FIRST_LINE_IS_HEADER", global::System.Data.SqlDbType.VarChar, 1, "FIRST_LINE_IS_HEADER"),
                        new global::System.Data.SqlClient.SqlParameter("@BANK_NAME", global::System.Data.SqlDbType.VarChar, 100, "BANK_NAME"),
                        new global::System.Data.SqlClient.SqlParameter("@ISACTIVE", global::System.Data.SqlDbType.VarChar, 1, "IsActive"),
                        new global::System.Data.SqlClient.SqlParameter("@SITENAME", global::System.Data.SqlDbType.VarChar, 100, "SITENAME"),
                        new global::System.Data.SqlClient.SqlParameter("@ISFILEMAPPED", global::System.Data.SqlDbType.VarChar, 10, "ISFILEMAPPED")});
            // 
            // sqlDataAdapterBANK_REC_CHECK_IF_NEW_BANKCODES_SP
            // 
            this.sqlDataAdapterBANK_REC_CHECK_IF_NEW_BANKCODES_SP.SelectCommand = this.sqlSelectCommand9;
            this.sqlDataAdapterBANK_REC_CHECK_IF_NEW_BANKCODES_SP.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
                        new global::System.Data.Common.DataTableMapping("Table", "BANK_REC_CHECK_IF_NEW_BANKCODES_SP", new global::System.Data.Common.DataColumnMapping[] {
                                    new global::System.Data.Common.DataColumnMapping("BANK", "BANK"),
                                    new global::System.Data.Common.DataColumnMapping("RECORD_TYPE", "RECORD_TYPE"),
                                    new global::System.Data.Common.DataColumnMapping("BANK_NAME", "BANK_NAME"),
                                    new global::System.Data.Common.DataColumnMapping("ACCOUNT_NUMBER", "ACCOUNT_NUMBER"),
                                    new global::System.Data.Common.DataColumnMapping("ACCOUNT_NAME", "ACCOUNT_NAME"),
                                    new global::System.Data.Common.DataColumnMapping("CHECK_CLEARED_DATE", "CHECK_CLEARED_DATE"),
                                    new global::System.Data.Common.DataColumnMapping("BANK_CODE", "BANK_CODE"),
                                    new global::System.Data.Common.DataColumnMapping("TRANSACTION_DESCRIPTION", "TRANSACTION_DESCRIPTION"),
                                    new global::System.Data.Common.DataColumnMapping("CHECK_CLEARED_AMOUNT", "CHECK_CLEARED_AMOUNT"),
                                    new global::System.Data.Common.DataColumnMapping("CHECK_NUMBER", "CHECK_NUMBER"),
                                    new global::System.Data.Common.DataColumnMapping("CHECK_NUMBER_USER_INPUT", "CHECK_NUMBER_USER_INPUT"),
                                    new global::System.Data.Common.DataColumnMapping("DT_IMPORT", "DT_IMPORT"),
                                    new global::System.Data.Common.DataColumnMapping("DT_IMPORT1", "DT_IMPORT1"),
                                    new global::System.Data.Common.DataColumnMapping("TX_SECTION", "TX_SECTION"),
                                    new global::System.Data.Common.DataColumnMapping("AdditionalInfo", "AdditionalInfo")})});
            // 
            // sqlSelectCommand9
            // 
            this.sqlSelectCommand9.CommandText = "[BANK_REC_CHECK_IF_NEW_BANKCODES_SP]";
            this.sqlSelectCommand9.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand9.Connection = this.oleDbBankRecConnection;
            this.sqlSelectCommand9.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@BANK", global::System.Data.SqlDbType.VarChar, 64)});
            // 
            // sqlCommandBANK_REC_STATEMENT_PROCESSED_INSERT_SP
            // 
            this.sqlCommandBANK_REC_STATEMENT_PROCESSED_INSERT_SP.CommandText = "[BANK_REC_STATEMENT_PROCESSED_INSERT_SP]";
            this.sqlCommandBANK_REC_STATEMENT_PROCESSED_INSERT_SP.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlCommandBANK_REC_STATEMENT_PROCESSED_INSERT_SP.Connection = this.oleDbBankRecConnection;
            this.sqlCommandBANK_REC_STATEMENT_PROCESSED_INSERT_SP.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@BANK", global::System.Data.SqlDbType.VarChar, 64),
                        new global::System.Data.SqlClient.SqlParameter("@CONTINUE", global::System.Data.SqlDbType.VarChar, 1)});
            // 
            // sqlDataAdapterBANK_REC_TRANSFER_ZBA_TO_GP_SP
            // 
            this.sqlDataAdapterBANK_REC_TRANSFER_ZBA_TO_GP_SP.SelectCommand = this.sqlSelectCommand10;
            this.sqlDataAdapterBANK_REC_TRANSFER_ZBA_TO_GP_SP.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
                        new global::System.Data.Common.DataTableMapping("Table", "BANK_REC_TRANSFER_ZBA_TO_GP_SP", new global::System.Data.Common.DataColumnMapping[] {
                                    new global::System.Data.Common.DataColumnMapping("BANK_CODE", "BANK_CODE"),
                                    new global::System.Data.Common.DataColumnMapping("CHECKBOOKID", "CHECKBOOKID"),
                                    new global::System.Data.Common.DataColumnMapping("CHECK_NUMBER", "CHECK_NUMBER"),
                                    new global::System.Data.Common.DataColumnMapping("BANK_DESCRIPTION", "BANK_DESCRIPTION"),
                                    new global::System.Data.Common.DataColumnMapping("POSITIVE_OR_NEGATIVE", "POSITIVE_OR_NEGATIVE"),
                                    new global::System.Data.Common.DataColumnMapping("ID_KEY", "ID_KEY"),
                                    new global::System.Data.Common.DataColumnMapping("ACCOUNT_INDEX_FROM_COMP_CREDIT", "ACCOUNT_INDEX_FROM_COMP_CREDIT"),
                                    new global::System.Data.Common.DataColumnMapping("ACCOUNT_INDEX_FROM_COMP_DEBIT", "ACCOUNT_INDEX_FROM_COMP_DEBIT"),
                                    new global::System.Data.Common.DataColumnMapping("ACCOUNT_NUMBER_FROM_COMP_CREDIT", "ACCOUNT_NUMBER_FROM_COMP_CREDIT"),
                                    new global::System.Data.Common.DataColumnMapping("ACCOUNT_NUMBER_FROM_COMP_DEBIT", "ACCOUNT_NUMBER_FROM_COMP_DEBIT"),
                                    new global::System.Data.Common.DataColumnMapping("ACCOUNT_DESC_FROM_COMP_CREDIT", "ACCOUNT_DESC_FROM_COMP_CREDIT"),
                                    new global::System.Data.Common.DataColumnMapping("ACCOUNT_DESC_FROM_COMP_DEBIT", "ACCOUNT_DESC_FROM_COMP_DEBIT"),
                                    new global::System.Data.Common.DataColumnMapping("COMPANY_TO", "COMPANY_TO"),
                                    new global::System.Data.Common.DataColumnMapping("ACCOUNT_INDEX_TO_COMP_CREDIT", "ACCOUNT_INDEX_TO_COMP_CREDIT"),
                                    new global::System.Data.Common.DataColumnMapping("ACCOUNT_INDEX_TO_COMP_DEBIT", "ACCOUNT_INDEX_TO_COMP_DEBIT"),
                                    new global::System.Data.Common.DataColumnMapping("ACCOUNT_NUMBER_TO_COMP_CREDIT", "ACCOUNT_NUMBER_TO_COMP_CREDIT"),
                                    new global::System.Data.Common.DataColumnMapping("ACCOUNT_NUMBER_TO_COMP_DEBIT", "ACCOUNT_NUMBER_TO_COMP_DEBIT"),
                                    new global::System.Data.Common.DataColumnMapping("ACCOUNT_DESC_TO_COMP_CREDIT", "ACCOUNT_DESC_TO_COMP_CREDIT"),
                                    new global::System.Data.Common.DataColumnMapping("ACCOUNT_DESC_TO_COMP_DEBIT", "ACCOUNT_DESC_TO_COMP_DEBIT"),
                                    new global::System.Data.Common.DataColumnMapping("COMPANY_TO_CHECKBOOKID", "COMPANY_TO_CHECKBOOKID"),
                                    new global::System.Data.Common.DataColumnMapping("CHECK_CLEARED_AMOUNT", "CHECK_CLEARED_AMOUNT"),
                                    new global::System.Data.Common.DataColumnMapping("CHECK_CLEARED_DATE", "CHECK_CLEARED_DATE")})});
            // 
            // sqlSelectCommand10
            // 
            this.sqlSelectCommand10.CommandText = "[BANK_REC_TRANSFER_ZBA_TO_GP_SP]";
            this.sqlSelectCommand10.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand10.Connection = this.oleDbBankRecConnection;
            this.sqlSelectCommand10.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@BANK", global::System.Data.SqlDbType.VarChar, 32),
                        new global::System.Data.SqlClient.SqlParameter("@STARTDATE", global::System.Data.SqlDbType.DateTime, 8),
                        new global::System.Data.SqlClient.SqlParameter("@CMCUTOFFDATE", global::System.Data.SqlDbType.DateTime, 8),
                        new global::System.Data.SqlClient.SqlParameter("@USER", global::System.Data.SqlDbType.VarChar, 15),
                        new global::System.Data.SqlClient.SqlParameter("@COMPANYA", global::System.Data.SqlDbType.Bit, 1),
                        new global::System.Data.SqlClient.SqlParameter("@COMPANYB", global::System.Data.SqlDbType.Bit, 1),
                        new global::System.Data.SqlClient.SqlParameter("@SELECTONLY", global::System.Data.SqlDbType.VarChar, 1)});
            // 
            // sqlDataAdapterBANK_REC_DESC_CODE_MAPPING
            // 
            this.sqlDataAdapterBANK_REC_DESC_CODE_MAPPING.SelectCommand = this.sqlSelectCommand11;
            this.sqlDataAdapterBANK_REC_DESC_CODE_MAPPING.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
                        new global::System.Data.Common.DataTableMapping("Table", "BANK_REC_DESC_CODE_MAPPING_SELECT", new global::System.Data.Common.DataColumnMapping[] {
                                    new global::System.Data.Common.DataColumnMapping("CHECKBOOKID", "CHECKBOOKID"),
                                    new global::System.Data.Common.DataColumnMapping("Description", "Description"),
                                    new global::System.Data.Common.DataColumnMapping("BankCode", "BankCode"),
                                    new global::System.Data.Common.DataColumnMapping("BankCodeDesc", "BankCodeDesc"),
                                    new global::System.Data.Common.DataColumnMapping("SuggestedCodeDesc", "SuggestedCodeDesc"),
                                    new global::System.Data.Common.DataColumnMapping("SuggestedCode", "SuggestedCode")})});
            this.sqlDataAdapterBANK_REC_DESC_CODE_MAPPING.UpdateCommand = this.sqlUpdateCommand3;
            // 
            // sqlSelectCommand11
            // 
            this.sqlSelectCommand11.CommandText = "[BANK_REC_DESC_CODE_MAPPING_SELECT]";
            this.sqlSelectCommand11.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand11.Connection = this.oleDbBankRecConnection;
            this.sqlSelectCommand11.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@CHECKBOOKID", global::System.Data.SqlDbType.VarChar, 32),
                        new global::System.Data.SqlClient.SqlParameter("@NONMAPPED", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Output, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null)});
            // 
            // sqlUpdateCommand3
            // 
            this.sqlUpdateCommand3.CommandText = "[BANK_REC_DESC_CODE_MAPPING_UPDATE]";
            this.sqlUpdateCommand3.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlUpdateCommand3.Connection = this.oleDbBankRecConnection;
            this.sqlUpdateCommand3.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@CHECKBOOKID", global::System.Data.SqlDbType.VarChar, 32, "CHECKBOOKID"),
                        new global::System.Data.SqlClient.SqlParameter("@DESCRIPTION", global::System.Data.SqlDbType.VarChar, 512, "Description"),
                        new global::System.Data.SqlClient.SqlParameter("@BANKCODE", global::System.Data.SqlDbType.VarChar, 10, "BankCode")});
            // 
            // sqlDataAdapterBANK_REC_TRANS_CODES_MASTER_LIST
            // 
            this.sqlDataAdapterBANK_REC_TRANS_CODES_MASTER_LIST.DeleteCommand = this.sqlDeleteCommand3;
            this.sqlDataAdapterBANK_REC_TRANS_CODES_MASTER_LIST.InsertCommand = this.sqlInsertCommand3;
            this.sqlDataAdapterBANK_REC_TRANS_CODES_MASTER_LIST.SelectCommand = this.sqlSelectCommand12;
            this.sqlDataAdapterBANK_REC_TRANS_CODES_MASTER_LIST.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
                        new global::System.Data.Common.DataTableMapping("Table", "BANK_REC_TRANS_CODES_MASTER_LIST", new global::System.Data.Common.DataColumnMapping[] {
                                    new global::System.Data.Common.DataColumnMapping("BANK_CODE", "BANK_CODE"),
                                    new global::System.Data.Common.DataColumnMapping("TYPE", "TYPE"),
                                    new global::System.Data.Common.DataColumnMapping("DBCR", "DBCR"),
                                    new global::System.Data.Common.DataColumnMapping("BANK_DESCRIPTION", "BANK_DESCRIPTION"),
                                    new global::System.Data.Common.DataColumnMapping("POSITIVE_OR_NEGATIVE", "POSITIVE_OR_NEGATIVE"),
                                    new global::System.Data.Common.DataColumnMapping("MOVE_TO_PNI", "MOVE_TO_PNI")})});
            this.sqlDataAdapterBANK_REC_TRANS_CODES_MASTER_LIST.UpdateCommand = this.sqlUpdateCommand4;
            // 
            // sqlDeleteCommand3
            // 
            this.sqlDeleteCommand3.CommandText = "[BANK_REC_TRANS_CODES_MASTER_LIST_DELETE]";
            this.sqlDeleteCommand3.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlDeleteCommand3.Connection = this.oleDbBankRecConnection;
            this.sqlDeleteCommand3.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@ORIGINAL_BANK_CODE", global::System.Data.SqlDbType.VarChar, 10, global::System.Data.ParameterDirection.Input, false, 0, 0, "BANK_CODE", global::System.Data.DataRowVersion.Original, null)});
            // 
            // sqlInsertCommand3
            // 
            this.sqlInsertCommand3.CommandText = "[BANK_REC_TRANS_CODES_MASTER_LIST_INSERT]";
            this.sqlInsertCommand3.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlInsertCommand3.Connection = this.oleDbBankRecConnection;
            this.sqlInsertCommand3.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@BANK_CODE", global::System.Data.SqlDbType.VarChar, 10, "BANK_CODE"),
                        new global::System.Data.SqlClient.SqlParameter("@TYPE", global::System.Data.SqlDbType.VarChar, 32, "TYPE"),
                        new global::System.Data.SqlClient.SqlParameter("@DBCR", global::System.Data.SqlDbType.VarChar, 10, "DBCR"),
                        new global::System.Data.SqlClient.SqlParameter("@BANK_DESCRIPTION", global::System.Data.SqlDbType.VarChar, 200, "BANK_DESCRIPTION"),
                        new global::System.Data.SqlClient.SqlParameter("@POSITIVE_OR_NEGATIVE", global::System.Data.SqlDbType.SmallInt, 2, "POSITIVE_OR_NEGATIVE"),
                        new global::System.Data.SqlClient.SqlParameter("@MOVE_TO_PNI", global::System.Data.SqlDbType.VarChar, 1, "MOVE_TO_PNI")});
            // 
            // sqlSelectCommand12
            // 
            this.sqlSelectCommand12.CommandText = "[BANK_REC_TRANS_CODES_MASTER_LIST_SELECT]";
            this.sqlSelectCommand12.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand12.Connection = this.oleDbBankRecConnection;
            this.sqlSelectCommand12.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null)});
            // 
            // sqlUpdateCommand4
            // 
            this.sqlUpdateCommand4.CommandText = "[BANK_REC_TRANS_CODES_MASTER_LIST_UPDATE]";
            this.sqlUpdateCommand4.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlUpdateCommand4.Connection = this.oleDbBankRecConnection;
            this.sqlUpdateCommand4.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@BANK_CODE", global::System.Data.SqlDbType.VarChar, 10, "BANK_CODE"),
                        new global::System.Data.SqlClient.SqlParameter("@TYPE", global::System.Data.SqlDbType.VarChar, 32, "TYPE"),
                        new global::System.Data.SqlClient.SqlParameter("@DBCR", global::System.Data.SqlDbType.VarChar, 10, "DBCR"),
                        new global::System.Data.SqlClient.SqlParameter("@BANK_DESCRIPTION", global::System.Data.SqlDbType.VarChar, 200, "BANK_DESCRIPTION"),
                        new global::System.Data.SqlClient.SqlParameter("@POSITIVE_OR_NEGATIVE", global::System.Data.SqlDbType.SmallInt, 2, "POSITIVE_OR_NEGATIVE"),
                        new global::System.Data.SqlClient.SqlParameter("@MOVE_TO_PNI", global::System.Data.SqlDbType.VarChar, 1, "MOVE_TO_PNI"),
                        new global::System.Data.SqlClient.SqlParameter("@ORIGINAL_BANK_CODE", global::System.Data.SqlDbType.VarChar, 10, global::System.Data.ParameterDirection.Input, false, 0, 0, "BANK_CODE", global::System.Data.DataRowVersion.Original, null)});
            // 
            // sqlDataAdapterBANK_REC_DOCUMENT_UPDATE_EXCLUSION_LIST
            // 
            this.sqlDataAdapterBANK_REC_DOCUMENT_UPDATE_EXCLUSION_LIST.DeleteCommand = this.sqlDeleteExclusionCommand3;
            this.sqlDataAdapterBANK_REC_DOCUMENT_UPDATE_EXCLUSION_LIST.InsertCommand = this.sqlInsertExclusionCommand3;
            this.sqlDataAdapterBANK_REC_DOCUMENT_UPDATE_EXCLUSION_LIST.SelectCommand = this.sqlSelectExclusionCommand3;
            this.sqlDataAdapterBANK_REC_DOCUMENT_UPDATE_EXCLUSION_LIST.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
                        new global::System.Data.Common.DataTableMapping("Table", "BANK_REC_DOCUMENT_UPDATE_EXCLUSION_SP", new global::System.Data.Common.DataColumnMapping[] {
                                    new global::System.Data.Common.DataColumnMapping("ROWID", "ROWID"),
                                    new global::System.Data.Common.DataColumnMapping("CHECKBOOKID", "CHECKBOOKID"),
                                    new global::System.Data.Common.DataColumnMapping("STARTING_DOC_NUMBER", "STARTING_DOC_NUMBER"),
                                    new global::System.Data.Common.DataColumnMapping("ENDING_DOC_NUMBER", "ENDING_DOC_NUMBER"),
                                    new global::System.Data.Common.DataColumnMapping("MONEY_IN", "MONEY_IN"),
                                    new global::System.Data.Common.DataColumnMapping("MONEY_OUT", "MONEY_OUT"),
                                    new global::System.Data.Common.DataColumnMapping("TRANSACTIONTYPE", "TRANSACTIONTYPE")})});
            this.sqlDataAdapterBANK_REC_DOCUMENT_UPDATE_EXCLUSION_LIST.UpdateCommand = this.sqlUpdateExclusionCommand3;
            // 
            // sqlDeleteExclusionCommand3
            // 
            this.sqlDeleteExclusionCommand3.CommandText = "[BANK_REC_DOCUMENT_UPDATE_EXCLUSION_DELETE]";
            this.sqlDeleteExclusionCommand3.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlDeleteExclusionCommand3.Connection = this.oleDbBankRecConnection;
            this.sqlDeleteExclusionCommand3.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@ROWID", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, 0, 0, "ROWID", global::System.Data.DataRowVersion.Original, null)});
            // 
            // sqlInsertExclusionCommand3
            // 
            this.sqlInsertExclusionCommand3.CommandText = "[BANK_REC_DOCUMENT_UPDATE_EXCLUSION_INSERT]";
            this.sqlInsertExclusionCommand3.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlInsertExclusionCommand3.Connection = this.oleDbBankRecConnection;
            this.sqlInsertExclusionCommand3.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@CHECKBOOKID", global::System.Data.SqlDbType.NVarChar, 64, "CHECKBOOKID"),
                        new global::System.Data.SqlClient.SqlParameter("@STARTING_DOC_NUMBER", global::System.Data.SqlDbType.NVarChar, 50, "STARTING_DOC_NUMBER"),
                        new global::System.Data.SqlClient.SqlParameter("@ENDING_DOC_NUMBER", global::System.Data.SqlDbType.NVarChar, 50, "ENDING_DOC_NUMBER"),
                        new global::System.Data.SqlClient.SqlParameter("@MONEY_IN", global::System.Data.SqlDbType.Bit, 1, "MONEY_IN"),
                        new global::System.Data.SqlClient.SqlParameter("@MONEY_OUT", global::System.Data.SqlDbType.Bit, 1, "MONEY_OUT"),
                        new global::System.Data.SqlClient.SqlParameter("@TRANSACTIONTYPE", global::System.Data.SqlDbType.Int, 4, "TRANSACTIONTYPE")});
            // 
            // sqlSelectExclusionCommand3
            // 
            this.sqlSelectExclusionCommand3.CommandText = "[BANK_REC_DOCUMENT_UPDATE_EXCLUSION_SELECT]";
            this.sqlSelectExclusionCommand3.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlSelectExclusionCommand3.Connection = this.oleDbBankRecConnection;
            this.sqlSelectExclusionCommand3.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null)});
            // 
            // sqlUpdateExclusionCommand3
            // 
            this.sqlUpdateExclusionCommand3.CommandText = "[BANK_REC_DOCUMENT_UPDATE_EXCLUSION_UPDATE]";
            this.sqlUpdateExclusionCommand3.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlUpdateExclusionCommand3.Connection = this.oleDbBankRecConnection;
            this.sqlUpdateExclusionCommand3.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@ROWID", global::System.Data.SqlDbType.Int, 4, "ROWID"),
                        new global::System.Data.SqlClient.SqlParameter("@CHECKBOOKID", global::System.Data.SqlDbType.NVarChar, 64, "CHECKBOOKID"),
                        new global::System.Data.SqlClient.SqlParameter("@STARTING_DOC_NUMBER", global::System.Data.SqlDbType.NVarChar, 50, "STARTING_DOC_NUMBER"),
                        new global::System.Data.SqlClient.SqlParameter("@ENDING_DOC_NUMBER", global::System.Data.SqlDbType.NVarChar, 50, "ENDING_DOC_NUMBER"),
                        new global::System.Data.SqlClient.SqlParameter("@MONEY_IN", global::System.Data.SqlDbType.Bit, 1, "MONEY_IN"),
                        new global::System.Data.SqlClient.SqlParameter("@MONEY_OUT", global::System.Data.SqlDbType.Bit, 1, "MONEY_OUT"),
                        new global::System.Data.SqlClient.SqlParameter("@TRANSACTIONTYPE", global::System.Data.SqlDbType.Int, 4, "TRANSACTIONTYPE")});
            // 
            // sqlCommandBANK_REC_FILE_WO_BANK_CODE_TRANSFER_TO_WORK
            // 
            this.sqlCommandBANK_REC_FILE_WO_BANK_CODE_TRANSFER_TO_WORK.CommandText = "[BANK_REC_FILE_WO_BANK_CODE_TRANSFER_TO_WORK]";
            this.sqlCommandBANK_REC_FILE_WO_BANK_CODE_TRANSFER_TO_WORK.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlCommandBANK_REC_FILE_WO_BANK_CODE_TRANSFER_TO_WORK.Connection = this.oleDbBankRecConnection;
            this.sqlCommandBANK_REC_FILE_WO_BANK_CODE_TRANSFER_TO_WORK.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@CHECKBOOKID", global::System.Data.SqlDbType.VarChar, 32)});
            // 
            // sqlCommandBANK_REC_IMPORT_CLEANUP
            // 
            this.sqlCommandBANK_REC_IMPORT_CLEANUP.CommandText = "[BANK_REC_IMPORT_CLEANUP]";
            this.sqlCommandBANK_REC_IMPORT_CLEANUP.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlCommandBANK_REC_IMPORT_CLEANUP.Connection = this.oleDbBankRecConnection;
            this.sqlCommandBANK_REC_IMPORT_CLEANUP.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@CHECKBOOKID", global::System.Data.SqlDbType.VarChar, 32),
                        new global::System.Data.SqlClient.SqlParameter("@BEFOREIMPORT", global::System.Data.SqlDbType.Bit)});
            // 
            // sqlSiteNameDataAdapter
            // 
            this.sqlSiteNameDataAdapter.SelectCommand = this.sqlCommand1;
            this.sqlSiteNameDataAdapter.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
                        new global::System.Data.Common.DataTableMapping("Table", "zDP_SY03500F_1", new global::System.Data.Common.DataColumnMapping[] {
                                    new global::System.Data.Common.DataColumnMapping("SITENAME", "SITENAME"),
                                    new global::System.Data.Common.DataColumnMapping("REGNKEYS_1", "REGNKEYS_1"),
                                    new global::System.Data.Common.DataColumnMapping("REGNKEYS_2", "REGNKEYS_2"),
                                    new global::System.Data.Common.DataColumnMapping("REGNKEYS_3", "REGNKEYS_3"),
                                    new global::System.Data.Common.DataColumnMapping("REGNKEYS_4", "REGNKEYS_4"),
                                    new global::System.Data.Common.DataColumnMapping("REGNKEYS_5", "REGNKEYS_5"),
                                    new global::System.Data.Common.DataColumnMapping("DEX_ROW_ID", "DEX_ROW_ID")}),
                        new global::System.Data.Common.DataTableMapping("Table1", "Table1", new global::System.Data.Common.DataColumnMapping[] {
                                    new global::System.Data.Common.DataColumnMapping("SITENAME", "SITENAME"),
                                    new global::System.Data.Common.DataColumnMapping("REGNKEYS_1", "REGNKEYS_1"),
                                    new global::System.Data.Common.DataColumnMapping("REGNKEYS_2", "REGNKEYS_2"),
                                    new global::System.Data.Common.DataColumnMapping("REGNKEYS_3", "REGNKEYS_3"),
                                    new global::System.Data.Common.DataColumnMapping("REGNKEYS_4", "REGNKEYS_4"),
                                    new global::System.Data.Common.DataColumnMapping("REGNKEYS_5", "REGNKEYS_5"),
                                    new global::System.Data.Common.DataColumnMapping("DEX_ROW_ID", "DEX_ROW_ID")}),
                        new global::System.Data.Common.DataTableMapping("Table2", "Table2", new global::System.Data.Common.DataColumnMapping[] {
                                    new global::System.Data.Common.DataColumnMapping("SITENAME", "SITENAME"),
                                    new global::System.Data.Common.DataColumnMapping("REGNKEYS_1", "REGNKEYS_1"),
                                    new global::System.Data.Common.DataColumnMapping("REGNKEYS_2", "REGNKEYS_2"),
                                    new global::System.Data.Common.DataColumnMapping("REGNKEYS_3", "REGNKEYS_3"),
                                    new global::System.Data.Common.DataColumnMapping("REGNKEYS_4", "REGNKEYS_4"),
                                    new global::System.Data.Common.DataColumnMapping("REGNKEYS_5", "REGNKEYS_5"),
                                    new global::System.Data.Common.DataColumnMapping("DEX_ROW_ID", "DEX_ROW_ID")})});
            // 
            // sqlCommand1
            // 
            this.sqlCommand1.CommandText = "[zDP_SY03500F_1]";
            this.sqlCommand1.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlCommand1.Connection = this.sqlDynamicsConnection;
            this.sqlCommand1.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@SITENAME_RS", global::System.Data.SqlDbType.VarChar, 81),
                        new global::System.Data.SqlClient.SqlParameter("@SITENAME_RE", global::System.Data.SqlDbType.VarChar, 81)});
            // 
            // sqlDynamicsConnection
            // 
            this.sqlDynamicsConnection.ConnectionString = "workstation id=WORKSTATION02;packet size=4096;integrated security=True;data source=\"dynsql.example\";persist" +
                " security info=False;initial catalog=DYNAMICS";
            this.sqlDynamicsConnection.FireInfoMessageEventOnUserErrors = false;
            // 
            // sqlCommandBANK_REC_DESC_CODE_MAPPING_UPDATE
            // 
            this.sqlCommandBANK_REC_DESC_CODE_MAPPING_UPDATE.CommandText = "[BANK_REC_DESC_CODE_MAPPING_UPDATE]";
            this.sqlCommandBANK_REC_DESC_CODE_MAPPING_UPDATE.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlCommandBANK_REC_DESC_CODE_MAPPING_UPDATE.Connection = this.oleDbBankRecConnection;
            this.sqlCommandBANK_REC_DESC_CODE_MAPPING_UPDATE.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@CHECKBOOKID", global::System.Data.SqlDbType.VarChar, 32),
                        new global::System.Data.SqlClient.SqlParameter("@DESCRIPTION", global::System.Data.SqlDbType.VarChar, 512),
                        new global::System.Data.SqlClient.SqlParameter("@BANKCODE", global::System.Data.SqlDbType.VarChar, 10)});
            // 
            // sqlDataAdapterBANK_REC_STATEMENT_WORK_ALREADY_IMPORTED_SELECT
            // 
            this.sqlDataAdapterBANK_REC_STATEMENT_WORK_ALREADY_IMPORTED_SELECT.SelectCommand = this.sqlSelectCommand13;
            this.sqlDataAdapterBANK_REC_STATEMENT_WORK_ALREADY_IMPORTED_SELECT.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
                        new global::System.Data.Common.DataTableMapping("Table", "BANK_REC_STATEMENT_WORK_ALREADY_IMPORTED_SELECT", new global::System.Data.Common.DataColumnMapping[] {
                                    new global::System.Data.Common.DataColumnMapping("BANK", "BANK"),
                                    new global::System.Data.Common.DataColumnMapping("RECORD_TYPE", "RECORD_TYPE"),
                                    new global::System.Data.Common.DataColumnMapping("BANK_NAME", "BANK_NAME"),
                                    new global::System.Data.Common.DataColumnMapping("ACCOUNT_NUMBER", "ACCOUNT_NUMBER"),
                                    new global::System.Data.Common.DataColumnMapping("ACCOUNT_NAME", "ACCOUNT_NAME"),
                                    new global::System.Data.Common.DataColumnMapping("CHECK_CLEARED_DATE", "CHECK_CLEARED_DATE"),
                                    new global::System.Data.Common.DataColumnMapping("BANK_CODE", "BANK_CODE"),
                                    new global::System.Data.Common.DataColumnMapping("TRANSACTION_DESCRIPTION", "TRANSACTION_DESCRIPTION"),
                                    new global::System.Data.Common.DataColumnMapping("CHECK_CLEARED_AMOUNT", "CHECK_CLEARED_AMOUNT"),
                                    new global::System.Data.Common.DataColumnMapping("CHECK_NUMBER", "CHECK_NUMBER"),
                                    new global::System.Data.Common.DataColumnMapping("CHECK_NUMBER_USER_INPUT", "CHECK_NUMBER_USER_INPUT"),
                                    new global::System.Data.Common.DataColumnMapping("DT_IMPORT", "DT_IMPORT"),
                                    new global::System.Data.Common.DataColumnMapping("DT_IMPORT1", "DT_IMPORT1"),
                                    new global::System.Data.Common.DataColumnMapping("TX_SECTION", "TX_SECTION"),
                                    new global::System.Data.Common.DataColumnMapping("AdditionalInfo", "AdditionalInfo")})});
            // 
            // sqlSelectCommand13
            // 
            this.sqlSelectCommand13.CommandText = "[BANK_REC_STATEMENT_WORK_ALREADY_IMPORTED_SELECT]";
            this.sqlSelectCommand13.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand13.Connection = this.oleDbBankRecConnection;
            this.sqlSelectCommand13.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@BANK", global::System.Data.SqlDbType.VarChar, 64)});
            // 
            // sqlDataAdapterBANK_REC_UPDATE_GLPOSTDATE__SP
            // 
            this.sqlDataAdapterBANK_REC_UPDATE_GLPOSTDATE__SP.SelectCommand = this.sqlSelectCommand14;
            this.sqlDataAdapterBANK_REC_UPDATE_GLPOSTDATE__SP.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
                        new global::System.Data.Common.DataTableMapping("Table", "BANK_REC_UPDATE_GLPOSTDATE__SP", new global::System.Data.Common.DataColumnMapping[] {
                                    new global::System.Data.Common.DataColumnMapping("CHEKBKID", "CHEKBKID"),
                                    new global::System.Data.Common.DataColumnMapping("CMTRXNUM", "CMTRXNUM"),
                                    new global::System.Data.Common.DataColumnMapping("CMTRXTYPE", "CMTRXTYPE"),
                                    new global::System.Data.Common.DataColumnMapping("TRXDATE", "TRXDATE"),
                                    new global::System.Data.Common.DataColumnMapping("GLPOSTDT", "GLPOSTDT"),
                                    new global::System.Data.Common.DataColumnMapping("TRXAMNT", "TRXAMNT"),
                                    new global::System.Data.Common.DataColumnMapping("PAIDTORCVDFROM", "PAIDTORCVDFROM"),
                                    new global::System.Data.Common.DataColumnMapping("DSCRIPTN", "DSCRIPTN"),
                                    new global::System.Data.Common.DataColumnMapping("RECOND", "RECOND"),
                                    new global::System.Data.Common.DataColumnMapping("CLRDAMT", "CLRDAMT"),
                                    new global::System.Data.Common.DataColumnMapping("CLEAREDATE", "CLEAREDATE"),
                                    new global::System.Data.Common.DataColumnMapping("VOIDED", "VOIDED"),
                                    new global::System.Data.Common.DataColumnMapping("VOIDDATE", "VOIDDATE"),
                                    new global::System.Data.Common.DataColumnMapping("DOCABREV", "DOCABREV"),
                                    new global::System.Data.Common.DataColumnMapping("USERDEF1", "USERDEF1"),
                                    new global::System.Data.Common.DataColumnMapping("USERDEF2", "USERDEF2")})});
            // 
            // sqlSelectCommand14
            // 
            this.sqlSelectCommand14.CommandText = "[BANK_REC_UPDATE_GLPOSTDATE__SP]";
            this.sqlSelectCommand14.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand14.Connection = this.oleDbBankRecConnection;
            this.sqlSelectCommand14.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@BANK", global::System.Data.SqlDbType.VarChar, 32),
                        new global::System.Data.SqlClient.SqlParameter("@FIRSTDATE", global::System.Data.SqlDbType.DateTime),
                        new global::System.Data.SqlClient.SqlParameter("@LASTDATE", global::System.Data.SqlDbType.DateTime),
                        new global::System.Data.SqlClient.SqlParameter("@SELECTONLY", global::System.Data.SqlDbType.VarChar, 1)});
            // 
            // sqlDataAdapterBANK_REC_UPDATE_DEPOSITNO__SP
            // 
            this.sqlDataAdapterBANK_REC_UPDATE_DEPOSITNO__SP.SelectCommand = this.sqlSelectCommand15;
            this.sqlDataAdapterBANK_REC_UPDATE_DEPOSITNO__SP.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
                        new global::System.Data.Common.DataTableMapping("Table", "BANK_REC_UPDATE_DEPOSITNO__SP", new global::System.Data.Common.DataColumnMapping[] {
                                    new global::System.Data.Common.DataColumnMapping("CMTrxNum", "CMTrxNum"),
                                    new global::System.Data.Common.DataColumnMapping("TRXAMNT", "TRXAMNT"),
                                    new global::System.Data.Common.DataColumnMapping("CHECK_CLEARED_AMOUNT", "CHECK_CLEARED_AMOUNT"),
                                    new global::System.Data.Common.DataColumnMapping("CHECK_NUMBER", "CHECK_NUMBER"),
                                    new global::System.Data.Common.DataColumnMapping("CHECK_NUMBER_USER_INPUT", "CHECK_NUMBER_USER_INPUT"),
                                    new global::System.Data.Common.DataColumnMapping("CheckCount", "CheckCount"),
                                    new global::System.Data.Common.DataColumnMapping("CHECK_CLEARED_DATE", "CHECK_CLEARED_DATE")})});
            // 
            // sqlSelectCommand15
            // 
            this.sqlSelectCommand15.CommandText = "[BANK_REC_UPDATE_DEPOSITNO__SP]";
            this.sqlSelectCommand15.CommandTimeout = 300;
            this.sqlSelectCommand15.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand15.Connection = this.oleDbBankRecConnection;
            this.sqlSelectCommand15.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@BANK", global::System.Data.SqlDbType.VarChar, 32),
                        new global::System.Data.SqlClient.SqlParameter("@CUTOFFDATE", global::System.Data.SqlDbType.DateTime, 8),
                        new global::System.Data.SqlClient.SqlParameter("@BKCUTOFFDATE", global::System.Data.SqlDbType.DateTime),
                        new global::System.Data.SqlClient.SqlParameter("@TYPE", global::System.Data.SqlDbType.VarChar, 1),
                        new global::System.Data.SqlClient.SqlParameter("@SELECTONLY", global::System.Data.SqlDbType.VarChar, 1),
                        new global::System.Data.SqlClient.SqlParameter("@LSTSTDATE", global::System.Data.SqlDbType.DateTime, 8),
                        new global::System.Data.SqlClient.SqlParameter("@ABSMATCH", global::System.Data.SqlDbType.VarChar, 1),
                        new global::System.Data.SqlClient.SqlParameter("@VARIANCE", global::System.Data.SqlDbType.Money, 4)});
            // 
            // sqlCommandBANK_REC_GET_LAST_BANK_REC_DATE
            // 
            this.sqlCommandBANK_REC_GET_LAST_BANK_REC_DATE.CommandText = "[BANK_REC_GET_LAST_BANK_REC_DATE]";
            this.sqlCommandBANK_REC_GET_LAST_BANK_REC_DATE.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlCommandBANK_REC_GET_LAST_BANK_REC_DATE.Connection = this.oleDbBankRecConnection;
            this.sqlCommandBANK_REC_GET_LAST_BANK_REC_DATE.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@CHECKBOOKID", global::System.Data.SqlDbType.VarChar, 64),
                        new global::System.Data.SqlClient.SqlParameter("@LASTBANKRECDATE", global::System.Data.SqlDbType.DateTime, 8, global::System.Data.ParameterDirection.Output, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null)});
            // 
            // sqlCommandBANK_REC_CHECK_IF_ZBA_SWEEP_CODES_ARE_SETUP
            // 
            this.sqlCommandBANK_REC_CHECK_IF_ZBA_SWEEP_CODES_ARE_SETUP.CommandText = "[BANK_REC_CHECK_IF_ZBA_SWEEP_CODES_ARE_SETUP]";
            this.sqlCommandBANK_REC_CHECK_IF_ZBA_SWEEP_CODES_ARE_SETUP.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlCommandBANK_REC_CHECK_IF_ZBA_SWEEP_CODES_ARE_SETUP.Connection = this.oleDbBankRecConnection;
            this.sqlCommandBANK_REC_CHECK_IF_ZBA_SWEEP_CODES_ARE_SETUP.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@CHECKBOOKID", global::System.Data.SqlDbType.VarChar, 64),
                        new global::System.Data.SqlClient.SqlParameter("@RET", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Output, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null)});
            // 
            // sqlCommandBANK_REC_FUNLCURR_IDENTIFY_SP
            // 
            this.sqlCommandBANK_REC_FUNLCURR_IDENTIFY_SP.CommandText = "[BANK_REC_FUNLCURR_IDENTIFY_SP]";
            this.sqlCommandBANK_REC_FUNLCURR_IDENTIFY_SP.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlCommandBANK_REC_FUNLCURR_IDENTIFY_SP.Connection = this.oleDbBankRecConnection;
            this.sqlCommandBANK_REC_FUNLCURR_IDENTIFY_SP.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null)});
            // 
            // sqlCommandBANK_REC_UPDATE_USER_INPUT_ZBA_ACCT
            // 
            this.sqlCommandBANK_REC_UPDATE_USER_INPUT_ZBA_ACCT.CommandText = "BANK_REC_UPDATE_USER_INPUT_ZBA_ACCT";
            this.sqlCommandBANK_REC_UPDATE_USER_INPUT_ZBA_ACCT.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlCommandBANK_REC_UPDATE_USER_INPUT_ZBA_ACCT.Connection = this.oleDbBankRecConnection;
            this.sqlCommandBANK_REC_UPDATE_USER_INPUT_ZBA_ACCT.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@CHECKBOOKID", global::System.Data.SqlDbType.VarChar, 64),
                        new global::System.Data.SqlClient.SqlParameter("@ID_KEY", global::System.Data.SqlDbType.Int, 4),
                        new global::System.Data.SqlClient.SqlParameter("@CHECK_NUMBER_USER_INPUT", global::System.Data.SqlDbType.VarChar, 64),
                        new global::System.Data.SqlClient.SqlParameter("@ZBA_CREDIT_ACCT", global::System.Data.SqlDbType.Int, 4),
                        new global::System.Data.SqlClient.SqlParameter("@ZBA_DEBIT_ACCT", global::System.Data.SqlDbType.Int, 4)});
            // 
            // sqlCommandAddStatementProcessedRecord
            // 
            this.sqlCommandAddStatementProcessedRecord.CommandText = "BANK_REC_ADD_STATEMENT_PROCESSED_RECORD";
            this.sqlCommandAddStatementProcessedRecord.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlCommandAddStatementProcessedRecord.Connection = this.oleDbBankRecConnection;
            this.sqlCommandAddStatementProcessedRecord.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@ID_KEY_TOP", global::System.Data.SqlDbType.Int, 4),
                        new global::System.Data.SqlClient.SqlParameter("@ID_KEY", global::System.Data.SqlDbType.Int, 4),
                        new global::System.Data.SqlClient.SqlParameter("@BANK", global::System.Data.SqlDbType.VarChar, 64),
                        new global::System.Data.SqlClient.SqlParameter("@BANK_CODE", global::System.Data.SqlDbType.VarChar, 10),
                        new global::System.Data.SqlClient.SqlParameter("@CHECK_CLEARED_AMOUNT", global::System.Data.SqlDbType.Money, 4),
                        new global::System.Data.SqlClient.SqlParameter("@CHECK_CLEARED_DATE", global::System.Data.SqlDbType.DateTime, 8),
                        new global::System.Data.SqlClient.SqlParameter("@CHECK_NUMBER", global::System.Data.SqlDbType.VarChar, 50),
                        new global::System.Data.SqlClient.SqlParameter("@CHECK_NUMBER_USER_INPUT", global::System.Data.SqlDbType.VarChar, 64),
                        new global::System.Data.SqlClient.SqlParameter("@SessionID", global::System.Data.SqlDbType.VarChar, 100)});
            // 
            // sqlCommandELSALIO_UPDATE_BTPBANKRECECONNECTPROCESSED
            // 
            this.sqlCommandELSALIO_UPDATE_BTPBANKRECECONNECTPROCESSED.CommandText = "BANK_REC_UPDATE_BTPBANKRECECONNECTPROCESSED";
            this.sqlCommandELSALIO_UPDATE_BTPBANKRECECONNECTPROCESSED.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlCommandELSALIO_UPDATE_BTPBANKRECECONNECTPROCESSED.Connection = this.oleDbBankRecConnection;
            this.sqlCommandELSALIO_UPDATE_BTPBANKRECECONNECTPROCESSED.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@SessionID", global::System.Data.SqlDbType.VarChar, 100),
                        new global::System.Data.SqlClient.SqlParameter("@EntryNo", global::System.Data.SqlDbType.Int, 4),
                        new global::System.Data.SqlClient.SqlParameter("@eConnectStatus", global::System.Data.SqlDbType.SmallInt, 1),
                        new global::System.Data.SqlClient.SqlParameter("@eConnectError", global::System.Data.SqlDbType.VarChar, 500)});
            // 
            // sqlCommandELSALIO_UPDATE_GPCBANKRECSTATEMENTPROCESSED
            // 
            this.sqlCommandELSALIO_UPDATE_GPCBANKRECSTATEMENTPROCESSED.CommandText = "BANK_REC_UPDATE_GPCBANKRECSTATEMENTPROCESSED";
            this.sqlCommandELSALIO_UPDATE_GPCBANKRECSTATEMENTPROCESSED.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlCommandELSALIO_UPDATE_GPCBANKRECSTATEMENTPROCESSED.Connection = this.oleDbBankRecConnection;
            this.sqlCommandELSALIO_UPDATE_GPCBANKRECSTATEMENTPROCESSED.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@SessionID", global::System.Data.SqlDbType.VarChar, 100)});
            // 
            // sqlDataAdapterELSALIO_GET_BTPBANKRECECONNECTPROCESSED
            // 
            this.sqlDataAdapterELSALIO_GET_BTPBANKRECECONNECTPROCESSED.SelectCommand = this.sqlSelectCommand16;
            this.sqlDataAdapterELSALIO_GET_BTPBANKRECECONNECTPROCESSED.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
                        new global::System.Data.Common.DataTableMapping("Table", "BANK_REC_GET_BTPBANKRECECONNECTPROCESSED", new global::System.Data.Common.DataColumnMapping[] {
                                    new global::System.Data.Common.DataColumnMapping("SessionID", "SessionID"),
                                    new global::System.Data.Common.DataColumnMapping("EntryNo", "EntryNo"),
                                    new global::System.Data.Common.DataColumnMapping("eConnectStatus", "eConnectStatus"),
                                    new global::System.Data.Common.DataColumnMapping("eConnectError", "eConnectError"),
                                    new global::System.Data.Common.DataColumnMapping("Bank", "Bank"),
                                    new global::System.Data.Common.DataColumnMapping("BANK_CODE", "BANK_CODE"),
                                    new global::System.Data.Common.DataColumnMapping("CHECKNUMBER", "CHECKNUMBER"),
                                    new global::System.Data.Common.DataColumnMapping("Company", "Company"),
                                    new global::System.Data.Common.DataColumnMapping("CHECKBOOKID", "CHECKBOOKID"),
                                    new global::System.Data.Common.DataColumnMapping("CMTRXNUM", "CMTRXNUM"),
                                    new global::System.Data.Common.DataColumnMapping("CMTRXTYPE", "CMTRXTYPE"),
                                    new global::System.Data.Common.DataColumnMapping("ACTNUMST_DEBIT", "ACTNUMST_DEBIT"),
                                    new global::System.Data.Common.DataColumnMapping("ACTNUMST_CREDIT", "ACTNUMST_CREDIT"),
                                    new global::System.Data.Common.DataColumnMapping("AMOUNT", "AMOUNT"),
                                    new global::System.Data.Common.DataColumnMapping("TRXDATE", "TRXDATE"),
                                    new global::System.Data.Common.DataColumnMapping("USER", "USER"),
                                    new global::System.Data.Common.DataColumnMapping("SECTION", "SECTION"),
                                    new global::System.Data.Common.DataColumnMapping("COMMENTS", "COMMENTS"),
                                    new global::System.Data.Common.DataColumnMapping("PAID_TO", "PAID_TO"),
                                    new global::System.Data.Common.DataColumnMapping("OVERRIDE_DESC", "OVERRIDE_DESC"),
                                    new global::System.Data.Common.DataColumnMapping("REF", "REF"),
                                    new global::System.Data.Common.DataColumnMapping("CRDTDISTREF", "CRDTDISTREF"),
                                    new global::System.Data.Common.DataColumnMapping("DEBTDISTREF", "DEBTDISTREF"),
                                    new global::System.Data.Common.DataColumnMapping("IDKEY", "IDKEY"),
                                    new global::System.Data.Common.DataColumnMapping("BATCHNUMB", "BATCHNUMB"),
                                    new global::System.Data.Common.DataColumnMapping("InsertDate", "InsertDate"),
                                    new global::System.Data.Common.DataColumnMapping("USRDEFND1", "USRDEFND1")})});
            // 
            // sqlSelectCommand16
            // 
            this.sqlSelectCommand16.CommandText = "[BANK_REC_GET_BTPBANKRECECONNECTPROCESSED]";
            this.sqlSelectCommand16.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand16.Connection = this.oleDbBankRecConnection;
        }
    }
}
