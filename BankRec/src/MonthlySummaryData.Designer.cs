namespace BankRec
{
    public class MonthlySummaryData : System.ComponentModel.Component
    {
        /// <summary>
        /// Designer supported constructor, you must add this constructor
        /// if you use the common construction pattern
        /// </summary>
        public MonthlySummaryData(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            InitializeComponent();
        }
        #region Component Designer generated code

        /// <summary>
        /// Component constructor
        /// </summary>
        public MonthlySummaryData()
            : base()
        {

            //This call is required by the Component Designer.
            InitializeComponent();

        }

        /// <summary>
        /// Component dispose
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        System.Data.SqlClient.SqlDataAdapter sqlDataAdapterBANK_REC_COMPARE_CM_GL_SP;
        System.Data.SqlClient.SqlConnection sqlConnection1;
        System.Data.SqlClient.SqlDataAdapter sqlDataAdapterBANK_REC_OUTSTANDING_BALANCE_SP;
        System.Data.SqlClient.SqlCommand sqlSelectCommand2;
        System.Data.SqlClient.SqlCommand sqlCommandBANK_REC_GET_TOTAL_FOR_TRADATENEGLPOSTDT_SP;
        System.Data.SqlClient.SqlDataAdapter sqlDataAdapterBANK_REC_ERROR_DRILLDOWN_SP;
        System.Data.SqlClient.SqlCommand sqlSelectCommand3;
        System.Data.SqlClient.SqlDataAdapter sqlDataAdapterBANK_REC_GET_JRNENTRY_LIST;
        System.Data.SqlClient.SqlCommand sqlSelectCommand4;
        System.Data.SqlClient.SqlDataAdapter sqlDataAdapterBANK_REC_GET_CM20500_STATEMENT;
        System.Data.SqlClient.SqlCommand sqlSelectCommand5;
        System.Data.SqlClient.SqlCommand sqlSelectCommand6;
        System.Data.SqlClient.SqlCommand sqlInsertCommand1;
        System.Data.SqlClient.SqlDataAdapter sqlDataAdapterGetMonthList;
        System.Data.SqlClient.SqlDataAdapter sqlDataAdapterBANK_REC_GET_YEAR_LIST;
        System.Data.SqlClient.SqlCommand sqlSelectCommand7;
        System.Data.SqlClient.SqlCommand sqlSelectCommand1;
        System.Data.SqlClient.SqlDataAdapter sqlDataAdapterBANK_REC_GET_GP_GRID;
        System.Data.SqlClient.SqlCommand sqlSelectCommand8;
        System.Data.SqlClient.SqlDataAdapter sqlDataAdapterBANK_REC_GET_BANK_STATEMENT_INFO;
        System.Data.SqlClient.SqlCommand sqlSelectCommand9;
        System.Data.SqlClient.SqlCommand sqlCommandBANK_REC_GET_BANK_VARIANCE;
        System.Data.SqlClient.SqlCommand sqlCommandBANK_REC_GET_UNPOSTED_GL_CASH_TRX;
        System.Data.SqlClient.SqlDataAdapter sqlDataAdapterBANK_REC_GET_ALL_ERRORS;
        System.Data.SqlClient.SqlCommand sqlSelectCommand10;
        private DatabaseInterface otherData = new DatabaseInterface();
        #endregion
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        public System.Data.SqlClient.SqlConnection GetGPSystemConnection()
        {
            GPAddIn.OpenGPConnection();
            return GPAddIn.connDyn;
        }
        public System.Data.SqlClient.SqlConnection GetGPCompanyConnection()
        {
            GPAddIn.OpenConnection();
            return GPAddIn.conn;
        }
        private int GetPreviewCheckSDepositTimeout()
        {
            return otherData.GetPreviewCheckSDepositTimeout();
        }
        public void BANK_REC_COMPARE_CM_GL_SP(string BANK, int TYPE, System.DateTime DATEFROM, System.DateTime DATETO, MonthlySummaryDataSet dsDataSet)
        {
            System.Data.SqlClient.SqlConnection sqlDBConnection = null;
            sqlDBConnection = GetGPCompanyConnection();
            sqlDataAdapterBANK_REC_COMPARE_CM_GL_SP.SelectCommand.Connection = sqlDBConnection;
            sqlDataAdapterBANK_REC_COMPARE_CM_GL_SP.SelectCommand.Parameters["@BANK"].Value = BANK;
            sqlDataAdapterBANK_REC_COMPARE_CM_GL_SP.SelectCommand.Parameters["@TYPE"].Value = TYPE;
            sqlDataAdapterBANK_REC_COMPARE_CM_GL_SP.SelectCommand.Parameters["@DATEFROM"].Value = DATEFROM;
            sqlDataAdapterBANK_REC_COMPARE_CM_GL_SP.SelectCommand.Parameters["@DATETO"].Value = DATETO;
            sqlDataAdapterBANK_REC_COMPARE_CM_GL_SP.SelectCommand.CommandTimeout = GetPreviewCheckSDepositTimeout();
            sqlDataAdapterBANK_REC_COMPARE_CM_GL_SP.Fill(dsDataSet);
            sqlDBConnection.Close();
        }
        public void BANK_REC_OUTSTANDING_BALANCE_SP(string BANK, System.DateTime DATESTART, System.DateTime DATEEND, MonthlySummaryDataSet dsDataSet)
        {
            System.Data.SqlClient.SqlConnection sqlDBConnection = null;
            sqlDBConnection = GetGPCompanyConnection();
            sqlDataAdapterBANK_REC_OUTSTANDING_BALANCE_SP.SelectCommand.Connection = sqlDBConnection;
            sqlDataAdapterBANK_REC_OUTSTANDING_BALANCE_SP.SelectCommand.Parameters["@BANK"].Value = BANK;
            sqlDataAdapterBANK_REC_OUTSTANDING_BALANCE_SP.SelectCommand.Parameters["@DATESTART"].Value = DATESTART;
            sqlDataAdapterBANK_REC_OUTSTANDING_BALANCE_SP.SelectCommand.Parameters["@DATEEND"].Value = DATEEND;
            sqlDataAdapterBANK_REC_OUTSTANDING_BALANCE_SP.SelectCommand.CommandTimeout = GetPreviewCheckSDepositTimeout();
            sqlDataAdapterBANK_REC_OUTSTANDING_BALANCE_SP.Fill(dsDataSet);
            sqlDBConnection.Close();
        }
        public decimal BANK_REC_GET_TOTAL_FOR_TRADATENEGLPOSTDT_SP(string CheckBookID, System.DateTime FirstDate, System.DateTime LastDate)
        {
            decimal strRet = 0;
            System.Data.SqlClient.SqlConnection sqlDBConnection = null;

            try
            {
                sqlDBConnection = GetGPCompanyConnection();
                sqlCommandBANK_REC_GET_TOTAL_FOR_TRADATENEGLPOSTDT_SP.Connection = sqlDBConnection;
                sqlCommandBANK_REC_GET_TOTAL_FOR_TRADATENEGLPOSTDT_SP.Parameters["@CHECKBOOKID"].Value = CheckBookID;
                sqlCommandBANK_REC_GET_TOTAL_FOR_TRADATENEGLPOSTDT_SP.Parameters["@FIRSTDATE"].Value = FirstDate;
                sqlCommandBANK_REC_GET_TOTAL_FOR_TRADATENEGLPOSTDT_SP.Parameters["@LASTDATE"].Value = LastDate;
                sqlCommandBANK_REC_GET_TOTAL_FOR_TRADATENEGLPOSTDT_SP.CommandTimeout = GetPreviewCheckSDepositTimeout();
                sqlCommandBANK_REC_GET_TOTAL_FOR_TRADATENEGLPOSTDT_SP.ExecuteNonQuery();
                strRet = System.Convert.ToDecimal(sqlCommandBANK_REC_GET_TOTAL_FOR_TRADATENEGLPOSTDT_SP.Parameters["@AMOUNT"].Value.ToString());
            }
            catch (System.FormatException)
            {

            }
            catch (System.InvalidCastException)
            {

            }
            catch (System.Data.SqlClient.SqlException)
            {
                throw;
            }
            finally
            {
                if (sqlDBConnection != null)
                {
                    sqlDBConnection.Close();
                }
            }
            return strRet;
        }
        public void BANK_REC_ERROR_DRILLDOWN_SP(string BANK, System.DateTime MONTH_DATE_FROM, System.DateTime MONTH_DATE_TO, int TYPE, MonthlySummaryDataSet dsDataSet)
        {
            System.Data.SqlClient.SqlConnection sqlDBConnection = null;
            sqlDBConnection = GetGPCompanyConnection();
            sqlDataAdapterBANK_REC_ERROR_DRILLDOWN_SP.SelectCommand.Connection = sqlDBConnection;
            sqlDataAdapterBANK_REC_ERROR_DRILLDOWN_SP.SelectCommand.Parameters["@BANK"].Value = BANK;
            sqlDataAdapterBANK_REC_ERROR_DRILLDOWN_SP.SelectCommand.Parameters["@MONTH_DATE_FROM"].Value = MONTH_DATE_FROM;
            sqlDataAdapterBANK_REC_ERROR_DRILLDOWN_SP.SelectCommand.Parameters["@MONTH_DATE_TO"].Value = MONTH_DATE_TO;
            sqlDataAdapterBANK_REC_ERROR_DRILLDOWN_SP.SelectCommand.Parameters["@TYPE"].Value = TYPE;
            sqlDataAdapterBANK_REC_ERROR_DRILLDOWN_SP.SelectCommand.CommandTimeout = GetPreviewCheckSDepositTimeout();
            sqlDataAdapterBANK_REC_ERROR_DRILLDOWN_SP.Fill(dsDataSet);
            sqlDBConnection.Close();
        }
        public void BANK_REC_GET_JRNENTRY_LIST(string BANK, System.DateTime StartDate, System.DateTime EndDate,
            string ORDOCNUM, MonthlySummaryDataSet dsDataSet)
        {
            System.Data.SqlClient.SqlConnection sqlDBConnection = null;
            sqlDBConnection = GetGPCompanyConnection();
            sqlDataAdapterBANK_REC_GET_JRNENTRY_LIST.SelectCommand.Connection = sqlDBConnection;
            sqlDataAdapterBANK_REC_GET_JRNENTRY_LIST.SelectCommand.Parameters["@BANK"].Value = BANK;
            sqlDataAdapterBANK_REC_GET_JRNENTRY_LIST.SelectCommand.Parameters["@STARTDATE"].Value = StartDate;
            sqlDataAdapterBANK_REC_GET_JRNENTRY_LIST.SelectCommand.Parameters["@ENDDATE"].Value = EndDate;
            sqlDataAdapterBANK_REC_GET_JRNENTRY_LIST.SelectCommand.Parameters["@ORDOCNUM"].Value = ORDOCNUM;
            sqlDataAdapterBANK_REC_GET_JRNENTRY_LIST.SelectCommand.CommandTimeout = GetPreviewCheckSDepositTimeout();
            sqlDataAdapterBANK_REC_GET_JRNENTRY_LIST.Fill(dsDataSet);
            sqlDBConnection.Close();
        }
        public void BANK_REC_GET_YEAR_LIST(System.DateTime curDate, MonthlySummaryDataSet dsDataSet)
        {
            System.Data.SqlClient.SqlConnection sqlDBConnection = null;
            sqlDBConnection = GetGPCompanyConnection();
            sqlDataAdapterBANK_REC_GET_YEAR_LIST.SelectCommand.Connection = sqlDBConnection;
            sqlDataAdapterBANK_REC_GET_YEAR_LIST.SelectCommand.Parameters["@CURDATE"].Value = curDate;
            sqlDataAdapterBANK_REC_GET_YEAR_LIST.SelectCommand.CommandTimeout = GetPreviewCheckSDepositTimeout();
            sqlDataAdapterBANK_REC_GET_YEAR_LIST.Fill(dsDataSet);
            sqlDBConnection.Close();
        }
        public void GetMonthList(MonthlySummaryDataSet dsDataSet)
        {
            System.Data.SqlClient.SqlConnection sqlDBConnection = null;
            sqlDBConnection = GetGPCompanyConnection();
            sqlDataAdapterGetMonthList.SelectCommand.Connection = sqlDBConnection;
            sqlDataAdapterGetMonthList.SelectCommand.CommandTimeout = GetPreviewCheckSDepositTimeout();
            sqlDataAdapterGetMonthList.Fill(dsDataSet);
            sqlDBConnection.Close();
        }
        public void BANK_REC_GET_GP_GRID(string BANK, System.DateTime DATESTART, System.DateTime DATEEND,
            decimal GLDebit, decimal GLCredit, decimal GLDiff, decimal GLPrevMonthBalance,
            MonthlySummaryDataSet dsDataSet)
        {
            System.Data.SqlClient.SqlConnection sqlDBConnection = null;
            sqlDBConnection = GetGPCompanyConnection();
            sqlDataAdapterBANK_REC_GET_GP_GRID.SelectCommand.Connection = sqlDBConnection;
            sqlDataAdapterBANK_REC_GET_GP_GRID.SelectCommand.Parameters["@BANK"].Value = BANK;
            sqlDataAdapterBANK_REC_GET_GP_GRID.SelectCommand.Parameters["@DATESTART"].Value = DATESTART;
            sqlDataAdapterBANK_REC_GET_GP_GRID.SelectCommand.Parameters["@DATEEND"].Value = DATEEND;
            sqlDataAdapterBANK_REC_GET_GP_GRID.SelectCommand.Parameters["@GLDEBIT"].Value = GLDebit;
            sqlDataAdapterBANK_REC_GET_GP_GRID.SelectCommand.Parameters["@GLCREDIT"].Value = GLCredit;
            sqlDataAdapterBANK_REC_GET_GP_GRID.SelectCommand.Parameters["@GLDIFF"].Value = GLDiff;
            sqlDataAdapterBANK_REC_GET_GP_GRID.SelectCommand.Parameters["@GLPREVMONTHBALANCE"].Value = GLPrevMonthBalance;
            sqlDataAdapterBANK_REC_GET_GP_GRID.SelectCommand.CommandTimeout = GetPreviewCheckSDepositTimeout();
            sqlDataAdapterBANK_REC_GET_GP_GRID.Fill(dsDataSet);
            sqlDBConnection.Close();
        }
        public void BANK_REC_GET_BANK_STATEMENT_INFO(string BANK, System.DateTime DATESTART, System.DateTime DATEEND, System.DateTime STMNTDATE, int RECOND, MonthlySummaryDataSet dsDataSet)
        {
            System.Data.SqlClient.SqlConnection sqlDBConnection = null;
            sqlDBConnection = GetGPCompanyConnection();
            sqlDataAdapterBANK_REC_GET_BANK_STATEMENT_INFO.SelectCommand.Connection = sqlDBConnection;
            sqlDataAdapterBANK_REC_GET_BANK_STATEMENT_INFO.SelectCommand.Parameters["@BANK"].Value = BANK;
            sqlDataAdapterBANK_REC_GET_BANK_STATEMENT_INFO.SelectCommand.Parameters["@DATESTART"].Value = DATESTART;
            sqlDataAdapterBANK_REC_GET_BANK_STATEMENT_INFO.SelectCommand.Parameters["@DATEEND"].Value = DATEEND;
            sqlDataAdapterBANK_REC_GET_BANK_STATEMENT_INFO.SelectCommand.Parameters["@STMNTDATE"].Value = STMNTDATE;
            sqlDataAdapterBANK_REC_GET_BANK_STATEMENT_INFO.SelectCommand.Parameters["@RECOND"].Value = RECOND;
            sqlDataAdapterBANK_REC_GET_BANK_STATEMENT_INFO.SelectCommand.CommandTimeout = GetPreviewCheckSDepositTimeout();
            sqlDataAdapterBANK_REC_GET_BANK_STATEMENT_INFO.Fill(dsDataSet);
            sqlDBConnection.Close();
        }
        public void BANK_REC_GET_UNPOSTED_GL_CASH_TRX(string CheckBookID, System.DateTime StartDate, System.DateTime EndDate, ref string Message)
        {
            System.Data.SqlClient.SqlConnection sqlDBConnection = null;
            sqlDBConnection = GetGPCompanyConnection();
            sqlCommandBANK_REC_GET_UNPOSTED_GL_CASH_TRX.Connection = sqlDBConnection;
            sqlCommandBANK_REC_GET_UNPOSTED_GL_CASH_TRX.Parameters["@CHECKBOOKID"].Value = CheckBookID;
            sqlCommandBANK_REC_GET_UNPOSTED_GL_CASH_TRX.Parameters["@STARTDATE"].Value = StartDate;
            sqlCommandBANK_REC_GET_UNPOSTED_GL_CASH_TRX.Parameters["@ENDDATE"].Value = EndDate;
            sqlCommandBANK_REC_GET_UNPOSTED_GL_CASH_TRX.CommandTimeout = GetPreviewCheckSDepositTimeout();
            sqlCommandBANK_REC_GET_UNPOSTED_GL_CASH_TRX.ExecuteNonQuery();
            Message = sqlCommandBANK_REC_GET_UNPOSTED_GL_CASH_TRX.Parameters["@MESSAGE"].Value.ToString();
            Message = (Message == null) ? "" : Message;
            sqlDBConnection.Close();
        }
        public void BANK_REC_GET_BANK_VARIANCE(string BANK, System.DateTime DATESTART, System.DateTime DATEEND, System.DateTime STMNTDATE, int RECOND, ref string Message)
        {
            System.Data.SqlClient.SqlConnection sqlDBConnection = null;
            sqlDBConnection = GetGPCompanyConnection();
            sqlCommandBANK_REC_GET_BANK_VARIANCE.Connection = sqlDBConnection;
            sqlCommandBANK_REC_GET_BANK_VARIANCE.Parameters["@BANK"].Value = BANK;
            sqlCommandBANK_REC_GET_BANK_VARIANCE.Parameters["@DATESTART"].Value = DATESTART;
            sqlCommandBANK_REC_GET_BANK_VARIANCE.Parameters["@DATEEND"].Value = DATEEND;
            sqlCommandBANK_REC_GET_BANK_VARIANCE.Parameters["@STMNTDATE"].Value = STMNTDATE;
            sqlCommandBANK_REC_GET_BANK_VARIANCE.Parameters["@RECOND"].Value = RECOND;
            sqlCommandBANK_REC_GET_BANK_VARIANCE.CommandTimeout = GetPreviewCheckSDepositTimeout();
            sqlCommandBANK_REC_GET_BANK_VARIANCE.ExecuteNonQuery();
            Message = sqlCommandBANK_REC_GET_BANK_VARIANCE.Parameters["@MESSAGE"].Value.ToString();
            Message = (Message == null) ? "" : Message;
            sqlDBConnection.Close();
        }
        public void BANK_REC_GET_ALL_ERRORS(string BANK, System.DateTime DATESTART, System.DateTime DATEEND, System.DateTime STMNTDATE, int RECOND, MonthlySummaryDataSet dsDataSet)
        {
            System.Data.SqlClient.SqlConnection sqlDBConnection = null;
            sqlDBConnection = GetGPCompanyConnection();
            sqlDataAdapterBANK_REC_GET_ALL_ERRORS.SelectCommand.Connection = sqlDBConnection;
            sqlDataAdapterBANK_REC_GET_ALL_ERRORS.SelectCommand.Parameters["@BANK"].Value = BANK;
            sqlDataAdapterBANK_REC_GET_ALL_ERRORS.SelectCommand.Parameters["@DATESTART"].Value = DATESTART;
            sqlDataAdapterBANK_REC_GET_ALL_ERRORS.SelectCommand.Parameters["@DATEEND"].Value = DATEEND;
            sqlDataAdapterBANK_REC_GET_ALL_ERRORS.SelectCommand.Parameters["@STMNTDATE"].Value = STMNTDATE;
            sqlDataAdapterBANK_REC_GET_ALL_ERRORS.SelectCommand.Parameters["@RECOND"].Value = RECOND;
            sqlDataAdapterBANK_REC_GET_ALL_ERRORS.SelectCommand.CommandTimeout = GetPreviewCheckSDepositTimeout();
            sqlDataAdapterBANK_REC_GET_ALL_ERRORS.Fill(dsDataSet);
            sqlDBConnection.Close();
        }
        private void InitializeComponent()
        {
            this.sqlDataAdapterBANK_REC_COMPARE_CM_GL_SP = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            this.sqlDataAdapterBANK_REC_OUTSTANDING_BALANCE_SP = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand2 = new System.Data.SqlClient.SqlCommand();
            this.sqlCommandBANK_REC_GET_TOTAL_FOR_TRADATENEGLPOSTDT_SP = new System.Data.SqlClient.SqlCommand();
            this.sqlDataAdapterBANK_REC_ERROR_DRILLDOWN_SP = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand3 = new System.Data.SqlClient.SqlCommand();
            this.sqlDataAdapterBANK_REC_GET_JRNENTRY_LIST = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand4 = new System.Data.SqlClient.SqlCommand();
            this.sqlDataAdapterBANK_REC_GET_CM20500_STATEMENT = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand5 = new System.Data.SqlClient.SqlCommand();
            this.sqlDataAdapterGetMonthList = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand6 = new System.Data.SqlClient.SqlCommand();
            this.sqlDataAdapterBANK_REC_GET_YEAR_LIST = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand7 = new System.Data.SqlClient.SqlCommand();
            this.sqlDataAdapterBANK_REC_GET_GP_GRID = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand8 = new System.Data.SqlClient.SqlCommand();
            this.sqlDataAdapterBANK_REC_GET_BANK_STATEMENT_INFO = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand9 = new System.Data.SqlClient.SqlCommand();
            this.sqlCommandBANK_REC_GET_BANK_VARIANCE = new System.Data.SqlClient.SqlCommand();
            this.sqlCommandBANK_REC_GET_UNPOSTED_GL_CASH_TRX = new System.Data.SqlClient.SqlCommand();
            this.sqlDataAdapterBANK_REC_GET_ALL_ERRORS = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand10 = new System.Data.SqlClient.SqlCommand();
            // 
            // sqlDataAdapterBANK_REC_COMPARE_CM_GL_SP
            // 
            this.sqlDataAdapterBANK_REC_COMPARE_CM_GL_SP.SelectCommand = this.sqlSelectCommand1;
            this.sqlDataAdapterBANK_REC_COMPARE_CM_GL_SP.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "BANK_REC_COMPARE_CM_GL_SP", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("SOURCDOC", "SOURCDOC"),
                        new System.Data.Common.DataColumnMapping("DEBITAMT", "DEBITAMT"),
                        new System.Data.Common.DataColumnMapping("CRDTAMNT", "CRDTAMNT"),
                        new System.Data.Common.DataColumnMapping("TYPE", "TYPE"),
                        new System.Data.Common.DataColumnMapping("Total", "Total"),
                        new System.Data.Common.DataColumnMapping("Diff", "Diff"),
                        new System.Data.Common.DataColumnMapping("DrillDown", "DrillDown"),
                        new System.Data.Common.DataColumnMapping("Sort", "Sort"),
                        new System.Data.Common.DataColumnMapping("CM_GL", "CM_GL")})});
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = "[BANK_REC_COMPARE_CM_GL_SP]";
            this.sqlSelectCommand1.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand1.Connection = this.sqlConnection1;
            this.sqlSelectCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@BANK", System.Data.SqlDbType.VarChar, 50),
            new System.Data.SqlClient.SqlParameter("@TYPE", System.Data.SqlDbType.SmallInt, 2),
            new System.Data.SqlClient.SqlParameter("@DATEFROM", System.Data.SqlDbType.DateTime, 8),
            new System.Data.SqlClient.SqlParameter("@DATETO", System.Data.SqlDbType.DateTime, 8)});
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "workstation id=DEVPC;packet size=4096;user id=sa;data source=\"sqlhost.example\";persist " +
                "security info=False;initial catalog=TWO";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
            // 
            // sqlDataAdapterBANK_REC_OUTSTANDING_BALANCE_SP
            // 
            this.sqlDataAdapterBANK_REC_OUTSTANDING_BALANCE_SP.SelectCommand = this.sqlSelectCommand2;
            this.sqlDataAdapterBANK_REC_OUTSTANDING_BALANCE_SP.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "BANK_REC_OUTSTANDING_BALANCE_SP", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("OUTSTANDING_AMOUNT", "OUTSTANDING_AMOUNT"),
                        new System.Data.Common.DataColumnMapping("OUTSTANDING_CHECKS", "OUTSTANDING_CHECKS"),
                        new System.Data.Common.DataColumnMapping("OUTSTANDING_DEPOSITS", "OUTSTANDING_DEPOSITS"),
                        new System.Data.Common.DataColumnMapping("OUTSTANDING_VOIDED_TRX", "OUTSTANDING_VOIDED_TRX")})});
            // 
            // sqlSelectCommand2
            // 
            this.sqlSelectCommand2.CommandText = "[BANK_REC_OUTSTANDING_BALANCE_SP]";
            this.sqlSelectCommand2.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand2.Connection = this.sqlConnection1;
            this.sqlSelectCommand2.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@BANK", System.Data.SqlDbType.VarChar, 20),
            new System.Data.SqlClient.SqlParameter("@DATESTART", System.Data.SqlDbType.DateTime),
            new System.Data.SqlClient.SqlParameter("@DATEEND", System.Data.SqlDbType.DateTime)});
            // 
            // sqlCommandBANK_REC_GET_TOTAL_FOR_TRADATENEGLPOSTDT_SP
            // 
            this.sqlCommandBANK_REC_GET_TOTAL_FOR_TRADATENEGLPOSTDT_SP.CommandText = "[BANK_REC_GET_TOTAL_FOR_TRADATENEGLPOSTDT_SP]";
            this.sqlCommandBANK_REC_GET_TOTAL_FOR_TRADATENEGLPOSTDT_SP.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommandBANK_REC_GET_TOTAL_FOR_TRADATENEGLPOSTDT_SP.Connection = this.sqlConnection1;
            this.sqlCommandBANK_REC_GET_TOTAL_FOR_TRADATENEGLPOSTDT_SP.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@CHECKBOOKID", System.Data.SqlDbType.VarChar, 32),
            new System.Data.SqlClient.SqlParameter("@FIRSTDATE", System.Data.SqlDbType.DateTime),
            new System.Data.SqlClient.SqlParameter("@LASTDATE", System.Data.SqlDbType.DateTime),
            new System.Data.SqlClient.SqlParameter("@AMOUNT", System.Data.SqlDbType.Money, 4, System.Data.ParameterDirection.Output, false, 0, 0, "", System.Data.DataRowVersion.Current, null)});
            // 
            // sqlDataAdapterBANK_REC_ERROR_DRILLDOWN_SP
            // 
            this.sqlDataAdapterBANK_REC_ERROR_DRILLDOWN_SP.SelectCommand = this.sqlSelectCommand3;
            this.sqlDataAdapterBANK_REC_ERROR_DRILLDOWN_SP.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "BANK_REC_ERROR_DRILLDOWN_SP", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("Type", "Type"),
                        new System.Data.Common.DataColumnMapping("DOCNO_CM", "DOCNO_CM"),
                        new System.Data.Common.DataColumnMapping("AMOUNT_CM", "AMOUNT_CM"),
                        new System.Data.Common.DataColumnMapping("DOCNO_GL", "DOCNO_GL"),
                        new System.Data.Common.DataColumnMapping("AMOUNT_GL", "AMOUNT_GL"),
                        new System.Data.Common.DataColumnMapping("DIFF", "DIFF"),
                        new System.Data.Common.DataColumnMapping("Error", "Error")})});
            // 
            // sqlSelectCommand3
            // 
            this.sqlSelectCommand3.CommandText = "[BANK_REC_ERROR_DRILLDOWN_SP]";
            this.sqlSelectCommand3.CommandTimeout = 300;
            this.sqlSelectCommand3.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand3.Connection = this.sqlConnection1;
            this.sqlSelectCommand3.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@BANK", System.Data.SqlDbType.VarChar, 32),
            new System.Data.SqlClient.SqlParameter("@MONTH_DATE_FROM", System.Data.SqlDbType.DateTime),
            new System.Data.SqlClient.SqlParameter("@MONTH_DATE_TO", System.Data.SqlDbType.DateTime),
            new System.Data.SqlClient.SqlParameter("@TYPE", System.Data.SqlDbType.SmallInt, 2)});
            // 
            // sqlDataAdapterBANK_REC_GET_JRNENTRY_LIST
            // 
            this.sqlDataAdapterBANK_REC_GET_JRNENTRY_LIST.SelectCommand = this.sqlSelectCommand4;
            this.sqlDataAdapterBANK_REC_GET_JRNENTRY_LIST.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "BANK_REC_GET_JRNENTRY_LIST", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("OPENYEAR", "OPENYEAR"),
                        new System.Data.Common.DataColumnMapping("JRNENTRY", "JRNENTRY"),
                        new System.Data.Common.DataColumnMapping("RCTRXSEQ", "RCTRXSEQ"),
                        new System.Data.Common.DataColumnMapping("SOURCDOC", "SOURCDOC"),
                        new System.Data.Common.DataColumnMapping("REFRENCE", "REFRENCE"),
                        new System.Data.Common.DataColumnMapping("DSCRIPTN", "DSCRIPTN"),
                        new System.Data.Common.DataColumnMapping("TRXDATE", "TRXDATE"),
                        new System.Data.Common.DataColumnMapping("TRXSORCE", "TRXSORCE"),
                        new System.Data.Common.DataColumnMapping("ACTINDX", "ACTINDX"),
                        new System.Data.Common.DataColumnMapping("POLLDTRX", "POLLDTRX"),
                        new System.Data.Common.DataColumnMapping("LASTUSER", "LASTUSER"),
                        new System.Data.Common.DataColumnMapping("LSTDTEDT", "LSTDTEDT"),
                        new System.Data.Common.DataColumnMapping("USWHPSTD", "USWHPSTD"),
                        new System.Data.Common.DataColumnMapping("ORGNTSRC", "ORGNTSRC"),
                        new System.Data.Common.DataColumnMapping("ORGNATYP", "ORGNATYP"),
                        new System.Data.Common.DataColumnMapping("QKOFSET", "QKOFSET"),
                        new System.Data.Common.DataColumnMapping("SERIES", "SERIES"),
                        new System.Data.Common.DataColumnMapping("ORTRXTYP", "ORTRXTYP"),
                        new System.Data.Common.DataColumnMapping("ORCTRNUM", "ORCTRNUM"),
                        new System.Data.Common.DataColumnMapping("ORMSTRID", "ORMSTRID"),
                        new System.Data.Common.DataColumnMapping("ORMSTRNM", "ORMSTRNM"),
                        new System.Data.Common.DataColumnMapping("ORDOCNUM", "ORDOCNUM"),
                        new System.Data.Common.DataColumnMapping("ORPSTDDT", "ORPSTDDT"),
                        new System.Data.Common.DataColumnMapping("ORTRXSRC", "ORTRXSRC"),
                        new System.Data.Common.DataColumnMapping("OrigDTASeries", "OrigDTASeries"),
                        new System.Data.Common.DataColumnMapping("OrigSeqNum", "OrigSeqNum"),
                        new System.Data.Common.DataColumnMapping("SEQNUMBR", "SEQNUMBR"),
                        new System.Data.Common.DataColumnMapping("DTA_GL_Status", "DTA_GL_Status"),
                        new System.Data.Common.DataColumnMapping("DTA_Index", "DTA_Index"),
                        new System.Data.Common.DataColumnMapping("CURNCYID", "CURNCYID"),
                        new System.Data.Common.DataColumnMapping("CURRNIDX", "CURRNIDX"),
                        new System.Data.Common.DataColumnMapping("RATETPID", "RATETPID"),
                        new System.Data.Common.DataColumnMapping("EXGTBLID", "EXGTBLID"),
                        new System.Data.Common.DataColumnMapping("XCHGRATE", "XCHGRATE"),
                        new System.Data.Common.DataColumnMapping("EXCHDATE", "EXCHDATE"),
                        new System.Data.Common.DataColumnMapping("TIME1", "TIME1"),
                        new System.Data.Common.DataColumnMapping("RTCLCMTD", "RTCLCMTD"),
                        new System.Data.Common.DataColumnMapping("NOTEINDX", "NOTEINDX"),
                        new System.Data.Common.DataColumnMapping("ICTRX", "ICTRX"),
                        new System.Data.Common.DataColumnMapping("ORCOMID", "ORCOMID"),
                        new System.Data.Common.DataColumnMapping("ORIGINJE", "ORIGINJE"),
                        new System.Data.Common.DataColumnMapping("PERIODID", "PERIODID"),
                        new System.Data.Common.DataColumnMapping("CRDTAMNT", "CRDTAMNT"),
                        new System.Data.Common.DataColumnMapping("DEBITAMT", "DEBITAMT"),
                        new System.Data.Common.DataColumnMapping("ORCRDAMT", "ORCRDAMT"),
                        new System.Data.Common.DataColumnMapping("ORDBTAMT", "ORDBTAMT"),
                        new System.Data.Common.DataColumnMapping("DOCDATE", "DOCDATE"),
                        new System.Data.Common.DataColumnMapping("PSTGNMBR", "PSTGNMBR"),
                        new System.Data.Common.DataColumnMapping("PPSGNMBR", "PPSGNMBR"),
                        new System.Data.Common.DataColumnMapping("DENXRATE", "DENXRATE"),
                        new System.Data.Common.DataColumnMapping("MCTRXSTT", "MCTRXSTT"),
                        new System.Data.Common.DataColumnMapping("CorrespondingUnit", "CorrespondingUnit"),
                        new System.Data.Common.DataColumnMapping("DEX_ROW_ID", "DEX_ROW_ID"),
                        new System.Data.Common.DataColumnMapping("ACTDESCR", "ACTDESCR"),
                        new System.Data.Common.DataColumnMapping("ACTNUMST", "ACTNUMST")})});
            // 
            // sqlSelectCommand4
            // 
            this.sqlSelectCommand4.CommandText = "[BANK_REC_GET_JRNENTRY_LIST]";
            this.sqlSelectCommand4.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand4.Connection = this.sqlConnection1;
            this.sqlSelectCommand4.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@BANK", System.Data.SqlDbType.VarChar, 32),
            new System.Data.SqlClient.SqlParameter("@STARTDATE", System.Data.SqlDbType.DateTime, 8),
            new System.Data.SqlClient.SqlParameter("@ENDDATE", System.Data.SqlDbType.DateTime, 8),
            new System.Data.SqlClient.SqlParameter("@ORDOCNUM", System.Data.SqlDbType.VarChar, 32)});
            // 
            // sqlDataAdapterBANK_REC_GET_CM20500_STATEMENT
            // 
            this.sqlDataAdapterBANK_REC_GET_CM20500_STATEMENT.SelectCommand = this.sqlSelectCommand5;
            this.sqlDataAdapterBANK_REC_GET_CM20500_STATEMENT.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "BANK_REC_GET_CM20500_STATEMENT", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("CHEKBKID", "CHEKBKID"),
                        new System.Data.Common.DataColumnMapping("RECONUM", "RECONUM"),
                        new System.Data.Common.DataColumnMapping("Recond", "Recond"),
                        new System.Data.Common.DataColumnMapping("StmntDate", "StmntDate"),
                        new System.Data.Common.DataColumnMapping("StmntBal", "StmntBal"),
                        new System.Data.Common.DataColumnMapping("CUTOFFBAL", "CUTOFFBAL"),
                        new System.Data.Common.DataColumnMapping("ClrdPay", "ClrdPay"),
                        new System.Data.Common.DataColumnMapping("ClrdDep", "ClrdDep"),
                        new System.Data.Common.DataColumnMapping("ClrePayAmt", "ClrePayAmt"),
                        new System.Data.Common.DataColumnMapping("ClrdDepAmt", "ClrdDepAmt"),
                        new System.Data.Common.DataColumnMapping("Cleared_Difference", "Cleared_Difference"),
                        new System.Data.Common.DataColumnMapping("OUTPAYTOT", "OUTPAYTOT"),
                        new System.Data.Common.DataColumnMapping("OUTDEPTOT", "OUTDEPTOT"),
                        new System.Data.Common.DataColumnMapping("IINADJTOT", "IINADJTOT"),
                        new System.Data.Common.DataColumnMapping("DECADJTOT", "DECADJTOT"),
                        new System.Data.Common.DataColumnMapping("ASOFBAL", "ASOFBAL"),
                        new System.Data.Common.DataColumnMapping("CUTOFDAT", "CUTOFDAT"),
                        new System.Data.Common.DataColumnMapping("GLPOSTDT", "GLPOSTDT"),
                        new System.Data.Common.DataColumnMapping("MDFUSRID", "MDFUSRID"),
                        new System.Data.Common.DataColumnMapping("MODIFDT", "MODIFDT"),
                        new System.Data.Common.DataColumnMapping("CURNCYID", "CURNCYID"),
                        new System.Data.Common.DataColumnMapping("NOTEINDX", "NOTEINDX"),
                        new System.Data.Common.DataColumnMapping("RCRDSTTS", "RCRDSTTS"),
                        new System.Data.Common.DataColumnMapping("Reconcile_Messages", "Reconcile_Messages"),
                        new System.Data.Common.DataColumnMapping("AUDITTRAIL", "AUDITTRAIL"),
                        new System.Data.Common.DataColumnMapping("DEX_ROW_ID", "DEX_ROW_ID")})});
            // 
            // sqlSelectCommand5
            // 
            this.sqlSelectCommand5.CommandText = "[BANK_REC_GET_CM20500_STATEMENT]";
            this.sqlSelectCommand5.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand5.Connection = this.sqlConnection1;
            this.sqlSelectCommand5.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@BANK", System.Data.SqlDbType.VarChar, 32),
            new System.Data.SqlClient.SqlParameter("@STMNTDATE", System.Data.SqlDbType.DateTime, 8)});
            // 
            // sqlDataAdapterGetMonthList
            // 
            this.sqlDataAdapterGetMonthList.InsertCommand = this.sqlInsertCommand1;
            this.sqlDataAdapterGetMonthList.SelectCommand = this.sqlSelectCommand6;
            this.sqlDataAdapterGetMonthList.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "FN_GETMONTHLIST", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("MONTHNAME", "MONTHNAME"),
                        new System.Data.Common.DataColumnMapping("MONTHINDEX", "MONTHINDEX")})});
            // 
            // sqlInsertCommand1
            // 
            this.sqlInsertCommand1.CommandText = "SELECT MONTHNAME, MONTHINDEX FROM FN_GETMONTHLIST() FN_GETMONTHLIST_2; SELECT MON" +
                "THNAME, MONTHINDEX FROM FN_GETMONTHLIST() FN_GETMONTHLIST_1";
            this.sqlInsertCommand1.Connection = this.sqlConnection1;
            // 
            // sqlSelectCommand6
            // 
            this.sqlSelectCommand6.CommandText = "SELECT MONTHNAME, MONTHINDEX FROM FN_GETMONTHLIST() FN_GETMONTHLIST_1 ORDER BY M" +
                "ONTHINDEX";
            this.sqlSelectCommand6.Connection = this.sqlConnection1;
            // 
            // sqlDataAdapterBANK_REC_GET_YEAR_LIST
            // 
            this.sqlDataAdapterBANK_REC_GET_YEAR_LIST.SelectCommand = this.sqlSelectCommand7;
            this.sqlDataAdapterBANK_REC_GET_YEAR_LIST.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "BANK_REC_GET_YEAR_LIST", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("YearName", "YearName"),
                        new System.Data.Common.DataColumnMapping("YearIndex", "YearIndex")})});
            // 
            // sqlSelectCommand7
            // 
            this.sqlSelectCommand7.CommandText = "[BANK_REC_GET_YEAR_LIST]";
            this.sqlSelectCommand7.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand7.Connection = this.sqlConnection1;
            this.sqlSelectCommand7.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@CURDATE", System.Data.SqlDbType.DateTime, 8)});
            // 
            // sqlDataAdapterBANK_REC_GET_GP_GRID
            // 
            this.sqlDataAdapterBANK_REC_GET_GP_GRID.SelectCommand = this.sqlSelectCommand8;
            this.sqlDataAdapterBANK_REC_GET_GP_GRID.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "BANK_REC_GET_GP_GRID", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("GPCHeaderDesc", "GPCHeaderDesc"),
                        new System.Data.Common.DataColumnMapping("GPCTotal", "GPCTotal"),
                        new System.Data.Common.DataColumnMapping("GreatPlainsTotal", "GreatPlainsTotal"),
                        new System.Data.Common.DataColumnMapping("GPCDesc", "GPCDesc"),
                        new System.Data.Common.DataColumnMapping("Variance", "Variance"),
                        new System.Data.Common.DataColumnMapping("Sort", "Sort")})});
            // 
            // sqlSelectCommand8
            // 
            this.sqlSelectCommand8.CommandText = "[BANK_REC_GET_GP_GRID]";
            this.sqlSelectCommand8.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand8.Connection = this.sqlConnection1;
            this.sqlSelectCommand8.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@BANK", System.Data.SqlDbType.VarChar, 32),
            new System.Data.SqlClient.SqlParameter("@DATESTART", System.Data.SqlDbType.DateTime, 8),
            new System.Data.SqlClient.SqlParameter("@DATEEND", System.Data.SqlDbType.DateTime, 8),
            new System.Data.SqlClient.SqlParameter("@GLDEBIT", System.Data.SqlDbType.Money, 4),
            new System.Data.SqlClient.SqlParameter("@GLCREDIT", System.Data.SqlDbType.Money, 4),
            new System.Data.SqlClient.SqlParameter("@GLDIFF", System.Data.SqlDbType.Money, 4),
            new System.Data.SqlClient.SqlParameter("@GLPREVMONTHBALANCE", System.Data.SqlDbType.Money, 4)});
            // 
            // sqlDataAdapterBANK_REC_GET_BANK_STATEMENT_INFO
            // 
            this.sqlDataAdapterBANK_REC_GET_BANK_STATEMENT_INFO.SelectCommand = this.sqlSelectCommand9;
            this.sqlDataAdapterBANK_REC_GET_BANK_STATEMENT_INFO.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "BANK_REC_GET_BANK_STATEMENT_INFO", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("CHEKBKID", "CHEKBKID"),
                        new System.Data.Common.DataColumnMapping("RECONUM", "RECONUM"),
                        new System.Data.Common.DataColumnMapping("Recond", "Recond"),
                        new System.Data.Common.DataColumnMapping("StmntDate", "StmntDate"),
                        new System.Data.Common.DataColumnMapping("StmntBal", "StmntBal"),
                        new System.Data.Common.DataColumnMapping("CUTOFFBAL", "CUTOFFBAL"),
                        new System.Data.Common.DataColumnMapping("ClrdPay", "ClrdPay"),
                        new System.Data.Common.DataColumnMapping("ClrdDep", "ClrdDep"),
                        new System.Data.Common.DataColumnMapping("ClrePayAmt", "ClrePayAmt"),
                        new System.Data.Common.DataColumnMapping("ClrdDepAmt", "ClrdDepAmt"),
                        new System.Data.Common.DataColumnMapping("Cleared_Difference", "Cleared_Difference"),
                        new System.Data.Common.DataColumnMapping("OUTPAYTOT", "OUTPAYTOT"),
                        new System.Data.Common.DataColumnMapping("OUTDEPTOT", "OUTDEPTOT"),
                        new System.Data.Common.DataColumnMapping("IINADJTOT", "IINADJTOT"),
                        new System.Data.Common.DataColumnMapping("DECADJTOT", "DECADJTOT"),
                        new System.Data.Common.DataColumnMapping("ASOFBAL", "ASOFBAL"),
                        new System.Data.Common.DataColumnMapping("CUTOFDAT", "CUTOFDAT"),
                        new System.Data.Common.DataColumnMapping("GLPOSTDT", "GLPOSTDT"),
                        new System.Data.Common.DataColumnMapping("MDFUSRID", "MDFUSRID"),
                        new System.Data.Common.DataColumnMapping("MODIFDT", "MODIFDT"),
                        new System.Data.Common.DataColumnMapping("CURNCYID", "CURNCYID"),
                        new System.Data.Common.DataColumnMapping("NOTEINDX", "NOTEINDX"),
                        new System.Data.Common.DataColumnMapping("RCRDSTTS", "RCRDSTTS"),
                        new System.Data.Common.DataColumnMapping("Reconcile_Messages", "Reconcile_Messages"),
                        new System.Data.Common.DataColumnMapping("AUDITTRAIL", "AUDITTRAIL"),
                        new System.Data.Common.DataColumnMapping("DEX_ROW_ID", "DEX_ROW_ID"),
                        new System.Data.Common.DataColumnMapping("StatementVariance", "StatementVariance"),
                        new System.Data.Common.DataColumnMapping("BankTapeTotal", "BankTapeTotal"),
                        new System.Data.Common.DataColumnMapping("LastStmntBal", "LastStmntBal"),
                        new System.Data.Common.DataColumnMapping("BankTapeVariance", "BankTapeVariance")})});
            // 
            // sqlSelectCommand9
            // 
            this.sqlSelectCommand9.CommandText = "[BANK_REC_GET_BANK_STATEMENT_INFO]";
            this.sqlSelectCommand9.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand9.Connection = this.sqlConnection1;
            this.sqlSelectCommand9.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@BANK", System.Data.SqlDbType.VarChar, 20),
            new System.Data.SqlClient.SqlParameter("@DATESTART", System.Data.SqlDbType.DateTime, 8),
            new System.Data.SqlClient.SqlParameter("@DATEEND", System.Data.SqlDbType.DateTime, 8),
            new System.Data.SqlClient.SqlParameter("@STMNTDATE", System.Data.SqlDbType.DateTime, 8),
            new System.Data.SqlClient.SqlParameter("@RECOND", System.Data.SqlDbType.Int, 4)});
            // 
            // sqlCommandBANK_REC_GET_BANK_VARIANCE
            // 
            this.sqlCommandBANK_REC_GET_BANK_VARIANCE.CommandText = "[BANK_REC_GET_BANK_VARIANCE]";
            this.sqlCommandBANK_REC_GET_BANK_VARIANCE.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommandBANK_REC_GET_BANK_VARIANCE.Connection = this.sqlConnection1;
            this.sqlCommandBANK_REC_GET_BANK_VARIANCE.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@BANK", System.Data.SqlDbType.VarChar, 20),
            new System.Data.SqlClient.SqlParameter("@DATESTART", System.Data.SqlDbType.DateTime, 8),
            new System.Data.SqlClient.SqlParameter("@DATEEND", System.Data.SqlDbType.DateTime, 8),
            new System.Data.SqlClient.SqlParameter("@STMNTDATE", System.Data.SqlDbType.DateTime, 8),
            new System.Data.SqlClient.SqlParameter("@RECOND", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@MESSAGE", System.Data.SqlDbType.VarChar, 200, System.Data.ParameterDirection.Output, false, 0, 0, "", System.Data.DataRowVersion.Current, null)});
            // 
            // sqlCommandBANK_REC_GET_UNPOSTED_GL_CASH_TRX
            // 
            this.sqlCommandBANK_REC_GET_UNPOSTED_GL_CASH_TRX.CommandText = "[BANK_REC_GET_UNPOSTED_GL_CASH_TRX]";
            this.sqlCommandBANK_REC_GET_UNPOSTED_GL_CASH_TRX.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommandBANK_REC_GET_UNPOSTED_GL_CASH_TRX.Connection = this.sqlConnection1;
            this.sqlCommandBANK_REC_GET_UNPOSTED_GL_CASH_TRX.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@CHECKBOOKID", System.Data.SqlDbType.VarChar, 32),
            new System.Data.SqlClient.SqlParameter("@STARTDATE", System.Data.SqlDbType.DateTime, 8),
            new System.Data.SqlClient.SqlParameter("@ENDDATE", System.Data.SqlDbType.DateTime, 8),
            new System.Data.SqlClient.SqlParameter("@MESSAGE", System.Data.SqlDbType.VarChar, 100, System.Data.ParameterDirection.Output, false, 0, 0, "", System.Data.DataRowVersion.Current, null)});
            // 
            // sqlDataAdapterBANK_REC_GET_ALL_ERRORS
            // 
            this.sqlDataAdapterBANK_REC_GET_ALL_ERRORS.SelectCommand = this.sqlSelectCommand10;
            this.sqlDataAdapterBANK_REC_GET_ALL_ERRORS.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "BANK_REC_GET_ALL_ERRORS", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("ErrorID", "ErrorID"),
                        new System.Data.Common.DataColumnMapping("ErrorMessage", "ErrorMessage"),
                        new System.Data.Common.DataColumnMapping("Sort", "Sort")})});
            // 
            // sqlSelectCommand10
            // 
            this.sqlSelectCommand10.CommandText = "[BANK_REC_GET_ALL_ERRORS]";
            this.sqlSelectCommand10.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand10.Connection = this.sqlConnection1;
            this.sqlSelectCommand10.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@BANK", System.Data.SqlDbType.VarChar, 20),
            new System.Data.SqlClient.SqlParameter("@DATESTART", System.Data.SqlDbType.DateTime, 8),
            new System.Data.SqlClient.SqlParameter("@DATEEND", System.Data.SqlDbType.DateTime, 8),
            new System.Data.SqlClient.SqlParameter("@STMNTDATE", System.Data.SqlDbType.DateTime, 8),
            new System.Data.SqlClient.SqlParameter("@RECOND", System.Data.SqlDbType.Int, 4)});

        }
    }
}
