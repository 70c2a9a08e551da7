/*
 * Wraps stored procedures that store and read bank-statement file-format definitions, the column
 * names of each format, the mappings from those columns to product columns, and the list of file
 * types. The designer section builds data adapters and commands with fixed procedure names and
 * typed parameters; each public method then points its command at the company connection from
 * GPAddIn, fills in trimmed parameter values, runs Fill or ExecuteNonQuery, and closes the
 * connection. The commands are instance fields, so parameter values set by one call remain on them
 * until the next call overwrites them.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;


namespace BankRec
{
    /// <summary>
    /// Derives from Component so it can be placed in a designer container; all its data access goes
    /// through stored procedures.
    /// </summary>
    public class ImportFiles : System.ComponentModel.Component
    {
        /// <summary>
        /// Holds the file-format select, delete and insert/update commands; the insert and update
        /// commands call the same insert-or-update procedure.
        /// </summary>
        private System.Data.SqlClient.SqlDataAdapter sqlDataAdapterGetFileFormat;
        private System.Data.SqlClient.SqlConnection sqlConnection1;
        private System.Data.SqlClient.SqlDataAdapter sqlDataAdapterGetMapping;
        private System.Data.SqlClient.SqlCommand sqlCommandInsertMapping;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand2;
        private System.Data.SqlClient.SqlDataAdapter sqlDataAdapterGetFileTypes;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand3;
        private System.Data.SqlClient.SqlDataAdapter sqlDataAdapterBANK_REC_GPCIMPORTFILEFORMATCOLUMNSSELECT;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand4;
        private System.Data.SqlClient.SqlCommand sqlCommandBANK_REC_GPCIMPORTFILEFORMATEASYEBANKRECCOLUMNMAPPINGINSERT;
        private System.Data.SqlClient.SqlCommand sqlCommandBANK_REC_PopulateMappingTable;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand5;
        private System.Data.SqlClient.SqlCommand sqlInsertCommand2;
        private System.Data.SqlClient.SqlCommand sqlUpdateCommand2;
        private System.Data.SqlClient.SqlCommand sqlDeleteCommand2;
        private System.Data.SqlClient.SqlDataAdapter sqlDataAdapter1;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
        private System.Data.SqlClient.SqlCommand sqlInsertCommand1;
        private System.Data.SqlClient.SqlCommand sqlUpdateCommand1;
        private System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
        /// <summary>
        /// Stays null unless the designer adds child components, which is why Dispose checks it.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Registering with the container means the container disposes this component when it is
        /// itself disposed.
        /// </summary>
        public ImportFiles(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            InitializeComponent();
        }
        public ImportFiles()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Child components are released only on an explicit Dispose, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        /// 
        private void InitializeComponent()
        {
            this.sqlDataAdapterGetFileFormat = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlDataAdapterGetMapping = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand2 = new System.Data.SqlClient.SqlCommand();
            this.sqlCommandInsertMapping = new System.Data.SqlClient.SqlCommand();
            this.sqlDataAdapterGetFileTypes = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand3 = new System.Data.SqlClient.SqlCommand();
            this.sqlDataAdapterBANK_REC_GPCIMPORTFILEFORMATCOLUMNSSELECT = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand4 = new System.Data.SqlClient.SqlCommand();
            this.sqlCommandBANK_REC_GPCIMPORTFILEFORMATEASYEBANKRECCOLUMNMAPPINGINSERT = new System.Data.SqlClient.SqlCommand();
            this.sqlCommandBANK_REC_PopulateMappingTable = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand5 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand2 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand2 = new System.Data.SqlClient.SqlCommand();
            this.sqlDeleteCommand2 = new System.Data.SqlClient.SqlCommand();
            this.sqlDataAdapter1 = new System.Data.SqlClient.SqlDataAdapter();
            // 
            // sqlDataAdapterGetFileFormat
            // 
            this.sqlDataAdapterGetFileFormat.DeleteCommand = this.sqlDeleteCommand1;
            this.sqlDataAdapterGetFileFormat.InsertCommand = this.sqlInsertCommand1;
            this.sqlDataAdapterGetFileFormat.SelectCommand = this.sqlSelectCommand1;
            this.sqlDataAdapterGetFileFormat.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "BANK_REC_GPCIMPORTFILEBANKRECFILEFORMATS_SELECTBYSITENAMESHORTNAME", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("FielFormatShortName", "FielFormatShortName"),
                        new System.Data.Common.DataColumnMapping("FielFormatDescription", "FielFormatDescription"),
                        new System.Data.Common.DataColumnMapping("FileType", "FileType"),
                        new System.Data.Common.DataColumnMapping("WorkBookName", "WorkBookName"),
                        new System.Data.Common.DataColumnMapping("FileExtension", "FileExtension"),
                        new System.Data.Common.DataColumnMapping("FileHasBAICode", "FileHasBAICode"),
                        new System.Data.Common.DataColumnMapping("FIRST_LINE_IS_HEADER", "FIRST_LINE_IS_HEADER"),
                        new System.Data.Common.DataColumnMapping("BANK_NAME", "BANK_NAME"),
                        new System.Data.Common.DataColumnMapping("SITENAME", "SITENAME"),
                        new System.Data.Common.DataColumnMapping("ISACTIVE", "ISACTIVE"),
                        new System.Data.Common.DataColumnMapping("FileName", "FileName")})});
            this.sqlDataAdapterGetFileFormat.UpdateCommand = this.sqlUpdateCommand1;
            // 
            // sqlDeleteCommand1
            // 
            this.sqlDeleteCommand1.CommandText = "[BANK_REC_GPCIMPORTFILEBANKRECFILEFORMATS_DELETE]";
            this.sqlDeleteCommand1.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlDeleteCommand1.Connection = this.sqlConnection1;
            this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((System.Byte)(0)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null));
            this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FIELFORMATSHORTNAME", System.Data.SqlDbType.VarChar, 32, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "FielFormatShortName", System.Data.DataRowVersion.Original, null));
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "workstation id=WORKSTATION1;packet size=4096;user id=sa;data source=\"dbserver.example\";persist s" +
                "ecurity info=False;initial catalog=TWO";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
            // 
            // sqlInsertCommand1
            // 
            this.sqlInsertCommand1.CommandText = "[BANK_REC_GPCIMPORTFILEBANKRECFILEFORMATS_INSERTUPDATE]";
            this.sqlInsertCommand1.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlInsertCommand1.Connection = this.sqlConnection1;
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((System.Byte)(0)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FIELFORMATSHORTNAME", System.Data.SqlDbType.VarChar, 32, "FielFormatShortName"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FIELFORMATDESCRIPTION", System.Data.SqlDbType.VarChar, 100, "FielFormatDescription"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FILETYPE", System.Data.SqlDbType.VarChar, 100, "FileType"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@WORKBOOKNAME", System.Data.SqlDbType.VarChar, 100, "WorkBookName"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FILEEXTENSION", System.Data.SqlDbType.VarChar, 100, "FileExtension"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FILEHASBAICODE", System.Data.SqlDbType.VarChar, 1, "FileHasBAICode"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FIRST_LINE_IS_HEADER", System.Data.SqlDbType.VarChar, 1, "FIRST_LINE_IS_HEADER"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BANK_NAME", System.Data.SqlDbType.VarChar, 100, "BANK_NAME"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SITENAME", System.Data.SqlDbType.VarChar, 100, "SITENAME"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ISACTIVE", System.Data.SqlDbType.VarChar, 1, "ISACTIVE"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FILENAME", System.Data.SqlDbType.VarChar, 255, "FileName"));
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = "[BANK_REC_GPCIMPORTFILEBANKRECFILEFORMATS_SELECTBYSITENAME]";
            this.sqlSelectCommand1.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand1.Connection = this.sqlConnection1;
            this.sqlSelectCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((System.Byte)(0)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null));
            this.sqlSelectCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FIELFORMATSHORTNAME", System.Data.SqlDbType.VarChar, 32));
            this.sqlSelectCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SITENAME", System.Data.SqlDbType.VarChar, 100));
            // 
            // sqlUpdateCommand1
            // 
            this.sqlUpdateCommand1.CommandText = "[BANK_REC_GPCIMPORTFILEBANKRECFILEFORMATS_INSERTUPDATE]";
            this.sqlUpdateCommand1.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlUpdateCommand1.Connection = this.sqlConnection1;
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((System.Byte)(0)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FIELFORMATSHORTNAME", System.Data.SqlDbType.VarChar, 32, "FielFormatShortName"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FIELFORMATDESCRIPTION", System.Data.SqlDbType.VarChar, 100, "FielFormatDescription"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FILETYPE", System.Data.SqlDbType.VarChar, 100, "FileType"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@WORKBOOKNAME", System.Data.SqlDbType.VarChar, 100, "WorkBookName"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FILEEXTENSION", System.Data.SqlDbType.VarChar, 100, "FileExtension"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FILEHASBAICODE", System.Data.SqlDbType.VarChar, 1, "FileHasBAICode"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FIRST_LINE_IS_HEADER", System.Data.SqlDbType.VarChar, 1, "FIRST_LINE_IS_HEADER"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BANK_NAME", System.Data.SqlDbType.VarChar, 100, "BANK_NAME"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SITENAME", System.Data.SqlDbType.VarChar, 100, "SITENAME"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ISACTIVE", System.Data.SqlDbType.VarChar, 1, "ISACTIVE"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FILENAME", System.Data.SqlDbType.VarChar, 255, "FileName"));
            // 
            // sqlDataAdapterGetMapping
            // 
            this.sqlDataAdapterGetMapping.SelectCommand = this.sqlSelectCommand2;
            this.sqlDataAdapterGetMapping.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "BANK_REC_GPCIMPORTFILEFORMATEASYEBANKRECCOLUMNMAPPING_SELECT", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("Product", "Product"),
                        new System.Data.Common.DataColumnMapping("EasyEBankRecColumnName", "EasyEBankRecColumnName"),
                        new System.Data.Common.DataColumnMapping("FileFormatShortName", "FileFormatShortName"),
                        new System.Data.Common.DataColumnMapping("FileFormatColumnName", "FileFormatColumnName")})});
            // 
            // sqlSelectCommand2
            // 
            this.sqlSelectCommand2.CommandText = "[BANK_REC_GPCIMPORTFILEFORMATEASYEBANKRECCOLUMNMAPPING_SELECT]";
            this.sqlSelectCommand2.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand2.Connection = this.sqlConnection1;
            this.sqlSelectCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((System.Byte)(0)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null));
            this.sqlSelectCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PRODUCT", System.Data.SqlDbType.VarChar, 32));
            this.sqlSelectCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FILEFORMATSHORTNAME", System.Data.SqlDbType.VarChar, 32));
            // 
            // sqlCommandInsertMapping
            // 
            this.sqlCommandInsertMapping.CommandText = "[BANK_REC_GPCIMPORTFILEFORMATCOLUMNSINSERT]";
            this.sqlCommandInsertMapping.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommandInsertMapping.Connection = this.sqlConnection1;
            this.sqlCommandInsertMapping.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((System.Byte)(0)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null));
            this.sqlCommandInsertMapping.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FILEFORMATSHORTNAME", System.Data.SqlDbType.VarChar, 32));
            this.sqlCommandInsertMapping.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FILEFORMATCOLUMNNAME", System.Data.SqlDbType.VarChar, 100));
            this.sqlDataAdapterGetFileTypes.SelectCommand = this.sqlSelectCommand3;
            this.sqlDataAdapterGetFileTypes.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "BANK_REC_GPCIMPORTFILEBANKRECFILEFORMATSGETFILETYPE", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("ValueText", "ValueText"),
                        new System.Data.Common.DataColumnMapping("DisplayText", "DisplayText"),
            new System.Data.Common.DataColumnMapping("Sort", "Sort")})});
            // 
            // sqlSelectCommand3
            // 
            this.sqlSelectCommand3.CommandText = "[BANK_REC_GPCIMPORTFILEBANKRECFILEFORMATSGETFILETYPE]";
            this.sqlSelectCommand3.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand3.Connection = this.sqlConnection1;
            this.sqlSelectCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((System.Byte)(0)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null));
            // 
            // sqlDataAdapterBANK_REC_GPCIMPORTFILEFORMATCOLUMNSSELECT
            // 
            this.sqlDataAdapterBANK_REC_GPCIMPORTFILEFORMATCOLUMNSSELECT.SelectCommand = this.sqlSelectCommand4;
            this.sqlDataAdapterBANK_REC_GPCIMPORTFILEFORMATCOLUMNSSELECT.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "BANK_REC_GPCIMPORTFILEFORMATCOLUMNSSELECT", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("FileFormatShortName", "FileFormatShortName"),
            new System.Data.Common.DataColumnMapping("FileFormatColumnName", "FileFormatColumnName")})});
            // 
            // sqlSelectCommand4
            // 
            this.sqlSelectCommand4.CommandText = "[BANK_REC_GPCIMPORTFILEFORMATCOLUMNSSELECT]";
            this.sqlSelectCommand4.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand4.Connection = this.sqlConnection1;
            this.sqlSelectCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((System.Byte)(0)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null));
            this.sqlSelectCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FILEFORMATSHORTNAME", System.Data.SqlDbType.VarChar, 32));
            // 
            // sqlCommandBANK_REC_GPCIMPORTFILEFORMATEASYEBANKRECCOLUMNMAPPINGINSERT
            // 
            this.sqlCommandBANK_REC_GPCIMPORTFILEFORMATEASYEBANKRECCOLUMNMAPPINGINSERT.CommandText = "[BANK_REC_GPCIMPORTFILEFORMATEASYEBANKRECCOLUMNMAPPINGINSERT]";
            this.sqlCommandBANK_REC_GPCIMPORTFILEFORMATEASYEBANKRECCOLUMNMAPPINGINSERT.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommandBANK_REC_GPCIMPORTFILEFORMATEASYEBANKRECCOLUMNMAPPINGINSERT.Connection = this.sqlConnection1;
            this.sqlCommandBANK_REC_GPCIMPORTFILEFORMATEASYEBANKRECCOLUMNMAPPINGINSERT.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((System.Byte)(0)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null));
            this.sqlCommandBANK_REC_GPCIMPORTFILEFORMATEASYEBANKRECCOLUMNMAPPINGINSERT.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PRODUCT", System.Data.SqlDbType.VarChar, 32));
            this.sqlCommandBANK_REC_GPCIMPORTFILEFORMATEASYEBANKRECCOLUMNMAPPINGINSERT.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EASYEBANKRECCOLUMNNAME", System.Data.SqlDbType.VarChar, 100));
            this.sqlCommandBANK_REC_GPCIMPORTFILEFORMATEASYEBANKRECCOLUMNMAPPINGINSERT.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FILEFORMATSHORTNAME", System.Data.SqlDbType.VarChar, 32));
            this.sqlCommandBANK_REC_GPCIMPORTFILEFORMATEASYEBANKRECCOLUMNMAPPINGINSERT.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FILEFORMATCOLUMNNAME", System.Data.SqlDbType.VarChar, 100));
            this.sqlCommandBANK_REC_GPCIMPORTFILEFORMATEASYEBANKRECCOLUMNMAPPINGINSERT.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EBANKRECDEFAULTVALUE", System.Data.SqlDbType.VarChar, 100));
            // 
            // sqlCommandBANK_REC_PopulateMappingTable
            // 
            this.sqlCommandBANK_REC_PopulateMappingTable.CommandText = "[BANK_REC_IMPORTFILEPOPULATEMAPPINGTABLE]";
            this.sqlCommandBANK_REC_PopulateMappingTable.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommandBANK_REC_PopulateMappingTable.Connection = this.sqlConnection1;
            this.sqlCommandBANK_REC_PopulateMappingTable.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((System.Byte)(0)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null));
            this.sqlCommandBANK_REC_PopulateMappingTable.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PRODUCT", System.Data.SqlDbType.VarChar, 32));
            this.sqlCommandBANK_REC_PopulateMappingTable.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FILEFORMATSHORTNAME", System.Data.SqlDbType.VarChar, 32));
            this.sqlCommandBANK_REC_PopulateMappingTable.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BANK", System.Data.SqlDbType.VarChar, 64));
            // 
            // sqlDataAdapter1
            // 
            this.sqlDataAdapter1.DeleteCommand = this.sqlDeleteCommand2;
            this.sqlDataAdapter1.InsertCommand = this.sqlInsertCommand2;
            this.sqlDataAdapter1.SelectCommand = this.sqlSelectCommand5;
            this.sqlDataAdapter1.UpdateCommand = this.sqlUpdateCommand2;
        }
        #endregion
        /// <summary>
        /// Provides the connection to SQL DB Server
        /// </summary>
        public SqlConnection GetGPSystemConnection()
        {
            // Opens the shared GPAddIn system connection and returns the static field, so every
            // caller gets the same connection object.
            GPAddIn.OpenGPConnection();
            return GPAddIn.connDyn;
        }

        /// <summary>
        /// Provides the connection to SQL DB Server
        /// </summary>
        public SqlConnection GetGPCompanyConnection()
        {
            // Every data method in this class uses this company connection and closes it when
            // done, so the next method opens it again.
            GPAddIn.OpenConnection();
            return GPAddIn.conn;
        }

        /// <summary>
        /// Fills the file-format table in dsDataSet, filtered by short name and site name.
        /// </summary>
        public void BANK_REC_GPCIMPORTFILEBANKRECFILEFORMATS_SELECTBYSITENAMESHORTNAME(string FielFormatShortName, string SiteName, ImportFilesDataSet dsDataSet)
        {
            SqlConnection conn = null;
            conn = GetGPCompanyConnection();
            sqlDataAdapterGetFileFormat.SelectCommand.Connection = conn;
            // A blank or whitespace-only argument is sent as SQL NULL; for example, "  " trims to
            // "" and becomes DBNull, while a non-blank value such as "ABC " is sent as given,
            // untrimmed. A null argument throws at Trim before any database work.
            sqlDataAdapterGetFileFormat.SelectCommand.Parameters["@FIELFORMATSHORTNAME"].Value = FielFormatShortName.Trim() == "" ? Convert.DBNull : FielFormatShortName;
            sqlDataAdapterGetFileFormat.SelectCommand.Parameters["@SITENAME"].Value = SiteName.Trim() == "" ? Convert.DBNull : SiteName; 

            // Fill uses the "Table" mapping, so rows land in the dataset table named after the
            // procedure, with columns matched by name.
            sqlDataAdapterGetFileFormat.Fill(dsDataSet);
            // Close is reached only if Fill returns normally; an exception skips it.
            conn.Close();
        }

        public void BANK_REC_GPCIMPORTFILEBANKRECFILEFORMATS_DELETE(string FielFormatShortName)
        {
            SqlConnection conn = null;
            conn = GetGPCompanyConnection();
            sqlDataAdapterGetFileFormat.DeleteCommand.Connection = conn;
            // The row to delete is identified only by the trimmed short name; the other format
            // fields play no part.
            sqlDataAdapterGetFileFormat.DeleteCommand.Parameters["@FIELFORMATSHORTNAME"].Value = FielFormatShortName.Trim();

            // The command is executed directly rather than through the adapter's Update, so no
            // DataRow or row version is involved.
            sqlDataAdapterGetFileFormat.DeleteCommand.ExecuteNonQuery();
            conn.Close();
        }
        
        /// <summary>
        /// Sends all eleven fields through the insert command; the matching update command calls
        /// the same procedure, so whether a row is added or changed is decided in the database.
        /// </summary>
        public void BANK_REC_GPCIMPORTFILEBANKRECFILEFORMATS_INSERTUPDATE(string FielFormatShortName, string FielFormatDescription, string FileType, string WorkBookName, string FileExtension, string FileHasBAICode, string FIRST_LINE_IS_HEADER, string BANK_NAME, string SITENAME, string ISACTIVE, string FileName)
        {
            SqlConnection conn = null;
            conn = GetGPCompanyConnection();
            sqlDataAdapterGetFileFormat.InsertCommand.Connection = conn;
            // Each argument is trimmed, so any null argument throws here before the procedure
            // runs; the declared sizes (32 for the short name, 1 for the flags, 255 for the file
            // name) bound what each parameter carries.
            sqlDataAdapterGetFileFormat.InsertCommand.Parameters["@FIELFORMATSHORTNAME"].Value = FielFormatShortName.Trim();
            sqlDataAdapterGetFileFormat.InsertCommand.Parameters["@FIELFORMATDESCRIPTION"].Value = FielFormatDescription.Trim();
            sqlDataAdapterGetFileFormat.InsertCommand.Parameters["@FILETYPE"].Value = FileType.Trim();
            sqlDataAdapterGetFileFormat.InsertCommand.Parameters["@WORKBOOKNAME"].Value = WorkBookName.Trim();
            sqlDataAdapterGetFileFormat.InsertCommand.Parameters["@FILEEXTENSION"].Value = FileExtension.Trim();
            sqlDataAdapterGetFileFormat.InsertCommand.Parameters["@FILEHASBAICODE"].Value = FileHasBAICode.Trim();
            sqlDataAdapterGetFileFormat.InsertCommand.Parameters["@FIRST_LINE_IS_HEADER"].Value = FIRST_LINE_IS_HEADER.Trim();
            sqlDataAdapterGetFileFormat.InsertCommand.Parameters["@BANK_NAME"].Value = BANK_NAME.Trim();
            sqlDataAdapterGetFileFormat.InsertCommand.Parameters["@SITENAME"].Value = SITENAME.Trim();
            sqlDataAdapterGetFileFormat.InsertCommand.Parameters["@ISACTIVE"].Value = ISACTIVE.Trim();
            sqlDataAdapterGetFileFormat.InsertCommand.Parameters["@FILENAME"].Value = FileName.Trim();

            sqlDataAdapterGetFileFormat.InsertCommand.ExecuteNonQuery();
            conn.Close();
        }
        
        /// <summary>
        /// Records one column name for a file format; call once per column to build the format's
        /// column list.
        /// </summary>
        public void BANK_REC_GPCIMPORTFILEFORMATCOLUMNSINSERT(string FileFormatShortName, string FileFormatColumnName)
        {
            SqlConnection conn = null;
            conn = GetGPCompanyConnection();
            sqlCommandInsertMapping.Connection = conn;
            sqlCommandInsertMapping.Parameters["@FILEFORMATSHORTNAME"].Value = FileFormatShortName.Trim();
            sqlCommandInsertMapping.Parameters["@FILEFORMATCOLUMNNAME"].Value = FileFormatColumnName.Trim();
            
            sqlCommandInsertMapping.ExecuteNonQuery();
            conn.Close();
        }

        /// <summary>
        /// Reads back the column names stored for one format into the mapped dataset table.
        /// </summary>
        public void BANK_REC_GPCIMPORTFILEFORMATCOLUMNSSELECT(string FileFormatShortName, ImportFilesDataSet dsDataSet)
        {
            SqlConnection conn = null;
            conn = GetGPCompanyConnection();
            sqlDataAdapterBANK_REC_GPCIMPORTFILEFORMATCOLUMNSSELECT.SelectCommand.Connection = conn;
            sqlDataAdapterBANK_REC_GPCIMPORTFILEFORMATCOLUMNSSELECT.SelectCommand.Parameters["@FILEFORMATSHORTNAME"].Value = FileFormatShortName.Trim();

            sqlDataAdapterBANK_REC_GPCIMPORTFILEFORMATCOLUMNSSELECT.Fill(dsDataSet);
            conn.Close();
        }

        /// <summary>
        /// Loads the product-to-format column mappings for one product and format pair into
        /// dsDataSet.
        /// </summary>
        public void BANK_REC_GPCIMPORTFILEFORMATEASYEBANKRECCOLUMNMAPPING_SELECT(string Product, string FileFormatShortName, ImportFilesDataSet dsDataSet)
        {
            SqlConnection conn = null;
            conn = GetGPCompanyConnection();
            sqlDataAdapterGetMapping.SelectCommand.Connection = conn;
            sqlDataAdapterGetMapping.SelectCommand.Parameters["@PRODUCT"].Value = Product.Trim();
            sqlDataAdapterGetMapping.SelectCommand.Parameters["@FILEFORMATSHORTNAME"].Value = FileFormatShortName.Trim();

            sqlDataAdapterGetMapping.Fill(dsDataSet);
            conn.Close();
        }
       
        /// <summary>
        /// Stores one mapping from a product column to a file-format column, together with the
        /// default value passed in EBankRecDefaultValue.
        /// </summary>
        public void BANK_REC_GPCIMPORTFILEFORMATEASYEBANKRECCOLUMNMAPPINGINSERT(string Product, string EasyEBankRecColumnName, string FileFormatShortName, string FileFormatColumnName, string EBankRecDefaultValue)
        {
            SqlConnection conn = null;
            conn = GetGPCompanyConnection();
            // The command is reused across calls, so each parameter is overwritten here before
            // execution.
            sqlCommandBANK_REC_GPCIMPORTFILEFORMATEASYEBANKRECCOLUMNMAPPINGINSERT .Connection = conn;
            sqlCommandBANK_REC_GPCIMPORTFILEFORMATEASYEBANKRECCOLUMNMAPPINGINSERT.Parameters["@PRODUCT"].Value = Product.Trim();
            sqlCommandBANK_REC_GPCIMPORTFILEFORMATEASYEBANKRECCOLUMNMAPPINGINSERT.Parameters["@EASYEBANKRECCOLUMNNAME"].Value = EasyEBankRecColumnName.Trim();
            sqlCommandBANK_REC_GPCIMPORTFILEFORMATEASYEBANKRECCOLUMNMAPPINGINSERT.Parameters["@FILEFORMATSHORTNAME"].Value = FileFormatShortName.Trim();
            sqlCommandBANK_REC_GPCIMPORTFILEFORMATEASYEBANKRECCOLUMNMAPPINGINSERT.Parameters["@FILEFORMATCOLUMNNAME"].Value = FileFormatColumnName.Trim();
            sqlCommandBANK_REC_GPCIMPORTFILEFORMATEASYEBANKRECCOLUMNMAPPINGINSERT.Parameters["@EBANKRECDEFAULTVALUE"].Value = EBankRecDefaultValue.Trim();

            sqlCommandBANK_REC_GPCIMPORTFILEFORMATEASYEBANKRECCOLUMNMAPPINGINSERT.ExecuteNonQuery();
            conn.Close();
        }
        
        /// <summary>
        /// Gets the file Types
        /// </summary>
        /// <param name="dsDataSet">DataSet Object</param>
        public void GetFileTypes(ImportFilesDataSet dsDataSet)
        {
            SqlConnection conn = null;
            conn = GetGPCompanyConnection();
            sqlDataAdapterGetFileTypes.SelectCommand.Connection = conn;
            sqlDataAdapterGetFileTypes.Fill(dsDataSet);
            conn.Close();
        }
        
        /// <summary>
        /// Runs the procedure that builds the mapping table for a product, format and bank; the
        /// bank name parameter is sized at 64.
        /// </summary>
        public void BANK_REC_PopulateMappingTable(string Product, string FileFormatShortName, string BANK)
        {
            SqlConnection conn = null;
            conn = GetGPCompanyConnection();
            sqlCommandBANK_REC_PopulateMappingTable.Connection = conn;
            sqlCommandBANK_REC_PopulateMappingTable.Parameters["@PRODUCT"].Value = Product.Trim();
            sqlCommandBANK_REC_PopulateMappingTable.Parameters["@FILEFORMATSHORTNAME"].Value = FileFormatShortName.Trim();
            sqlCommandBANK_REC_PopulateMappingTable.Parameters["@BANK"].Value = BANK.Trim();

            sqlCommandBANK_REC_PopulateMappingTable.ExecuteNonQuery();
            conn.Close();
        }
       
        /// <summary>
        /// Executes the named stored procedure with the given parameter collection
        /// </summary>
        /// <param name="CommandName">Stored procedure name</param>
        /// <param name="ParamColl">Parameters to pass</param>
        /// <returns>The stored procedure's return value</returns>
        public int ExecuteNonQueryCommand(string CommandName, ArrayList ParamColl)
        {
            SqlCommand SelectCommArr = new SqlCommand();
            
            SqlConnection conn = new SqlConnection();
            
            conn = GetGPCompanyConnection();
            SelectCommArr.CommandType = CommandType.StoredProcedure;
            SelectCommArr.CommandText = CommandName;
            SelectCommArr.Connection = conn;

            // Every element of ParamColl must be a SqlParameter, or the loop throws
            // InvalidCastException; a SqlParameter can belong to only one parameter collection at
            // a time, so passing the same instances to a second call throws ArgumentException.
            foreach (SqlParameter pr in ParamColl)
            {
                SelectCommArr.Parameters.Add(pr);
            }

            // The return-value parameter is added after the caller's parameters, so a caller must
            // not supply one named @RETURN_VALUE.
            SqlParameter param = new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 4);
            param.Direction = ParameterDirection.ReturnValue;
            SelectCommArr.Parameters.Add(param);
            SelectCommArr.ExecuteNonQuery();
            conn.Close();
            // The return value is read after the connection is closed; it is filled in by
            // ExecuteNonQuery, and SQL Server returns 0 from a procedure that sets no explicit
            // return value.
            return (int)SelectCommArr.Parameters["@RETURN_VALUE"].Value;
        }
    }
}
