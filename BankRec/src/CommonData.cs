/*
 * Wraps three stored procedures: a lookup that fills a CommonDataSet, a note update, and a
 * journal-entry reversal that returns a new entry number. Each call gets a new company connection
 * from DatabaseInterface, points the designer-built command at it, sets the parameters, runs the
 * command and closes the connection in a finally block. The designer connection string is
 * therefore replaced before any command runs. Because the commands are fields, parameter values
 * from one call stay set until the next call overwrites them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections.Generic;

using System.Security;
using Microsoft.Win32;
using System.ServiceProcess;

namespace BankRec
{
	/// <summary>
	/// Common data for the Bank Reconciliation screens.
	/// </summary>
	public class CommonData : System.ComponentModel.Component
	{

        /// <summary>
        /// Adapter whose select command maps the procedure's result to a table named
        /// BANK_REC_LOOKUP_FIND_SP, with columns of the same names.
        /// </summary>
        private System.Data.SqlClient.SqlDataAdapter sqlDataAdapterBANK_REC_LOOKUP_FIND_SP;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
        private System.Data.SqlClient.SqlConnection sqlConnection1;
        private System.Data.SqlClient.SqlCommand sqlCommandBANK_REC_NOTEINDEX_UPDATE_SP;
        private System.Data.SqlClient.SqlCommand sqlCommandBANK_REC_JRNENTRY_REVERSE_SP;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

		/// <summary>
		/// Empty constructor - needed for WinForm.
		/// </summary>
		public CommonData(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			// Adding itself to the container lets the container dispose it.
			InitializeComponent();
		}
		public CommonData()
		{
			//
			// Required to Edit Initialize Component properties
			//
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.sqlDataAdapterBANK_REC_LOOKUP_FIND_SP = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            this.sqlCommandBANK_REC_NOTEINDEX_UPDATE_SP = new System.Data.SqlClient.SqlCommand();
            this.sqlCommandBANK_REC_JRNENTRY_REVERSE_SP = new System.Data.SqlClient.SqlCommand();
            // 
            // sqlDataAdapterBANK_REC_LOOKUP_FIND_SP
            // 
            this.sqlDataAdapterBANK_REC_LOOKUP_FIND_SP.SelectCommand = this.sqlSelectCommand1;
            this.sqlDataAdapterBANK_REC_LOOKUP_FIND_SP.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "BANK_REC_LOOKUP_FIND_SP", new System.Data.Common.DataColumnMapping[] {
                                                                                                                                       new System.Data.Common.DataColumnMapping("NOTEINDX", "NOTEINDX"),
                                                                                                                                       new System.Data.Common.DataColumnMapping("DATE1", "DATE1"),
                                                                                                                                       new System.Data.Common.DataColumnMapping("TIME1", "TIME1"),
                                                                                                                                       new System.Data.Common.DataColumnMapping("DEX_ROW_ID", "DEX_ROW_ID"),
                                                                                                                                       new System.Data.Common.DataColumnMapping("TXTFIELD", "TXTFIELD")})});
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = "[BANK_REC_LOOKUP_FIND_SP]";
            this.sqlSelectCommand1.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand1.Connection = this.sqlConnection1;
            this.sqlSelectCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((System.Byte)(0)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null));
            this.sqlSelectCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SOURCETYPE", System.Data.SqlDbType.VarChar, 15));
            this.sqlSelectCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@VALUE", System.Data.SqlDbType.VarChar, 50));
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "workstation id=WORKSTATION1;packet size=4096;user id=sa;data source=\"dev-sql.example\";persist" +
                " security info=False;initial catalog=TWO";
            // 
            // sqlCommandBANK_REC_NOTEINDEX_UPDATE_SP
            // 
            this.sqlCommandBANK_REC_NOTEINDEX_UPDATE_SP.CommandText = "[BANK_REC_NOTEINDEX_UPDATE_SP]";
            this.sqlCommandBANK_REC_NOTEINDEX_UPDATE_SP.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommandBANK_REC_NOTEINDEX_UPDATE_SP.Connection = this.sqlConnection1;
            this.sqlCommandBANK_REC_NOTEINDEX_UPDATE_SP.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((System.Byte)(0)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null));
            this.sqlCommandBANK_REC_NOTEINDEX_UPDATE_SP.Parameters.Add(new System.Data.SqlClient.SqlParameter("@COMMENT", System.Data.SqlDbType.VarChar, 8000));
            this.sqlCommandBANK_REC_NOTEINDEX_UPDATE_SP.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NOTEINDEX", System.Data.SqlDbType.Decimal, 9, System.Data.ParameterDirection.Input, false, ((System.Byte)(19)), ((System.Byte)(5)), "", System.Data.DataRowVersion.Current, null));
            this.sqlCommandBANK_REC_NOTEINDEX_UPDATE_SP.Parameters.Add(new System.Data.SqlClient.SqlParameter("@DOCNUMBR", System.Data.SqlDbType.VarChar, 50));
            this.sqlCommandBANK_REC_NOTEINDEX_UPDATE_SP.Parameters.Add(new System.Data.SqlClient.SqlParameter("@JRNENTRY", System.Data.SqlDbType.Int));
            // 
            // sqlCommandBANK_REC_JRNENTRY_REVERSE_SP
            // 
            this.sqlCommandBANK_REC_JRNENTRY_REVERSE_SP.CommandText = "[BANK_REC_JRNENTRY_REVERSE_SP]";
            this.sqlCommandBANK_REC_JRNENTRY_REVERSE_SP.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommandBANK_REC_JRNENTRY_REVERSE_SP.Connection = this.sqlConnection1;
            this.sqlCommandBANK_REC_JRNENTRY_REVERSE_SP.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((System.Byte)(0)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null));
            this.sqlCommandBANK_REC_JRNENTRY_REVERSE_SP.Parameters.Add(new System.Data.SqlClient.SqlParameter("@JRNENTRY", System.Data.SqlDbType.Int, 4));
            this.sqlCommandBANK_REC_JRNENTRY_REVERSE_SP.Parameters.Add(new System.Data.SqlClient.SqlParameter("@POSTDATE", System.Data.SqlDbType.DateTime, 8));
            this.sqlCommandBANK_REC_JRNENTRY_REVERSE_SP.Parameters.Add(new System.Data.SqlClient.SqlParameter("@JRNL_NEW", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Output, false, ((System.Byte)(0)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null));

		}
		#endregion

		/// <summary>
		/// Get a System connection to MS SQL.
		/// </summary>
		/// <returns>An open system connection.</returns>
		public SqlConnection GetGPSystemConnection()
		{
			// Delegates to DatabaseInterface; the caller owns the returned connection and must
			// close it.
			return DatabaseInterface.GetGPSystemConnection();
		}

		/// <summary>
		/// Get a company connection to MS SQL.
		/// </summary>
		/// <returns>An open company connection.</returns>
		public SqlConnection GetGPCompanyConnection()
		{
			// Every procedure wrapper below gets its connection through this method.
			return DatabaseInterface.GetGPCompanyConnection();
		}
		#region GP

		///<summary>Get fill adapter for GP function SearchNote.</summary>
		public void BANK_REC_LOOKUP_FIND_SP(String SourceType, String Value, CommonDataSet dsDataSet)
		{
			SqlConnection gpCompanyConnection = null;
			try
			{
				// The finally block closes the connection even when Fill throws. Fill adds its
				// rows to dsDataSet without clearing existing rows first.
				gpCompanyConnection = GetGPCompanyConnection();
				this.sqlDataAdapterBANK_REC_LOOKUP_FIND_SP.SelectCommand.Connection = gpCompanyConnection;
				// SOURCETYPE is sent as up to 15 characters and VALUE as up to 50, per the
				// parameter sizes.
				this.sqlDataAdapterBANK_REC_LOOKUP_FIND_SP.SelectCommand.Parameters["@SOURCETYPE"].Value = SourceType;
				this.sqlDataAdapterBANK_REC_LOOKUP_FIND_SP.SelectCommand.Parameters["@VALUE"].Value = Value;
				this.sqlDataAdapterBANK_REC_LOOKUP_FIND_SP.Fill(dsDataSet);
			}
			finally
			{
				if (gpCompanyConnection != null) gpCompanyConnection.Close();
			}
		}

		///<summary>Get proc for GP function DEX_SYNC_GL_NOTE_UPDATE</summary>
		public void BANK_REC_NOTEINDEX_UPDATE_SP(String COMMENT, Decimal NOTEINDEX, String DOCNUMBR, Int32 JRNENTRY)
		{
			SqlConnection gpCompanyConnection = null;
			try
			{
				gpCompanyConnection = GetGPCompanyConnection();
				this.sqlCommandBANK_REC_NOTEINDEX_UPDATE_SP.Connection = gpCompanyConnection;
				this.sqlCommandBANK_REC_NOTEINDEX_UPDATE_SP.Parameters["@COMMENT"].Value = COMMENT;
				// NOTEINDEX is sent as a decimal with precision 19 and scale 5.
				this.sqlCommandBANK_REC_NOTEINDEX_UPDATE_SP.Parameters["@NOTEINDEX"].Value = NOTEINDEX;
				this.sqlCommandBANK_REC_NOTEINDEX_UPDATE_SP.Parameters["@DOCNUMBR"].Value = DOCNUMBR;
				this.sqlCommandBANK_REC_NOTEINDEX_UPDATE_SP.Parameters["@JRNENTRY"].Value = JRNENTRY;
				// ExecuteNonQuery needs an open connection, so this relies on
				// GetGPCompanyConnection returning one that is already open.
				this.sqlCommandBANK_REC_NOTEINDEX_UPDATE_SP.ExecuteNonQuery();
			}
			finally
			{
				if (gpCompanyConnection != null) gpCompanyConnection.Close();
			}
		}

		///<summary>Get proc for GP function DEX_SYNC_GL_JRNENTRY_REVERSE</summary>
		public void BANK_REC_JRNENTRY_REVERSE_SP(Int32 JRNENTRY, DateTime POSTDATE, ref Int32 JRNL_NEW)
		{
			SqlConnection gpCompanyConnection = null;
			try
			{
				gpCompanyConnection = GetGPCompanyConnection();
				this.sqlCommandBANK_REC_JRNENTRY_REVERSE_SP.Connection = gpCompanyConnection;
				this.sqlCommandBANK_REC_JRNENTRY_REVERSE_SP.Parameters["@JRNENTRY"].Value = JRNENTRY;
				this.sqlCommandBANK_REC_JRNENTRY_REVERSE_SP.Parameters["@POSTDATE"].Value = POSTDATE;
				this.sqlCommandBANK_REC_JRNENTRY_REVERSE_SP.ExecuteNonQuery();
				// The output is read only after execution. If the procedure leaves @JRNL_NEW null,
				// the Int32 cast throws and JRNL_NEW stays unchanged.
				JRNL_NEW = (Int32)this.sqlCommandBANK_REC_JRNENTRY_REVERSE_SP.Parameters["@JRNL_NEW"].Value;
			}
			finally
			{
				// Closing here also covers a failed execute, so no company connection stays open
				// after these calls.
				if (gpCompanyConnection != null) gpCompanyConnection.Close();
			}
		}



		#endregion


	}
}
