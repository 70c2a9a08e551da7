/*
 * Handles the database work for bank reconciliation. It posts adjustment transactions through a
 * stored procedure inside a SQL transaction, and it reads and writes rows of an application
 * parameters table through one shared adapter whose select, insert, update and delete commands are
 * reused. It also looks up checkbook, account and site values. Each method gets a connection from
 * GetGPCompanyConnection or GetGPSystemConnection, binds it to a command held as a field, sets
 * every parameter, executes and usually closes the connection. Because the commands are shared
 * fields, each call overwrites the connection and parameter values left by the previous call. The
 * upsert helpers call a select first, then either an update or an insert.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.ComponentModel;

namespace BankRec
{
    public partial class DatabaseInterface : System.ComponentModel.Component
	{
        #region Public Functions

        /// <summary>
        /// Posts a pair of adjustment rows in one transaction: the first uses FromCheckNo with the
        /// amount negated, the second uses ToCheckNo with the amount as given. Both rows commit
        /// together or neither does; for example, AMOUNT 250 writes -250 against FromCheckNo and
        /// +250 against ToCheckNo.
        /// </summary>
        public void BANK_REC_CM_ADJUSTMENTS_SP(string BANK, string FromCheckNo, string ToCheckNo, string SECTION, decimal AMOUNT, DateTime TRXDATE, string USER, int TYPE, string Comments, string PaidTo, string Description, string Reference, int CashAccountIndex, int OtherAccountIndex)
        {
            bool bNoErrors = false;
            string sErrorMsg = "";
            // The same timeout is applied to both executions of the command below.
            int TimeOut = GetPreviewCheckSDepositTimeout();
            SqlTransaction myTrans = null;
            SqlConnection cnn = null;
            try
            {
                // BeginTransaction on the next step needs an open connection, so this relies on
                // GetGPCompanyConnection handing back one that is already open.
                cnn = GetGPCompanyConnection();

                // START TRANSACTION
                myTrans = cnn.BeginTransaction();

                // Set the Connection property of the Command to my already open connection.
                sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.Connection = cnn;

                // Pass the Transaction property my declared SqlTransaction variable (opened 'on' 
                // the connection used above), into the Command, ENLISTING THE COMMAND IN MY TRANSACTION.
                sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.Transaction = myTrans;

                sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.Parameters["@BANK"].Value = BANK;
                sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.Parameters["@CMTRXNUM"].Value = FromCheckNo;
                sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.Parameters["@SECTION"].Value = SECTION;
                // The sign flip makes the two rows offset each other, so the adjustment nets to
                // zero across the two check numbers.
                sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.Parameters["@AMOUNT"].Value = -1 * AMOUNT;
                sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.Parameters["@TRXDATE"].Value = TRXDATE;
                sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.Parameters["@USER"].Value = USER;
                sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.Parameters["@TYPE"].Value = TYPE;
                sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.Parameters["@COMMENTS"].Value = Comments;
                sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.Parameters["@PAIDTO"].Value = PaidTo;
                sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.Parameters["@DESCRIPTION"].Value = Description;
                sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.Parameters["@REFERENCE"].Value = Reference;
                sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.Parameters["@CASHACCOUNTINDEX"].Value = CashAccountIndex;
                sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.Parameters["@OTHERACCOUNTINDEX"].Value = OtherAccountIndex;
                sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.CommandTimeout = TimeOut;
                sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.ExecuteNonQuery();

                // Every parameter is set again even though only @CMTRXNUM and @AMOUNT differ, so
                // the second call does not depend on values left over from the first execution.
                sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.Parameters["@BANK"].Value = BANK;
                sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.Parameters["@CMTRXNUM"].Value = ToCheckNo;
                sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.Parameters["@SECTION"].Value = SECTION;
                sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.Parameters["@AMOUNT"].Value = AMOUNT;
                sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.Parameters["@TRXDATE"].Value = TRXDATE;
                sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.Parameters["@USER"].Value = USER;
                sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.Parameters["@TYPE"].Value = TYPE;
                sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.Parameters["@COMMENTS"].Value = Comments;
                sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.Parameters["@PAIDTO"].Value = PaidTo;
                sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.Parameters["@DESCRIPTION"].Value = Description;
                sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.Parameters["@REFERENCE"].Value = Reference;
                sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.Parameters["@CASHACCOUNTINDEX"].Value = CashAccountIndex;
                sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.Parameters["@OTHERACCOUNTINDEX"].Value = OtherAccountIndex;
                sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.CommandTimeout = TimeOut;
                sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.ExecuteNonQuery();

                // Commit runs only after both executions succeed; if the second one throws, the
                // catch sets the flag and the finally block rolls back the first row as well.
                myTrans.Commit();
            }
            catch (SqlException errSQL)
            {
                // bNoErrors is set to true when a listed exception is caught, and it is this flag
                // that triggers the error dialog and the rollback in finally.
                bNoErrors = true;
                sErrorMsg = errSQL.Message;
            }
            catch (InvalidOperationException errORIO)
            {
                bNoErrors = true;
                sErrorMsg = errORIO.Message;
            }
            finally
            {
                // Only SqlException and InvalidOperationException set the flag; any other
                // exception skips the dialog and the explicit rollback here, though the connection
                // is still closed below.
                if (bNoErrors)
                {
                    MessageBox.Show("Database error:  " + sErrorMsg, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // HANDLE TRANSACTION ERRORS
                    if (myTrans != null)
                    {
                        myTrans.Rollback();
                    }
                }
                // close the connection
                if (cnn != null) cnn.Close();
            }
        }

        /// <summary>
        /// Single-row version of the adjustment: one execution inside its own transaction, with
        /// AMOUNT passed unchanged rather than negated.
        /// </summary>
        public void BANK_REC_CM_ADJUSTMENTS_SP(string BANK, string CMTrxNum, string SECTION, decimal AMOUNT, DateTime TRXDATE, string USER, int TYPE, string Comments, string PaidTo, string Description, string Reference, int CashAccountIndex, int OtherAccountIndex)
        {
            bool bNoErrors = false;
            string sErrorMsg = "";
            int TimeOut = GetPreviewCheckSDepositTimeout();
            SqlTransaction myTrans = null;
            SqlConnection cnn = null;
            try
            {
                cnn = GetGPCompanyConnection();

                // START TRANSACTION
                myTrans = cnn.BeginTransaction();

                // Set the Connection property of the Command to my already open connection.
                sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.Connection = cnn;

                // Pass the Transaction property my declared SqlTransaction variable (opened 'on' 
                // the connection used above), into the Command, ENLISTING THE COMMAND IN MY TRANSACTION.
                sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.Transaction = myTrans;

                sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.Parameters["@BANK"].Value = BANK;
                sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.Parameters["@CMTRXNUM"].Value = CMTrxNum;
                sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.Parameters["@SECTION"].Value = SECTION;
                sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.Parameters["@AMOUNT"].Value = AMOUNT;
                sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.Parameters["@TRXDATE"].Value = TRXDATE;
                sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.Parameters["@USER"].Value = USER;
                sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.Parameters["@TYPE"].Value = TYPE;
                sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.Parameters["@COMMENTS"].Value = Comments;
                sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.Parameters["@PAIDTO"].Value = PaidTo;
                sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.Parameters["@DESCRIPTION"].Value = Description;
                sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.Parameters["@REFERENCE"].Value = Reference;
                sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.Parameters["@CASHACCOUNTINDEX"].Value = CashAccountIndex;
                sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.Parameters["@OTHERACCOUNTINDEX"].Value = OtherAccountIndex;
                sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.CommandTimeout = TimeOut;
                sqlCommandBANK_REC_CM_ADJUSTMENTS_SP.ExecuteNonQuery();

                myTrans.Commit();
            }
            catch (SqlException errSQL)
            {
                bNoErrors = true;
                sErrorMsg = errSQL.Message;
            }
            catch (InvalidOperationException errORIO)
            {
                bNoErrors = true;
                sErrorMsg = errORIO.Message;
            }
            finally
            {
                if (bNoErrors)
                {
                    MessageBox.Show("Database error:  " + sErrorMsg, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // HANDLE TRANSACTION ERRORS
                    if (myTrans != null)
                    {
                        myTrans.Rollback();
                    }
                }
                // close the connection
                if (cnn != null) cnn.Close();
            }
        }

        #region Application Parameter Table Access

        /// <summary>
        /// Fills the PR_APPLICATIONPARAMETERSSELECT table of the caller's dataset and returns true
        /// only when Fill completes. On SqlException or InvalidOperationException it returns false,
        /// and a dialog is shown unless ignoreSqlException is true.
        /// </summary>
        public bool ApplicationParametersSelect(string AppParamShortName, string IsActive, ReconcileDataSet p_DataSet, bool ignoreSqlException)
		{
			bool bHasGeneratedOk = false;
            // Clearing the connection first means the finally block only closes a connection
            // opened during this call, not one left from an earlier call.
            oleDbDataAdapterApplicationParametersSelect.SelectCommand.Connection = null;

            try
            {
                oleDbDataAdapterApplicationParametersSelect.SelectCommand.Connection = GetGPCompanyConnection();
				// The user account id is always sent as 1.
				oleDbDataAdapterApplicationParametersSelect.SelectCommand.Parameters["@USERACCOUNTID"].Value = 1;
				// An empty name becomes DBNull, but a null name is assigned as is, because only
				// the == "" test is applied here. IsActive is different: both null and empty
				// become DBNull.
				oleDbDataAdapterApplicationParametersSelect.SelectCommand.Parameters["@APPPARAMSHORTNAME"].Value = (AppParamShortName == "") ? System.Convert.DBNull : AppParamShortName;
				oleDbDataAdapterApplicationParametersSelect.SelectCommand.Parameters["@ISACTIVE"].Value = (String.IsNullOrEmpty(IsActive)) ? System.Convert.DBNull : IsActive;
				// Rows are loaded into the dataset the caller passed in, so callers read the
				// results from that dataset.
				oleDbDataAdapterApplicationParametersSelect.Fill(p_DataSet);
                bHasGeneratedOk = true;
			}
			catch (SqlException errSQL)
			{
                if (!ignoreSqlException)
                {
					MessageBox.Show("Database error retrieving application parameter " + AppParamShortName + ":  " + errSQL.Message, ConfigValues.AppSignature , MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
			}
			catch (InvalidOperationException errORIO)
			{
                if (!ignoreSqlException)
                {
					MessageBox.Show("Database error retrieving application parameter " + AppParamShortName + ":  " + errORIO.Message, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
			}
			finally
			{
                // The connection is closed whether Fill succeeded or threw.
                if (oleDbDataAdapterApplicationParametersSelect.SelectCommand.Connection != null)
                {
                    oleDbDataAdapterApplicationParametersSelect.SelectCommand.Connection.Close();
                }
            }

            return bHasGeneratedOk;
		}

        /// <summary>
        /// Runs the same parameter select as the four-argument overload, but it has no finally
        /// block, so the connection it opens is left on the select command when it returns.
        /// </summary>
        public bool ApplicationParametersSelect(string AppParamShortName, string IsActive, ReconcileDataSet p_DataSet, bool ignoreSqlException, bool IsCalledInsideFunction)
        {
            bool bHasGeneratedOk = false;
            oleDbDataAdapterApplicationParametersSelect.SelectCommand.Connection = null;

            try
            {
                oleDbDataAdapterApplicationParametersSelect.SelectCommand.Connection = GetGPCompanyConnection();
                oleDbDataAdapterApplicationParametersSelect.SelectCommand.Parameters["@USERACCOUNTID"].Value = 1;
                oleDbDataAdapterApplicationParametersSelect.SelectCommand.Parameters["@APPPARAMSHORTNAME"].Value = (AppParamShortName == "") ? System.Convert.DBNull : AppParamShortName;
                oleDbDataAdapterApplicationParametersSelect.SelectCommand.Parameters["@ISACTIVE"].Value = (String.IsNullOrEmpty(IsActive)) ? System.Convert.DBNull : IsActive;
                oleDbDataAdapterApplicationParametersSelect.Fill(p_DataSet);
                bHasGeneratedOk = true;
            }
            catch (SqlException errSQL)
            {
                if (!ignoreSqlException)
                {
                    MessageBox.Show("Database error retrieving application parameter " + AppParamShortName + ":  " + errSQL.Message, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (InvalidOperationException errORIO)
            {
                if (!ignoreSqlException)
                {
                    MessageBox.Show("Database error retrieving application parameter " + AppParamShortName + ":  " + errORIO.Message, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }

            return bHasGeneratedOk;
        }

        public int ApplicationParametersInsert(string appParamShortName, string appParamDesc, string appParamValue, string appParamMinValue, string appParamMaxValue, string preLoad, string isActive)
		{
			int intRtnVal = -1;
			DateTime dtToday;
			// One timestamp is taken so that DATECREATED and DATEUPDATED hold an identical value.
			dtToday = System.DateTime.Now;

			oleDbDataAdapterApplicationParametersSelect.InsertCommand.Connection = null;
			try
			{
                oleDbDataAdapterApplicationParametersSelect.InsertCommand.Connection = GetGPCompanyConnection();
				oleDbDataAdapterApplicationParametersSelect.InsertCommand.Parameters["@APPPARAMSHORTNAME"].Value = appParamShortName;
				oleDbDataAdapterApplicationParametersSelect.InsertCommand.Parameters["@APPPARAMDESC"].Value = appParamDesc;
				oleDbDataAdapterApplicationParametersSelect.InsertCommand.Parameters["@APPPARAMVALUE"].Value = appParamValue;
				oleDbDataAdapterApplicationParametersSelect.InsertCommand.Parameters["@APPPARAMMINVALUE"].Value = appParamMinValue;
				oleDbDataAdapterApplicationParametersSelect.InsertCommand.Parameters["@APPPARAMMAXVALUE"].Value = appParamMaxValue;
				oleDbDataAdapterApplicationParametersSelect.InsertCommand.Parameters["@PRELOAD"].Value = preLoad;
				oleDbDataAdapterApplicationParametersSelect.InsertCommand.Parameters["@ISACTIVE"].Value = isActive;
				oleDbDataAdapterApplicationParametersSelect.InsertCommand.Parameters["@USERACCOUNTIDCREATED"].Value = 1;
				oleDbDataAdapterApplicationParametersSelect.InsertCommand.Parameters["@DATECREATED"].Value = dtToday;
				oleDbDataAdapterApplicationParametersSelect.InsertCommand.Parameters["@USERACCOUNTIDUPDATED"].Value = 1;
				oleDbDataAdapterApplicationParametersSelect.InsertCommand.Parameters["@DATEUPDATED"].Value = dtToday;

				oleDbDataAdapterApplicationParametersSelect.InsertCommand.ExecuteNonQuery();
				string strTest = "";
				strTest = oleDbDataAdapterApplicationParametersSelect.InsertCommand.Parameters["@ERRORCODE"].Value.ToString();
				// The cast needs @RETURN_VALUE to hold a boxed int; anything else throws out of
				// the method, since only SqlException is caught.
				intRtnVal = (int)(oleDbDataAdapterApplicationParametersSelect.InsertCommand.Parameters["@RETURN_VALUE"].Value);
			}
			catch (SqlException errSQL)
			{
				MessageBox.Show("Database error adding application parameter " + appParamShortName + ":  " + errSQL.Message, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			finally
			{
				// close the connection
                if (oleDbDataAdapterApplicationParametersSelect.InsertCommand.Connection != null) oleDbDataAdapterApplicationParametersSelect.InsertCommand.Connection.Close();
			}

			return intRtnVal;
		}
			
		public int ApplicationParametersUpdate(string AppParamShortName,  string AppParamDesc,  string AppParamValue,  string AppParamMinValue,  string AppParamMaxValue,  string PreLoad, string IsActive)
		{
			int intRtnVal = -1;
			DateTime dtToday;
			dtToday = System.DateTime.Now;

			oleDbDataAdapterApplicationParametersSelect.UpdateCommand.Connection = null;
			try
			{
                oleDbDataAdapterApplicationParametersSelect.UpdateCommand.Connection = GetGPCompanyConnection();
				oleDbDataAdapterApplicationParametersSelect.UpdateCommand.Parameters["@APPPARAMSHORTNAME"].Value = AppParamShortName;
				oleDbDataAdapterApplicationParametersSelect.UpdateCommand.Parameters["@APPPARAMDESC"].Value = AppParamDesc;
				oleDbDataAdapterApplicationParametersSelect.UpdateCommand.Parameters["@APPPARAMVALUE"].Value = AppParamValue;
				oleDbDataAdapterApplicationParametersSelect.UpdateCommand.Parameters["@APPPARAMMINVALUE"].Value = AppParamMinValue;
				oleDbDataAdapterApplicationParametersSelect.UpdateCommand.Parameters["@APPPARAMMAXVALUE"].Value = AppParamMaxValue;
				oleDbDataAdapterApplicationParametersSelect.UpdateCommand.Parameters["@PRELOAD"].Value = PreLoad;
				oleDbDataAdapterApplicationParametersSelect.UpdateCommand.Parameters["@ISACTIVE"].Value = IsActive;
				oleDbDataAdapterApplicationParametersSelect.UpdateCommand.Parameters["@USERACCOUNTIDCREATED"].Value = 1;
				oleDbDataAdapterApplicationParametersSelect.UpdateCommand.Parameters["@DATECREATED"].Value = dtToday;
				oleDbDataAdapterApplicationParametersSelect.UpdateCommand.Parameters["@USERACCOUNTIDUPDATED"].Value = 1;
				oleDbDataAdapterApplicationParametersSelect.UpdateCommand.Parameters["@DATEUPDATED"].Value = dtToday;

				// If this call throws a SqlException, intRtnVal stays -1, which is the value
				// callers see on failure.
				oleDbDataAdapterApplicationParametersSelect.UpdateCommand.ExecuteNonQuery();
				string strTest = "";
				strTest = oleDbDataAdapterApplicationParametersSelect.UpdateCommand.Parameters["@ERRORCODE"].Value.ToString();
				intRtnVal = (int)(oleDbDataAdapterApplicationParametersSelect.UpdateCommand.Parameters["@RETURN_VALUE"].Value);
			}
			catch (SqlException errSQL)
			{
				MessageBox.Show("Database error updating application parameter " + AppParamShortName + ":  " + errSQL.Message, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			finally
			{
				// close the connection
                if (oleDbDataAdapterApplicationParametersSelect.UpdateCommand.Connection != null) oleDbDataAdapterApplicationParametersSelect.UpdateCommand.Connection.Close();
			}

			return intRtnVal;
		}

		public int ApplicationParametersDelete(string AppParamShortName)
		{
            oleDbDataAdapterApplicationParametersSelect.DeleteCommand.Connection = GetGPCompanyConnection();
			oleDbDataAdapterApplicationParametersSelect.DeleteCommand.Parameters["@APPPARAMSHORTNAME"].Value = AppParamShortName;
			oleDbDataAdapterApplicationParametersSelect.DeleteCommand.Parameters["@USERACCOUNTID"].Value = 1;
			oleDbDataAdapterApplicationParametersSelect.DeleteCommand.ExecuteNonQuery();
			string strTest = "";
			strTest = oleDbDataAdapterApplicationParametersSelect.DeleteCommand.Parameters["@ERRORCODE"].Value.ToString();
			return (int)(oleDbDataAdapterApplicationParametersSelect.DeleteCommand.Parameters["@RETURN_VALUE"].Value);
		}

		/// <summary>
		/// Reports whether the ISINSTALLED parameter says the app is installed, without showing a
		/// dialog. If the select succeeds but returns no row, the result stays true, because
		/// blnRetVal still holds the select's success value.
		/// </summary>
		public bool CheckIfBankRecInstalledForThisCompany()
		{
			bool blnRetVal = false;
			try
			{
                ReconcileDataSet tempDS = new ReconcileDataSet();
                // Passing true for ignoreSqlException suppresses the error dialog, so a database
                // failure simply yields false.
                blnRetVal = ApplicationParametersSelect("ISINSTALLED", "N", tempDS,  true);
				if(blnRetVal)
                { 
                    if (tempDS.PR_APPLICATIONPARAMETERSSELECT.Rows.Count > 0)
                    {
                        // The stored text is parsed by Convert.ToBoolean, so it is expected to be
                        // True or False, in any letter case.
                        blnRetVal = (Convert.ToBoolean((tempDS.PR_APPLICATIONPARAMETERSSELECT.Rows[0]["AppParamValue"].ToString())));
                    }
				}
			}
			catch(System.InvalidCastException)
			{
            }
            return blnRetVal;
		}

        /// <summary>
        /// Returns true only when exactly one AppVersion row exists and its value is non-empty. No
        /// row, two or more rows, a DBNull value (which becomes "" through ToString) or a
        /// SqlException all give false. The value itself is not compared against anything.
        /// </summary>
        public bool CheckIfBankRecHasCorrectVersionForThisCompany()
        {
            string retVal = "";
            SqlConnection gpCompConn = GetGPCompanyConnection();
            SqlCommand gpCompCmd = new SqlCommand();
            DataSet versionCheckDS = new DataSet();
            // Plain SQL text with the parameter name written as a literal, so no command
            // parameters are needed.
            gpCompCmd.CommandText = "SELECT APPPARAMVALUE FROM [dbo].[APPLICATIONPARAMETERS] WHERE APPPARAMSHORTNAME = 'AppVersion'";
            gpCompCmd.CommandType = CommandType.Text;
            SqlDataAdapter gpCommDataAdapter = new SqlDataAdapter();
            gpCompCmd.Connection = gpCompConn;
            try
            {
                gpCommDataAdapter.SelectCommand = gpCompCmd;
                gpCommDataAdapter.Fill(versionCheckDS);
                if (versionCheckDS.Tables[0].Rows.Count > 0)
                {
                    if (versionCheckDS.Tables[0].Rows.Count == 1)
                    {
                        retVal = versionCheckDS.Tables[0].Rows[0][0].ToString();
                    }
                }

            }
            catch (SqlException)
            {
            }
            finally
            {
                // The connection is closed in finally so that the failure path releases it too.
                gpCompConn.Close();
            }
            return (retVal != "");
        }

        /// <summary>
        /// Stores the checkbook id through an update only; if no CHECKBOOKID row exists yet,
        /// nothing is inserted here.
        /// </summary>
        public void ChangeCheckBookSelection(string CheckBookId)
        {
            ApplicationParametersUpdate("CHECKBOOKID", "Check Book Selected", CheckBookId, "", "", "N", "N");
        }

        /// <summary>
        /// Gets the checkbook id from a per-user stored procedure. If that procedure raises a
        /// SqlException, it falls back to the CHECKBOOKID application parameter. It returns "" when
        /// neither source yields a row.
        /// </summary>
        public string GetCheckBookId()
        {
            string retVal = "";
            DataSet appParamDS = new DataSet();
            SqlDataAdapter gpCompAdpt = new SqlDataAdapter();
            SqlConnection gpCompConn = GetGPCompanyConnection();
            SqlCommand gpCompCmd = new SqlCommand("BANK_REC_GET_USER_CHECKBOOKID", gpCompConn);
            gpCompCmd.CommandType = CommandType.StoredProcedure;
            gpCompAdpt.SelectCommand = gpCompCmd;
            try
            {
                gpCompAdpt.Fill(appParamDS);
                // When the procedure returns no rows, the result stays an empty string.
                if (appParamDS.Tables.Count > 0 && appParamDS.Tables[0].Rows.Count > 0)
                {
                    retVal = appParamDS.Tables[0].Rows[0]["CHECKBOOKID"].ToString();
                }
            }
            catch (SqlException)
            {
                // Fallback path: the application parameter is read instead, and a dialog is shown
                // if that read also fails, because ignoreSqlException is false.
                ReconcileDataSet tempDS = new ReconcileDataSet();
                ApplicationParametersSelect("CHECKBOOKID", "N", tempDS, false);
                if (tempDS.PR_APPLICATIONPARAMETERSSELECT.Rows.Count > 0)
                {
                    retVal = tempDS.PR_APPLICATIONPARAMETERSSELECT.Rows[0]["AppParamValue"].ToString();
                }
            }
            finally
            {
                gpCompConn.Close();
            }
            return retVal;
        }
        /// <summary>
        /// Saves the checkbook id through the per-user stored procedure and returns 0 on success.
        /// After a SqlException it writes the CHECKBOOKID application parameter instead, but still
        /// returns -1, so the caller can tell that the procedure path failed.
        /// </summary>
        public int SetCheckBookId(string checkBookId)
        {
            int retVal = -1;
            SqlConnection gpCompConn = GetGPCompanyConnection();
            SqlCommand gpCompCmd = new SqlCommand("BANK_REC_SET_USER_CHECKBOOKID", gpCompConn);
            gpCompCmd.CommandType = CommandType.StoredProcedure;
            // The single parameter is declared as NVarChar of length 256, and it is addressed by
            // index 0 on the next line.
            gpCompCmd.Parameters.Add(new SqlParameter("@CHECKBOOKID", SqlDbType.NVarChar,256));
            gpCompCmd.Parameters[0].Value = checkBookId;
            try
            {
                gpCompCmd.ExecuteNonQuery();
                retVal = 0;
            }
            catch (SqlException)
            {
                ChangeCheckBookSelection(checkBookId);
            }
            return retVal;
        }

  		/// <summary>
  		/// Resolves the cash account index by loading the checkbook for the current checkbook id
  		/// and reading ACTINDX from the first row. It returns 0 when there is no row, when the
  		/// value does not convert to int, or when a SqlException is caught.
  		/// </summary>
  		public int GetCashAccountIndex()
        {
			int iAccountIndex = 0;
			try
			{
                ReconcileDataSet tempDS = new ReconcileDataSet();
                PopulateCheckBookByCheckBookId(tempDS, GetCheckBookId());
                if (tempDS.BANK_REC_POPULATE_CHECKBOOK_SP.Rows.Count > 0)
                {
                    // Converting through the string form means an empty or DBNull value raises
                    // FormatException, which is caught below, leaving the result at 0.
                    iAccountIndex = Convert.ToInt32(tempDS.BANK_REC_POPULATE_CHECKBOOK_SP.Rows[0]["ACTINDX"].ToString());
                }
			}
			catch(System.ArgumentException)
			{
            }
            catch (System.FormatException)
            {
            }
            catch (System.OverflowException)
            {
            }
            catch (System.Data.SqlClient.SqlException)
            {
            }

            return iAccountIndex;
		}

        /// <summary>
        /// Upsert: when a row with this short name exists it is updated, otherwise one is inserted.
        /// If the select fails, the dataset stays empty, so an insert is attempted.
        /// </summary>
        public void ChangeAccountIndex(string type, string accountNumber)
        {
            ReconcileDataSet tempDS = new ReconcileDataSet();
            ApplicationParametersSelect(type, "N", tempDS, false);
            if (tempDS.PR_APPLICATIONPARAMETERSSELECT.Rows.Count > 0)
            {
                ApplicationParametersUpdate(type, "", accountNumber, "", "", "N", "N");
            }
            else
            {
                ApplicationParametersInsert(type, "", accountNumber, "", "", "N", "N");
            }
        }
        /// <summary>
        /// Same select-then-update-or-insert sequence as ChangeAccountIndex, used here for a limit
        /// amount that is stored as text.
        /// </summary>
        public void ChangeDMaxLimitAmount(string type, string amount)
        {
            ReconcileDataSet tempDS = new ReconcileDataSet();
            ApplicationParametersSelect(type, "N", tempDS, false);
            if (tempDS.PR_APPLICATIONPARAMETERSSELECT.Rows.Count > 0)
            {
                ApplicationParametersUpdate(type, "", amount, "", "", "N", "N");
            }
            else
            {
                ApplicationParametersInsert(type, "", amount, "", "", "N", "N");
            }
        }

        /// <summary>
        /// General upsert for any parameter code; the description is written as "" and PreLoad and
        /// IsActive as "N".
        /// </summary>
        public void SaveAppParameter(string appParamCode, string appParamValue)
        {
            ReconcileDataSet tempDS = new ReconcileDataSet();
            ApplicationParametersSelect(appParamCode, "N", tempDS, false);
            if (tempDS.PR_APPLICATIONPARAMETERSSELECT.Rows.Count > 0)
            {
                ApplicationParametersUpdate(appParamCode, "", appParamValue, "", "", "N", "N");
            }
            else
            {
                ApplicationParametersInsert(appParamCode, "", appParamValue, "", "", "N", "N");
            }
        }
        /// <summary>
        /// Returns the first matching AppParamValue as text, or "" when no row is found or the
        /// select fails.
        /// </summary>
        public string GetAppParameter(string AppParamCode)
        {
            string retVal = "";  
            ReconcileDataSet tempDS = new ReconcileDataSet();
            ApplicationParametersSelect(AppParamCode, "N", tempDS, false);
            if (tempDS.PR_APPLICATIONPARAMETERSSELECT.Rows.Count > 0)
            {
                retVal = tempDS.PR_APPLICATIONPARAMETERSSELECT.Rows[0]["AppParamValue"].ToString();
            }
            return retVal;
        }

        /// <summary>
        /// Reads a parameter and parses it as decimal; for example "1500.00" gives 1500. It returns
        /// 0 when the row is missing or the text does not parse. Convert.ToDecimal uses the current
        /// culture's number format.
        /// </summary>
        public decimal ReadDMaxLimitAmount(string type)
        {
            ReconcileDataSet tempDS = new ReconcileDataSet();
            decimal decAccountIndex = 0;
            ApplicationParametersSelect(type, "N", tempDS, false);
            if (tempDS.PR_APPLICATIONPARAMETERSSELECT.Rows.Count > 0)
            {
                try
                {
                    decAccountIndex = Convert.ToDecimal(tempDS.PR_APPLICATIONPARAMETERSSELECT.Rows[0]["AppParamValue"].ToString());
                }
                catch (System.FormatException)
                {
                }
                catch (System.InvalidCastException)
                {
                }
                catch (System.ArgumentException)
                {
                }
            }
            return decAccountIndex;
        }

        /// <summary>
        /// Returns the stored account number for Type and sets AccountIndex from it. When no row is
        /// found it returns "" and leaves the ref argument untouched.
        /// </summary>
        public String ReadAccountIndex(string Type, ref int AccountIndex)
        {
            String strActNum = "";
            ReconcileDataSet tempDS = new ReconcileDataSet();
            ApplicationParametersSelect(Type, "N", tempDS, false);
            if (tempDS.PR_APPLICATIONPARAMETERSSELECT.Rows.Count > 0)
            {
                strActNum = tempDS.PR_APPLICATIONPARAMETERSSELECT.Rows[0]["AppParamValue"].ToString();
                AccountIndex = GetAccountIndex(strActNum);
            }
            return strActNum;

        }
        /// <summary>
        /// Looks up the account index for an account number and returns 0 on any handled failure.
        /// </summary>
        public int GetAccountIndex(string AccountNumber)
        {
            int intActIndx = 0;
            SqlConnection cnn = null;
            try
            {
                cnn = GetGPCompanyConnection();
                sqlCommandGetAccountIndex.Connection = cnn;
                sqlCommandGetAccountIndex.Parameters["@Param1"].Value = AccountNumber;
                // A null scalar means the account was not found, so the result stays 0.
                object scalar = sqlCommandGetAccountIndex.ExecuteScalar();
                if (scalar != null)
                {
                    // A DBNull scalar becomes "" through ToString, which makes Convert.ToInt32
                    // throw FormatException; that exception is caught, so the result stays 0.
                    intActIndx = Convert.ToInt32(scalar.ToString());
                }
            }
			catch (System.ArgumentException)
			{
            }
			catch (System.FormatException)
			{
            }
			catch (System.OverflowException)
			{
            }
			catch (System.Data.SqlClient.SqlException)
			{
            }
			finally
			{
				// close the connection
				if(cnn != null) cnn.Close();
			}

			return intActIndx;
		}

        /// <summary>
        /// Returns the account name for an index, or "" when a SqlException is caught.
        /// </summary>
        public String GetAccountName(int ACTINDX)
        {
            String sAct = "";
            SqlConnection cnn = null;
            try
            {
                cnn = GetGPCompanyConnection();
                sqlCommandGetAccountName.Connection = cnn;
                sqlCommandGetAccountName.Parameters["@ACTINDX"].Value = ACTINDX;
                sAct = sqlCommandGetAccountName.ExecuteScalar().ToString();
			}
			catch (System.Data.SqlClient.SqlException)
			{
            }
            finally
            {
                // close the connection
                if (cnn != null) cnn.Close();
            }

            return sAct;
        }

        /// <summary>
        /// Same lookup pattern as GetAccountName, but it switches the open connection to the
        /// newCompany database first when that name is non-empty. An empty name keeps the default
        /// company database.
        /// </summary>
        public String GetAccountNumber(int ACTINDX, string newCompany)
        {
            String sAct = "";
            SqlConnection cnn = null;
            try
            {
                cnn = GetGPCompanyConnection();
                if (newCompany.Length > 0)
                {
                    // ChangeDatabase acts only on this connection, which is closed in finally, so
                    // the switch does not outlast this call.
                    cnn.ChangeDatabase(newCompany);
                }
                sqlCommandGetAccountNumber.Connection = cnn;
                sqlCommandGetAccountNumber.Parameters["@ACTINDX"].Value = ACTINDX;
                sAct = sqlCommandGetAccountNumber.ExecuteScalar().ToString();
            }
            catch (System.Data.SqlClient.SqlException)
            {
            }
            finally
            {
                // close the connection
                if (cnn != null) cnn.Close();
            }

            return sAct;
        }

        /// <summary>
        /// Reads the site name from the system database and returns the trimmed SiteName of the
        /// first row, or "" when there are no rows. There is no try block, so an exception from
        /// Fill reaches the caller before the Close call runs.
        /// </summary>
        public string GetSiteName()
        {
            string siteName = "";
            SqlConnection cnn = null;
            cnn = GetGPSystemConnection();
            sqlSiteNameDataAdapter.SelectCommand.Connection = cnn;

            // Both range parameters are passed as DBNull rather than a specific value.
            sqlSiteNameDataAdapter.SelectCommand.Parameters["@SITENAME_RS"].Value = DBNull.Value;
            sqlSiteNameDataAdapter.SelectCommand.Parameters["@SITENAME_RE"].Value = DBNull.Value;
            BankCodeDataSet bankCDataSet = new BankCodeDataSet();
            sqlSiteNameDataAdapter.Fill(bankCDataSet);
            if (bankCDataSet.zDP_SY03500F_1.Rows.Count > 0)
            {
                siteName = bankCDataSet.zDP_SY03500F_1.Rows[0]["SiteName"].ToString().Trim();
            }
            cnn.Close();

            return siteName;
        }

        #endregion

        #endregion
    }
}
