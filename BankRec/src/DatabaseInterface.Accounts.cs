/*
 * Reads and writes the company database for bank reconciliation: exclusion setup rows, a
 * functional-currency check, merchant IDs, closed-period checks, checkbook date ranges, matching
 * helpers (record sync, description merge, undoing the latest import, bank-code sign, account and
 * checkbook lookups, secondary account numbers, check numbers, GL account indexes) and balances.
 * Most methods get a connection from GetGPCompanyConnection, run one command or stored procedure,
 * and close the connection before returning, so no state is kept between calls. UpdateMerchantID
 * and ExtractMerchantIDsFromImportData instead pass a parameter list to ExecuteNonQueryCommand.
 * Many static methods catch SqlException and return a fallback value ("", "0", -1, false or an
 * empty DataSet), so callers must treat that value as "not found or failed".
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.ComponentModel;


namespace BankRec
{
    public partial class DatabaseInterface : Component
    {
        #region Public Methods

        #region BankRec_SetConfigValues

        #region Exclusion_Amount_Setup

        /// <summary>
        /// Clears the caller's DataSet and refills it with every row of the exclusion table (row
        /// id, checkbook, document number range and money in/out columns). The timeout comes from
        /// GetPreviewCheckSDepositTimeout, like the other queries here. It always returns 0, so
        /// callers read results from dsDataset, not from the return value.
        /// </summary>
        public int Get_Exclusion_Amount_Matching_Setup(DataSet dsDataset)
        {
            SqlConnection dbConnection = null;

            // Clearing first keeps rows from an earlier fill from mixing with this result.
            dsDataset.Clear();

            dbConnection = GetGPCompanyConnection();

            SqlDataAdapter sda = new SqlDataAdapter
            ("SELECT ROWID, CHECKBOOKID, STARTING_DOC_NUMBER, ENDING_DOC_NUMBER, MONEY_IN, MONEY_OUT FROM " +
            " GPCBANKRECDOCUMENTUPDATEEXCLUSION", dbConnection);
            sda.SelectCommand.CommandType = CommandType.Text;
            sda.SelectCommand.CommandTimeout = GetPreviewCheckSDepositTimeout();
            sda.Fill(dsDataset);

            dbConnection.Close();
            return 0;
        }

        /// <summary>
        /// Clears dsDataset and reloads it with the same select as
        /// Get_Exclusion_Amount_Matching_Setup, so afterwards the caller's DataSet holds the whole
        /// exclusion table. It returns 0 in every case.
        /// </summary>
        public int Update_Exclusion_Amount_Matching_Setup(int rowid, string checkbookid, DataSet dsDataset)
        {
            SqlConnection dbConnection = null;

            dsDataset.Clear();

            dbConnection = GetGPCompanyConnection();

            SqlDataAdapter sda = new SqlDataAdapter
            ("SELECT ROWID, CHECKBOOKID, STARTING_DOC_NUMBER, ENDING_DOC_NUMBER, MONEY_IN, MONEY_OUT FROM " +
            " GPCBANKRECDOCUMENTUPDATEEXCLUSION", dbConnection);
            sda.SelectCommand.CommandType = CommandType.Text;
            sda.SelectCommand.CommandTimeout = GetPreviewCheckSDepositTimeout();
            sda.Fill(dsDataset);

            dbConnection.Close();
            return 0;
        }

        #endregion Exclusion_Amount_Setup

        #region Currencies

        /// <summary>
        /// Returns true only when MC40000 has at least one row and the first row's functional
        /// currency is not blank after RTRIM. No table, no rows, an all-space value or a NULL value
        /// (RTRIM gives NULL, and DBNull.ToString() is "") all give false.
        /// </summary>
        public bool ValidateCurrency()
        {
            SqlConnection dbConnection = null;
            // A local DataSet is used, so this check never touches a caller's data.
            DataSet objDataset = new DataSet();

            objDataset.Clear();
            // Get the database connection
            dbConnection = GetGPCompanyConnection();

            SqlDataAdapter sda = new SqlDataAdapter("SELECT RTRIM(FUNLCURR) AS FUNLCURR FROM MC40000", dbConnection);
            sda.SelectCommand.CommandType = CommandType.Text;
            sda.SelectCommand.CommandTimeout = GetPreviewCheckSDepositTimeout();
            sda.Fill(objDataset);

            dbConnection.Close();
            string strFunctionalCurr = "";

            // Fill normally adds a table even when no rows come back, so the row-count test below
            // is the one that usually decides an empty result.
            if (objDataset.Tables.Count == 0)
            {
                return false;
            }
            else if (objDataset.Tables[0].Rows.Count == 0)
            {
                return false;
            }
            else
            {
                strFunctionalCurr = objDataset.Tables[0].Rows[0]["FUNLCURR"].ToString();
                if (strFunctionalCurr == "")
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        #endregion Currencies

        #endregion BankRec_SetConfigValues

        #region BankRec_ViewMerchantIDList

        /// <summary>
        /// Loads the merchant IDs for one credit card code into dsDataset through
        /// BANK_REC_GET_MERCHANT_IDS. When bDuplicatesOnly is true, the procedure gets bit value 1.
        /// It always returns 0.
        /// </summary>
        public int GetMerchantIDs(string sCreditCardCode, bool bDuplicatesOnly, DataSet dsDataset)
        {
            SqlConnection dbConnection = null;

            dsDataset.Clear();

            dbConnection = GetGPCompanyConnection();

            SqlDataAdapter sda = new SqlDataAdapter("BANK_REC_GET_MERCHANT_IDS", dbConnection);
            // The adapter's select command is replaced here, so the procedure name passed to the
            // constructor above only matters until this line.
            sda.SelectCommand = new SqlCommand("BANK_REC_GET_MERCHANT_IDS", dbConnection);
            sda.SelectCommand.CommandType = CommandType.StoredProcedure;
            sda.SelectCommand.CommandTimeout = GetPreviewCheckSDepositTimeout();
            // Size 1 means SqlParameter sends only the first character of sCreditCardCode.
            sda.SelectCommand.Parameters.Add("@CC_CODE", SqlDbType.Char, 1);
            // Parameters[0] and Parameters[1] follow the order in which the two parameters are
            // added.
            sda.SelectCommand.Parameters[0].Value = sCreditCardCode;
            sda.SelectCommand.Parameters.Add("@DUPLICATES_ONLY", SqlDbType.Bit, 1);
            sda.SelectCommand.Parameters[1].Value = bDuplicatesOnly;
            sda.Fill(dsDataset);

            dbConnection.Close();
            return 0;
        }

        /// <summary>
        /// Sends seven parameters to BANK_REC_UPDATE_MERCHANT_ID through ExecuteNonQueryCommand and
        /// returns that helper's result unchanged. actionCode and creditCardCode are
        /// single-character parameters, so only their first character reaches the procedure. The
        /// other string values are sent as NVarChar with sizes of 256 or 512.
        /// </summary>
        public int UpdateMerchantID(string originalMerchantID, string merchantID, string location, string creditCardCode,
        string actionCode, string merchantIDFromBaiFile, string source)
        {
            // The order of Params matches the order in which the parameters are added below; the
            // names, not the positions, are what the stored procedure binds to.
            ArrayList Params = new ArrayList();

            SqlParameter ORIGINAL_MERCHANT_ID = new SqlParameter();
            ORIGINAL_MERCHANT_ID.ParameterName = "@ORIGINAL_MERCHANT_ID";
            ORIGINAL_MERCHANT_ID.Size = 256;
            ORIGINAL_MERCHANT_ID.SqlDbType = SqlDbType.NVarChar;
            ORIGINAL_MERCHANT_ID.Value = originalMerchantID;
            Params.Add(ORIGINAL_MERCHANT_ID);

            SqlParameter MERCHANT_ID = new SqlParameter();
            MERCHANT_ID.ParameterName = "@MERCHANT_ID";
            MERCHANT_ID.Size = 256;
            MERCHANT_ID.SqlDbType = SqlDbType.NVarChar;
            MERCHANT_ID.Value = merchantID;
            Params.Add(MERCHANT_ID);

            SqlParameter LOCATION = new SqlParameter();
            LOCATION.ParameterName = "@LOCATION";
            LOCATION.Size = 256;
            LOCATION.SqlDbType = SqlDbType.NVarChar;
            LOCATION.Value = location;
            Params.Add(LOCATION);

            SqlParameter CC_CODE = new SqlParameter();
            CC_CODE.ParameterName = "@CC_CODE";
            CC_CODE.Size = 1;
            CC_CODE.SqlDbType = SqlDbType.Char;
            CC_CODE.Value = creditCardCode;
            Params.Add(CC_CODE);

            SqlParameter ACTION_CODE = new SqlParameter();
            ACTION_CODE.ParameterName = "@ACTION_CODE";
            ACTION_CODE.Size = 1;
            ACTION_CODE.SqlDbType = SqlDbType.Char;
            ACTION_CODE.Value = actionCode;
            Params.Add(ACTION_CODE);

            SqlParameter MERCHANT_ID_FROM_BAI_FILE = new SqlParameter();
            MERCHANT_ID_FROM_BAI_FILE.ParameterName = "@MERCHANT_ID_FROM_BAI_FILE";
            MERCHANT_ID_FROM_BAI_FILE.Size = 256;
            MERCHANT_ID_FROM_BAI_FILE.SqlDbType = SqlDbType.NVarChar;
            MERCHANT_ID_FROM_BAI_FILE.Value = merchantIDFromBaiFile;
            Params.Add(MERCHANT_ID_FROM_BAI_FILE);

            SqlParameter SOURCE = new SqlParameter();
            SOURCE.ParameterName = "@SOURCE";
            SOURCE.Size = 512;
            SOURCE.SqlDbType = SqlDbType.NVarChar;
            SOURCE.Value = source;
            Params.Add(SOURCE);

            return (ExecuteNonQueryCommand("BANK_REC_UPDATE_MERCHANT_ID", Params));
        }

        /// <summary>
        /// Runs BANK_REC_EXTRACT_MERCHANT_IDS with an empty parameter list and returns whatever
        /// ExecuteNonQueryCommand returns.
        /// </summary>
        public int ExtractMerchantIDsFromImportData()
        {
            ArrayList Params = new ArrayList();
            return (ExecuteNonQueryCommand("BANK_REC_EXTRACT_MERCHANT_IDS", Params));
        }

        #endregion BankRec_ViewMerchantIDList

        #region BankRec_SaveDocumentInformation

        /// <summary>
        /// Asks BANK_REC_IS_DATE_PERIOD_CLOSED whether dtInDate falls in a closed period and reads
        /// the answer from the procedure's return code, not from a result set. Any nonzero return
        /// code becomes true and zero becomes false. For example, a return of 1 yields true.
        /// </summary>
        public bool IsDatePeriodClosed(DateTime dtInDate)
        {
            bool bRetValue = false;
            SqlConnection dbConnection = null;

            //Open the Company database
            dbConnection = GetGPCompanyConnection();
            //Use the SQL 'Command' to 'Execute' the stored procedure  
            SqlCommand dbCommand = new SqlCommand();
            // The command runs without an Open call here, so it relies on GetGPCompanyConnection
            // handing back an open connection.
            dbCommand.CommandText = "BANK_REC_IS_DATE_PERIOD_CLOSED";
            dbCommand.CommandType = CommandType.StoredProcedure;
            dbCommand.Connection = dbConnection;
            //Return the Error status 
            dbCommand.Parameters.Add(new SqlParameter("@RETURN_VALUE",
            SqlDbType.Int, 4,
            ParameterDirection.ReturnValue,
            false, 0, 0, string.Empty,
            DataRowVersion.Current, null));
            dbCommand.Parameters.Add("@IN_DATE", SqlDbType.DateTime, 8);
            dbCommand.Parameters["@IN_DATE"].Value = dtInDate;
            // The scalar result is ignored. ExecuteScalar is only used to run the procedure so
            // that the return-value parameter gets filled.
            dbCommand.ExecuteScalar();
            //Get the return value
            bRetValue = Convert.ToBoolean(dbCommand.Parameters[0].Value);
            dbConnection.Close();

            return (bRetValue);
        }

        #endregion BankRec_SaveDocumentInformation

        #region BankRec_AutoUpdate

        /// <summary>
        /// Fills dsDataset with the date ranges stored for one checkbook through
        /// BANK_REC_GET_DATE_RANGES and returns 0. dsDataset is not cleared here, so the new rows
        /// are added to whatever the caller's DataSet already holds. SQL errors are not caught, but
        /// the finally block still closes the connection.
        /// </summary>
        public static int BANK_REC_GET_DATE_RANGES(string checkbookID, DataSet dsDataset)
        {
            SqlConnection dbConnection = null;

            try
            {
                //Open the database connection
                dbConnection = GetGPCompanyConnection();

                SqlDataAdapter sda = new SqlDataAdapter();

                SqlCommand cmd = new SqlCommand("BANK_REC_GET_DATE_RANGES", dbConnection);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add("@CHEKBKID", SqlDbType.VarChar, 100);
                cmd.Parameters["@CHEKBKID"].Value = checkbookID;
                sda.SelectCommand = cmd;
                sda.Fill(dsDataset);
            }
            finally
            {
                // The null check covers a failure inside GetGPCompanyConnection, where no
                // connection was assigned.
                if (dbConnection != null)
                {
                    dbConnection.Close();
                }
            }

            return 0;
        }

        /// <summary>
        /// Stores the days-before and days-after window for a checkbook through
        /// BANK_REC_UPDATE_DATE_RANGES and returns 0 on success. The decimal arguments go to
        /// SmallInt parameters, so the values are converted when the command is sent. Exceptions
        /// reach the caller after the connection is closed.
        /// </summary>
        public static int BANK_REC_UPDATE_DATE_RANGES(string checkbookID, decimal daysBefore, decimal daysAfter)
        {
            SqlConnection dbConnection = null;

            try
            {
                //Open the database connection
                dbConnection = GetGPCompanyConnection();

                //Use the SQL 'Command' to 'Execute' the stored procedure  
                SqlCommand dbCommand = new SqlCommand("BANK_REC_UPDATE_DATE_RANGES", dbConnection);
                dbCommand.CommandType = CommandType.StoredProcedure;

                dbCommand.Parameters.Add("@CHEKBKID", SqlDbType.VarChar, 100);
                dbCommand.Parameters["@CHEKBKID"].Value = checkbookID;

                dbCommand.Parameters.Add("@DAYS_BEFORE", SqlDbType.SmallInt, 4);
                dbCommand.Parameters["@DAYS_BEFORE"].Value = daysBefore;

                dbCommand.Parameters.Add("@DAYS_AFTER", SqlDbType.SmallInt, 4);
                dbCommand.Parameters["@DAYS_AFTER"].Value = daysAfter;

                dbCommand.ExecuteNonQuery();
            }
            finally
            {
                if (dbConnection != null)
                {
                    dbConnection.Close();
                }
            }
            return 0;
        }

        #endregion BankRec_AutoUpdate

        #region BankRec_Matching

        /// <summary>
        /// Runs BANK_REC_SYNCH_CM_RECORDS for the trimmed checkbook ID. A SqlException is
        /// swallowed, so the caller cannot tell whether the sync happened.
        /// </summary>
        public static void BANK_REC_SYNCH_CM_RECORDS(string checkbookID)
        {
            SqlConnection dbConnection = GetGPCompanyConnection();
            SqlCommand myCommand = dbConnection.CreateCommand();
            myCommand.CommandText =
            "EXEC BANK_REC_SYNCH_CM_RECORDS @CHEKBKID=@CHEKBKID";
            // Trimming removes padding, so a checkbook ID read from a fixed-width column still
            // matches.
            myCommand.Parameters.AddWithValue("@CHEKBKID", checkbookID.Trim());
            myCommand.CommandType = CommandType.Text;
            try
            {
                myCommand.ExecuteNonQuery();
            }
            catch (SqlException)
            {

            }
            finally
            {
                dbConnection.Close();
            }
        }

        /// <summary>
        /// Runs BANK_REC_MERGE_DESCRIPTION_FIELDS for the trimmed checkbook ID and ignores any
        /// SqlException, like BANK_REC_SYNCH_CM_RECORDS.
        /// </summary>
        public static void BANK_REC_MERGE_DESCRIPTION_FIELDS(string checkbookID)
        {
            SqlConnection dbConnection = GetGPCompanyConnection();
            SqlCommand myCommand = dbConnection.CreateCommand();
            myCommand.CommandText =
            "EXEC BANK_REC_MERGE_DESCRIPTION_FIELDS @CHECKBOOKID=@CHECKBOOKID";
            myCommand.Parameters.AddWithValue("@CHECKBOOKID", checkbookID.Trim());
            myCommand.CommandType = CommandType.Text;
            try
            {
                myCommand.ExecuteNonQuery();
            }
            catch (SqlException)
            {

            }
            finally
            {
                dbConnection.Close();
            }
        }

        /// <summary>
        /// Undoes the newest unreconciled statement import for a checkbook in one transaction.
        /// First it clears STATEMENT_IMPORT_ID on the import rows that point at the highest
        /// unreconciled ID_KEY_TEMP, then it deletes that key's unreconciled statement rows. The
        /// update must run first: once the rows are deleted, the MAX subquery would find the
        /// next-lower unreconciled key and unlink the wrong import. A SqlException in either
        /// statement rolls both back.
        /// </summary>
        public static void BANK_REC_DELETE_LATEST_IMPORT(string checkbookID)
        {
            SqlConnection dbConnection = GetGPCompanyConnection();
            SqlCommand myCommand = dbConnection.CreateCommand();
            // BeginTransaction needs an open connection, and both statements reuse this command,
            // so both run inside the same transaction.
            myCommand.Transaction = dbConnection.BeginTransaction();
            // The parameter is added once and reused by both statements, because only CommandText
            // changes between them.
            myCommand.Parameters.AddWithValue("@CHECKBOOKID", checkbookID);

            myCommand.CommandText = "UPDATE GPCBANKREC_IMPORTS " +
            "SET    STATEMENT_IMPORT_ID = NULL WHERE  CHECKBOOKID = @CHECKBOOKID " +
            "AND    STATEMENT_IMPORT_ID = " +
            " (SELECT MAX(ID_KEY_TEMP) " +
            "     FROM   GPCBANKRECSTATEMENTPROCESSED " +
            "     WHERE  BANK = @CHECKBOOKID " +
            "     AND DT_RECONCILED IS NULL) ";

            myCommand.CommandType = CommandType.Text;

            try
            {
                myCommand.ExecuteNonQuery();

                // This delete takes the highest unreconciled key for the checkbook, the same key
                // the update above unlinked, and removes its unreconciled statement rows.
                myCommand.CommandText = "DELETE FROM GPCBANKRECSTATEMENTPROCESSED " +
                "WHERE BANK = @CHECKBOOKID " +
                " AND ID_KEY_TEMP = " +
                " (SELECT MAX(ID_KEY_TEMP) " +
                "     FROM   GPCBANKRECSTATEMENTPROCESSED " +
                "     WHERE  BANK = @CHECKBOOKID " +
                "     AND DT_RECONCILED IS NULL) " +
                " AND DT_RECONCILED IS NULL";
                myCommand.ExecuteNonQuery();

                // Commit runs only when both statements succeed, so the import links and the
                // statement rows never end up half removed.
                myCommand.Transaction.Commit();
            }
            catch (SqlException)
            {
                myCommand.Transaction.Rollback();
            }
            finally
            {
                dbConnection.Close(); 
            }
        }

        /// <summary>
        /// Determines whether the bankcode is flagged as a positive transaction type.
        /// </summary>
        public static bool BANK_REC_GET_BANK_CODES_CHECK_IF_POSITIVE(string bankcode)
        {
            // Starting from "" makes the comparison at the end false when there is no row, several
            // rows, or an error.
            string returnValue = "";
            SqlConnection dbConnection = GetGPCompanyConnection();
            SqlCommand myCommand = new SqlCommand();
            DataSet datasetAccounts = new DataSet();

            // The CASE maps 1 to 1 and every other value, NULL included, to 0, so only an explicit
            // positive flag gives true.
            myCommand.CommandText = "SELECT case [POSITIVE_OR_NEGATIVE] when 1 then 1 else 0 end as [POSITIVE_OR_NEGATIVE] " +
            "FROM[GPCBANKRECTRANSCODESMASTERLIST] WHERE BANK_CODE = @BANK_CODE";
            // A null bankcode becomes DBNull. "BANK_CODE = NULL" matches no row, so the method
            // then returns false.
            myCommand.Parameters.AddWithValue("@BANK_CODE", (object)bankcode ?? DBNull.Value);

            myCommand.CommandType = CommandType.Text;

            SqlDataAdapter sda = new SqlDataAdapter();

            myCommand.Connection = dbConnection;

            try
            {
                sda.SelectCommand = myCommand;
                sda.Fill(datasetAccounts);

                // Exactly one matching row is required; with duplicates for the same bank code,
                // the method returns false.
                if (datasetAccounts.Tables[0].Rows.Count == 1)
                {
                    returnValue = datasetAccounts.Tables[0].Rows[0][0].ToString().Trim();
                }
            }
            catch (SqlException)
            {
            }
            finally
            {
                dbConnection.Close();
            }

            return (returnValue == "1");
        }

        /// <summary>
        /// Sets the description and paid-to fields of one CM20200 record, matched by CMRECNUM, to
        /// the trimmed values. A SQL failure is shown to the user in a message box and is not
        /// passed on. A null cmRecNum becomes DBNull, which matches no record, so nothing is
        /// updated.
        /// </summary>
        public static void BANK_REC_UPDATE_CM20200_DESCRIPTION_AND_PAIDTO(string cmRecNum, string description, string paidTo)
        {
            SqlConnection dbConnection = GetGPCompanyConnection();
            SqlCommand myCommand = dbConnection.CreateCommand();
            myCommand.CommandText =
            "UPDATE CM20200 " +
                "SET    DSCRIPTN = @DSCRIPTN" +
                "        , paidtorcvdfrom = @PAIDTORCVDFROM" +
            " WHERE  CMRECNUM = @CMRECNUM";
            myCommand.Parameters.AddWithValue("@DSCRIPTN", description.Trim());
            myCommand.Parameters.AddWithValue("@PAIDTORCVDFROM", paidTo.Trim());
            myCommand.Parameters.AddWithValue("@CMRECNUM", (object)cmRecNum ?? DBNull.Value);
            myCommand.CommandType = CommandType.Text;
            try
            {
                myCommand.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                MessageBox.Show("Unable to update Description or Paid To: " + ex.Message, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                dbConnection.Close();
            }
        }

        /// <summary>
        /// Looks up the checkbook for a bank account and transit number through
        /// BANK_REC_GET_CHECKBOOKID_FOR_ACCOUNT_NUMBER and returns its trimmed CHEKBKID. It returns
        /// "" when there are no rows, several rows or a SQL error, so "" means "no single match".
        /// </summary>
        public static string BANK_REC_GET_CHECKBOOKID_FOR_ACCOUNT(string accountNumber, string transitNumber)
        {
            string returnValue = "";
            SqlConnection dbConnection = GetGPCompanyConnection();
            SqlCommand myCommand = new SqlCommand();
            DataSet datasetAccounts = new DataSet();

            // As fixed-length Char parameters of 15 and 9, longer values are cut to those lengths
            // when sent.
            SqlParameter acctIDParm = new SqlParameter("@ACCOUNT_NUMBER", SqlDbType.Char, 15);
            acctIDParm.Value = accountNumber;

            SqlParameter transitIDParm = new SqlParameter("@TRANSIT_NUMBER", SqlDbType.Char, 9);
            transitIDParm.Value = transitNumber;

            myCommand.CommandText = "BANK_REC_GET_CHECKBOOKID_FOR_ACCOUNT_NUMBER";
            myCommand.CommandType = CommandType.StoredProcedure;
            myCommand.Parameters.Add(acctIDParm);
            myCommand.Parameters.Add(transitIDParm);

            SqlDataAdapter sda = new SqlDataAdapter();

            myCommand.Connection = dbConnection;

            try
            {
                sda.SelectCommand = myCommand;
                sda.Fill(datasetAccounts);

                if (datasetAccounts.Tables[0].Rows.Count == 1)
                {
                    returnValue = datasetAccounts.Tables[0].Rows[0]["CHEKBKID"].ToString().Trim();
                }
            }
            catch (SqlException)
            {

            }
            finally
            {
                dbConnection.Close();
            }

            return returnValue;
        }

        /// <summary>
        /// Returns the trimmed account number stored for a checkbook in CM00100, or "" when the
        /// checkbook is missing, the field is blank or NULL, or the query fails. The import file
        /// format picks which column is read.
        /// </summary>
        public static string BANK_REC_GET_ACCOUNT_FOR_CHECKBOOKID(string checkbookID, string importFileFormat)
        {
            string returnValue = "";
            SqlConnection dbConnection = GetGPCompanyConnection();
            SqlCommand myCommand = new SqlCommand();
            DataSet datasetAccounts = new DataSet();

            // The BAIUSRDF1 import format matches account numbers against the checkbook's custom field.
            if (importFileFormat != "BAIUSRDF1")
            {
                myCommand.CommandText = "SELECT ISNULL(BNKACTNM, '') FROM CM00100 WHERE CHEKBKID = @CHEKBKID";
            }
            else
            {
                myCommand.CommandText = "SELECT ISNULL(CMUSRDF1, '') FROM CM00100 WHERE CHEKBKID = @CHEKBKID";
            }
            // Null becomes DBNull, which matches no checkbook, so the result is "".
            myCommand.Parameters.AddWithValue("@CHEKBKID", (object)checkbookID ?? DBNull.Value);

            myCommand.CommandType = CommandType.Text;

            SqlDataAdapter sda = new SqlDataAdapter();

            myCommand.Connection = dbConnection;

            try
            {
                sda.SelectCommand = myCommand;
                sda.Fill(datasetAccounts);

                if (datasetAccounts.Tables[0].Rows.Count == 1)
                {
                    returnValue = datasetAccounts.Tables[0].Rows[0][0].ToString().Trim();
                }
            }
            catch (SqlException)
            {
            }
            finally
            {
                dbConnection.Close();
            }

            return returnValue;
        }

        /// <summary>
        /// Returns a new DataSet holding the extra account numbers stored for a checkbook in
        /// GPCBANKREC_CM00100_EXTENDED, sorted, under the column header "Account Numbers". If the
        /// query fails, the DataSet comes back with no tables, so callers should check Tables.Count
        /// before reading Tables[0].
        /// </summary>
        public static DataSet BANK_REC_GET_SECONDARY_ACCOUNTS_FOR_CHECKBOOKID(string checkbookID)
        {
            SqlConnection dbConnection = GetGPCompanyConnection();
            SqlCommand myCommand = new SqlCommand();
            DataSet datasetAccounts = new DataSet();

            myCommand.CommandText = "SELECT BNKACTNM [Account Numbers]" +
                "FROM   GPCBANKREC_CM00100_EXTENDED WHERE  CHEKBKID = @CHEKBKID ORDER BY 1";
            myCommand.Parameters.AddWithValue("@CHEKBKID", (object)checkbookID ?? DBNull.Value);

            myCommand.CommandType = CommandType.Text;

            SqlDataAdapter sda = new SqlDataAdapter();

            myCommand.Connection = dbConnection;

            try
            {
                sda.SelectCommand = myCommand;
                sda.Fill(datasetAccounts);
            }
            catch (SqlException)
            {
            }
            finally
            {
                dbConnection.Close();
            }

            return datasetAccounts;
        }

        /// <summary>
        /// Inserts one extra account number for a checkbook. It returns the rows affected (1 on
        /// success) or -1 if the insert throws a SqlException. The error is not shown to the user.
        /// </summary>
        public static int BANK_REC_ADD_SECONDARY_ACCOUNT_FOR_CHECKBOOKID(string checkbookID, string accountNumber)
        {
            SqlConnection dbConnection = GetGPCompanyConnection();
            SqlCommand myCommand = new SqlCommand();
            DataSet datasetAccounts = new DataSet();
            int result = -1;

            myCommand.CommandText = "INSERT INTO GPCBANKREC_CM00100_EXTENDED " +
                "(CHEKBKID, BNKACTNM) VALUES (@CHEKBKID, @BNKACTNM)";
            myCommand.Parameters.AddWithValue("@CHEKBKID", (object)checkbookID ?? DBNull.Value);
            myCommand.Parameters.AddWithValue("@BNKACTNM", (object)accountNumber ?? DBNull.Value);

            myCommand.CommandType = CommandType.Text;

            myCommand.Connection = dbConnection;

            try
            {
                result = myCommand.ExecuteNonQuery();
            }
            catch (SqlException)
            {
            }
            finally
            {
                dbConnection.Close();
            }

            return result;
        }

        /// <summary>
        /// Renames one extra account number of a checkbook. It returns the number of rows changed:
        /// 0 when no row has oldAccountNumber, so nothing changed. On a SqlException it shows a
        /// message box and returns -1.
        /// </summary>
        public static int BANK_REC_UPDATE_SECONDARY_ACCOUNT_FOR_CHECKBOOKID(string checkbookID, string oldAccountNumber, string newAccountNumber)
        {
            SqlConnection dbConnection = GetGPCompanyConnection();
            SqlCommand myCommand = new SqlCommand();
            DataSet datasetAccounts = new DataSet();
            int result = -1;

            myCommand.CommandText = "UPDATE GPCBANKREC_CM00100_EXTENDED " +
            "SET    BNKACTNM = @NEW_BNKACTNM " +
            "WHERE  CHEKBKID = @CHEKBKID " +
            "AND    BNKACTNM = @OLD_BNKACTNM";
            myCommand.Parameters.AddWithValue("@NEW_BNKACTNM", (object)newAccountNumber ?? DBNull.Value);
            myCommand.Parameters.AddWithValue("@CHEKBKID", (object)checkbookID ?? DBNull.Value);
            myCommand.Parameters.AddWithValue("@OLD_BNKACTNM", (object)oldAccountNumber ?? DBNull.Value);

            myCommand.CommandType = CommandType.Text;

            myCommand.Connection = dbConnection;

            try
            {
                result = myCommand.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                MessageBox.Show("Error updating account number: " + ex.Message, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                result = -1;
            }
            finally
            {
                dbConnection.Close();
            }

            return result;
        }

        public static int BANK_REC_DELETE_SECONDARY_ACCOUNTS_FOR_CHECKBOOKID(string checkbookID, string accountList)
        {
            SqlConnection dbConnection = GetGPCompanyConnection();
            SqlCommand myCommand = new SqlCommand();
            DataSet datasetAccounts = new DataSet();
            int result = -1;

            ArrayList accounts = SplitAccountList(accountList);
            string[] accountParams = new string[accounts.Count];
            for (int k = 0; k < accounts.Count; k++)
            {
                // The parameter names are built from the loop index, so they stay unique however
                // many accounts are listed; the account text itself never enters the SQL string.
                accountParams[k] = "@BNKACTNM" + k.ToString();
                myCommand.Parameters.AddWithValue(accountParams[k], accounts[k]);
            }

            myCommand.CommandText = "DELETE FROM GPCBANKREC_CM00100_EXTENDED " +
            "WHERE  CHEKBKID = @CHEKBKID " +
            "AND BNKACTNM IN (" + string.Join(", ", accountParams) + ")";
            myCommand.Parameters.AddWithValue("@CHEKBKID", (object)checkbookID ?? DBNull.Value);

            myCommand.CommandType = CommandType.Text;

            myCommand.Connection = dbConnection;

            try
            {
                result = myCommand.ExecuteNonQuery();
            }
            catch (SqlException)
            {
            }
            finally
            {
                dbConnection.Close();
            }

            return result;
        }

        /// <summary>
        /// Splits a comma-separated list into values. Items may be bare or in single quotes, with
        /// an optional N or n before the quote, and a doubled quote inside quotes stands for one
        /// quote. Commas and whitespace between items are skipped. For example, "N'A''B', 123 ,'C'"
        /// gives "A'B", "123" and "C". Null or empty input gives an empty list.
        /// </summary>
        private static ArrayList SplitAccountList(string accountList)
        {
            ArrayList values = new ArrayList();
            string list = accountList ?? "";
            int i = 0;
            while (i < list.Length)
            {
                char c = list[i];
                if (c == ',' || char.IsWhiteSpace(c))
                {
                    i++;
                    continue;
                }
                // The N prefix counts only when a quote follows it directly. Otherwise a leading N
                // is part of a bare item.
                if ((c == 'N' || c == 'n') && i + 1 < list.Length && list[i + 1] == '\'')
                {
                    i++;
                    c = '\'';
                }
                if (c == '\'')
                {
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    i++;
                    while (i < list.Length)
                    {
                        if (list[i] == '\'')
                        {
                            // Inside quotes, two quotes in a row add one quote to the value and
                            // the scan stays in the quoted item.
                            if (i + 1 < list.Length && list[i + 1] == '\'')
                            {
                                sb.Append('\'');
                                i += 2;
                                continue;
                            }
                            // A single quote closes the item. If no closing quote comes, the value
                            // runs to the end of the list.
                            i++;
                            break;
                        }
                        sb.Append(list[i]);
                        i++;
                    }
                    values.Add(sb.ToString());
                }
                else
                {
                    // A bare item runs to the next comma and is trimmed, so "123 " becomes "123".
                    // Quotes inside a bare item are kept as written.
                    int end = list.IndexOf(',', i);
                    if (end < 0)
                    {
                        end = list.Length;
                    }
                    values.Add(list.Substring(i, end - i).Trim());
                    i = end;
                }
            }
            return values;
        }

        /// <summary>
        /// Finds the GL account whose index CM00100 stores for the given bank account number and
        /// returns its first three segments joined by hyphens, for example "000-1100-00". It
        /// returns "" when nothing matches or the query fails.
        /// </summary>
        public static string BANK_REC_GET_GLACCOUNT_FOR_CMACCOUNT(string cmAccountNumber)
        {
            string returnValue = "";
            SqlConnection dbConnection = GetGPCompanyConnection();
            SqlCommand myCommand = new SqlCommand();
            DataSet datasetAccounts = new DataSet();

            // The "=" subquery must return at most one ACTINDX. If several checkbooks share the
            // bank account number, SQL Server raises an error, which is swallowed here, so the
            // result is "".
            myCommand.CommandText = "SELECT RTRIM(ACTNUMBR_1) + '-' + RTRIM(ACTNUMBR_2) + '-' + RTRIM(ACTNUMBR_3) " +
            "FROM   GL00100 WHERE  ACTINDX = " +
           "(SELECT ACTINDX FROM CM00100 " +
            "WHERE BNKACTNM = @BNKACTNM)";
            myCommand.Parameters.AddWithValue("@BNKACTNM", (object)cmAccountNumber ?? DBNull.Value);

            myCommand.CommandType = CommandType.Text;

            SqlDataAdapter sda = new SqlDataAdapter();

            myCommand.Connection = dbConnection;

            try
            {
                sda.SelectCommand = myCommand;
                sda.Fill(datasetAccounts);

                if (datasetAccounts.Tables[0].Rows.Count == 1)
                {
                    returnValue = datasetAccounts.Tables[0].Rows[0][0].ToString().Trim();
                }
            }
            catch (SqlException)
            {
            }
            finally
            {
                dbConnection.Close();
            }

            return returnValue;
        }

        /// <summary>
        /// Returns CHECK_NUMBER of the statement row with the given ID_KEY as a string. It returns
        /// "0" when no single row matches or the query fails, and "" when the column is NULL.
        /// </summary>
        public static string BANK_REC_GET_CHECK_NUMBER_FOR_ID_KEY(int ID_KEY)
        {
            SqlConnection dbConnection = GetGPCompanyConnection();
            SqlCommand myCommand = new SqlCommand();
            DataSet datasetAccounts = new DataSet();
            string returnValue = "0";

            // ID_KEY is an int, so the text joined into the SQL holds only digits and possibly a
            // minus sign.
            myCommand.CommandText = "SELECT CHECK_NUMBER " +
            "FROM   GPCBANKRECSTATEMENTPROCESSED " +
            "WHERE  ID_KEY = " + ID_KEY.ToString();

            myCommand.CommandType = CommandType.Text;

            SqlDataAdapter sda = new SqlDataAdapter();

            myCommand.Connection = dbConnection;

            try
            {
                sda.SelectCommand = myCommand;
                sda.Fill(datasetAccounts);

                if (datasetAccounts.Tables[0].Rows.Count == 1)
                {
                    returnValue = datasetAccounts.Tables[0].Rows[0][0].ToString();
                }
            }
            catch (SqlException)
            {
            }
            finally
            {
                dbConnection.Close();
            }

            return returnValue;
        }

        /// <summary>
        /// Returns the check number the user typed for a statement row. Because of ISNULL, a NULL
        /// column gives "0", the same as a missing row or an error, so "0" means "no user input".
        /// </summary>
        public static string BANK_REC_GET_CHECK_NUMBER_USER_INPUT_FOR_ID_KEY(int ID_KEY)
        {
            SqlConnection dbConnection = GetGPCompanyConnection();
            SqlCommand myCommand = new SqlCommand();
            DataSet datasetAccounts = new DataSet();
            string returnValue = "0";

            myCommand.CommandText = "SELECT ISNULL(CHECK_NUMBER_USER_INPUT, '0') " +
            "FROM   GPCBANKRECSTATEMENTPROCESSED " +
            "WHERE  ID_KEY = " + ID_KEY.ToString();

            myCommand.CommandType = CommandType.Text;

            SqlDataAdapter sda = new SqlDataAdapter();

            myCommand.Connection = dbConnection;

            try
            {
                sda.SelectCommand = myCommand;
                sda.Fill(datasetAccounts);

                if (datasetAccounts.Tables[0].Rows.Count == 1)
                {
                    returnValue = datasetAccounts.Tables[0].Rows[0][0].ToString();
                }
            }
            catch (SqlException)
            {
            }
            finally
            {
                dbConnection.Close();
            }

            return returnValue;
        }

        /// <summary>
        /// Asks BANK_REC_GET_CREDIT_ACCOUNT_INDEX for the credit account index of a statement row,
        /// given the checkbook, bank code and a description excerpt. It returns the first column of
        /// the single result row as an int. No row, several rows, a SQL error, or a value that is
        /// not a number (a NULL reads as "" and fails int.Parse) all give -1.
        /// </summary>
        public static int BANK_REC_GET_CREDIT_ACCOUNT_INDEX(int ID_KEY, string checkBookID, string bankCode, string descriptionExcerpt)
        {
            SqlConnection dbConnection = GetGPCompanyConnection();

            SqlCommand myCommand = new SqlCommand();
            DataSet datasetStatement = new DataSet();
            int returnValue = -1;

            myCommand.CommandText = "BANK_REC_GET_CREDIT_ACCOUNT_INDEX";
            myCommand.CommandType = CommandType.StoredProcedure;

            SqlParameter idParm = new SqlParameter("@ID_KEY", SqlDbType.Int, 4);
            idParm.Value = ID_KEY;
            myCommand.Parameters.Add(idParm);

            SqlParameter bankParm = new SqlParameter("@CHECKBOOKID", SqlDbType.VarChar, 64);
            bankParm.Value = checkBookID;
            myCommand.Parameters.Add(bankParm);

            SqlParameter bankCodeParm = new SqlParameter("@BANK_CODE", SqlDbType.VarChar, 10);
            bankCodeParm.Value = bankCode;
            myCommand.Parameters.Add(bankCodeParm);

            SqlParameter descriptionParm = new SqlParameter("@DESCRIPTION_EXCERPT", SqlDbType.VarChar, 512);
            descriptionParm.Value = descriptionExcerpt;
            myCommand.Parameters.Add(descriptionParm);

            SqlDataAdapter sda = new SqlDataAdapter();
            myCommand.Connection = dbConnection;

            try
            {
                sda.SelectCommand = myCommand;
                sda.Fill(datasetStatement);

                if (datasetStatement.Tables[0].Rows.Count == 1)
                {
                    // int.Parse on the text form of the first column: for example, a value 42
                    // becomes "42" and then 42.
                    returnValue = int.Parse(datasetStatement.Tables[0].Rows[0][0].ToString());
                }
            }
            catch (SqlException)
            {
            }
            catch (FormatException)
            {
            }
            finally
            {
                dbConnection.Close();
            }

            return returnValue;
        }

        /// <summary>
        /// Same steps and fallback value -1 as BANK_REC_GET_CREDIT_ACCOUNT_INDEX, but it calls
        /// BANK_REC_GET_DEBIT_ACCOUNT_INDEX for the debit side.
        /// </summary>
        public static int BANK_REC_GET_DEBIT_ACCOUNT_INDEX(int ID_KEY, string checkBookID, string bankCode, string descriptionExcerpt)
        {
            SqlConnection dbConnection = GetGPCompanyConnection();

            SqlCommand myCommand = new SqlCommand();
            DataSet datasetStatement = new DataSet();
            int returnValue = -1;

            myCommand.CommandText = "BANK_REC_GET_DEBIT_ACCOUNT_INDEX";
            myCommand.CommandType = CommandType.StoredProcedure;

            SqlParameter idParm = new SqlParameter("@ID_KEY", SqlDbType.Int, 4);
            idParm.Value = ID_KEY;
            myCommand.Parameters.Add(idParm);

            SqlParameter bankParm = new SqlParameter("@CHECKBOOKID", SqlDbType.VarChar, 64);
            bankParm.Value = checkBookID;
            myCommand.Parameters.Add(bankParm);

            SqlParameter bankCodeParm = new SqlParameter("@BANK_CODE", SqlDbType.VarChar, 10);
            bankCodeParm.Value = bankCode;
            myCommand.Parameters.Add(bankCodeParm);

            SqlParameter descriptionParm = new SqlParameter("@DESCRIPTION_EXCERPT", SqlDbType.VarChar, 512);
            descriptionParm.Value = descriptionExcerpt;
            myCommand.Parameters.Add(descriptionParm);

            SqlDataAdapter sda = new SqlDataAdapter();
            myCommand.Connection = dbConnection;

            try
            {
                sda.SelectCommand = myCommand;
                sda.Fill(datasetStatement);

                if (datasetStatement.Tables[0].Rows.Count == 1)
                {
                    returnValue = int.Parse(datasetStatement.Tables[0].Rows[0][0].ToString());
                }
            }
            catch (SqlException)
            {
            }
            catch (FormatException)
            {
            }
            finally
            {
                dbConnection.Close();
            }

            return returnValue;
        }

        #endregion BankRec_Matching

        #region BankRec_DisplayBalances

        public static DataSet BANK_REC_BALANCES_BY_ACCOUNT_AND_BANK_CODE(DateTime asofDate, string checkBookID, string accountNumber)
        {
            SqlConnection dbConnection = GetGPCompanyConnection();

            SqlCommand myCommand = new SqlCommand();
            DataSet datasetBalances = new DataSet();

            myCommand.CommandText = "BANK_REC_BALANCES_BY_ACCOUNT_AND_BANK_CODE";
            myCommand.CommandType = CommandType.StoredProcedure;

            // Size has no effect on a DateTime parameter; the value is sent as a full date and
            // time.
            SqlParameter asofParm = new SqlParameter("@ASOF", SqlDbType.DateTime, 16);
            asofParm.Value = asofDate;
            myCommand.Parameters.Add(asofParm);

            if (checkBookID.Length > 0)
            {
                SqlParameter checkbookParm = new SqlParameter("@BANK", SqlDbType.VarChar, 64);
                checkbookParm.Value = checkBookID;
                myCommand.Parameters.Add(checkbookParm);

                if (accountNumber.Length > 0)
                {
                    SqlParameter acctParm = new SqlParameter("@ACCOUNT_NUMBER", SqlDbType.VarChar, 32);
                    acctParm.Value = accountNumber;

                    myCommand.Parameters.Add(acctParm);
                }
            }

            SqlDataAdapter sda = new SqlDataAdapter();

            myCommand.Connection = dbConnection;

            try
            {
                sda.SelectCommand = myCommand;
                sda.Fill(datasetBalances);
            }
            catch (SqlException)
            {
            }
            finally
            {
                dbConnection.Close();
            }

            return datasetBalances;
        }

        #endregion BankRec_DisplayBalances

        #endregion Public Methods
    }
}
