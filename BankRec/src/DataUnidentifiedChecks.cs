/*
 * Wraps four stored procedures on the GP company database behind methods of a designer-built
 * component: one browse procedure that fills an UnidentifiedChecks dataset, and three procedures
 * that run without returning rows. InitializeComponent builds every command once, with its
 * procedure name and typed parameter list, and the public methods reuse those same command objects
 * on each call. Each method borrows a company connection from DatabaseInterface, points its
 * command at it, copies arguments into the named parameters, runs the command and closes the
 * connection in a finally block. The commands are instance fields whose Connection and parameter
 * values are overwritten per call, so calls on one instance must not overlap.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace BankRec
{
    /// <summary>
    /// Derives from Component so it can be hosted in a designer container; the two constructors
    /// differ only in whether the instance registers itself with that container first.
    /// </summary>
    public class dataUnidentifiedChecks : System.ComponentModel.Component
    {
        /// <summary>
        /// Adapter whose SelectCommand is sqlSelectCommand1; its table mapping sends the
        /// procedure's first result set into the dataset table named after the procedure, column
        /// for column under the same names.
        /// </summary>
        private SqlDataAdapter sqlDataAdapterBANK_REC_UNINDENTIFY_CHECKS_BROWSE_SP;
        /// <summary>
        /// Design-time connection given to every command by InitializeComponent; each public method
        /// replaces it with a company connection before running, and it is never opened here.
        /// </summary>
        private SqlConnection sqlConnection1;
        private SqlCommand sqlSelectCommand1;
        private SqlCommand sqlCommandBANK_REC_CHECKS_UNIDENTIFY_REVERSE_EQUAL_SP;
        private SqlCommand sqlCommandBANK_REC_TRX_UNIDENTIFIED_INSERT;
        private SqlCommand sqlCommandBANK_REC_TRX_UNIDENTIFIED_UPDATE;
        private System.ComponentModel.Container components = null;

        public dataUnidentifiedChecks(System.ComponentModel.IContainer container)
        {
            // Registering with the container first means the container will dispose this component
            // along with its other members.
            container.Add(this);
            InitializeComponent();
        }

        public dataUnidentifiedChecks()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only the components container is released here; connections used by the public methods
        /// are closed in their own finally blocks.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both helpers forward to DatabaseInterface; only the company connection is used by the
        /// methods below.
        /// </summary>
        public SqlConnection GetGPSystemConnection()
        {
            return(DatabaseInterface.GetGPSystemConnection());
        }

        public SqlConnection GetGPCompanyConnection()
        {
            return (DatabaseInterface.GetGPCompanyConnection());
        }

        /// <summary>
        /// This declaration wil be used for both [BANK_REC_UNINDENTIFY_CHECKS_BROWSE_SP] version
        /// to do the browsing
        /// We use the generated datset to do the filling
        /// </summary>
        public int GetUnidentifiedCheckForGivenMonth(int TYPE, 
                                                                                            bool PLUSMINUS5,
                                                                                            string BANK,
                                                                                            System.DateTime CMCUTOFFDATE,
                                                                                            System.DateTime BKCUTOFFDATE,
                                                                                            string SECTION,
                                                                                            int DIFF,
                                                                                            bool SORT_BY,
                                                                                            UnidentifiedChecks dsDataset)
        {
            // Declared outside the try so the finally block can reach it; it stays null if
            // GetGPCompanyConnection throws, and then Close is skipped.
            SqlConnection GPCompanyConnection = null;
            try
            {
                GPCompanyConnection = GetGPCompanyConnection();

                // SqlDataAdapter.Fill opens a closed connection itself and closes it afterwards,
                // and leaves an already open one open, so the Close in finally covers either case.
                this.sqlDataAdapterBANK_REC_UNINDENTIFY_CHECKS_BROWSE_SP.SelectCommand.Connection = GPCompanyConnection;
                // @PLUSMINUS5 and @SORT_BY are bit parameters, so true and false go through as 1
                // and 0; @SECTION is varchar(5), so a longer string is cut to five characters by
                // the parameter size.
                this.sqlDataAdapterBANK_REC_UNINDENTIFY_CHECKS_BROWSE_SP.SelectCommand.Parameters["@TYPE"].Value = TYPE;
                this.sqlDataAdapterBANK_REC_UNINDENTIFY_CHECKS_BROWSE_SP.SelectCommand.Parameters["@PLUSMINUS5"].Value = PLUSMINUS5;
                this.sqlDataAdapterBANK_REC_UNINDENTIFY_CHECKS_BROWSE_SP.SelectCommand.Parameters["@BANK"].Value = BANK;
                this.sqlDataAdapterBANK_REC_UNINDENTIFY_CHECKS_BROWSE_SP.SelectCommand.Parameters["@CMCUTOFFDATE"].Value = CMCUTOFFDATE;
                this.sqlDataAdapterBANK_REC_UNINDENTIFY_CHECKS_BROWSE_SP.SelectCommand.Parameters["@BKCUTOFFDATE"].Value = BKCUTOFFDATE;
                this.sqlDataAdapterBANK_REC_UNINDENTIFY_CHECKS_BROWSE_SP.SelectCommand.Parameters["@SECTION"].Value = SECTION;
                this.sqlDataAdapterBANK_REC_UNINDENTIFY_CHECKS_BROWSE_SP.SelectCommand.Parameters["@DIFF"].Value = DIFF;
                this.sqlDataAdapterBANK_REC_UNINDENTIFY_CHECKS_BROWSE_SP.SelectCommand.Parameters["@SORT_BY"].Value = SORT_BY;
                // Rows land in the BANK_REC_UNINDENTIFY_CHECKS_BROWSE_SP table of dsDataset
                // through the table mapping; Fill appends to rows already there, or merges on the
                // primary key if the table has one.
                this.sqlDataAdapterBANK_REC_UNINDENTIFY_CHECKS_BROWSE_SP.Fill(dsDataset);
            }
            finally
            {
                if (GPCompanyConnection != null)
                {
                    GPCompanyConnection.Close();
                }
            }
            // The result is always 0; callers get the rows only through dsDataset, and failures
            // surface as exceptions after the connection has been closed.
            return 0;
        }


        public void BANK_REC_CHECKS_UNIDENTIFY_REVERSE_EQUAL_SP(System.String BANK,
                                             System.DateTime CM_CUTOFFDATE,
                                             System.DateTime BKCUTOFFDATE,
                                             System.String SECTION, 
                                             System.String USER)
        {
            SqlConnection GPCompanyConnection = null;
            try
            {
                GPCompanyConnection = GetGPCompanyConnection();

                // ExecuteNonQuery does not open the connection itself, so the one returned by
                // GetGPCompanyConnection must already be open when it arrives here.
                this.sqlCommandBANK_REC_CHECKS_UNIDENTIFY_REVERSE_EQUAL_SP.Connection = GPCompanyConnection;
                this.sqlCommandBANK_REC_CHECKS_UNIDENTIFY_REVERSE_EQUAL_SP.Parameters["@BANK"].Value = BANK;
                this.sqlCommandBANK_REC_CHECKS_UNIDENTIFY_REVERSE_EQUAL_SP.Parameters["@CM_CUTOFFDATE"].Value = CM_CUTOFFDATE;
                this.sqlCommandBANK_REC_CHECKS_UNIDENTIFY_REVERSE_EQUAL_SP.Parameters["@BKCUTOFFDATE"].Value = BKCUTOFFDATE;
                this.sqlCommandBANK_REC_CHECKS_UNIDENTIFY_REVERSE_EQUAL_SP.Parameters["@SECTION"].Value = SECTION;
                this.sqlCommandBANK_REC_CHECKS_UNIDENTIFY_REVERSE_EQUAL_SP.Parameters["@USER"].Value = USER;
                this.sqlCommandBANK_REC_CHECKS_UNIDENTIFY_REVERSE_EQUAL_SP.ExecuteNonQuery();
            }
            finally
            {
                if (GPCompanyConnection != null)
                {
                    GPCompanyConnection.Close();
                }
            }
        }


        public void BANK_REC_TRX_UNIDENTIFIED_INSERT(System.String BANK,
                                             System.Decimal AMOUNT,
                                             System.String CMTrxNum,
                                             System.String SECTION,
                                             System.DateTime TRXDATE)
        {
            SqlConnection GPCompanyConnection = null;
            try
            {
                GPCompanyConnection = GetGPCompanyConnection();

                this.sqlCommandBANK_REC_TRX_UNIDENTIFIED_INSERT.Connection = GPCompanyConnection;
                this.sqlCommandBANK_REC_TRX_UNIDENTIFIED_INSERT.Parameters["@BANK"].Value = BANK;
                this.sqlCommandBANK_REC_TRX_UNIDENTIFIED_INSERT.Parameters["@AMOUNT"].Value = AMOUNT;
                this.sqlCommandBANK_REC_TRX_UNIDENTIFIED_INSERT.Parameters["@CMTRXNUM"].Value = CMTrxNum;
                this.sqlCommandBANK_REC_TRX_UNIDENTIFIED_INSERT.Parameters["@SECTION"].Value = SECTION;
                this.sqlCommandBANK_REC_TRX_UNIDENTIFIED_INSERT.Parameters["@TRXDATE"].Value = TRXDATE;
                this.sqlCommandBANK_REC_TRX_UNIDENTIFIED_INSERT.ExecuteNonQuery();
            }
            finally
            {
                if (GPCompanyConnection != null)
                {
                    GPCompanyConnection.Close();
                }
            }
        }

        public void BANK_REC_TRX_UNIDENTIFIED_UPDATE(System.DateTime IDentifyDate,
                                     System.Decimal AMOUNT,
                                     System.DateTime ReverseDate,
                                     int IDKey)
        {
            SqlConnection GPCompanyConnection = null;
            try
            {
                GPCompanyConnection = GetGPCompanyConnection();

                this.sqlCommandBANK_REC_TRX_UNIDENTIFIED_UPDATE.Connection = GPCompanyConnection;
                this.sqlCommandBANK_REC_TRX_UNIDENTIFIED_UPDATE.Parameters["@IDENTIFYDATE"].Value = IDentifyDate;
                this.sqlCommandBANK_REC_TRX_UNIDENTIFIED_UPDATE.Parameters["@AMOUNT"].Value = AMOUNT;
                this.sqlCommandBANK_REC_TRX_UNIDENTIFIED_UPDATE.Parameters["@REVERSEDATE"].Value = ReverseDate;
                this.sqlCommandBANK_REC_TRX_UNIDENTIFIED_UPDATE.Parameters["@IDKEY"].Value = IDKey;
                this.sqlCommandBANK_REC_TRX_UNIDENTIFIED_UPDATE.ExecuteNonQuery();
            }
            finally
            {
                if (GPCompanyConnection != null)
                {
                    GPCompanyConnection.Close();
                }
            }
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.sqlDataAdapterBANK_REC_UNINDENTIFY_CHECKS_BROWSE_SP = new SqlDataAdapter();
            this.sqlSelectCommand1 = new SqlCommand();
            this.sqlConnection1 = new SqlConnection();
            this.sqlCommandBANK_REC_CHECKS_UNIDENTIFY_REVERSE_EQUAL_SP = new SqlCommand();
            this.sqlCommandBANK_REC_TRX_UNIDENTIFIED_INSERT = new SqlCommand();
            this.sqlCommandBANK_REC_TRX_UNIDENTIFIED_UPDATE = new SqlCommand();
            // 
            // sqlDataAdapterBANK_REC_UNINDENTIFY_CHECKS_BROWSE_SP
            // 
            this.sqlDataAdapterBANK_REC_UNINDENTIFY_CHECKS_BROWSE_SP.SelectCommand = this.sqlSelectCommand1;
            this.sqlDataAdapterBANK_REC_UNINDENTIFY_CHECKS_BROWSE_SP.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                new System.Data.Common.DataTableMapping("Table", "BANK_REC_UNINDENTIFY_CHECKS_BROWSE_SP", new System.Data.Common.DataColumnMapping[] {
                    new System.Data.Common.DataColumnMapping("CHECK_NUMBER", "CHECK_NUMBER"),
                    new System.Data.Common.DataColumnMapping("CHECK_CLEARED_DATE", "CHECK_CLEARED_DATE"),
                    new System.Data.Common.DataColumnMapping("CHECK_CLEARED_AMOUNT", "CHECK_CLEARED_AMOUNT"),
                    new System.Data.Common.DataColumnMapping("TRXAMNT", "TRXAMNT"),
                    new System.Data.Common.DataColumnMapping("ID_KEY", "ID_KEY"),
                    new System.Data.Common.DataColumnMapping("CMTrxNum", "CMTrxNum"),
                    new System.Data.Common.DataColumnMapping("BATCH", "BATCH"),
                    new System.Data.Common.DataColumnMapping("TRXDATE", "TRXDATE"),
                    new System.Data.Common.DataColumnMapping("SECTION", "SECTION"),
                    new System.Data.Common.DataColumnMapping("DIFF", "DIFF"),
                    new System.Data.Common.DataColumnMapping("DOCABREV", "DOCABREV"),
                    new System.Data.Common.DataColumnMapping("CLRDAMT", "CLRDAMT"),
                    new System.Data.Common.DataColumnMapping("CM_SECTION", "CM_SECTION"),
                    new System.Data.Common.DataColumnMapping("DOCNO_SORTER", "DOCNO_SORTER"),
                    new System.Data.Common.DataColumnMapping("SECTION_SORTER", "SECTION_SORTER"),
                    new System.Data.Common.DataColumnMapping("BANK_CODE", "BANK_CODE"),
                    new System.Data.Common.DataColumnMapping("NOTRX", "NOTRX"),
                    new System.Data.Common.DataColumnMapping("CM_SORTER", "CM_SORTER"),
                    new System.Data.Common.DataColumnMapping("ThreeDots", "ThreeDots"),
                    new System.Data.Common.DataColumnMapping("ReverseTrx", "ReverseTrx")})});
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = "[BANK_REC_UNINDENTIFY_CHECKS_BROWSE_SP]";
            this.sqlSelectCommand1.CommandType = CommandType.StoredProcedure;
            this.sqlSelectCommand1.Connection = this.sqlConnection1;
            this.sqlSelectCommand1.Parameters.Add(new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", DataRowVersion.Current, null));
            this.sqlSelectCommand1.Parameters.Add(new SqlParameter("@TYPE", SqlDbType.Int, 4));
            this.sqlSelectCommand1.Parameters.Add(new SqlParameter("@PLUSMINUS5", SqlDbType.Bit, 1));
            this.sqlSelectCommand1.Parameters.Add(new SqlParameter("@BANK", SqlDbType.VarChar, 32));
            this.sqlSelectCommand1.Parameters.Add(new SqlParameter("@CMCUTOFFDATE", SqlDbType.DateTime, 8));
            this.sqlSelectCommand1.Parameters.Add(new SqlParameter("@BKCUTOFFDATE", SqlDbType.DateTime, 8));
            this.sqlSelectCommand1.Parameters.Add(new SqlParameter("@SECTION", SqlDbType.VarChar, 5));
            this.sqlSelectCommand1.Parameters.Add(new SqlParameter("@DIFF", SqlDbType.Int, 4));
            this.sqlSelectCommand1.Parameters.Add(new SqlParameter("@SORT_BY", SqlDbType.Bit, 1));
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "workstation id=WORKSTATION1;packet size=4096;user id=sa;data source=\"devserver.example\";persist security info=False;initial catalog=TWO";
            // 
            // sqlCommandBANK_REC_CHECKS_UNIDENTIFY_REVERSE_EQUAL_SP
            // 
            this.sqlCommandBANK_REC_CHECKS_UNIDENTIFY_REVERSE_EQUAL_SP.CommandText = "[BANK_REC_CHECKS_UNIDENTIFY_REVERSE_EQUAL_SP]";
            this.sqlCommandBANK_REC_CHECKS_UNIDENTIFY_REVERSE_EQUAL_SP.CommandType = CommandType.StoredProcedure;
            this.sqlCommandBANK_REC_CHECKS_UNIDENTIFY_REVERSE_EQUAL_SP.Connection = this.sqlConnection1;
            this.sqlCommandBANK_REC_CHECKS_UNIDENTIFY_REVERSE_EQUAL_SP.Parameters.Add(new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", DataRowVersion.Current, null));
            this.sqlCommandBANK_REC_CHECKS_UNIDENTIFY_REVERSE_EQUAL_SP.Parameters.Add(new SqlParameter("@BANK", SqlDbType.VarChar, 32));
            this.sqlCommandBANK_REC_CHECKS_UNIDENTIFY_REVERSE_EQUAL_SP.Parameters.Add(new SqlParameter("@CM_CUTOFFDATE", SqlDbType.DateTime, 8));
            this.sqlCommandBANK_REC_CHECKS_UNIDENTIFY_REVERSE_EQUAL_SP.Parameters.Add(new SqlParameter("@BKCUTOFFDATE", SqlDbType.DateTime, 8));
            this.sqlCommandBANK_REC_CHECKS_UNIDENTIFY_REVERSE_EQUAL_SP.Parameters.Add(new SqlParameter("@SECTION", SqlDbType.VarChar, 5));
            this.sqlCommandBANK_REC_CHECKS_UNIDENTIFY_REVERSE_EQUAL_SP.Parameters.Add(new SqlParameter("@USER", SqlDbType.VarChar, 15));
            // 
            // sqlCommandBANK_REC_TRX_UNIDENTIFIED_INSERT
            // 
            this.sqlCommandBANK_REC_TRX_UNIDENTIFIED_INSERT.CommandText = "[BANK_REC_TRX_UNIDENTIFIED_INSERT]";
            this.sqlCommandBANK_REC_TRX_UNIDENTIFIED_INSERT.CommandType = CommandType.StoredProcedure;
            this.sqlCommandBANK_REC_TRX_UNIDENTIFIED_INSERT.Connection = this.sqlConnection1;
            this.sqlCommandBANK_REC_TRX_UNIDENTIFIED_INSERT.Parameters.Add(new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", DataRowVersion.Current, null));
            this.sqlCommandBANK_REC_TRX_UNIDENTIFIED_INSERT.Parameters.Add(new SqlParameter("@BANK", SqlDbType.VarChar, 32));
            this.sqlCommandBANK_REC_TRX_UNIDENTIFIED_INSERT.Parameters.Add(new SqlParameter("@AMOUNT", SqlDbType.Money, 4));
            this.sqlCommandBANK_REC_TRX_UNIDENTIFIED_INSERT.Parameters.Add(new SqlParameter("@CMTRXNUM", SqlDbType.VarChar, 32));
            this.sqlCommandBANK_REC_TRX_UNIDENTIFIED_INSERT.Parameters.Add(new SqlParameter("@SECTION", SqlDbType.VarChar, 32));
            this.sqlCommandBANK_REC_TRX_UNIDENTIFIED_INSERT.Parameters.Add(new SqlParameter("@TRXDATE", SqlDbType.DateTime, 8));
            // 
            // sqlCommandBANK_REC_TRX_UNIDENTIFIED_UPDATE
            // 
            this.sqlCommandBANK_REC_TRX_UNIDENTIFIED_UPDATE.CommandText = "[BANK_REC_TRX_UNIDENTIFIED_UPDATE]";
            this.sqlCommandBANK_REC_TRX_UNIDENTIFIED_UPDATE.CommandType = CommandType.StoredProcedure;
            this.sqlCommandBANK_REC_TRX_UNIDENTIFIED_UPDATE.Connection = this.sqlConnection1;
            this.sqlCommandBANK_REC_TRX_UNIDENTIFIED_UPDATE.Parameters.Add(new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", DataRowVersion.Current, null));
            this.sqlCommandBANK_REC_TRX_UNIDENTIFIED_UPDATE.Parameters.Add(new SqlParameter("@IDENTIFYDATE", SqlDbType.DateTime, 8));
            this.sqlCommandBANK_REC_TRX_UNIDENTIFIED_UPDATE.Parameters.Add(new SqlParameter("@AMOUNT", SqlDbType.Money, 4));
            this.sqlCommandBANK_REC_TRX_UNIDENTIFIED_UPDATE.Parameters.Add(new SqlParameter("@REVERSEDATE", SqlDbType.DateTime, 8));
            this.sqlCommandBANK_REC_TRX_UNIDENTIFIED_UPDATE.Parameters.Add(new SqlParameter("@IDKEY", SqlDbType.Int, 4));
        }
        #endregion
    }
}
