/*
 * Stores and reads the automated-import settings for each checkbook and runs the import and
 * reconciliation database steps against the company database returned by GetGPCompanyConnection.
 * Most methods open a connection, point a command or adapter at it, run it, and close the
 * connection when done, usually in a finally block. Short queries are built inside the method,
 * while the rest reuse adapters and commands held as fields of this partial class. Because those
 * fields are shared between calls, each method sets their connection, parameters and timeout
 * before running them. On a SqlException some methods show a message box and report failure in
 * their return value, some only show the message, and others let the exception reach the caller.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace BankRec
{
    public partial class DatabaseInterface : System.ComponentModel.Component
    {
        /// <summary>
        /// This function gets a list of all CheckBookIds that have automated imports turned on.
        /// </summary>
        /// <returns></returns>
        public static bool BANK_REC_GET_AUTOMATED_IMPORT_CHECKBOOKS(DataSet ds)
        {
            // ret stays false unless the query returns at least one checkbook, so an empty table
            // and a database error both give false; a caller that needs to tell them apart has to
            // look at ds.
            bool ret = false;
            SqlConnection conn = null;
            SqlDataAdapter sqlDataAdapterBANK_REC_GET_AUTOMATED_IMPORT_CHECKBOOKS_SP = new SqlDataAdapter();
            SqlCommand sqlCommandBANK_REC_GET_AUTOMATED_IMPORT_CHECKBOOKS_SP = new SqlCommand();

            try
            {
                // The returned connection is used as it comes, and the finally block closes it
                // whether the fill succeeds or throws.
                conn = GetGPCompanyConnection();

                sqlCommandBANK_REC_GET_AUTOMATED_IMPORT_CHECKBOOKS_SP.Connection = conn;
                // ORDER BY 1 sorts on the first selected column, so the checkbook IDs arrive in
                // ascending order.
                sqlCommandBANK_REC_GET_AUTOMATED_IMPORT_CHECKBOOKS_SP.CommandText = "SELECT CHECKBOOKID FROM   GPCBANKRECAUTOMATEDIMPORTS ORDER BY 1";
                sqlCommandBANK_REC_GET_AUTOMATED_IMPORT_CHECKBOOKS_SP.CommandType = CommandType.Text;
                sqlDataAdapterBANK_REC_GET_AUTOMATED_IMPORT_CHECKBOOKS_SP.SelectCommand = sqlCommandBANK_REC_GET_AUTOMATED_IMPORT_CHECKBOOKS_SP;
                // Fill adds the result as a table in the caller's data set, and the rows stay
                // there after the connection is closed.
                sqlDataAdapterBANK_REC_GET_AUTOMATED_IMPORT_CHECKBOOKS_SP.Fill(ds);
                // When ds starts out empty, Tables[0] is the table that Fill just created.
                if (ds.Tables[0].Rows.Count > 0)
                    ret = true;
            }
            catch (SqlException sqlException)
            {
                // Only SqlException is caught here; any other exception reaches the caller after
                // finally has closed the connection.
                MessageBox.Show("Database error:  " + sqlException.Message, ConfigValues.AppSignature,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ret = false;
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }

            return (ret);
        }
        
        /// <summary>
        /// This function inserts / updates the importing parameters to the GPCBANKRECAUTOMATEDIMPORTS table.
        /// </summary>
        /// <param name="checkBookId"></param>
        /// <param name="importFileFormat"></param>
        /// <param name="importFileDirectory"></param>
        /// <param name="automateStep1"></param>
        /// <param name="automateStep2"></param>
        /// <param name="automateStep3"></param>
        /// <param name="automateStep4"></param>
        /// <param name="configurationAlreadyExists"></param>
        /// <returns></returns>
        public bool BANK_REC_SET_AUTOMATED_IMPORT_PARAMS(string checkBookId, string importFileFormat, string importFileDirectory, bool automateStep1, bool automateStep2, bool automateStep3, bool automateStep4, bool configurationAlreadyExists)
        {
            // ret becomes true only after the commit, so any earlier failure returns false.
            bool ret = false;
            SqlConnection conn = null;
            SqlTransaction trans = null;
            string sql;
            bool stepAutomated;
            SqlCommand sqlCommandBANK_REC_SET_AUTOMATED_IMPORT_PARAMS_SP = new SqlCommand();

            try {
                // One flag is enough to keep the checkbook's row; when all four are false the row
                // is deleted, and that is how automation is turned off for a checkbook.
                stepAutomated = automateStep1 || automateStep2 || automateStep3 || automateStep4;
                if (!stepAutomated) {
                    sql = "DELETE FROM GPCBANKRECAUTOMATEDIMPORTS WHERE CHECKBOOKID = @CHECKBOOKID";
                }
                else {
                    // First, save the file format as an application setting.
                    SaveAppParameter("FILEFORMAT" + checkBookId, importFileFormat);
                    // The caller decides between UPDATE and INSERT, and nothing here checks the
                    // table first. Example: automateStep2 true and the others false make
                    // stepAutomated true, and for a new checkbook the INSERT writes 0, 1, 0, 0
                    // into STEP_1 to STEP_4.
                    if(configurationAlreadyExists)
                        sql = "UPDATE GPCBANKRECAUTOMATEDIMPORTS SET " +
                               "   FILE_LOCATION = @FILE_LOCATION, " +
                               "       STEP_1 = " + (automateStep1?"1":"0") + ", " +  
                               "       STEP_2 = " + (automateStep2?"1":"0") + ", " +  
                               "       STEP_3 = " + (automateStep3?"1":"0") + ", " +  
                               "       STEP_4 = " + (automateStep4?"1":"0") +
                              " WHERE  CHECKBOOKID = @CHECKBOOKID";
                    else
                        sql = "INSERT INTO GPCBANKRECAUTOMATEDIMPORTS " +
                                "  (CHECKBOOKID, FILE_LOCATION, STEP_1, STEP_2, STEP_3, STEP_4) VALUES " +
                                "  (@CHECKBOOKID, " +
                                "   @FILE_LOCATION, " +
                                "    " + (automateStep1?"1":"0") + ", " +  
                                "    " + (automateStep2?"1":"0") + ", " +  
                                "    " + (automateStep3?"1":"0") + ", " +  
                                "    " + (automateStep4?"1":"0") + ")";
                }

                // The transaction only starts here, after SaveAppParameter has already stored the
                // file format, so a rollback below does not undo that setting.
                conn = GetGPCompanyConnection();
                // BeginTransaction needs an open connection, so GetGPCompanyConnection must hand
                // one back already open.
                trans = conn.BeginTransaction();

                sqlCommandBANK_REC_SET_AUTOMATED_IMPORT_PARAMS_SP.Connection = conn;
                sqlCommandBANK_REC_SET_AUTOMATED_IMPORT_PARAMS_SP.CommandText = sql;
                sqlCommandBANK_REC_SET_AUTOMATED_IMPORT_PARAMS_SP.CommandType = CommandType.Text;
                // A null ID or directory is sent as an empty string, and AddWithValue takes the
                // parameter type from the string value. The DELETE text uses only @CHECKBOOKID,
                // but @FILE_LOCATION is still sent, which SQL Server accepts.
                sqlCommandBANK_REC_SET_AUTOMATED_IMPORT_PARAMS_SP.Parameters.AddWithValue("@CHECKBOOKID", checkBookId ?? "");
                sqlCommandBANK_REC_SET_AUTOMATED_IMPORT_PARAMS_SP.Parameters.AddWithValue("@FILE_LOCATION", importFileDirectory ?? "");
                // The command must carry the transaction opened on its connection; while that
                // transaction is pending, SqlCommand refuses to run a command whose Transaction is
                // not set.
                sqlCommandBANK_REC_SET_AUTOMATED_IMPORT_PARAMS_SP.Transaction = trans;
                sqlCommandBANK_REC_SET_AUTOMATED_IMPORT_PARAMS_SP.ExecuteNonQuery();
                
                // The transaction holds a single statement, so the commit makes that one change
                // permanent.
                trans.Commit();
                ret = true;
            }
            catch (SqlException sqlException)
            {
                // trans is still null when the failure came before BeginTransaction, for example
                // while opening the connection, so the rollback is guarded.
                if (trans != null)
                    trans.Rollback();
                ret = false;
                // This message has no "Database error" prefix, unlike the other methods in this
                // class.
                MessageBox.Show(sqlException.Message, ConfigValues.AppSignature,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }

            return (ret);
        }

        /// <summary>
        /// This function gets the importing parameters from the GPCBANKRECAUTOMATEDIMPORTS table.
        /// </summary>
        /// <param name="checkBookId"></param>
        /// <param name="automateStep1"></param>
        /// <param name="automateStep2"></param>
        /// <param name="automateStep3"></param>
        /// <param name="automateStep4"></param>
        /// <returns></returns>
        public static string BANK_REC_GET_AUTOMATED_IMPORT_PARAMS(string checkBookId, ref bool automateStep1, ref bool automateStep2, ref bool automateStep3, ref bool automateStep4)
        {
            // The method returns an empty string unless exactly one row matches. In every other
            // case the ref flags keep the values the caller passed in, so callers should set them
            // to their defaults first.
            string fileDirectory = "";
            DataSet ds = new DataSet();
            SqlConnection conn = null;
            SqlDataAdapter sqlDataAdapterBANK_REC_GET_AUTOMATED_IMPORT_PARAMS_SP = new SqlDataAdapter();
            SqlCommand sqlCommandBANK_REC_GET_AUTOMATED_IMPORT_PARAMS_SP = new SqlCommand();

            try {
                conn = GetGPCompanyConnection();

                sqlCommandBANK_REC_GET_AUTOMATED_IMPORT_PARAMS_SP.Connection = conn;
                sqlCommandBANK_REC_GET_AUTOMATED_IMPORT_PARAMS_SP.CommandText = 
                    "SELECT FILE_LOCATION, STEP_1, STEP_2, STEP_3, STEP_4 FROM " +
                    "  GPCBANKRECAUTOMATEDIMPORTS WHERE  CHECKBOOKID = @CHECKBOOKID";
                sqlCommandBANK_REC_GET_AUTOMATED_IMPORT_PARAMS_SP.CommandType = CommandType.Text;
                // A null checkbook ID is sent as an empty string, which finds no row unless a row
                // has an empty ID.
                sqlCommandBANK_REC_GET_AUTOMATED_IMPORT_PARAMS_SP.Parameters.AddWithValue("@CHECKBOOKID", checkBookId ?? "");
                sqlDataAdapterBANK_REC_GET_AUTOMATED_IMPORT_PARAMS_SP.SelectCommand = sqlCommandBANK_REC_GET_AUTOMATED_IMPORT_PARAMS_SP;
                sqlDataAdapterBANK_REC_GET_AUTOMATED_IMPORT_PARAMS_SP.Fill(ds);
                // No match and several matches both leave the directory empty and the flags
                // untouched.
                if (ds.Tables[0].Rows.Count == 1)
                {
                    fileDirectory = ds.Tables[0].Rows[0]["FILE_LOCATION"].ToString();
                    // A bit column arrives as a bool, and its ToString gives "True" or "False",
                    // which Boolean.Parse turns back into the flag.
                    automateStep1 = Boolean.Parse(ds.Tables[0].Rows[0]["STEP_1"].ToString());
                    automateStep2 = Boolean.Parse(ds.Tables[0].Rows[0]["STEP_2"].ToString());
                    automateStep3 = Boolean.Parse(ds.Tables[0].Rows[0]["STEP_3"].ToString());
                    automateStep4 = Boolean.Parse(ds.Tables[0].Rows[0]["STEP_4"].ToString());
                }
            }
            catch (SqlException sqlException) {
                MessageBox.Show("Database error:  " + sqlException.Message, ConfigValues.AppSignature,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Reset so that a database error returns the same empty directory as a checkbook
                // with no settings.
                fileDirectory = "";
            }
            finally {
                if (conn != null)
                    conn.Close();
            }

            return (fileDirectory);
        }

        /// <summary>
        /// This function gets the information used to import a file for a specific checkbook.
        /// </summary>
        /// <param name="checkBookId"></param>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static bool BANK_REC_GET_IMPORT_FILE_INFO(string checkBookId, DataSet ds)
        {
            // ret starts true and becomes false only on a SqlException, so an empty result still
            // counts as success.
            bool ret = true;
            SqlConnection conn = null;
            SqlDataAdapter sqlDataAdapterBANK_REC_GET_IMPORT_FILE_INFO_SP = new SqlDataAdapter();
            SqlCommand sqlCommandBANK_REC_GET_IMPORT_FILE_INFO_SP = new SqlCommand();
            SqlParameter sqlParameter = new SqlParameter();

            try {
                conn = GetGPCompanyConnection();

                sqlCommandBANK_REC_GET_IMPORT_FILE_INFO_SP.Connection = conn;
                // This runs a stored procedure, with the procedure name as the command text.
                sqlCommandBANK_REC_GET_IMPORT_FILE_INFO_SP.CommandText = "BANK_REC_GET_IMPORT_FILE_INFO";
                sqlCommandBANK_REC_GET_IMPORT_FILE_INFO_SP.CommandType = CommandType.StoredProcedure;

                // @CHECKBOOKID is declared as NVarChar of size 512. Unlike the queries above, a
                // null checkBookId is not replaced with an empty string here.
                sqlParameter.SqlDbType = SqlDbType.NVarChar;
                sqlParameter.Size = 512;
                sqlParameter.ParameterName = "@CHECKBOOKID";
                sqlParameter.Value = checkBookId;
                sqlCommandBANK_REC_GET_IMPORT_FILE_INFO_SP.Parameters.Add(sqlParameter);

                sqlDataAdapterBANK_REC_GET_IMPORT_FILE_INFO_SP.SelectCommand = sqlCommandBANK_REC_GET_IMPORT_FILE_INFO_SP;
                // Fill adds the procedure's result tables to the caller's ds, where the caller
                // reads them.
                sqlDataAdapterBANK_REC_GET_IMPORT_FILE_INFO_SP.Fill(ds);
            }
            catch (SqlException sqlException) {
                MessageBox.Show("Database error:  " + sqlException.Message, ConfigValues.AppSignature,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ret = false;
            }
            finally {
                if (conn != null)
                    conn.Close();
            }

            return (ret);
        }
        
        /// <summary>
        /// This function is a clone of the st. ptd. BANK_REC_TRANSFER_ZBA_TO_GP_SP, but is executed from .NET
        /// in order to avoid timeouts. It only selects the rows and fills a dataset.
        /// </summary>
        /// <param name="BANK"></param>
        /// <param name="StartDate"></param>
        /// <param name="CMCutoffDate"></param>
        /// <param name="USER"></param>
        /// <param name="CompanyA"></param>
        /// <param name="CompanyB"></param>
        /// <param name="dsDataset"></param>
        /// <returns></returns>
        public bool BANK_REC_TRANSFER_ZBA_TO_GP_SELECT_SP(string BANK, DateTime StartDate, DateTime CMCutoffDate, string USER, bool CompanyA, bool CompanyB, ReconcileDataSet dsDataset)
        {
            // bGood stays true unless a SqlException is caught.
            bool bGood = true;
            SqlConnection conn = null;

            try
            {
                conn = GetGPCompanyConnection();

                // The adapter is a field shared with the DataTable overload. Its connection and
                // every parameter are set again on each call, so no values from an earlier run
                // carry over.
                sqlDataAdapterBANK_REC_TRANSFER_ZBA_TO_GP_SP.SelectCommand.Connection = conn;
                sqlDataAdapterBANK_REC_TRANSFER_ZBA_TO_GP_SP.SelectCommand.Parameters["@BANK"].Value = BANK;
                // DateTime.MinValue means "no start date". In that case @STARTDATE is sent as
                // NULL.
                if (StartDate != DateTime.MinValue)
                {
                    sqlDataAdapterBANK_REC_TRANSFER_ZBA_TO_GP_SP.SelectCommand.Parameters["@STARTDATE"].Value = StartDate;
                }
                else
                {
                    sqlDataAdapterBANK_REC_TRANSFER_ZBA_TO_GP_SP.SelectCommand.Parameters["@STARTDATE"].Value = DBNull.Value;
                }
                sqlDataAdapterBANK_REC_TRANSFER_ZBA_TO_GP_SP.SelectCommand.Parameters["@CMCUTOFFDATE"].Value = CMCutoffDate;
                sqlDataAdapterBANK_REC_TRANSFER_ZBA_TO_GP_SP.SelectCommand.Parameters["@USER"].Value = USER;
                sqlDataAdapterBANK_REC_TRANSFER_ZBA_TO_GP_SP.SelectCommand.Parameters["@COMPANYA"].Value = CompanyA;
                sqlDataAdapterBANK_REC_TRANSFER_ZBA_TO_GP_SP.SelectCommand.Parameters["@COMPANYB"].Value = CompanyB;
                // @SELECTONLY is the only parameter that differs between the two overloads: "Y"
                // here and "N" in the DataTable overload.
                sqlDataAdapterBANK_REC_TRANSFER_ZBA_TO_GP_SP.SelectCommand.Parameters["@SELECTONLY"].Value = "Y";
                // The timeout comes from GetPreviewCheckSDepositTimeout, which every command
                // timeout in this file uses.
                sqlDataAdapterBANK_REC_TRANSFER_ZBA_TO_GP_SP.SelectCommand.CommandTimeout = GetPreviewCheckSDepositTimeout();

                // Fill puts the rows into the typed ReconcileDataSet tables that the adapter's
                // table mappings name.
                sqlDataAdapterBANK_REC_TRANSFER_ZBA_TO_GP_SP.Fill(dsDataset);
            }
            catch (SqlException sqlException)
            {
                MessageBox.Show("Database error:  " + sqlException.Message, ConfigValues.AppSignature,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                bGood = false;
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }

            return bGood;
        }

        /// <summary>
        /// This function is a clone of the st. ptd. BANK_REC_TRANSFER_ZBA_TO_GP_SP, but is executed from .NET
        /// in order to avoid timeouts. It runs the transfer and fills a datatable.
        /// </summary>
        /// <param name="BANK"></param>
        /// <param name="StartDate"></param>
        /// <param name="CMCutoffDate"></param>
        /// <param name="USER"></param>
        /// <param name="CompanyA"></param>
        /// <param name="CompanyB"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public bool BANK_REC_TRANSFER_ZBA_TO_GP_SELECT_SP(string BANK, DateTime StartDate, DateTime CMCutoffDate, string USER, bool CompanyA, bool CompanyB, ref DataTable dt)
        {
            bool bGood = true;
            SqlConnection conn = null;

            try
            {
                // This follows the same steps as the ReconcileDataSet overload; only the fill
                // target and the @SELECTONLY value differ.
                conn = GetGPCompanyConnection();

                sqlDataAdapterBANK_REC_TRANSFER_ZBA_TO_GP_SP.SelectCommand.Connection = conn;
                sqlDataAdapterBANK_REC_TRANSFER_ZBA_TO_GP_SP.SelectCommand.Parameters["@BANK"].Value = BANK;
                // The same MinValue rule applies here.
                if (StartDate != DateTime.MinValue)
                {
                    sqlDataAdapterBANK_REC_TRANSFER_ZBA_TO_GP_SP.SelectCommand.Parameters["@STARTDATE"].Value = StartDate;
                }
                else
                {
                    sqlDataAdapterBANK_REC_TRANSFER_ZBA_TO_GP_SP.SelectCommand.Parameters["@STARTDATE"].Value = DBNull.Value;
                }
                sqlDataAdapterBANK_REC_TRANSFER_ZBA_TO_GP_SP.SelectCommand.Parameters["@CMCUTOFFDATE"].Value = CMCutoffDate;
                sqlDataAdapterBANK_REC_TRANSFER_ZBA_TO_GP_SP.SelectCommand.Parameters["@USER"].Value = USER;
                sqlDataAdapterBANK_REC_TRANSFER_ZBA_TO_GP_SP.SelectCommand.Parameters["@COMPANYA"].Value = CompanyA;
                sqlDataAdapterBANK_REC_TRANSFER_ZBA_TO_GP_SP.SelectCommand.Parameters["@COMPANYB"].Value = CompanyB;
                // "N" is sent through the same shared adapter and procedure that the other
                // overload calls with "Y".
                sqlDataAdapterBANK_REC_TRANSFER_ZBA_TO_GP_SP.SelectCommand.Parameters["@SELECTONLY"].Value = "N";
                sqlDataAdapterBANK_REC_TRANSFER_ZBA_TO_GP_SP.SelectCommand.CommandTimeout = GetPreviewCheckSDepositTimeout();

                // dt is passed by ref but never reassigned here, so the caller's own table is
                // filled in place.
                sqlDataAdapterBANK_REC_TRANSFER_ZBA_TO_GP_SP.Fill(dt);
            }
            catch (SqlException sqlException)
            {
                MessageBox.Show("Database error:  " + sqlException.Message, ConfigValues.AppSignature,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                bGood = false;
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }

            return bGood;
        }

        /// <summary>
        /// This function is a clone of the ST procedure BANK_REC_STATEMENT_WORK_ALREADY_IMPORTED_SELECT_SP
        /// only it's executed from .NET to alleviate timeouts.
        /// </summary>
        /// <param name="BANK"></param>
        /// <param name="dsDataset"></param>
        public void BANK_REC_STATEMENT_WORK_ALREADY_IMPORTED_SELECT(string BANK, ReconcileDataSet dsDataset)
        {
            // There is no catch in this method, so database errors reach the caller after finally
            // has closed the connection.
            SqlConnection conn = null;

            try
            {
                conn = GetGPCompanyConnection();

                sqlDataAdapterBANK_REC_STATEMENT_WORK_ALREADY_IMPORTED_SELECT.SelectCommand.Connection = conn;
                // @BANK is the only input; the command text, type and other settings come with the
                // adapter field.
                sqlDataAdapterBANK_REC_STATEMENT_WORK_ALREADY_IMPORTED_SELECT.SelectCommand.Parameters["@BANK"].Value = BANK;
                sqlDataAdapterBANK_REC_STATEMENT_WORK_ALREADY_IMPORTED_SELECT.SelectCommand.CommandTimeout = GetPreviewCheckSDepositTimeout();

                sqlDataAdapterBANK_REC_STATEMENT_WORK_ALREADY_IMPORTED_SELECT.Fill(dsDataset);
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }
        }


        /// <summary>
        /// This function is a clone of the st. ptd BANK_STATEMENT_LOAD_FILE_WO_BANK_CODE_TRANSFER_TO_WORK_SP.
        /// </summary>
        /// <param name="checkBookId"></param>
        public void BANK_REC_FILE_WO_BANK_CODE_TRANSFER_TO_WORK(string checkBookId)
        {
            // There is no catch here either; the caller handles any failure, and the connection is
            // still closed.
            SqlConnection conn = null;

            try
            {
                conn = GetGPCompanyConnection();

                sqlCommandBANK_REC_FILE_WO_BANK_CODE_TRANSFER_TO_WORK.Connection = conn;
                // The command field already holds its text and type, so only the connection, the
                // checkbook parameter and the timeout are set here.
                sqlCommandBANK_REC_FILE_WO_BANK_CODE_TRANSFER_TO_WORK.Parameters["@CHECKBOOKID"].Value = checkBookId;
                sqlCommandBANK_REC_FILE_WO_BANK_CODE_TRANSFER_TO_WORK.CommandTimeout = GetPreviewCheckSDepositTimeout();

                // ExecuteNonQuery runs the step for its effect; neither a result set nor the row
                // count is used.
                sqlCommandBANK_REC_FILE_WO_BANK_CODE_TRANSFER_TO_WORK.ExecuteNonQuery();
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }
        }

        /// <summary>
        /// This function is a clone of the st. ptd BANK_REC_IMPORT_CLEANUP_SP.
        /// </summary>
        /// <param name="CHECKBOOKID"></param>
        /// <param name="BeforeImport"></param>
        public void BANK_REC_IMPORT_CLEANUP(string CHECKBOOKID, bool BeforeImport)
        {
            SqlConnection conn = null;

            try
            {
                conn = GetGPCompanyConnection();

                sqlCommandBANK_REC_IMPORT_CLEANUP.Connection = conn;
                sqlCommandBANK_REC_IMPORT_CLEANUP.Parameters["@CHECKBOOKID"].Value = CHECKBOOKID;
                // BeforeImport is sent as @BEFOREIMPORT, so the caller can use the same cleanup
                // call before or after an import.
                sqlCommandBANK_REC_IMPORT_CLEANUP.Parameters["@BEFOREIMPORT"].Value = BeforeImport;
                sqlCommandBANK_REC_IMPORT_CLEANUP.CommandTimeout = GetPreviewCheckSDepositTimeout();

                sqlCommandBANK_REC_IMPORT_CLEANUP.ExecuteNonQuery();
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }
        }

        /// <summary>
        /// Loads the description-to-code mappings for a checkbook into the data set and reports
        /// through NonMapped a count that the procedure returns in an output parameter. NonMapped
        /// keeps its old value if the fill throws.
        /// </summary>
        public void BANK_REC_DESC_CODE_MAPPING_SELECT(string CHECKBOOKID, ReconcileDataSet dsDataset, ref int NonMapped)
        {
            SqlConnection conn = null;

            try
            {
                conn = GetGPCompanyConnection();

                sqlDataAdapterBANK_REC_DESC_CODE_MAPPING.SelectCommand.Connection = conn;
                sqlDataAdapterBANK_REC_DESC_CODE_MAPPING.SelectCommand.Parameters["@CHECKBOOKID"].Value = CHECKBOOKID;
                sqlDataAdapterBANK_REC_DESC_CODE_MAPPING.SelectCommand.CommandTimeout = GetPreviewCheckSDepositTimeout();

                sqlDataAdapterBANK_REC_DESC_CODE_MAPPING.Fill(dsDataset);
                // The output parameter is read only after Fill, because SQL Server sends output
                // values after the result set and ADO.NET fills them in once the reader is closed.
                // The cast expects the procedure to set @NONMAPPED to an integer.
                NonMapped = (int)sqlDataAdapterBANK_REC_DESC_CODE_MAPPING.SelectCommand.Parameters["@NONMAPPED"].Value;
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }
        }

        /// <summary>
        /// Writes the data set's changed mapping rows back through the shared mapping adapter. Only
        /// its UpdateCommand is given this connection and timeout.
        /// </summary>
        public void BANK_REC_DESC_CODE_MAPPING_UPDATE(ReconcileDataSet dsDataSet)
        {
            SqlConnection conn = null;

            conn = GetGPCompanyConnection();
            sqlDataAdapterBANK_REC_DESC_CODE_MAPPING.UpdateCommand.Connection = conn;
            sqlDataAdapterBANK_REC_DESC_CODE_MAPPING.UpdateCommand.CommandTimeout = GetPreviewCheckSDepositTimeout();
            // Update runs the command one row at a time with no transaction, so rows written
            // before a failing row stay written.
            sqlDataAdapterBANK_REC_DESC_CODE_MAPPING.Update(dsDataSet);
            conn.Close();

            return;
        }

        public void BANK_REC_CHECK_IF_ZBA_SWEEP_CODES_ARE_SETUP(string CheckBookId, ref int Ret)
        {
            SqlConnection conn = null;

            try
            {
                conn = GetGPCompanyConnection();

                sqlCommandBANK_REC_CHECK_IF_ZBA_SWEEP_CODES_ARE_SETUP.Connection = conn;
                sqlCommandBANK_REC_CHECK_IF_ZBA_SWEEP_CODES_ARE_SETUP.Parameters["@CHECKBOOKID"].Value = CheckBookId;
                sqlCommandBANK_REC_CHECK_IF_ZBA_SWEEP_CODES_ARE_SETUP.CommandTimeout = GetPreviewCheckSDepositTimeout();
                sqlCommandBANK_REC_CHECK_IF_ZBA_SWEEP_CODES_ARE_SETUP.ExecuteNonQuery();
                // Converting through ToString and then ToInt32 accepts whatever numeric type the
                // output parameter holds. For example, an output of 1 gives Ret = 1.
                Ret = Convert.ToInt32(sqlCommandBANK_REC_CHECK_IF_ZBA_SWEEP_CODES_ARE_SETUP.Parameters["@RET"].Value.ToString());
            }
            catch (SqlException)
            {
                // Ret is set to -1 before the rethrow, and because it is a ref argument, the
                // caller's variable holds -1 even while the exception continues.
                Ret = -1;
                // A bare throw keeps the original exception and its stack trace for the caller.
                throw;
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }
        }

        /// <summary>
        /// Loads the master list of transaction codes. On a database error it only shows the
        /// message, so the caller cannot tell a failed load from an empty list.
        /// </summary>
        public void BANK_REC_TRANS_CODES_MASTER_LIST_SELECT(ReconcileDataSet dsDataset)
        {
            SqlConnection conn = null;

            try
            {
                conn = GetGPCompanyConnection();

                sqlDataAdapterBANK_REC_TRANS_CODES_MASTER_LIST.SelectCommand.Connection = conn;
                sqlDataAdapterBANK_REC_TRANS_CODES_MASTER_LIST.SelectCommand.CommandTimeout = GetPreviewCheckSDepositTimeout();

                // Fills the mapped BANK_REC_TRANS_CODES_MASTER_LIST table, the one that
                // BANK_REC_TRANS_CODES_MASTER_LIST_UPDATE writes back.
                sqlDataAdapterBANK_REC_TRANS_CODES_MASTER_LIST.Fill(dsDataset);
            }
            catch (SqlException sqlException)
            {
                MessageBox.Show("Database error:  " + sqlException.Message, ConfigValues.AppSignature,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }
        }

        /// <summary>
        /// Uses the same adapter, connection, timeout and fill as
        /// BANK_REC_TRANS_CODES_MASTER_LIST_SELECT, so both methods load the data set the same way.
        /// </summary>
        public void BANK_REC_TRANS_CODES_MASTER_LIST(ReconcileDataSet dsDataset)
        {
            SqlConnection conn = null;

            try
            {
                conn = GetGPCompanyConnection();

                sqlDataAdapterBANK_REC_TRANS_CODES_MASTER_LIST.SelectCommand.Connection = conn;
                sqlDataAdapterBANK_REC_TRANS_CODES_MASTER_LIST.SelectCommand.CommandTimeout = GetPreviewCheckSDepositTimeout();

                sqlDataAdapterBANK_REC_TRANS_CODES_MASTER_LIST.Fill(dsDataset);             
            }
            catch (SqlException sqlException)
            {
                MessageBox.Show("Database error:  " + sqlException.Message, ConfigValues.AppSignature,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }
        }

        /// <summary>
        /// Loads the document-update exclusion list through its shared adapter, using the adapter's
        /// default table mapping. Errors are shown, not returned.
        /// </summary>
        public void BANK_REC_DOCUMENT_UPDATE_EXCLUSION_LIST(ReconcileDataSet dsDataset)
        {
            SqlConnection conn = null;

            try
            {
                conn = GetGPCompanyConnection();

                sqlDataAdapterBANK_REC_DOCUMENT_UPDATE_EXCLUSION_LIST.SelectCommand.Connection = conn;
                sqlDataAdapterBANK_REC_DOCUMENT_UPDATE_EXCLUSION_LIST.SelectCommand.CommandTimeout = GetPreviewCheckSDepositTimeout();

                sqlDataAdapterBANK_REC_DOCUMENT_UPDATE_EXCLUSION_LIST.Fill(dsDataset);
            }
            catch (SqlException sqlException)
            {
                MessageBox.Show("Database error:  " + sqlException.Message, ConfigValues.AppSignature,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }
        }

        /// <summary>
        /// Uses the same adapter as BANK_REC_DOCUMENT_UPDATE_EXCLUSION_LIST but fills with an
        /// explicit source table name.
        /// </summary>
        public void BANK_REC_DOCUMENT_UPDATE_EXCLUSION_SELECT(ReconcileDataSet dsDataset)
        {
            SqlConnection conn = null;

            try
            {
                conn = GetGPCompanyConnection();

                sqlDataAdapterBANK_REC_DOCUMENT_UPDATE_EXCLUSION_LIST.SelectCommand.Connection = conn;
                sqlDataAdapterBANK_REC_DOCUMENT_UPDATE_EXCLUSION_LIST.SelectCommand.CommandTimeout = GetPreviewCheckSDepositTimeout();

                // The second argument is a source table name. Rows go to the data set table that
                // the adapter's mapping gives for that name, or to a table with that name if there
                // is no mapping.
                sqlDataAdapterBANK_REC_DOCUMENT_UPDATE_EXCLUSION_LIST.Fill(dsDataset, "BANK_REC_DOCUMENT_UPDATE_EXCLUSION_SP");
            }
            catch (SqlException sqlException)
            {
                MessageBox.Show("Database error:  " + sqlException.Message, ConfigValues.AppSignature,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }
        }

        /// <summary>
        /// Writes added, changed and deleted master-list rows from the data set back to the
        /// database.
        /// </summary>
        public void BANK_REC_TRANS_CODES_MASTER_LIST_UPDATE(ReconcileDataSet dsDataset)
        {
            SqlConnection conn = null;

            try
            {
                conn = GetGPCompanyConnection();

                // All four adapter commands get the connection, because Update picks the insert,
                // update or delete command for each row by its row state.
                sqlDataAdapterBANK_REC_TRANS_CODES_MASTER_LIST.SelectCommand.Connection = conn;
                sqlDataAdapterBANK_REC_TRANS_CODES_MASTER_LIST.InsertCommand.Connection = conn;
                sqlDataAdapterBANK_REC_TRANS_CODES_MASTER_LIST.UpdateCommand.Connection = conn;
                sqlDataAdapterBANK_REC_TRANS_CODES_MASTER_LIST.DeleteCommand.Connection = conn;

                sqlDataAdapterBANK_REC_TRANS_CODES_MASTER_LIST.SelectCommand.CommandTimeout = GetPreviewCheckSDepositTimeout();
                sqlDataAdapterBANK_REC_TRANS_CODES_MASTER_LIST.InsertCommand.CommandTimeout = GetPreviewCheckSDepositTimeout();
                sqlDataAdapterBANK_REC_TRANS_CODES_MASTER_LIST.UpdateCommand.CommandTimeout = GetPreviewCheckSDepositTimeout();
                sqlDataAdapterBANK_REC_TRANS_CODES_MASTER_LIST.DeleteCommand.CommandTimeout = GetPreviewCheckSDepositTimeout();

                // No transaction or catch surrounds Update: rows written before a failing row stay
                // written, and the exception reaches the caller.
                sqlDataAdapterBANK_REC_TRANS_CODES_MASTER_LIST.Update(dsDataset);
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }

            return;
        }

        /// <summary>
        /// Writes the exclusion-list rows back through the same adapter as
        /// BANK_REC_DOCUMENT_UPDATE_EXCLUSION_LIST, using the same steps as the master-list update
        /// above.
        /// </summary>
        public void BANK_REC_DOCUMENT_UPDATE_EXCLUSION_LIST_UPDATE(ReconcileDataSet dsDataset)
        {
            SqlConnection conn = null;

            try
            {
                conn = GetGPCompanyConnection();

                sqlDataAdapterBANK_REC_DOCUMENT_UPDATE_EXCLUSION_LIST.SelectCommand.Connection = conn;
                sqlDataAdapterBANK_REC_DOCUMENT_UPDATE_EXCLUSION_LIST.InsertCommand.Connection = conn;
                sqlDataAdapterBANK_REC_DOCUMENT_UPDATE_EXCLUSION_LIST.UpdateCommand.Connection = conn;
                sqlDataAdapterBANK_REC_DOCUMENT_UPDATE_EXCLUSION_LIST.DeleteCommand.Connection = conn;

                sqlDataAdapterBANK_REC_DOCUMENT_UPDATE_EXCLUSION_LIST.SelectCommand.CommandTimeout = GetPreviewCheckSDepositTimeout();
                sqlDataAdapterBANK_REC_DOCUMENT_UPDATE_EXCLUSION_LIST.InsertCommand.CommandTimeout = GetPreviewCheckSDepositTimeout();
                sqlDataAdapterBANK_REC_DOCUMENT_UPDATE_EXCLUSION_LIST.UpdateCommand.CommandTimeout = GetPreviewCheckSDepositTimeout();
                sqlDataAdapterBANK_REC_DOCUMENT_UPDATE_EXCLUSION_LIST.DeleteCommand.CommandTimeout = GetPreviewCheckSDepositTimeout();

                // Each changed row runs its own command, so a failure part way through leaves the
                // earlier rows saved.
                sqlDataAdapterBANK_REC_DOCUMENT_UPDATE_EXCLUSION_LIST.Update(dsDataset);              
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }

            return;
        }

        /// <summary>
        /// Saves one exclusion range for a checkbook through the
        /// BANK_REC_DOCUMENT_UPDATE_EXCLUSION_UPDATE procedure.
        /// </summary>
        public int UpdateDocumentUpdateExclusion(int rowID, string checkBookID, string startingDocumentNumber, string endingDocumentNumber, bool moneyIn, bool moneyOut, int transactionType)
        {
            // The parameters are collected in an ArrayList and passed with the procedure name to
            // ExecuteNonQueryCommand. That method owns the connection and error handling, and its
            // int is returned as it stands.
            ArrayList arrayList = new ArrayList();
            SqlParameter rowIDParameter = new SqlParameter();
            SqlParameter checkBookIDParameter = new SqlParameter();
            SqlParameter startingDocNumberParameter = new SqlParameter();
            SqlParameter endingDocNumberParameter = new SqlParameter();
            SqlParameter moneyInParameter = new SqlParameter();
            SqlParameter moneyOutParameter = new SqlParameter();
            SqlParameter transactionTypeParameter = new SqlParameter();

            // Each parameter gets its name, type and size set explicitly instead of having them
            // inferred from the value.
            rowIDParameter.ParameterName = "@ROWID";
            rowIDParameter.Size = 4;
            rowIDParameter.SqlDbType = SqlDbType.Int;
            rowIDParameter.Value = rowID;
            arrayList.Add(rowIDParameter);

            checkBookIDParameter.ParameterName = "@CHECKBOOKID";
            checkBookIDParameter.Size = 64;
            checkBookIDParameter.SqlDbType = SqlDbType.NVarChar;
            checkBookIDParameter.Value = checkBookID;
            arrayList.Add(checkBookIDParameter);

            startingDocNumberParameter.ParameterName = "@STARTING_DOC_NUMBER";
            startingDocNumberParameter.Size = 50;
            startingDocNumberParameter.SqlDbType = SqlDbType.NVarChar;
            startingDocNumberParameter.Value = startingDocumentNumber;
            arrayList.Add(startingDocNumberParameter);

            endingDocNumberParameter.ParameterName = "@ENDING_DOC_NUMBER";
            endingDocNumberParameter.Size = 50;
            endingDocNumberParameter.SqlDbType = SqlDbType.NVarChar;
            endingDocNumberParameter.Value = endingDocumentNumber;
            arrayList.Add(endingDocNumberParameter);

            moneyInParameter.ParameterName = "@MONEY_IN";
            moneyInParameter.Size = 1;
            moneyInParameter.SqlDbType = SqlDbType.Bit;
            moneyInParameter.Value = moneyIn;
            arrayList.Add(moneyInParameter);

            moneyOutParameter.ParameterName = "@MONEY_OUT";
            moneyOutParameter.Size = 256;
            moneyOutParameter.SqlDbType = SqlDbType.NVarChar;
            moneyOutParameter.Value = moneyOut;
            arrayList.Add(moneyOutParameter);

            transactionTypeParameter.ParameterName = "@TRANSACTIONTYPE";
            transactionTypeParameter.Size = 512;
            transactionTypeParameter.SqlDbType = SqlDbType.NVarChar;
            transactionTypeParameter.Value = transactionType;
            arrayList.Add(transactionTypeParameter);

            // The procedure name is the first argument; the list supplies every parameter in the
            // order they were added.
            return ExecuteNonQueryCommand("BANK_REC_DOCUMENT_UPDATE_EXCLUSION_UPDATE", arrayList);
        }

        /// <summary>
        /// Replaces the contents of dsDataset with the exclusion list for one checkbook.
        /// </summary>
        public int GetUpdateDocumentExclusionList(string checkbookID, DataSet dsDataset)
        {
            SqlConnection conn = null;

            // DataSet.Clear removes the rows from every table in the data set, so the new fill
            // replaces the earlier list instead of adding to it.
            dsDataset.Clear();
            conn = GetGPCompanyConnection();
            SqlDataAdapter myCommand = new SqlDataAdapter("BANK_REC_DOCUMENT_UPDATE_EXCLUSION_SP", conn);
            // This replaces the select command built by the constructor on the line above, so only
            // BANK_REC_DOCUMENT_UPDATE_EXCLUSION_GET runs.
            myCommand.SelectCommand = new SqlCommand("BANK_REC_DOCUMENT_UPDATE_EXCLUSION_GET", conn);
            myCommand.SelectCommand.CommandType = CommandType.StoredProcedure;
            myCommand.SelectCommand.CommandTimeout = GetPreviewCheckSDepositTimeout();
            myCommand.SelectCommand.Parameters.Add("@CHECKBOOKID", SqlDbType.VarChar, 64);
            // Parameters[0] is the @CHECKBOOKID parameter added just above, the only one on this
            // command.
            myCommand.SelectCommand.Parameters[0].Value = checkbookID;

            // Without a source table name, Fill uses the adapter's default mapping, normally a
            // table named "Table".
            myCommand.Fill(dsDataset);
            conn.Close();

            // The result is always 0; with no try block here, a database error reaches the caller
            // as an exception and the connection is not closed.
            return 0;
        }

        /// <summary>
        /// Marks one transaction for reconciliation inside a local transaction and reports any
        /// failure in a message box instead of throwing it.
        /// </summary>
        public void BANK_REC_MARK_DOC_TO_RECONCILE_SP(string BANK, string CMTRXNUM, DateTime CMCUTOFFDATE, string COMMENT)
        {
            bool bDisplayMsg = false;
            string sDisplayMSg = "";
            // The timeout is read before the try block, so a failure while reading it is not
            // caught here.
            int iTimeout = GetPreviewCheckSDepositTimeout();
            SqlTransaction TRANSACTION = null;
            SqlConnection conn = null;

            try
            {
                conn = GetGPCompanyConnection();
                // The transaction covers the single procedure call and is committed only after
                // that call succeeds.
                TRANSACTION = conn.BeginTransaction();

                sqlCommandBANK_REC_MARK_DOC_TO_RECONCILE_SP.Connection = conn;
                sqlCommandBANK_REC_MARK_DOC_TO_RECONCILE_SP.Transaction = TRANSACTION;
                sqlCommandBANK_REC_MARK_DOC_TO_RECONCILE_SP.Parameters["@BANK"].Value = BANK;
                sqlCommandBANK_REC_MARK_DOC_TO_RECONCILE_SP.Parameters["@CMTRXNUM"].Value = CMTRXNUM;
                sqlCommandBANK_REC_MARK_DOC_TO_RECONCILE_SP.Parameters["@CMCUTOFFDATE"].Value = CMCUTOFFDATE;
                sqlCommandBANK_REC_MARK_DOC_TO_RECONCILE_SP.Parameters["@COMMENT"].Value = COMMENT;
                sqlCommandBANK_REC_MARK_DOC_TO_RECONCILE_SP.CommandTimeout = iTimeout;
                sqlCommandBANK_REC_MARK_DOC_TO_RECONCILE_SP.ExecuteNonQuery();
                TRANSACTION.Commit();
            }
            catch (SqlException sqlException)
            {
                // The message is stored instead of being shown at once, so finally can show it and
                // then roll back in one place.
                bDisplayMsg = true;
                sDisplayMSg = sqlException.Message;
            }
            catch (InvalidOperationException invalidOpException)
            {
                // InvalidOperationException is handled the same way; ADO.NET raises it when the
                // connection or transaction is in the wrong state for the call.
                bDisplayMsg = true;
                sDisplayMSg = invalidOpException.Message;
            }
            finally
            {
                // The rollback runs only after a caught error, once the user has dismissed the
                // message box.
                if (bDisplayMsg)
                {
                    MessageBox.Show("Database error:  " + sDisplayMSg, ConfigValues.AppSignature,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // TRANSACTION is still null when the error came before BeginTransaction, so
                    // there is nothing to roll back then.
                    if (TRANSACTION != null)
                        TRANSACTION.Rollback();
                }

                // The connection is closed last, after any rollback has used it.
                if (conn != null)
                    conn.Close();
            }
        }
    }
}
