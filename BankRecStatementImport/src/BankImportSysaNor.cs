/*
 * Writes imported bank-statement data and import bookkeeping to SQL Server, and reads the
 * checkbook, bank-code and mapping lookups that an import needs. Commands built by
 * InitializeComponent are held in fields and reused. Their instance methods bind the caller's
 * connection and transaction on every call, fill parameter values, execute, and read
 * @RETURN_VALUE. Other methods build a fresh SqlCommand for each call from inline SQL or a
 * procedure name. BANK_REC_CREATE_NEW_IMPORT, BANK_REC_MARK_END_OF_IMPORT and
 * BANK_REC_SAVE_IMPORT_LINE_DATA pass parameter lists to the shared helper ExecuteNonQueryCommand.
 * The caller opens connections and owns transactions, and because the field commands keep their
 * values between calls, calls on one instance should not overlap.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.Collections;
using System.Windows.Forms;

namespace BankRecStatementImport
{
    /// <summary>
    /// Summary description for BankImportSysaNor.
    /// </summary>
    public class BankImportSysaNor : System.ComponentModel.Component
    {
        /// <summary>
        /// Registers the component with the designer container, so disposing the container also
        /// disposes this instance, and then builds the command objects.
        /// </summary>
        public BankImportSysaNor(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            // Every instance method that uses a field command depends on this call. Without it
            // those fields stay null and the first use throws NullReferenceException.
            InitializeComponent();
        }

        /// <summary>
        /// Used when the component is created in code rather than placed on a designer surface.
        /// </summary>
        public BankImportSysaNor()
        {
            // Builds the same set of commands and parameters as the container constructor, so both
            // construction paths give identical behaviour.
            InitializeComponent();
        }

        /// <summary>
        /// The designer commands start out bound to this connection. Each method below replaces it
        /// with the caller's connection before executing, so the connection string here only
        /// matters for a command run without that step.
        /// </summary>
        private System.Data.SqlClient.SqlConnection oleDbConnectionBankImport;
        /// <summary>
        /// Shared by every call of BANK_REC_STATEMENT_WORK_DATA_INSERT_SP. Its typed parameter list
        /// is fixed once in InitializeComponent, and only the values change from call to call.
        /// </summary>
        private System.Data.SqlClient.SqlCommand oleDbCommandInsertBankStatementData;
        private System.Data.SqlClient.SqlCommand sqlCommandBANKRECSTATEMENTPROCESSEDINSERTSP;
        /// <summary>
        /// Only this adapter's InsertCommand is run directly here, by
        /// BANK_REC_IMPORT_FILE_DEF_INSERT_UPDATE. The RowUpdated handler is attached to it.
        /// </summary>
        private System.Data.SqlClient.SqlDataAdapter sqlDataAdapterBANK_REC_IMPORT_FILE_DEF_SELECT;
        /// <summary>
        /// Each of this adapter's four commands is run directly by one of the
        /// BANK_REC_FILE_WO_BANK_CODE methods. The select fills a caller's DataSet through the
        /// adapter's table mapping.
        /// </summary>
        private System.Data.SqlClient.SqlDataAdapter sqlDataAdapterBANK_REC_FILE_WO_BANK_CODE_SELECT;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand2;
        private System.Data.SqlClient.SqlCommand sqlInsertCommand2;
        private System.Data.SqlClient.SqlCommand sqlUpdateCommand2;
        private System.Data.SqlClient.SqlCommand sqlDeleteCommand2;
        private System.Data.SqlClient.SqlConnection sqlConnection1;
        private System.Data.SqlClient.SqlConnection sqlConnection2;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand3;
        private System.Data.SqlClient.SqlCommand sqlInsertCommand1;
        private System.Data.SqlClient.SqlCommand sqlUpdateCommand1;
        private System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
        private System.Data.SqlClient.SqlDataAdapter sqlDataAdapter1;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
        private System.Data.SqlClient.SqlCommand sqlInsertCommand3;
        private System.Data.SqlClient.SqlCommand sqlUpdateCommand3;
        private System.Data.SqlClient.SqlCommand sqlDeleteCommand3;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.oleDbConnectionBankImport = new System.Data.SqlClient.SqlConnection();
            this.oleDbCommandInsertBankStatementData = new System.Data.SqlClient.SqlCommand();
            this.sqlCommandBANKRECSTATEMENTPROCESSEDINSERTSP = new System.Data.SqlClient.SqlCommand();
            this.sqlDataAdapterBANK_REC_IMPORT_FILE_DEF_SELECT = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand3 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand3 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand3 = new System.Data.SqlClient.SqlCommand();
            this.sqlConnection2 = new System.Data.SqlClient.SqlConnection();
            this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            this.sqlDataAdapterBANK_REC_FILE_WO_BANK_CODE_SELECT = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand2 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand2 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand2 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand2 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand3 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlDataAdapter1 = new System.Data.SqlClient.SqlDataAdapter();
            // 
            // oleDbConnectionBankImport
            // 
            this.oleDbConnectionBankImport.ConnectionString = "workstation id=WORKSTATION1;packet size=4096;user id=sa;data source=\"devsql.example\";persis" +
                "t security info=False;initial catalog=TWO";
            this.oleDbConnectionBankImport.FireInfoMessageEventOnUserErrors = false;
            // 
            // oleDbCommandInsertBankStatementData
            // 
            this.oleDbCommandInsertBankStatementData.CommandText = "[BANK_REC_STATEMENT_WORK_DATA_INSERT_SP]";
            this.oleDbCommandInsertBankStatementData.CommandType = System.Data.CommandType.StoredProcedure;
            this.oleDbCommandInsertBankStatementData.Connection = this.oleDbConnectionBankImport;
            this.oleDbCommandInsertBankStatementData.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@BANK", System.Data.SqlDbType.VarChar, 64),
            new System.Data.SqlClient.SqlParameter("@RECORD_TYPE", System.Data.SqlDbType.VarChar, 2),
            new System.Data.SqlClient.SqlParameter("@BANK_NAME", System.Data.SqlDbType.VarChar, 32),
            new System.Data.SqlClient.SqlParameter("@ACCOUNT_NUMBER", System.Data.SqlDbType.VarChar, 32),
            new System.Data.SqlClient.SqlParameter("@ACCOUNT_NAME", System.Data.SqlDbType.VarChar, 32),
            new System.Data.SqlClient.SqlParameter("@CHECK_CLEARED_DATE", System.Data.SqlDbType.DateTime, 8),
            new System.Data.SqlClient.SqlParameter("@BANK_CODE", System.Data.SqlDbType.VarChar, 10),
            new System.Data.SqlClient.SqlParameter("@TRANSACTION_DESCRIPTION", System.Data.SqlDbType.VarChar, 512),
            new System.Data.SqlClient.SqlParameter("@CHECK_CLEARED_AMOUNT", System.Data.SqlDbType.Money, 4),
            new System.Data.SqlClient.SqlParameter("@CHECK_NUMBER", System.Data.SqlDbType.VarChar, 50),
            new System.Data.SqlClient.SqlParameter("@CHECK_NUMBER_USER_INPUT", System.Data.SqlDbType.VarChar, 15),
            new System.Data.SqlClient.SqlParameter("@DT_IMPORT", System.Data.SqlDbType.DateTime, 8),
            new System.Data.SqlClient.SqlParameter("@ADDITIONALINFO", System.Data.SqlDbType.VarChar, 80),
            new System.Data.SqlClient.SqlParameter("@LOCATION", System.Data.SqlDbType.NVarChar, 512),
            new System.Data.SqlClient.SqlParameter("@MERCHANT_ID", System.Data.SqlDbType.NVarChar, 512),
            new System.Data.SqlClient.SqlParameter("@CC_CODE", System.Data.SqlDbType.Char, 1),
            new System.Data.SqlClient.SqlParameter("@REIMPORT", System.Data.SqlDbType.Bit, 1),
            new System.Data.SqlClient.SqlParameter("@SOURCE", System.Data.SqlDbType.NVarChar, 512),
            new System.Data.SqlClient.SqlParameter("@ZERO_DAY_FLOAT", System.Data.SqlDbType.Money, 4),
            new System.Data.SqlClient.SqlParameter("@ONE_DAY_FLOAT", System.Data.SqlDbType.Money, 4),
            new System.Data.SqlClient.SqlParameter("@TWO_DAY_FLOAT", System.Data.SqlDbType.Money, 4),
            new System.Data.SqlClient.SqlParameter("@PAID_TO", System.Data.SqlDbType.VarChar, 65)});
            // 
            // sqlCommandBANKRECSTATEMENTPROCESSEDINSERTSP
            // 
            this.sqlCommandBANKRECSTATEMENTPROCESSEDINSERTSP.CommandText = "[BANK_REC_STATEMENT_PROCESSED_INSERT_SP]";
            this.sqlCommandBANKRECSTATEMENTPROCESSEDINSERTSP.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommandBANKRECSTATEMENTPROCESSEDINSERTSP.Connection = this.oleDbConnectionBankImport;
            this.sqlCommandBANKRECSTATEMENTPROCESSEDINSERTSP.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@BANK", System.Data.SqlDbType.VarChar, 64),
            new System.Data.SqlClient.SqlParameter("@CONTINUE", System.Data.SqlDbType.VarChar, 1)});
            // 
            // sqlDataAdapterBANK_REC_IMPORT_FILE_DEF_SELECT
            // 
            this.sqlDataAdapterBANK_REC_IMPORT_FILE_DEF_SELECT.DeleteCommand = this.sqlDeleteCommand3;
            this.sqlDataAdapterBANK_REC_IMPORT_FILE_DEF_SELECT.InsertCommand = this.sqlInsertCommand3;
            this.sqlDataAdapterBANK_REC_IMPORT_FILE_DEF_SELECT.SelectCommand = this.sqlSelectCommand1;
            this.sqlDataAdapterBANK_REC_IMPORT_FILE_DEF_SELECT.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "BANK_REC_IMPORT_FILE_DEF_SELECT", new System.Data.Common.DataColumnMapping[] {
                                                                                                                                                  new System.Data.Common.DataColumnMapping("FILE_SHORTNAME", "FILE_SHORTNAME"),
                                                                                                                                                  new System.Data.Common.DataColumnMapping("FILE_DESC", "FILE_DESC"),
                                                                                                                                                  new System.Data.Common.DataColumnMapping("FILE_EXTENSION", "FILE_EXTENSION"),
                                                                                                                                                  new System.Data.Common.DataColumnMapping("BANK_NAME", "BANK_NAME"),
                                                                                                                                                  new System.Data.Common.DataColumnMapping("FILE_HAS_CODE", "FILE_HAS_CODE"),
                                                                                                                                                  new System.Data.Common.DataColumnMapping("FIRST_LINE_IS_HEADER", "FIRST_LINE_IS_HEADER"),
                                                                                                                                                  new System.Data.Common.DataColumnMapping("IsActive", "IsActive"),
                                                                                                                                                  new System.Data.Common.DataColumnMapping("SITENAME", "SITENAME"),
                                                                                                                                                  new System.Data.Common.DataColumnMapping("ISFILEMAPPED", "ISFILEMAPPED")})});
            this.sqlDataAdapterBANK_REC_IMPORT_FILE_DEF_SELECT.UpdateCommand = this.sqlUpdateCommand3;
            this.sqlDataAdapterBANK_REC_IMPORT_FILE_DEF_SELECT.RowUpdated += new System.Data.SqlClient.SqlRowUpdatedEventHandler(this.sqlDataAdapterBANK_REC_IMPORT_FILE_DEF_SELECT_RowUpdated);
            // 
            // sqlDeleteCommand3
            // 
            this.sqlDeleteCommand3.CommandText = "[BANK_REC_IMPORT_FILE_DEF_DELETE]";
            this.sqlDeleteCommand3.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlDeleteCommand3.Connection = this.oleDbConnectionBankImport;
            this.sqlDeleteCommand3.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@FILE_SHORTNAME", System.Data.SqlDbType.VarChar, 20, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "FILE_SHORTNAME", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlInsertCommand3
            // 
            this.sqlInsertCommand3.CommandText = "[BANK_REC_IMPORT_FILE_DEF_INSERT_UPDATE]";
            this.sqlInsertCommand3.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlInsertCommand3.Connection = this.oleDbConnectionBankImport;
            this.sqlInsertCommand3.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@FILE_SHORTNAME", System.Data.SqlDbType.VarChar, 20, "FILE_SHORTNAME"),
            new System.Data.SqlClient.SqlParameter("@FILE_DESC", System.Data.SqlDbType.VarChar, 100, "FILE_DESC"),
            new System.Data.SqlClient.SqlParameter("@FILE_EXTENSION", System.Data.SqlDbType.VarChar, 100, "FILE_EXTENSION"),
            new System.Data.SqlClient.SqlParameter("@FILE_HAS_CODE", System.Data.SqlDbType.VarChar, 1, "FILE_HAS_CODE"),
            new System.Data.SqlClient.SqlParameter("@FIRST_LINE_IS_HEADER", System.Data.SqlDbType.VarChar, 1, "FIRST_LINE_IS_HEADER"),
            new System.Data.SqlClient.SqlParameter("@BANK_NAME", System.Data.SqlDbType.VarChar, 100, "BANK_NAME"),
            new System.Data.SqlClient.SqlParameter("@ISACTIVE", System.Data.SqlDbType.VarChar, 1, "ISACTIVE"),
            new System.Data.SqlClient.SqlParameter("@SITENAME", System.Data.SqlDbType.VarChar, 100, "SITENAME"),
            new System.Data.SqlClient.SqlParameter("@ISFILEMAPPED", System.Data.SqlDbType.VarChar, 10, "ISFILEMAPPED")});
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = "[BANK_REC_IMPORT_FILE_DEF_SELECT]";
            this.sqlSelectCommand1.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand1.Connection = this.oleDbConnectionBankImport;
            this.sqlSelectCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@SITENAME", System.Data.SqlDbType.VarChar, 100)});
            // 
            // sqlUpdateCommand3
            // 
            this.sqlUpdateCommand3.CommandText = "[BANK_REC_IMPORT_FILE_DEF_INSERT_UPDATE]";
            this.sqlUpdateCommand3.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlUpdateCommand3.Connection = this.oleDbConnectionBankImport;
            this.sqlUpdateCommand3.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@FILE_SHORTNAME", System.Data.SqlDbType.VarChar, 20, "FILE_SHORTNAME"),
            new System.Data.SqlClient.SqlParameter("@FILE_DESC", System.Data.SqlDbType.VarChar, 100, "FILE_DESC"),
            new System.Data.SqlClient.SqlParameter("@FILE_EXTENSION", System.Data.SqlDbType.VarChar, 100, "FILE_EXTENSION"),
            new System.Data.SqlClient.SqlParameter("@FILE_HAS_CODE", System.Data.SqlDbType.VarChar, 1, "FILE_HAS_CODE"),
            new System.Data.SqlClient.SqlParameter("@FIRST_LINE_IS_HEADER", System.Data.SqlDbType.VarChar, 1, "FIRST_LINE_IS_HEADER"),
            new System.Data.SqlClient.SqlParameter("@BANK_NAME", System.Data.SqlDbType.VarChar, 100, "BANK_NAME"),
            new System.Data.SqlClient.SqlParameter("@ISACTIVE", System.Data.SqlDbType.VarChar, 1, "ISACTIVE"),
            new System.Data.SqlClient.SqlParameter("@SITENAME", System.Data.SqlDbType.VarChar, 100, "SITENAME"),
            new System.Data.SqlClient.SqlParameter("@ISFILEMAPPED", System.Data.SqlDbType.VarChar, 10, "ISFILEMAPPED")});
            // 
            // sqlConnection2
            // 
            this.sqlConnection2.ConnectionString = "workstation id=WORKSTATION2;packet size=4096;user id=sa;data source=\"devsql.example\";persist" +
                " security info=False;initial catalog=TWO";
            this.sqlConnection2.FireInfoMessageEventOnUserErrors = false;
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "workstation id=WORKSTATION2;packet size=4096;user id=sa;data source=sqlhost.example;persist security" +
                " info=False;initial catalog=TWO";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
            // 
            // sqlDataAdapterBANK_REC_FILE_WO_BANK_CODE_SELECT
            // 
            this.sqlDataAdapterBANK_REC_FILE_WO_BANK_CODE_SELECT.DeleteCommand = this.sqlDeleteCommand2;
            this.sqlDataAdapterBANK_REC_FILE_WO_BANK_CODE_SELECT.InsertCommand = this.sqlInsertCommand2;
            this.sqlDataAdapterBANK_REC_FILE_WO_BANK_CODE_SELECT.SelectCommand = this.sqlSelectCommand2;
            this.sqlDataAdapterBANK_REC_FILE_WO_BANK_CODE_SELECT.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "BANK_REC_FILE_WO_BANK_CODE_SELECT", new System.Data.Common.DataColumnMapping[] {
                                                                                                                                                 new System.Data.Common.DataColumnMapping("RowID", "RowID"),
                                                                                                                                                 new System.Data.Common.DataColumnMapping("CHECKBOOKID", "CHECKBOOKID"),
                                                                                                                                                 new System.Data.Common.DataColumnMapping("DocNumber", "DocNumber"),
                                                                                                                                                 new System.Data.Common.DataColumnMapping("Description", "Description"),
                                                                                                                                                 new System.Data.Common.DataColumnMapping("DocDate", "DocDate"),
                                                                                                                                                 new System.Data.Common.DataColumnMapping("DocAmount", "DocAmount"),
                                                                                                                                                 new System.Data.Common.DataColumnMapping("Memo", "Memo"),
                                                                                                                                                 new System.Data.Common.DataColumnMapping("Category", "Category"),
                                                                                                                                                 new System.Data.Common.DataColumnMapping("UserDef1", "UserDef1"),
                                                                                                                                                 new System.Data.Common.DataColumnMapping("UserDef2", "UserDef2"),
                                                                                                                                                 new System.Data.Common.DataColumnMapping("UserDef3", "UserDef3")})});
            this.sqlDataAdapterBANK_REC_FILE_WO_BANK_CODE_SELECT.UpdateCommand = this.sqlUpdateCommand2;
            // 
            // sqlDeleteCommand2
            // 
            this.sqlDeleteCommand2.CommandText = "[BANK_REC_FILE_WO_BANK_CODE_DELETE]";
            this.sqlDeleteCommand2.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlDeleteCommand2.Connection = this.oleDbConnectionBankImport;
            this.sqlDeleteCommand2.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@ROWID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "RowID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlInsertCommand2
            // 
            this.sqlInsertCommand2.CommandText = "[BANK_REC_FILE_WO_BANK_CODE_INSERT]";
            this.sqlInsertCommand2.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlInsertCommand2.Connection = this.oleDbConnectionBankImport;
            this.sqlInsertCommand2.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@CHECKBOOKID", System.Data.SqlDbType.VarChar, 32, "CHECKBOOKID"),
            new System.Data.SqlClient.SqlParameter("@DOCNUMBER", System.Data.SqlDbType.VarChar, 32, "DocNumber"),
            new System.Data.SqlClient.SqlParameter("@DESCRIPTION", System.Data.SqlDbType.VarChar, 255, "Description"),
            new System.Data.SqlClient.SqlParameter("@DOCDATE", System.Data.SqlDbType.DateTime, 8, "DocDate"),
            new System.Data.SqlClient.SqlParameter("@DOCAMOUNT", System.Data.SqlDbType.Money, 4, "DocAmount"),
            new System.Data.SqlClient.SqlParameter("@MEMO", System.Data.SqlDbType.VarChar, 1000, "Memo"),
            new System.Data.SqlClient.SqlParameter("@CATEGORY", System.Data.SqlDbType.VarChar, 255, "Category"),
            new System.Data.SqlClient.SqlParameter("@USERDEF1", System.Data.SqlDbType.VarChar, 255, "UserDef1"),
            new System.Data.SqlClient.SqlParameter("@USERDEF2", System.Data.SqlDbType.VarChar, 255, "UserDef2"),
            new System.Data.SqlClient.SqlParameter("@USERDEF3", System.Data.SqlDbType.VarChar, 255, "UserDef3")});
            // 
            // sqlSelectCommand2
            // 
            this.sqlSelectCommand2.CommandText = "[BANK_REC_FILE_WO_BANK_CODE_SELECT]";
            this.sqlSelectCommand2.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand2.Connection = this.oleDbConnectionBankImport;
            this.sqlSelectCommand2.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@CHECKBOOKID", System.Data.SqlDbType.VarChar, 32),
            new System.Data.SqlClient.SqlParameter("@ROWID", System.Data.SqlDbType.Int, 4)});
            // 
            // sqlUpdateCommand2
            // 
            this.sqlUpdateCommand2.CommandText = "[BANK_REC_FILE_WO_BANK_CODE_UPDATE]";
            this.sqlUpdateCommand2.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlUpdateCommand2.Connection = this.oleDbConnectionBankImport;
            this.sqlUpdateCommand2.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@ROWID", System.Data.SqlDbType.Int, 4, "RowID"),
            new System.Data.SqlClient.SqlParameter("@CHECKBOOKID", System.Data.SqlDbType.VarChar, 32, "CHECKBOOKID"),
            new System.Data.SqlClient.SqlParameter("@DOCNUMBER", System.Data.SqlDbType.VarChar, 32, "DocNumber"),
            new System.Data.SqlClient.SqlParameter("@DESCRIPTION", System.Data.SqlDbType.VarChar, 255, "Description"),
            new System.Data.SqlClient.SqlParameter("@DOCDATE", System.Data.SqlDbType.DateTime, 8, "DocDate"),
            new System.Data.SqlClient.SqlParameter("@DOCAMOUNT", System.Data.SqlDbType.Money, 4, "DocAmount"),
            new System.Data.SqlClient.SqlParameter("@MEMO", System.Data.SqlDbType.VarChar, 1000, "Memo"),
            new System.Data.SqlClient.SqlParameter("@CATEGORY", System.Data.SqlDbType.VarChar, 255, "Category"),
            new System.Data.SqlClient.SqlParameter("@USERDEF1", System.Data.SqlDbType.VarChar, 255, "UserDef1"),
            new System.Data.SqlClient.SqlParameter("@USERDEF2", System.Data.SqlDbType.VarChar, 255, "UserDef2"),
            new System.Data.SqlClient.SqlParameter("@USERDEF3", System.Data.SqlDbType.VarChar, 255, "UserDef3")});
            // 
            // sqlDataAdapter1
            // 
            this.sqlDataAdapter1.DeleteCommand = this.sqlDeleteCommand1;
            this.sqlDataAdapter1.InsertCommand = this.sqlInsertCommand1;
            this.sqlDataAdapter1.SelectCommand = this.sqlSelectCommand3;
            this.sqlDataAdapter1.UpdateCommand = this.sqlUpdateCommand1;

        }
        #endregion
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The flag is true when called from Dispose() and false when called from a finalizer,
            // where other managed objects must not be touched.
            if( disposing )
            {
                // The null check lets Dispose run even when no child components were ever created.
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            // The base Component disposal removes this instance from its site's container and
            // raises Disposed.
            base.Dispose( disposing );
        }

        /// <summary>
        /// Returns the values of BNKACTNM for one checkbook in a single column named "Account
        /// Numbers", sorted ascending.
        /// </summary>
        public static DataSet BANK_REC_GET_SECONDARY_ACCOUNTS_FOR_CHECKBOOKID(SqlConnection cn, SqlTransaction trx, string checkbookID)
        {

            SqlCommand cmd = new SqlCommand();
            DataSet dsBankAdjustmentCode = new DataSet();
            // The column alias runs straight into FROM with no space. SQL Server still parses the
            // query because the closing bracket ends the alias.
            cmd.CommandText = "SELECT BNKACTNM [Account Numbers]" +
                              "FROM   GPCBANKREC_CM00100_EXTENDED " +
                              "WHERE  CHEKBKID = @CHEKBKID " +
                              "ORDER BY 1";
            // A null checkbook id becomes an empty string, which matches no checkbook.
            cmd.Parameters.AddWithValue("@CHEKBKID", checkbookID ?? "");

            // Plain SQL text is required here because the query is inline rather than a stored
            // procedure.
            cmd.CommandType = CommandType.Text;

            // The adapter is only a means of reading the result into a DataSet. Nothing is written
            // back through it.
            SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();

            cmd.Connection = cn;
            // The transaction must belong to cn. If cn has a pending transaction and trx is null,
            // SqlClient refuses to run the command.
            cmd.Transaction = trx;

            try
            {
                sqlDataAdapter.SelectCommand = cmd;
                // Fill opens a closed connection and closes it again afterwards. A connection that
                // was already open, as any connection with a transaction must be, is left open.
                sqlDataAdapter.Fill(dsBankAdjustmentCode);
            }
            catch (SqlException)
            {
            }

            // When a SqlException was swallowed above, the DataSet holds no tables, so callers
            // must check Tables.Count before reading Tables[0].
            return dsBankAdjustmentCode;
        }

        /// <summary>
        /// Lists the bank codes that count as deposits: codes flagged POSITIVE_OR_NEGATIVE = 1,
        /// plus four listed codes included whatever their flag.
        /// </summary>
        public static DataSet BANK_REC_GET_BANK_CODES_FOR_DEPOSITS(SqlConnection cn, SqlTransaction trx)
        {

            SqlCommand cmd = new SqlCommand(
                "SELECT BANK_CODE " +
                "FROM GPCBANKRECTRANSCODESMASTERLIST " +
                "WHERE POSITIVE_OR_NEGATIVE = 1 OR BANK_CODE IN ('397', '469', '566', '695') " + 
                "ORDER BY 1", cn);
            // Unlike the secondary-account lookup, this method has no try/catch, so a SqlException
            // reaches the caller.
            cmd.CommandType = CommandType.Text;
            cmd.Transaction = trx;

            // The adapter takes cmd as its SelectCommand, so the connection and transaction set
            // above apply to Fill.
            SqlDataAdapter myCommand = new SqlDataAdapter(cmd);
            DataSet ds = new DataSet();
            // On success there is one table, named "Table", with a single BANK_CODE column in
            // ascending order.
            myCommand.Fill(ds);

            // An empty table, not null, is returned when no code qualifies.
            return ds;
        }


        /// <summary>
        /// Writes one parsed statement line to the work-data procedure through the shared typed
        /// command. PAID_TO is optional and defaults to an empty string, so older callers can omit
        /// it.
        /// </summary>
        public int BANK_REC_STATEMENT_WORK_DATA_INSERT_SP(
            SqlConnection cn, SqlTransaction trx,
            string BANK, string RECORD_TYPE, string BANK_NAME, string ACCOUNT_NUMBER, string ACCOUNT_NAME, DateTime CHECK_CLEARED_DATE, string BANK_CODE,
            string TRANSACTION_DESCRIPTION, decimal CHECK_CLEARED_AMOUNT, string CHECK_NUMBER, string CHECK_NUMBER_USER_INPUT, DateTime DT_IMPORT,
            string AdditionalInfo, string location, string merchantID, string creditCardType, 
            bool reimport, string sourceFile, decimal ZERO_DAY_FLOAT, decimal ONE_DAY_FLOAT, decimal TWO_DAY_FLOAT, string PAID_TO = "")
        {
            // Connection and transaction are assigned on every call because this command object is
            // shared and reused across calls. Parameter values from one call stay in place until
            // the next call overwrites them.
            oleDbCommandInsertBankStatementData.Connection = cn;
            // Both Connection and Transaction must be set before ExecuteNonQuery, and trx must
            // belong to cn.
            oleDbCommandInsertBankStatementData.Transaction = trx;

            // A null string leaves the parameter value null, and SqlClient then sends the
            // parameter as not supplied, so the procedure's own default or an error decides the
            // outcome. DBNull.Value is what sends a SQL NULL.
            oleDbCommandInsertBankStatementData.Parameters["@BANK"].Value = BANK;
            oleDbCommandInsertBankStatementData.Parameters["@RECORD_TYPE"].Value = RECORD_TYPE;
            oleDbCommandInsertBankStatementData.Parameters["@BANK_NAME"].Value = BANK_NAME;
            oleDbCommandInsertBankStatementData.Parameters["@ACCOUNT_NUMBER"].Value = ACCOUNT_NUMBER;
            oleDbCommandInsertBankStatementData.Parameters["@ACCOUNT_NAME"].Value = ACCOUNT_NAME;
            // The parameter is a SQL datetime, so a value before 1753-01-01, such as
            // DateTime.MinValue, cannot be converted and the call throws before reaching the
            // server.
            oleDbCommandInsertBankStatementData.Parameters["@CHECK_CLEARED_DATE"].Value = CHECK_CLEARED_DATE;
            oleDbCommandInsertBankStatementData.Parameters["@BANK_CODE"].Value = BANK_CODE;
            // Text longer than the declared size, 512 characters here, is cut to that length by
            // SqlClient before sending.
            oleDbCommandInsertBankStatementData.Parameters["@TRANSACTION_DESCRIPTION"].Value = TRANSACTION_DESCRIPTION;
            // The decimal is sent as money, which keeps four decimal places. A value such as
            // 12.345678 therefore rounds to 12.3457.
            oleDbCommandInsertBankStatementData.Parameters["@CHECK_CLEARED_AMOUNT"].Value = CHECK_CLEARED_AMOUNT;
            oleDbCommandInsertBankStatementData.Parameters["@CHECK_NUMBER"].Value = CHECK_NUMBER;
            oleDbCommandInsertBankStatementData.Parameters["@CHECK_NUMBER_USER_INPUT"].Value = CHECK_NUMBER_USER_INPUT;
            oleDbCommandInsertBankStatementData.Parameters["@DT_IMPORT"].Value = DT_IMPORT;
            oleDbCommandInsertBankStatementData.Parameters["@ADDITIONALINFO"].Value = AdditionalInfo;
            oleDbCommandInsertBankStatementData.Parameters["@LOCATION"].Value = location;
            oleDbCommandInsertBankStatementData.Parameters["@MERCHANT_ID"].Value = merchantID;
            oleDbCommandInsertBankStatementData.Parameters["@CC_CODE"].Value = creditCardType;
            // The bool maps to the bit parameter as 1 for true and 0 for false.
            oleDbCommandInsertBankStatementData.Parameters["@REIMPORT"].Value = reimport;

            // The source path goes into an nvarchar(512) parameter, so a path longer than 512
            // characters is truncated.
            oleDbCommandInsertBankStatementData.Parameters["@SOURCE"].Value = sourceFile;

            // The three float amounts are money values, like the cleared amount, and are converted
            // the same way.
            oleDbCommandInsertBankStatementData.Parameters["@ZERO_DAY_FLOAT"].Value = ZERO_DAY_FLOAT;
            oleDbCommandInsertBankStatementData.Parameters["@ONE_DAY_FLOAT"].Value = ONE_DAY_FLOAT;
            oleDbCommandInsertBankStatementData.Parameters["@TWO_DAY_FLOAT"].Value = TWO_DAY_FLOAT;
            // PAID_TO is declared as varchar(65), so a longer payee name reaches the procedure cut
            // to 65 characters.
            oleDbCommandInsertBankStatementData.Parameters["@PAID_TO"].Value = PAID_TO;

            // This throws if cn is not open. A SqlException from the procedure is not caught here
            // and reaches the caller.
            oleDbCommandInsertBankStatementData.ExecuteNonQuery();

            // The cast assumes the procedure always sets a return value; a missing value would
            // make the unboxing throw.
            return (int)oleDbCommandInsertBankStatementData.Parameters["@RETURN_VALUE"].Value;
        }

        /// <summary>
        /// Used for USRDEF1 only routines - can go away when swithced totally over
        /// </summary>
        /// <param name="cn"></param>
        /// <param name="trx"></param>
        /// <param name="BANK"></param>
        /// <param name="RECORD_TYPE"></param>
        /// <param name="BANK_NAME"></param>
        /// <param name="ACCOUNT_NUMBER"></param>
        /// <param name="ACCOUNT_NAME"></param>
        /// <param name="CHECK_CLEARED_DATE"></param>
        /// <param name="BANK_CODE"></param>
        /// <param name="TRANSACTION_DESCRIPTION"></param>
        /// <param name="CHECK_CLEARED_AMOUNT"></param>
        /// <param name="CHECK_NUMBER"></param>
        /// <param name="CHECK_NUMBER_USER_INPUT"></param>
        /// <param name="DT_IMPORT"></param>
        /// <returns></returns>
        public int BANK_REC_STATEMENT_WORK_DATA_INSERT_USRDF1_SP(SqlConnection cn, SqlTransaction trx,
                                                           string BANK, string RECORD_TYPE, string BANK_NAME, string ACCOUNT_NUMBER, string ACCOUNT_NAME,
                                                           DateTime CHECK_CLEARED_DATE, string BANK_CODE, string TRANSACTION_DESCRIPTION,
                                                           decimal CHECK_CLEARED_AMOUNT, string CHECK_NUMBER, string CHECK_NUMBER_USER_INPUT,
                                                           DateTime DT_IMPORT, string AdditionalInfo, bool reimport , string sourceFile)
        {
            // The local variable hides the field of the same name, so the shared typed insert
            // command is left untouched by this call.
            SqlCommand oleDbCommandInsertBankStatementData = new SqlCommand { CommandType = CommandType.StoredProcedure };
            oleDbCommandInsertBankStatementData.Connection = cn;
            oleDbCommandInsertBankStatementData.Transaction = trx;

            // This call builds its own command, so the shared insert command used by
            // BANK_REC_STATEMENT_WORK_DATA_INSERT_SP keeps its text and typed parameters.
            oleDbCommandInsertBankStatementData.CommandText = "BANK_REC_STATEMENT_WORK_DATA_INSERT_USRDF1_SP";

            // The command starts with no parameters, and all entries are untyped
            // AddWithValue entries whose SQL types are inferred from the .NET values.
            oleDbCommandInsertBankStatementData.Parameters.Clear();

            // AddWithValue infers nvarchar for strings and sizes each parameter from its value, so
            // unlike the typed insert, no length limit is applied on the client side.
            oleDbCommandInsertBankStatementData.Parameters.AddWithValue("@BANK", BANK);
            oleDbCommandInsertBankStatementData.Parameters.AddWithValue("@RECORD_TYPE", RECORD_TYPE);
            oleDbCommandInsertBankStatementData.Parameters.AddWithValue("@BANK_NAME", BANK_NAME);
            oleDbCommandInsertBankStatementData.Parameters.AddWithValue("@ACCOUNT_NUMBER", ACCOUNT_NUMBER);
            oleDbCommandInsertBankStatementData.Parameters.AddWithValue("@ACCOUNT_NAME", ACCOUNT_NAME);
            // The inferred type for a DateTime is datetime, so the 1753 lower bound applies here
            // too.
            oleDbCommandInsertBankStatementData.Parameters.AddWithValue("@CHECK_CLEARED_DATE", CHECK_CLEARED_DATE);
            oleDbCommandInsertBankStatementData.Parameters.AddWithValue("@BANK_CODE", BANK_CODE);
            oleDbCommandInsertBankStatementData.Parameters.AddWithValue("@TRANSACTION_DESCRIPTION", TRANSACTION_DESCRIPTION);
            oleDbCommandInsertBankStatementData.Parameters.AddWithValue("@CHECK_CLEARED_AMOUNT", CHECK_CLEARED_AMOUNT);
            oleDbCommandInsertBankStatementData.Parameters.AddWithValue("@CHECK_NUMBER", CHECK_NUMBER);
            oleDbCommandInsertBankStatementData.Parameters.AddWithValue("@CHECK_NUMBER_USER_INPUT", CHECK_NUMBER_USER_INPUT);
            oleDbCommandInsertBankStatementData.Parameters.AddWithValue("@DT_IMPORT", DT_IMPORT);
            oleDbCommandInsertBankStatementData.Parameters.AddWithValue("@ADDITIONALINFO", AdditionalInfo);
            // The USRDF1 route has no location or merchant data, so both are sent as empty strings
            // rather than as missing parameters.
            oleDbCommandInsertBankStatementData.Parameters.AddWithValue("@LOCATION", "");
            oleDbCommandInsertBankStatementData.Parameters.AddWithValue("@MERCHANT_ID", "");
            // The card code is a single space rather than an empty string, which fits the
            // one-character char type the full insert uses for @CC_CODE.
            oleDbCommandInsertBankStatementData.Parameters.AddWithValue("@CC_CODE", " ");
            // The reimport flag and source path pass through unchanged, exactly as in the full
            // insert.
            oleDbCommandInsertBankStatementData.Parameters.AddWithValue("@REIMPORT", reimport);
            oleDbCommandInsertBankStatementData.Parameters.AddWithValue("@SOURCE", sourceFile);

            // This output parameter is named without the @ prefix and is declared Output rather
            // than ReturnValue, so the procedure must expose a matching output argument for the
            // value to arrive.
            SqlParameter outValue = new SqlParameter("RETURN_VALUE", SqlDbType.Int);
            outValue.Direction = ParameterDirection.Output;
            oleDbCommandInsertBankStatementData.Parameters.Add(outValue);
            // The output parameter is read only after this call returns. If the procedure raises
            // an error, the exception leaves before the conversion below.
            oleDbCommandInsertBankStatementData.ExecuteNonQuery();

            // The value is parsed as a 16-bit integer, so a result outside the Int16 range throws
            // here.
            return Convert.ToInt16(outValue.Value.ToString());
        }

        /// <summary>
        /// ExecuteNonQueryCommand with named stored procedure and parameter collection
        /// </summary>
        /// <param name="cn"></param>
        /// <param name="trx"></param>
        /// <param name="CommandName"></param>
        /// <param name="ParamColl"></param>
        /// <returns></returns>
        public int ExecuteNonQueryCommand(SqlConnection cn, SqlTransaction trx, string CommandName, ArrayList ParamColl)
        {
            // A new command is built for each call, so, unlike the field commands, no parameter
            // values carry over from earlier calls.
            SqlCommand cmdExecuteNonQueryCommand = new SqlCommand();

            cmdExecuteNonQueryCommand.CommandType = CommandType.StoredProcedure;
            cmdExecuteNonQueryCommand.CommandText = CommandName;
            cmdExecuteNonQueryCommand.Connection = cn;
            // A null trx runs the procedure outside any transaction, which works only while cn has
            // no pending transaction.
            if (trx != null)
            {
                cmdExecuteNonQueryCommand.Transaction = trx;
            }

            // The caller's SqlParameter objects are attached directly, and a parameter can belong
            // to only one command at a time. Reusing the same list for a second call therefore
            // fails while the first command is still alive.
            foreach (SqlParameter ep in ParamColl)
            {
                // Every item in ParamColl must be a SqlParameter. Anything else makes the foreach
                // cast throw InvalidCastException before the procedure runs.
                cmdExecuteNonQueryCommand.Parameters.Add(ep);
            }

            // The return code is appended after the caller's parameters, so callers must not add
            // their own @RETURN_VALUE.
            SqlParameter outValue = new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 4);
            outValue.Direction = ParameterDirection.ReturnValue;
            cmdExecuteNonQueryCommand.Parameters.Add(outValue);

            // Output parameters in ParamColl hold their values after this call, which is how
            // BANK_REC_CREATE_NEW_IMPORT reads @FILE_IS_NEW.
            cmdExecuteNonQueryCommand.ExecuteNonQuery();
            // The result is the procedure's RETURN status, which is 0 when the procedure ends
            // without an explicit RETURN.
            return (int)cmdExecuteNonQueryCommand.Parameters["@RETURN_VALUE"].Value;
        }

        /// <summary>
        /// ExecuteScalar
        /// </summary>
        /// <param name="cn"></param>
        /// <param name="trx"></param>
        /// <param name="CommandName"></param>
        /// <param name="ParamColl"></param>
        /// <returns></returns>
        public string ExecuteScalar(SqlConnection cn, SqlTransaction trx, string CommandName, ArrayList ParamColl)
        {
            // No @RETURN_VALUE is appended here. The result is the first column of the first row
            // of the first result set.
            SqlCommand cmdExecuteScalarCommand = new SqlCommand();

            cmdExecuteScalarCommand.CommandType = CommandType.StoredProcedure;
            cmdExecuteScalarCommand.CommandText = CommandName;
            cmdExecuteScalarCommand.Connection = cn;
            // The same transaction rule applies as in ExecuteNonQueryCommand: trx may be null only
            // when cn has no pending transaction.
            if (trx != null)
            {
                cmdExecuteScalarCommand.Transaction = trx;
            }

            // Parameters are attached as given, so output parameters in the list can be read after
            // the call.
            foreach (SqlParameter ep in ParamColl)
            {
                cmdExecuteScalarCommand.Parameters.Add(ep);
            }

            // A null result throws here, because ExecuteScalar yields null when no row comes back.
            // DBNull converts to an empty string instead.
            return cmdExecuteScalarCommand.ExecuteScalar().ToString();
        }

        /// <summary>
        /// ExecuteDataSet
        /// </summary>
        /// <param name="cn"></param>
        /// <param name="trx"></param>
        /// <param name="CommandName"></param>
        /// <param name="ParamColl"></param>
        /// <returns></returns>
        public DataSet ExecuteDataSet(SqlConnection cn, SqlTransaction trx, string CommandName, ArrayList ParamColl)
        {
            // Each result set the procedure returns becomes one table, named "Table", "Table1",
            // "Table2" and so on in order.
            SqlCommand cmdExecuteDataSetCommand = new SqlCommand();
            SqlDataAdapter oAdapter = new SqlDataAdapter();
            DataSet oDataSet = new DataSet();

            cmdExecuteDataSetCommand.CommandType = CommandType.StoredProcedure;
            cmdExecuteDataSetCommand.CommandText = CommandName;
            cmdExecuteDataSetCommand.Connection = cn;
            // Leaving trx null is allowed only when cn has no pending transaction.
            if (trx != null)
            {
                cmdExecuteDataSetCommand.Transaction = trx;
            }

            foreach (SqlParameter ep in ParamColl)
            {
                cmdExecuteDataSetCommand.Parameters.Add(ep);
            }

            // The adapter is used only for reading, so none of its insert, update or delete
            // commands are set.
            oAdapter.SelectCommand = cmdExecuteDataSetCommand;
            // Fill opens and closes the connection itself when it is passed in closed; an open
            // connection is left open.
            oAdapter.Fill(oDataSet);

            // Errors are not caught here, so a failed procedure call throws rather than returning
            // an empty DataSet.
            return oDataSet;
        }

        /// <summary>
        /// Reports whether a checkbook's CMUSRDF2 user-defined field is set to "IMPORT ALL BAI".
        /// </summary>
        public static bool ImportAllBaiRecords(SqlConnection cn, SqlTransaction trx, string checkBookID)
        {
            // The default of false is also the result when the query fails or no checkbook
            // matches.
            bool importAllBaiRecords = false;

            try
            {
                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();
                DataSet dsCheckBooks = new DataSet();

                SqlCommand sqlCom = new SqlCommand();
                sqlCom.CommandText = "SELECT CMUSRDF2 FROM   CM00100 WHERE  CHEKBKID = @CHEKBKID";
                // checkBookID must not be null, because Trim is called before the query runs.
                sqlCom.Parameters.AddWithValue("@CHEKBKID", checkBookID.Trim());
                sqlCom.CommandType = CommandType.Text;
                sqlCom.Connection = cn;
                sqlCom.Transaction = trx;

                sqlDataAdapter.SelectCommand = sqlCom;

                sqlDataAdapter.Fill(dsCheckBooks);

                // A successful Fill of a SELECT always creates Tables[0], even with no rows, so
                // only the row count needs checking.
                if (dsCheckBooks.Tables[0].Rows.Count > 0)
                {
                    // Only the first matching checkbook row is examined. The match on "IMPORT ALL
                    // BAI" ignores case and surrounding spaces.
                    if (dsCheckBooks.Tables[0].Rows[0]["CMUSRDF2"].ToString().ToUpper().Trim() == "IMPORT ALL BAI")
                    {
                        // For example, a stored value of " import all bai " gives true, while
                        // "IMPORT ALL BAI RECORDS" gives false.
                        importAllBaiRecords = true;
                    }
                }
            }
            catch (SqlException)
            {
            }

            return importAllBaiRecords;
        }

        /// <summary>
        /// Runs the processed-insert procedure for one bank through the shared field command and
        /// returns its RETURN status.
        /// </summary>
        public int BANK_REC_IMPORT_CLEANUP(SqlConnection cn, SqlTransaction trx, string Bank)
        {
            sqlCommandBANKRECSTATEMENTPROCESSEDINSERTSP.Connection = cn;
            // The transaction is set on every call because the shared command keeps whatever
            // transaction was set on the previous call.
            sqlCommandBANKRECSTATEMENTPROCESSEDINSERTSP.Transaction = trx;

            sqlCommandBANKRECSTATEMENTPROCESSEDINSERTSP.Parameters["@BANK"].Value = Bank;
            // This cleanup always passes "N" for @CONTINUE to the processed-insert procedure.
            sqlCommandBANKRECSTATEMENTPROCESSEDINSERTSP.Parameters["@CONTINUE"].Value = "N";

            // This throws if the procedure raises an error or cn is closed. Nothing is caught
            // here.
            sqlCommandBANKRECSTATEMENTPROCESSEDINSERTSP.ExecuteNonQuery();
            return (int)sqlCommandBANKRECSTATEMENTPROCESSEDINSERTSP.Parameters["@RETURN_VALUE"].Value;
        }

        public static void BANK_REC_SYNCH_CM_RECORDS(SqlConnection cn, string checkbookID)
        {
        }

        /// <summary>
        /// Runs the payment-processing procedure for one checkbook. No result is read back.
        /// </summary>
        public void BANK_REC_PROCESS_MANUAL_PAYMENT(SqlConnection cn, string checkbookID)
        {
            // No transaction is attached to this command, so it cannot run on a connection that
            // has an open transaction.
            using (SqlCommand cmd = new SqlCommand("BANK_REC_CREATE_AP_PROCESS_PAYMENT", cn))
            {
                // The procedure receives only @CHEKBKID, inferred as nvarchar from the string.
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@CHEKBKID", checkbookID);
                // Errors propagate to the caller. The using block disposes the command even when
                // this line throws.
                cmd.ExecuteNonQuery();
            }
        }


        /// <summary>
        /// Stores the fields of one BAI 16 record as rows keyed by idKey, one row for each array
        /// element.
        /// </summary>
        public static void BANK_REC_SAVE_BAI_16_RECORDS(SqlConnection cn, SqlTransaction trx, int idKey, string[] importBaiFields)
        {
            // One command object serves both the delete and every insert that follows, so it keeps
            // the transaction set just below.
            SqlCommand commandDelete = cn.CreateCommand();

            // trx must belong to cn, which CreateCommand has already bound to this command.
            commandDelete.Transaction = trx;

            // The old field rows for this key are removed first, so a re-save replaces the whole
            // record rather than appending to it.
            commandDelete.CommandText = "DELETE FROM GPCBANKREC_BAI_16_RECORDS WHERE ID_KEY = " + idKey.ToString();

            try
            {
                // A failed delete is swallowed, and the inserts below still run, adding to any
                // rows that remain.
                commandDelete.ExecuteNonQuery();
            }
            catch (SqlException)
            {
            }


            StringBuilder sqlCommand;

            // An empty array performs only the delete, which leaves no rows for idKey.
            for (int x = 0; x < importBaiFields.Length; x++)
            {
                // The key and the field number are integers put straight into the text; only the
                // field value goes as a parameter. Field numbers are 1-based, so a three-field
                // array stores FIELD_NUMBER 1, 2 and 3.
                sqlCommand = new StringBuilder("INSERT INTO GPCBANKREC_BAI_16_RECORDS (ID_KEY, FIELD_NUMBER, FIELD_VALUE) VALUES (kkkk, xxxx, @FIELD_VALUE)");

                // For example, idKey 42 with x = 0 gives the text "VALUES (42, 1, @FIELD_VALUE)".
                sqlCommand.Replace("kkkk", idKey.ToString());
                // The placeholders are replaced by position, so each pass builds its text from a
                // fresh StringBuilder rather than editing the previous text.
                sqlCommand.Replace("xxxx", (x + 1).ToString());

                commandDelete.CommandText = sqlCommand.ToString();
                // Clearing is needed because the same command is reused. Without it, the second
                // pass would add a second @FIELD_VALUE and the command would fail.
                commandDelete.Parameters.Clear();
                // A null field is stored as an empty string.
                commandDelete.Parameters.AddWithValue("@FIELD_VALUE", importBaiFields[x] ?? "");

                try
                {
                    // A failing insert is skipped and the loop carries on, so a single bad field
                    // does not stop the remaining fields from being saved.
                    commandDelete.ExecuteNonQuery();
                }
                catch (SqlException)
                {
                }

            }
        }

        /// <summary>
        /// Looks up the bank code mapped to a transaction description and returns an empty string
        /// when no mapping exists or the query fails.
        /// </summary>
        public string BANK_REC_GET_BAI_CODE_MAPPING(SqlConnection cn, SqlTransaction trx, string transactionType)
        {
            // This stays empty on a SQL error, on no match, and when the stored code is NULL,
            // because of the ISNULL in the query.
            string bankCode = "";

            SqlCommand sqlCom = new SqlCommand();
            sqlCom.CommandText =
                "SELECT ISNULL(BANKCODE, '') " +
                "FROM  GPCBANKRECDESCCODEMAPPING " +
                "WHERE RTRIM(DESCRIPTION) = @DESCRIPTION ";
            // A null transaction type is sent as an empty string, so it matches only blank
            // descriptions.
            sqlCom.Parameters.AddWithValue("@DESCRIPTION", transactionType ?? "");
            sqlCom.CommandType = CommandType.Text;
            sqlCom.Connection = cn;
            sqlCom.Transaction = trx;

            SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(sqlCom);
            DataSet dsBaiCodeMapping = new DataSet();

            try
            {
                sqlDataAdapter.Fill(dsBaiCodeMapping);

                // The Tables.Count check guards the indexing that follows, even though a
                // successful Fill of a SELECT creates a table.
                if (dsBaiCodeMapping.Tables.Count > 0)
                {
                    // With several matching rows, the first one returned is used. The query has no
                    // ORDER BY, so which row comes first is not fixed.
                    if (dsBaiCodeMapping.Tables[0].Rows.Count > 0)
                        bankCode = dsBaiCodeMapping.Tables[0].Rows[0][0].ToString();
                }
            }
            catch (SqlException)
            {
            }

            return bankCode;
        }

        /// <summary>
        /// Looks up a credit-card vendor's bank code by vendor name and category. bFound tells "no
        /// mapping" apart from "mapping with an empty code".
        /// </summary>
        public string BANK_REC_GET_CC_VENDOR_BANK_CODE(SqlConnection cn, SqlTransaction trx, string vendorDBA, string category, ref bool bFound)
        {
            string bankCode = "";

            SqlCommand sqlCom = new SqlCommand();
            sqlCom.CommandText =
                "SELECT ISNULL(BANK_CODE, '') " +
                "FROM  GPCBANKRECCREDITCARDMAPPING " +
                "WHERE VENDORDBA = @VENDORDBA AND " +
                "      CATEGORY  = @CATEGORY";
            // A null vendor or category leaves the parameter unsupplied, which SQL Server rejects.
            // The SqlException is swallowed and bFound stays false.
            sqlCom.Parameters.AddWithValue("@VENDORDBA", vendorDBA);
            sqlCom.Parameters.AddWithValue("@CATEGORY", category);
            sqlCom.CommandType = CommandType.Text;
            sqlCom.Connection = cn;
            sqlCom.Transaction = trx;

            SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(sqlCom);
            DataSet dsBaiCodeMapping = new DataSet();

            // bFound is reset before the query, so on a database error it reads false even if a
            // mapping exists. A found mapping whose code is null also returns an empty string, but
            // with bFound true.
            bFound = false;

            try
            {
                sqlDataAdapter.Fill(dsBaiCodeMapping);

                if (dsBaiCodeMapping.Tables.Count > 0)
                {
                    if (dsBaiCodeMapping.Tables[0].Rows.Count > 0)
                    {
                        bFound = true;
                        // For example, a row whose BANK_CODE is NULL gives bFound true with an
                        // empty string, while no row gives bFound false with an empty string.
                        bankCode = dsBaiCodeMapping.Tables[0].Rows[0][0].ToString();
                    }
                }
            }
            catch (SqlException)
            {
            }

            return bankCode;
        }

        /// <summary>
        /// Adds a vendor and category pair to the credit-card mapping table, typically after
        /// BANK_REC_GET_CC_VENDOR_BANK_CODE reports bFound false.
        /// </summary>
        public void BANK_REC_INSERT_CC_VENDOR(SqlConnection cn, SqlTransaction trx, string vendorDBA, string category)
        {
            SqlCommand sqlCom = new SqlCommand();
            // Only the vendor and category are inserted, so the new mapping has no bank code yet.
            // Errors such as a duplicate row are swallowed.
            sqlCom.CommandText =
                "INSERT INTO GPCBANKRECCREDITCARDMAPPING(VENDORDBA, CATEGORY) VALUES (@VENDORDBA, @CATEGORY)";
            // Values are sent as parameters, so vendor names containing apostrophes need no
            // escaping.
            sqlCom.Parameters.AddWithValue("@VENDORDBA", vendorDBA);
            sqlCom.Parameters.AddWithValue("@CATEGORY", category);
            sqlCom.CommandType = CommandType.Text;
            sqlCom.Connection = cn;
            sqlCom.Transaction = trx;

            try
            {
                // Any SqlException is swallowed, so callers cannot tell whether the row was added.
                sqlCom.ExecuteNonQuery();
            }
            catch (SqlException)
            {
            }
        }

        /// <summary>
        /// Saves one import-file definition through the file-definition adapter's insert command
        /// and returns the procedure's RETURN status.
        /// </summary>
        public int BANK_REC_IMPORT_FILE_DEF_INSERT_UPDATE(SqlConnection cn, SqlTransaction trx, string FILE_SHORTNAME, string FILE_DESC,
                                              string FILE_EXTENSION, string BANK_NAME, string FILE_HAS_CODE,
                                              string FIRST_LINE_IS_HEADER, string IsActive, string SITENAME, string ISFILEMAPPED)

        {
            // The adapter's insert command goes to BANK_REC_IMPORT_FILE_DEF_INSERT_UPDATE, the
            // same procedure as its update command.
            sqlDataAdapterBANK_REC_IMPORT_FILE_DEF_SELECT.InsertCommand.Connection = cn;
            // The transaction is set on every call because the shared command keeps whatever
            // transaction was set on the previous call.
            sqlDataAdapterBANK_REC_IMPORT_FILE_DEF_SELECT.InsertCommand.Transaction = trx;

            // The short name is declared as varchar(20), so a longer name is truncated before the
            // procedure sees it.
            sqlDataAdapterBANK_REC_IMPORT_FILE_DEF_SELECT.InsertCommand.Parameters["@FILE_SHORTNAME"].Value = FILE_SHORTNAME;
            sqlDataAdapterBANK_REC_IMPORT_FILE_DEF_SELECT.InsertCommand.Parameters["@FILE_DESC"].Value = FILE_DESC;
            sqlDataAdapterBANK_REC_IMPORT_FILE_DEF_SELECT.InsertCommand.Parameters["@FILE_EXTENSION"].Value = FILE_EXTENSION;
            sqlDataAdapterBANK_REC_IMPORT_FILE_DEF_SELECT.InsertCommand.Parameters["@BANK_NAME"].Value = BANK_NAME;
            sqlDataAdapterBANK_REC_IMPORT_FILE_DEF_SELECT.InsertCommand.Parameters["@FILE_HAS_CODE"].Value = FILE_HAS_CODE;
            sqlDataAdapterBANK_REC_IMPORT_FILE_DEF_SELECT.InsertCommand.Parameters["@FIRST_LINE_IS_HEADER"].Value = FIRST_LINE_IS_HEADER;
            // ISACTIVE, FILE_HAS_CODE and FIRST_LINE_IS_HEADER are each one character, so only the
            // first character of a longer string is sent.
            sqlDataAdapterBANK_REC_IMPORT_FILE_DEF_SELECT.InsertCommand.Parameters["@ISACTIVE"].Value = IsActive;
            sqlDataAdapterBANK_REC_IMPORT_FILE_DEF_SELECT.InsertCommand.Parameters["@SITENAME"].Value = SITENAME;
            sqlDataAdapterBANK_REC_IMPORT_FILE_DEF_SELECT.InsertCommand.Parameters["@ISFILEMAPPED"].Value = ISFILEMAPPED;

            // Errors propagate to the caller. Nothing is caught here.
            sqlDataAdapterBANK_REC_IMPORT_FILE_DEF_SELECT.InsertCommand.ExecuteNonQuery();
            return (int)sqlDataAdapterBANK_REC_IMPORT_FILE_DEF_SELECT.InsertCommand.Parameters["@RETURN_VALUE"].Value;
        }

        /// <summary>
        /// Reads rows for one checkbook and row id into the caller's DataSet through the adapter's
        /// select procedure.
        /// </summary>
        public void BANK_REC_FILE_WO_BANK_CODE_SELECT(SqlConnection cn, string CHECKBOOKID, int RowID, DataSet dsDataset)
        {
            // Only the connection is replaced. The transaction property keeps whatever was last
            // set on this shared select command.
            sqlDataAdapterBANK_REC_FILE_WO_BANK_CODE_SELECT.SelectCommand.Connection = cn;
            // No transaction is set on this select, so running it on a connection with an open
            // transaction makes the command fail.
            sqlDataAdapterBANK_REC_FILE_WO_BANK_CODE_SELECT.SelectCommand.Parameters["@CHECKBOOKID"].Value = CHECKBOOKID;
            // Both parameters are untyped by column, so their values are simply replaced on each
            // call.
            sqlDataAdapterBANK_REC_FILE_WO_BANK_CODE_SELECT.SelectCommand.Parameters["@ROWID"].Value = RowID;

            // Rows are added to the caller's DataSet under the table name
            // BANK_REC_FILE_WO_BANK_CODE_SELECT, set by the adapter's table mapping, and existing
            // rows are not cleared first.
            sqlDataAdapterBANK_REC_FILE_WO_BANK_CODE_SELECT.Fill(dsDataset);
        }

        /// <summary>
        /// Inserts one row for a checkbook without a bank code and returns the procedure's RETURN
        /// status.
        /// </summary>
        public int BANK_REC_FILE_WO_BANK_CODE_INSERT(SqlConnection cn, SqlTransaction trx,
                                                    string CHECKBOOKID,
                                                    string DocNumber,
                                                    string Description,
                                                    DateTime DocDate,
                                                    decimal DocAmount,
                                                    string Memo,
                                                    string Category,
                                                    string UserDef1,
                                                    string UserDef2,
                                                    string UserDef3)

        {
            sqlDataAdapterBANK_REC_FILE_WO_BANK_CODE_SELECT.InsertCommand.Connection = cn;
            // trx must belong to cn, or ExecuteNonQuery throws InvalidOperationException.
            sqlDataAdapterBANK_REC_FILE_WO_BANK_CODE_SELECT.InsertCommand.Transaction = trx;

            sqlDataAdapterBANK_REC_FILE_WO_BANK_CODE_SELECT.InsertCommand.Parameters["@CHECKBOOKID"].Value = CHECKBOOKID;
            sqlDataAdapterBANK_REC_FILE_WO_BANK_CODE_SELECT.InsertCommand.Parameters["@DOCNUMBER"].Value = DocNumber;
            sqlDataAdapterBANK_REC_FILE_WO_BANK_CODE_SELECT.InsertCommand.Parameters["@DESCRIPTION"].Value = Description;
            // DocDate goes into a datetime parameter, so dates before 1753 make the call throw.
            sqlDataAdapterBANK_REC_FILE_WO_BANK_CODE_SELECT.InsertCommand.Parameters["@DOCDATE"].Value = DocDate;
            sqlDataAdapterBANK_REC_FILE_WO_BANK_CODE_SELECT.InsertCommand.Parameters["@DOCAMOUNT"].Value = DocAmount;
            // Memo is declared as varchar(1000), and the other text fields as 255 or 32, so longer
            // values are truncated to those sizes.
            sqlDataAdapterBANK_REC_FILE_WO_BANK_CODE_SELECT.InsertCommand.Parameters["@MEMO"].Value = Memo;
            sqlDataAdapterBANK_REC_FILE_WO_BANK_CODE_SELECT.InsertCommand.Parameters["@CATEGORY"].Value = Category;
            sqlDataAdapterBANK_REC_FILE_WO_BANK_CODE_SELECT.InsertCommand.Parameters["@USERDEF1"].Value = UserDef1;
            sqlDataAdapterBANK_REC_FILE_WO_BANK_CODE_SELECT.InsertCommand.Parameters["@USERDEF2"].Value = UserDef2;
            sqlDataAdapterBANK_REC_FILE_WO_BANK_CODE_SELECT.InsertCommand.Parameters["@USERDEF3"].Value = UserDef3;

            // Errors from the insert procedure propagate to the caller.
            sqlDataAdapterBANK_REC_FILE_WO_BANK_CODE_SELECT.InsertCommand.ExecuteNonQuery();
            return (int)sqlDataAdapterBANK_REC_FILE_WO_BANK_CODE_SELECT.InsertCommand.Parameters["@RETURN_VALUE"].Value;
        }

        /// <summary>
        /// Updates the row identified by RowID with all ten data fields and returns the procedure's
        /// RETURN status.
        /// </summary>
        public int BANK_REC_FILE_WO_BANK_CODE_UPDATE(SqlConnection cn, SqlTransaction trx,
                                                    int RowID,
                                                    string CHECKBOOKID,
                                                    string DocNumber,
                                                    string Description,
                                                    DateTime DocDate,
                                                    decimal DocAmount,
                                                    string Memo,
                                                    string Category,
                                                    string UserDef1,
                                                    string UserDef2,
                                                    string UserDef3)

        {
            sqlDataAdapterBANK_REC_FILE_WO_BANK_CODE_SELECT.UpdateCommand.Connection = cn;
            // The shared update command keeps this transaction until the next call replaces it.
            sqlDataAdapterBANK_REC_FILE_WO_BANK_CODE_SELECT.UpdateCommand.Transaction = trx;

            // RowID is the only key sent, so every other field is overwritten with the values
            // passed in.
            sqlDataAdapterBANK_REC_FILE_WO_BANK_CODE_SELECT.UpdateCommand.Parameters["@ROWID"].Value = RowID;
            sqlDataAdapterBANK_REC_FILE_WO_BANK_CODE_SELECT.UpdateCommand.Parameters["@CHECKBOOKID"].Value = CHECKBOOKID;
            sqlDataAdapterBANK_REC_FILE_WO_BANK_CODE_SELECT.UpdateCommand.Parameters["@DOCNUMBER"].Value = DocNumber;
            sqlDataAdapterBANK_REC_FILE_WO_BANK_CODE_SELECT.UpdateCommand.Parameters["@DESCRIPTION"].Value = Description;
            sqlDataAdapterBANK_REC_FILE_WO_BANK_CODE_SELECT.UpdateCommand.Parameters["@DOCDATE"].Value = DocDate;
            sqlDataAdapterBANK_REC_FILE_WO_BANK_CODE_SELECT.UpdateCommand.Parameters["@DOCAMOUNT"].Value = DocAmount;
            sqlDataAdapterBANK_REC_FILE_WO_BANK_CODE_SELECT.UpdateCommand.Parameters["@MEMO"].Value = Memo;
            sqlDataAdapterBANK_REC_FILE_WO_BANK_CODE_SELECT.UpdateCommand.Parameters["@CATEGORY"].Value = Category;
            sqlDataAdapterBANK_REC_FILE_WO_BANK_CODE_SELECT.UpdateCommand.Parameters["@USERDEF1"].Value = UserDef1;
            sqlDataAdapterBANK_REC_FILE_WO_BANK_CODE_SELECT.UpdateCommand.Parameters["@USERDEF2"].Value = UserDef2;
            sqlDataAdapterBANK_REC_FILE_WO_BANK_CODE_SELECT.UpdateCommand.Parameters["@USERDEF3"].Value = UserDef3;

            // Errors propagate to the caller. Nothing is caught here.
            sqlDataAdapterBANK_REC_FILE_WO_BANK_CODE_SELECT.UpdateCommand.ExecuteNonQuery();
            return (int)sqlDataAdapterBANK_REC_FILE_WO_BANK_CODE_SELECT.UpdateCommand.Parameters["@RETURN_VALUE"].Value;
        }

        /// <summary>
        /// Despite the shared name, this three-argument overload runs the adapter's delete command,
        /// BANK_REC_FILE_WO_BANK_CODE_DELETE, for the given row.
        /// </summary>
        public int BANK_REC_FILE_WO_BANK_CODE_UPDATE(SqlConnection cn, SqlTransaction trx, int RowID)
        {
            // The delete command is the adapter's field command, so its connection and transaction
            // are rebound here in the same way as for update.
            sqlDataAdapterBANK_REC_FILE_WO_BANK_CODE_SELECT.DeleteCommand.Connection = cn;
            sqlDataAdapterBANK_REC_FILE_WO_BANK_CODE_SELECT.DeleteCommand.Transaction = trx;

            sqlDataAdapterBANK_REC_FILE_WO_BANK_CODE_SELECT.DeleteCommand.Parameters["@ROWID"].Value = RowID;

            // The return status is read the same way as in the other adapter-command methods.
            sqlDataAdapterBANK_REC_FILE_WO_BANK_CODE_SELECT.DeleteCommand.ExecuteNonQuery();
            return (int)sqlDataAdapterBANK_REC_FILE_WO_BANK_CODE_SELECT.DeleteCommand.Parameters["@RETURN_VALUE"].Value;
        }

        /// <summary>
        /// Resolves the checkbook id for a bank account and transit number through a stored
        /// procedure, returning an empty string when there is no unique match.
        /// </summary>
        public static string BANK_REC_GET_CHECKBOOKID_FOR_ACCOUNT(SqlConnection cn, SqlTransaction trx, string accountNumber, string transitNumber)
        {

            // An empty string is also the result after a database error, once the message box has
            // been closed.
            string checkbookid = "";

            SqlCommand cmd = new SqlCommand();
            DataSet ds = new DataSet();

            // Char parameters are fixed-length, so values shorter than 15 and 9 characters reach
            // the procedure padded with spaces.
            SqlParameter param1 = new SqlParameter("@ACCOUNT_NUMBER", SqlDbType.Char, 15);
            // A null account number leaves the parameter unsupplied, which the procedure rejects
            // unless it declares a default.
            param1.Value = accountNumber;

            SqlParameter param2 = new SqlParameter("@TRANSIT_NUMBER", SqlDbType.Char, 9);
            param2.Value = transitNumber;

            cmd.Parameters.Add(param1);
            cmd.Parameters.Add(param2);

            // The result set must contain a column named CHEKBKID, because it is read by name
            // below.
            cmd.CommandText = "BANK_REC_GET_CHECKBOOKID_FOR_ACCOUNT_NUMBER";
            cmd.CommandType = CommandType.StoredProcedure;

            SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();

            cmd.Connection = cn;
            // trx must belong to cn. A null trx works only when cn has no pending transaction.
            cmd.Transaction = trx;

            try
            {
                sqlDataAdapter.SelectCommand = cmd;
                // Fill creates Tables[0] even when no rows match, so the row check below does not
                // index a missing table.
                sqlDataAdapter.Fill(ds);

                // A checkbook id is returned only when exactly one row matches. Zero or several
                // matches give an empty string.
                if (ds.Tables[0].Rows.Count == 1)
                {
                    // Trim removes any leading or trailing spaces from the stored id before it is
                    // returned.
                    checkbookid = ds.Tables[0].Rows[0]["CHEKBKID"].ToString().Trim();
                }
            }
            catch (SqlException e)
            {
                // A database error is shown in a message box instead of being raised, so this
                // method can block on UI when called from a non-interactive path.
                MessageBox.Show(e.Message);
            }
            finally
            {
            }

            return checkbookid;
        }

        /// <summary>
        /// Registers a new import of a file for a checkbook and reports through bFileIsNew whether
        /// the server treats the file as new. The RETURN status is returned.
        /// </summary>
        public int BANK_REC_CREATE_NEW_IMPORT(SqlConnection cn, SqlTransaction trx, string checkbookID, string importFile, string importFormat,
            string importFileHeader, uint importFileChecksum, ref bool bFileIsNew)
        {
            // True is set first so the ref flag has a defined value even when the procedure's
            // result is not read back.
            bFileIsNew = true;
            ArrayList lParam = new ArrayList();

            //  CheckbookID
            SqlParameter CHECKBOOKID = new SqlParameter();
            CHECKBOOKID.ParameterName = "@CHECKBOOKID";
            CHECKBOOKID.Size = 50;
            CHECKBOOKID.SqlDbType = SqlDbType.VarChar;
            CHECKBOOKID.Value = checkbookID;
            // The parameters are collected in an ArrayList because ExecuteNonQueryCommand attaches
            // each one to its command in list order.
            lParam.Add(CHECKBOOKID);

            //  Import File
            SqlParameter IMPORT_FILE = new SqlParameter();
            IMPORT_FILE.ParameterName = "@IMPORT_FILE";
            IMPORT_FILE.Size = 512;
            IMPORT_FILE.SqlDbType = SqlDbType.VarChar;
            IMPORT_FILE.Value = importFile;
            // The file path is declared as varchar(512), so a longer path is truncated.
            lParam.Add(IMPORT_FILE);

            //  Import File Format
            SqlParameter IMPORT_FORMAT = new SqlParameter();
            IMPORT_FORMAT.ParameterName = "@IMPORT_FORMAT";
            IMPORT_FORMAT.Size = 80;
            IMPORT_FORMAT.SqlDbType = SqlDbType.VarChar;
            IMPORT_FORMAT.Value = importFormat;
            lParam.Add(IMPORT_FORMAT);

            //  Import File Header
            SqlParameter IMPORT_FILE_HEADER = new SqlParameter();
            IMPORT_FILE_HEADER.ParameterName = "@IMPORT_FILE_HEADER";
            IMPORT_FILE_HEADER.Size = 128;
            IMPORT_FILE_HEADER.SqlDbType = SqlDbType.VarChar;
            IMPORT_FILE_HEADER.Value = importFileHeader;
            // The header text is cut to 128 characters by the parameter size.
            lParam.Add(IMPORT_FILE_HEADER);

            SqlParameter IMPORT_FILE_CHECKSUM = new SqlParameter();
            IMPORT_FILE_CHECKSUM.ParameterName = "@IMPORT_FILE_CHECKSUM";
            IMPORT_FILE_CHECKSUM.Size = 4;
            IMPORT_FILE_CHECKSUM.SqlDbType = SqlDbType.Int;
            // importFileChecksum is a uint sent as a SQL int; the conversion into a 32-bit int
            // parameter fails for checksums above 2147483647 instead of wrapping to a negative
            // value.
            IMPORT_FILE_CHECKSUM.Value = importFileChecksum;
            lParam.Add(IMPORT_FILE_CHECKSUM);

            //  OUTPUT Parameter - file is new
            SqlParameter FILE_IS_NEW = new SqlParameter();
            FILE_IS_NEW.ParameterName = "@FILE_IS_NEW";
            FILE_IS_NEW.Size = 1;
            FILE_IS_NEW.SqlDbType = SqlDbType.Bit;
            // The procedure reports through an output bit rather than a result set; it is read
            // back only when the return code is not -1.
            FILE_IS_NEW.Direction = ParameterDirection.Output;
            lParam.Add(FILE_IS_NEW);

            // The return status comes from the @RETURN_VALUE parameter that ExecuteNonQueryCommand
            // appends after these six.
            int retVal = this.ExecuteNonQueryCommand(cn, trx, "BANK_REC_CREATE_NEW_IMPORT", lParam);

            // On a -1 return bFileIsNew keeps the true set on entry, so callers must check the
            // return code before trusting the flag.
            if (retVal != -1)
                bFileIsNew = (bool)FILE_IS_NEW.Value;

            // Callers use the return code both as the import result and as the -1 signal checked
            // above.
            return retVal;
        }

        /// <summary>
        /// Records how many records an import produced. The procedure's return status is discarded.
        /// </summary>
        public void BANK_REC_MARK_END_OF_IMPORT(SqlConnection cn, SqlTransaction trx, int importID, int numberOfRecords)
        {
            ArrayList lParam = new ArrayList();

            SqlParameter IMPORTID = new SqlParameter();
            IMPORTID.ParameterName = "@IMPORTID";
            IMPORTID.Size = 4;
            IMPORTID.SqlDbType = SqlDbType.Int;
            IMPORTID.Value = importID;
            // Parameter order follows the list. Names, not positions, bind them to the procedure's
            // arguments.
            lParam.Add(IMPORTID);

            SqlParameter NUMBER_OF_RECORDS = new SqlParameter();
            NUMBER_OF_RECORDS.ParameterName = "@NUMBER_OF_RECORDS";
            NUMBER_OF_RECORDS.Size = 4;
            NUMBER_OF_RECORDS.SqlDbType = SqlDbType.Int;
            NUMBER_OF_RECORDS.Value = numberOfRecords;
            lParam.Add(NUMBER_OF_RECORDS);

            // Errors still propagate from ExecuteNonQueryCommand, even though its result is
            // ignored.
            this.ExecuteNonQueryCommand(cn, trx, "BANK_REC_MARK_END_OF_IMPORT", lParam);
        }

        /// <summary>
        /// Saves one raw line of an import file against its import id.
        /// </summary>
        public void BANK_REC_SAVE_IMPORT_LINE_DATA(SqlConnection cn, SqlTransaction trx, int importID, string lineData)
        {
            ArrayList lParam = new ArrayList();

            SqlParameter IMPORTID = new SqlParameter();
            IMPORTID.ParameterName = "@IMPORTID";
            IMPORTID.Size = 4;
            IMPORTID.SqlDbType = SqlDbType.Int;
            IMPORTID.Value = importID;
            lParam.Add(IMPORTID);

            // replace apostrophe with two apostrophe's for scripting
            string scriptLineData = lineData.Replace("'", "''");

            SqlParameter LINE_DATA = new SqlParameter();
            LINE_DATA.ParameterName = "@LINE_DATA";
            // The line is declared as varchar(512), so a line longer than 512 characters is stored
            // truncated.
            LINE_DATA.Size = 512;
            LINE_DATA.SqlDbType = SqlDbType.VarChar;
            LINE_DATA.Value = scriptLineData;
            lParam.Add(LINE_DATA);

            // Each call creates a separate command and round trip, so saving N lines costs N
            // procedure calls.
            this.ExecuteNonQueryCommand(cn, trx, "BANK_REC_SAVE_IMPORT_LINE_DATA", lParam);
        }

        private void sqlDataAdapterBANK_REC_IMPORT_FILE_DEF_SELECT_RowUpdated(object sender, System.Data.SqlClient.SqlRowUpdatedEventArgs e)
        {
        }
    }
}
