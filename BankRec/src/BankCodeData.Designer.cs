namespace BankRec
{
	/// <summary>
	/// Summary description for BankCodeData.
	/// </summary>
	public class BankCodeData : System.ComponentModel.Component
	{
		private System.Data.SqlClient.SqlConnection oleDbBankRecConnection   ;
		private System.Data.SqlClient.SqlDataAdapter sqlDataAdapterPopulatePosNeg;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand5;
		private System.Data.SqlClient.SqlCommand sqlCommandCheckIfNewBankCodes   ;
		private System.Data.SqlClient.SqlDataAdapter sqlDataAdapterBankCodes;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand1;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand1;
		private System.Data.SqlClient.SqlConnection sqlConnection1;
		private System.Data.SqlClient.SqlDataAdapter sqlDataAdapterCompanyCodes;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand2;
		private System.Data.SqlClient.SqlConnection sqlConnection2;
		private System.Data.SqlClient.SqlDataAdapter sqlDataAdapterPopulateAccounts;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand3;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public BankCodeData(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
		}

		public BankCodeData()
		{
			InitializeComponent();
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.oleDbBankRecConnection = new System.Data.SqlClient.SqlConnection();
            this.sqlDataAdapterPopulatePosNeg = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand5 = new System.Data.SqlClient.SqlCommand();
            this.sqlCommandCheckIfNewBankCodes = new System.Data.SqlClient.SqlCommand();
            this.sqlDataAdapterBankCodes = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            this.sqlDataAdapterCompanyCodes = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand2 = new System.Data.SqlClient.SqlCommand();
            this.sqlConnection2 = new System.Data.SqlClient.SqlConnection();
            this.sqlDataAdapterPopulateAccounts = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand3 = new System.Data.SqlClient.SqlCommand();
            // 
            // oleDbBankRecConnection
            // 
            this.oleDbBankRecConnection.ConnectionString = "workstation id=DEVPC1;packet size=4096;user id=sa;data source=\"dbserver.example\";persis" +
    "t security info=False;initial catalog=TWO";
            // 
            // sqlDataAdapterPopulatePosNeg
            // 
            this.sqlDataAdapterPopulatePosNeg.SelectCommand = this.sqlSelectCommand5;
            this.sqlDataAdapterPopulatePosNeg.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "BANK_REC_POPULATE_POSORNEGDROPDOWN_SP", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("ValueText", "ValueText"),
                        new System.Data.Common.DataColumnMapping("DisplayText", "DisplayText")})});
            // 
            // sqlSelectCommand5
            // 
            this.sqlSelectCommand5.CommandText = "[BANK_REC_POPULATE_POSORNEGDROPDOWN_SP]";
            this.sqlSelectCommand5.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand5.Connection = this.oleDbBankRecConnection;
            this.sqlSelectCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null));
            // 
            // sqlCommandCheckIfNewBankCodes
            // 
            this.sqlCommandCheckIfNewBankCodes.CommandText = "[BANK_REC_CHECK_IF_NEW_BANKCODES_SP]";
            this.sqlCommandCheckIfNewBankCodes.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommandCheckIfNewBankCodes.Connection = this.oleDbBankRecConnection;
            this.sqlCommandCheckIfNewBankCodes.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null));
            // 
            // sqlDataAdapterBankCodes
            // 
            this.sqlDataAdapterBankCodes.DeleteCommand = this.sqlDeleteCommand1;
            this.sqlDataAdapterBankCodes.InsertCommand = this.sqlInsertCommand1;
            this.sqlDataAdapterBankCodes.SelectCommand = this.sqlSelectCommand1;
            this.sqlDataAdapterBankCodes.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "BANK_REC_BANKCODE_SELECT", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("BANK_CODE", "BANK_CODE"),
                        new System.Data.Common.DataColumnMapping("CHECKBOOKID", "CHECKBOOKID"),
                        new System.Data.Common.DataColumnMapping("BANK_DESCRIPTION", "BANK_DESCRIPTION"),
                        new System.Data.Common.DataColumnMapping("FL_SHOW_IN_FV", "FL_SHOW_IN_FV"),
                        new System.Data.Common.DataColumnMapping("POSITIVE_OR_NEGATIVE", "POSITIVE_OR_NEGATIVE"),
                        new System.Data.Common.DataColumnMapping("ID_ORDERBY", "ID_ORDERBY"),
                        new System.Data.Common.DataColumnMapping("ID_KEY", "ID_KEY"),
                        new System.Data.Common.DataColumnMapping("ACCOUNT_INDEX_FROM_COMP_CREDIT", "ACCOUNT_INDEX_FROM_COMP_CREDIT"),
                        new System.Data.Common.DataColumnMapping("ACCOUNT_INDEX_FROM_COMP_DEBIT", "ACCOUNT_INDEX_FROM_COMP_DEBIT"),
                        new System.Data.Common.DataColumnMapping("COMPANY_TO", "COMPANY_TO"),
                        new System.Data.Common.DataColumnMapping("ACCOUNT_INDEX_TO_COMP_CREDIT", "ACCOUNT_INDEX_TO_COMP_CREDIT"),
                        new System.Data.Common.DataColumnMapping("ACCOUNT_INDEX_TO_COMP_DEBIT", "ACCOUNT_INDEX_TO_COMP_DEBIT"),
                        new System.Data.Common.DataColumnMapping("ACCOUNT_DESC_TO_COMP_CREDIT", "ACCOUNT_DESC_TO_COMP_CREDIT"),
                        new System.Data.Common.DataColumnMapping("ACCOUNT_DESC_TO_COMP_DEBIT", "ACCOUNT_DESC_TO_COMP_DEBIT"),
                        new System.Data.Common.DataColumnMapping("COMPANY_TO_CHECKBOOKID", "COMPANY_TO_CHECKBOOKID"),
                        new System.Data.Common.DataColumnMapping("ACCOUNT_NUMBER_TO_COMP_CREDIT", "ACCOUNT_NUMBER_TO_COMP_CREDIT"),
                        new System.Data.Common.DataColumnMapping("ACCOUNT_NUMBER_TO_COMP_DEBIT", "ACCOUNT_NUMBER_TO_COMP_DEBIT"),
                        new System.Data.Common.DataColumnMapping("AUTOMATIC", "AUTOMATIC")})});
            this.sqlDataAdapterBankCodes.UpdateCommand = this.sqlUpdateCommand1;
            // 
            // sqlDeleteCommand1
            // 
            this.sqlDeleteCommand1.CommandText = "[BANK_REC_BANKCODE_DELETE]";
            this.sqlDeleteCommand1.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlDeleteCommand1.Connection = this.oleDbBankRecConnection;
            this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null));
            this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BANK_CODE", System.Data.SqlDbType.VarChar, 10, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "BANK_CODE", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CHECKBOOKID", System.Data.SqlDbType.VarChar, 32, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CHECKBOOKID", System.Data.DataRowVersion.Original, null));
            // 
            // sqlInsertCommand1
            // 
            this.sqlInsertCommand1.CommandText = "[BANK_REC_BANKCODE_INSERT]";
            this.sqlInsertCommand1.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlInsertCommand1.Connection = this.oleDbBankRecConnection;
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BANK_CODE", System.Data.SqlDbType.VarChar, 10, "BANK_CODE"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CHECKBOOKID", System.Data.SqlDbType.VarChar, 32, "CHECKBOOKID"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BANK_DESCRIPTION", System.Data.SqlDbType.VarChar, 50, "BANK_DESCRIPTION"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FL_SHOW_IN_FV", System.Data.SqlDbType.Bit, 1, "FL_SHOW_IN_FV"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@POSITIVE_OR_NEGATIVE", System.Data.SqlDbType.SmallInt, 2, "POSITIVE_OR_NEGATIVE"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID_ORDERBY", System.Data.SqlDbType.VarChar, 1, "ID_ORDERBY"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ACCOUNT_INDEX_FROM_COMP_CREDIT", System.Data.SqlDbType.VarChar, 20, "ACCOUNT_INDEX_FROM_COMP_CREDIT"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ACCOUNT_INDEX_FROM_COMP_DEBIT", System.Data.SqlDbType.VarChar, 20, "ACCOUNT_INDEX_FROM_COMP_DEBIT"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@COMPANY_TO", System.Data.SqlDbType.VarChar, 10, "COMPANY_TO"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ACCOUNT_INDEX_TO_COMP_CREDIT", System.Data.SqlDbType.VarChar, 18, "ACCOUNT_INDEX_TO_COMP_CREDIT"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ACCOUNT_INDEX_TO_COMP_DEBIT", System.Data.SqlDbType.VarChar, 18, "ACCOUNT_INDEX_TO_COMP_DEBIT"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@COMPANY_TO_CHECKBOOKID", System.Data.SqlDbType.VarChar, 20, "COMPANY_TO_CHECKBOOKID"));
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = "[BANK_REC_BANKCODE_SELECT]";
            this.sqlSelectCommand1.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand1.Connection = this.oleDbBankRecConnection;
            this.sqlSelectCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null));
            this.sqlSelectCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@POSITIVE_OR_NEGATIVE", System.Data.SqlDbType.Int, 4));
            this.sqlSelectCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CHECKBOOKID", System.Data.SqlDbType.VarChar, 32));
            // 
            // sqlUpdateCommand1
            // 
            this.sqlUpdateCommand1.CommandText = "[BANK_REC_BANKCODE_UPDATE]";
            this.sqlUpdateCommand1.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlUpdateCommand1.Connection = this.oleDbBankRecConnection;
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BANK_CODE", System.Data.SqlDbType.VarChar, 10, "BANK_CODE"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CHECKBOOKID", System.Data.SqlDbType.VarChar, 32, "CHECKBOOKID"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BANK_DESCRIPTION", System.Data.SqlDbType.VarChar, 50, "BANK_DESCRIPTION"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FL_SHOW_IN_FV", System.Data.SqlDbType.Bit, 1, "FL_SHOW_IN_FV"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@POSITIVE_OR_NEGATIVE", System.Data.SqlDbType.SmallInt, 2, "POSITIVE_OR_NEGATIVE"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID_ORDERBY", System.Data.SqlDbType.VarChar, 1, "ID_ORDERBY"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ACCOUNT_INDEX_FROM_COMP_CREDIT", System.Data.SqlDbType.VarChar, 20, "ACCOUNT_INDEX_FROM_COMP_CREDIT"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ACCOUNT_INDEX_FROM_COMP_DEBIT", System.Data.SqlDbType.VarChar, 20, "ACCOUNT_INDEX_FROM_COMP_DEBIT"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@COMPANY_TO", System.Data.SqlDbType.VarChar, 10, "COMPANY_TO"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ACCOUNT_INDEX_TO_COMP_CREDIT", System.Data.SqlDbType.VarChar, 18, "ACCOUNT_INDEX_TO_COMP_CREDIT"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ACCOUNT_INDEX_TO_COMP_DEBIT", System.Data.SqlDbType.VarChar, 18, "ACCOUNT_INDEX_TO_COMP_DEBIT"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@COMPANY_TO_CHECKBOOKID", System.Data.SqlDbType.VarChar, 20, "COMPANY_TO_CHECKBOOKID"));
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "workstation id=DEVPC2;packet size=4096;integrated security=SSPI;data source=\"dbs" +
    "erver.example\";persist security info=False;initial catalog=TWO";
            // 
            // sqlDataAdapterCompanyCodes
            // 
            this.sqlDataAdapterCompanyCodes.SelectCommand = this.sqlSelectCommand2;
            this.sqlDataAdapterCompanyCodes.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "SY01500", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("CMPANYID", "CMPANYID"),
                        new System.Data.Common.DataColumnMapping("CMPNYNAM", "CMPNYNAM"),
                        new System.Data.Common.DataColumnMapping("INTERID", "INTERID")})});
            // 
            // sqlSelectCommand2
            // 
            this.sqlSelectCommand2.CommandText = "SELECT CMPANYID, CMPNYNAM, INTERID FROM SY01500";
            this.sqlSelectCommand2.Connection = this.sqlConnection2;
            // 
            // sqlConnection2
            // 
            this.sqlConnection2.ConnectionString = "workstation id=DEVPC3;packet size=4096;integrated security=True;data source=\"dbserver.example\";persis" +
    "t security info=False;initial catalog=DYNAMICS";
            // 
            // sqlDataAdapterPopulateAccounts
            // 
            this.sqlDataAdapterPopulateAccounts.SelectCommand = this.sqlSelectCommand3;
            this.sqlDataAdapterPopulateAccounts.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "GL00105", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("ACTINDX", "ACTINDX"),
                        new System.Data.Common.DataColumnMapping("ACTNUMST", "ACTNUMST")})});
            // 
            // sqlSelectCommand3
            // 
            this.sqlSelectCommand3.CommandText = "PR_POPULATEACCOUNTS";
            this.sqlSelectCommand3.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand3.Connection = this.oleDbBankRecConnection;

        }
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		public System.Data.SqlClient.SqlConnection GetGPSystemConnection()
		{
			System.Data.SqlClient.SqlConnection sqlSystemConn = null;

			sqlSystemConn = DatabaseInterface.GetGPSystemConnection();

			return sqlSystemConn;
		}

		public System.Data.SqlClient.SqlConnection GetGPCompanyConnection()
		{

			System.Data.SqlClient.SqlConnection sqlCompanyConn = null;

			sqlCompanyConn = DatabaseInterface.GetGPCompanyConnection();

			return sqlCompanyConn;
		}

		public int PopulatePositiveNegative(BankRec.BankCodeDataSet dsDataset)
		{
			System.Data.SqlClient.SqlConnection sqlPositiveNegativeConn = null  ;

			sqlPositiveNegativeConn = GetGPCompanyConnection();
			sqlDataAdapterPopulatePosNeg.SelectCommand.Connection = sqlPositiveNegativeConn;
            sqlDataAdapterPopulatePosNeg.Fill(dsDataset);
			sqlPositiveNegativeConn.Close();

			return 0;
		}

		public System.Data.SqlClient.SqlConnection GetGPCompanyConnection(string CompanyCode)
		{
			System.Data.SqlClient.SqlConnection sqlRtnConn = null;

			sqlRtnConn = GetGPCompanyConnection();
			if (CompanyCode.Length > 0)
			{
				sqlRtnConn.ChangeDatabase(CompanyCode);
			}

			return sqlRtnConn;
		}

		public int PopulateAccounts(BankRec.BankCodeDataSet dsDataSet, string CompanyCode)
		{
			System.Data.SqlClient.SqlConnection sqlCompanyConn = null;

			sqlCompanyConn = GetGPCompanyConnection(CompanyCode);
			sqlDataAdapterPopulateAccounts.SelectCommand.Connection = sqlCompanyConn;
            sqlDataAdapterPopulateAccounts.Fill(dsDataSet);

			sqlCompanyConn.Close();

			return 0;
		}

		public int PopulateAccounts(BankRec.BankCodeDataSet dsDataSet)
		{
			System.Data.SqlClient.SqlConnection sqlCompanyConn = null;

			sqlCompanyConn = GetGPCompanyConnection();

			sqlDataAdapterPopulateAccounts.SelectCommand.Connection = sqlCompanyConn;
            sqlDataAdapterPopulateAccounts.Fill(dsDataSet);
			sqlCompanyConn.Close();

			return 0;
		}

		public int GetBankCodes(BankRec.BankCodeDataSet dsDataset, string PNValue, string CheckBookID)
		{
			bool boolBankDataError = false;
			string stringDataErrorMessage = "";
			System.Data.SqlClient.SqlConnection sqlCompanyConn = null;

			try
			{
				sqlCompanyConn = GetGPCompanyConnection();
				sqlDataAdapterBankCodes.SelectCommand.Connection = sqlCompanyConn;
				sqlDataAdapterBankCodes.SelectCommand.Parameters["@POSITIVE_OR_NEGATIVE"].Value = System.Convert.ToInt32(PNValue);
				sqlDataAdapterBankCodes.SelectCommand.Parameters[@"@CHECKBOOKID"].Value = CheckBookID;
				sqlDataAdapterBankCodes.Fill(dsDataset);
			}
			catch(System.ArgumentException Except)
			{
				boolBankDataError = true;
				stringDataErrorMessage = Except.Message;
			}
			catch(System.FormatException Except)
			{
				boolBankDataError = true;
				stringDataErrorMessage = Except.Message;
			}
			catch(System.OverflowException Except)
			{
				boolBankDataError = true;
				stringDataErrorMessage = Except.Message;
			}
			catch(System.Data.SqlClient.SqlException Except)
			{
				boolBankDataError = true;
				stringDataErrorMessage = Except.Message;
			}
			finally
			{
				if(boolBankDataError)
					System.Windows.Forms.MessageBox.Show("Error retrieving bank codes:  " + stringDataErrorMessage, ConfigValues.AppSignature, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);

				if(sqlCompanyConn != null)
				{
					sqlCompanyConn.Close();
				}
			}

			return 0;
		}

		public int GetCompanyCodes(BankRec.BankCodeDataSet dsDataSet)
		{
			System.Data.SqlClient.SqlConnection sqlConn = null;

			try
			{  
				sqlConn = GetGPSystemConnection();

				sqlDataAdapterCompanyCodes.SelectCommand.Connection = sqlConn;
                sqlDataAdapterCompanyCodes.Fill(dsDataSet);

			}
			catch (System.Data.SqlClient.SqlException sqlErr)
			{
				System.Windows.Forms.MessageBox.Show("Database error retrieving company codes:  " + sqlErr.Message, ConfigValues.AppSignature, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			}
			finally
			{
				if(sqlConn != null)
				{
					sqlConn.Close();
				}
			}

			return 0;
		}

		public int UpdateBankCodes(BankRec.BankCodeDataSet dsDataset)
		{
			System.Data.SqlClient.SqlConnection sqlCompanyConn = null;

			sqlCompanyConn = GetGPCompanyConnection();
			try
			{
				sqlDataAdapterBankCodes.UpdateCommand.Connection = sqlCompanyConn;
				sqlDataAdapterBankCodes.InsertCommand.Connection = sqlCompanyConn;
				sqlDataAdapterBankCodes.DeleteCommand.Connection = sqlCompanyConn;
				sqlDataAdapterBankCodes.Update(dsDataset);
			}
			finally
			{
				if(sqlCompanyConn != null)
				{
					sqlCompanyConn.Close();
				}
			}

			return 0  ;
		}

		public int CheckIfNewBankCodeExists(ref int TotalRows)
		{

			System.Data.SqlClient.SqlConnection sqlPositiveNegativeConn = null  ;

			sqlPositiveNegativeConn = GetGPCompanyConnection();

			sqlCommandCheckIfNewBankCodes.Connection = sqlPositiveNegativeConn;
			TotalRows = System.Convert.ToInt32(sqlCommandCheckIfNewBankCodes.ExecuteScalar());
			sqlPositiveNegativeConn.Close();

			return 0;
		}

		public string GetCurrentCompanyName()
		{
			string CompanyName = "";
			System.Data.DataSet sqlResultSet = new System.Data.DataSet();
			System.Data.SqlClient.SqlConnection sqlPositiveNegativeConn = null;

			sqlPositiveNegativeConn = GetGPCompanyConnection();

			try
			{
				using (System.Data.SqlClient.SqlCommand sqlCurrentCompanyNameCommand 
					= new System.Data.SqlClient.SqlCommand("SELECT DB_NAME() AS CurrentCompanyName"
						, sqlPositiveNegativeConn))
				using (System.Data.SqlClient.SqlDataAdapter sqlCurrentCompanyNameAdapter
					= new System.Data.SqlClient.SqlDataAdapter(sqlCurrentCompanyNameCommand))
				{
					sqlCurrentCompanyNameAdapter.Fill(sqlResultSet);
					if(sqlResultSet.Tables[0].Rows.Count == 1)
					{
						CompanyName = sqlResultSet.Tables[0].Rows[0]["CurrentCompanyName"].ToString();
					}
				}
			}
			finally
			{
				if(sqlPositiveNegativeConn != null)
				{
					sqlPositiveNegativeConn.Close();
				}
			}

			return CompanyName;
		}

	}
}
