/*
 * Runs the bank reconciliation's queries and stored procedures against the company database,
 * sending results back into the caller's DataSet, output parameters or return values. Each method
 * gets a connection (usually from GetGPCompanyConnection, otherwise from BankCodeData or the
 * caller) and attaches it to one of this component's pre-built adapter or command fields. It then
 * sets that object's parameters and the shared timeout from GetPreviewCheckSDepositTimeout, runs
 * it and closes the connection. These adapter and command objects are reused fields, so each call
 * overwrites the connection, transaction and parameter values the previous call left on them, and
 * calls on one instance must not overlap. Error handling differs by method: some let exceptions
 * reach the caller, some show a message box, and some return a fixed value instead.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace BankRec
{
	public partial class DatabaseInterface : System.ComponentModel.Component
	{
		#region Public Methods

		/// <summary>
		/// Calls GPAddIn.OpenGPConnection and then hands back whatever GPAddIn.connDyn holds, so
		/// the caller gets the connection GPAddIn keeps rather than one built here.
		/// </summary>
		public static SqlConnection GetGPSystemConnection()
		{
			GPAddIn.OpenGPConnection();
			return GPAddIn.connDyn;
		}

		/// <summary>
		/// Every method below that uses this closes the returned connection when it is done, so
		/// each one calls this again first to get it opened through GPAddIn.OpenConnection before
		/// use.
		/// </summary>
		public static SqlConnection GetGPCompanyConnection()
		{
			GPAddIn.OpenConnection();
			return GPAddIn.conn;
		}

		public int PopulateCheckBooks(System.Data.DataSet dsDataset)
		{
			SqlConnection gpConnection = null;
			gpConnection = GetGPCompanyConnection();

			oleDbDataAdapterPopulateCheckBook.SelectCommand.Connection = gpConnection;
			// The adapter is a shared field and keeps the last @CHEKBKID it was given, so the
			// value must be reset here or a previous checkbook id would still filter the query.
			oleDbDataAdapterPopulateCheckBook.SelectCommand.Parameters["@CHEKBKID"].Value = "";
			oleDbDataAdapterPopulateCheckBook.SelectCommand.CommandTimeout = GetPreviewCheckSDepositTimeout();

			oleDbDataAdapterPopulateCheckBook.Fill(dsDataset);
			gpConnection.Close();
			return 0;
		}

		public int PopulateCheckBookByCheckBookId(System.Data.DataSet dsDataset, string checkBookId)
		{
			SqlConnection gpConnection = null;
			gpConnection = GetGPCompanyConnection();

			oleDbDataAdapterPopulateCheckBook.SelectCommand.Connection = gpConnection;
			oleDbDataAdapterPopulateCheckBook.SelectCommand.Parameters["@CHEKBKID"].Value = checkBookId;
			oleDbDataAdapterPopulateCheckBook.SelectCommand.CommandTimeout = GetPreviewCheckSDepositTimeout();

			oleDbDataAdapterPopulateCheckBook.Fill(dsDataset);
			gpConnection.Close();
			return 0;
		}

		/// <summary>
		/// Same query as the first PopulateCheckBooks, but the connection comes from BankCodeData
		/// for the named company code instead of from GPAddIn.
		/// </summary>
		public int PopulateCheckBooks(ReconcileDataSet dsDataset, string CompanyCode)
		{

			SqlConnection gpConnection = null;
			gpConnection = new BankCodeData().GetGPCompanyConnection(CompanyCode);

			oleDbDataAdapterPopulateCheckBook.SelectCommand.Connection = gpConnection;
			oleDbDataAdapterPopulateCheckBook.SelectCommand.Parameters["@CHEKBKID"].Value = "";
			oleDbDataAdapterPopulateCheckBook.SelectCommand.CommandTimeout = GetPreviewCheckSDepositTimeout();

			oleDbDataAdapterPopulateCheckBook.Fill(dsDataset);
			gpConnection.Close();
			return 0;

		}

		/// <summary>
		/// No parameter values are set here, so the adapter runs with whatever parameters its
		/// command already holds. It always returns 0.
		/// </summary>
		public int PopulateCheckDeposit(ReconcileDataSet dsDataset)
		{
			SqlConnection gpConnection = null;
			gpConnection = GetGPCompanyConnection();

			oleDbDataAdapterPopulateCheckorDeposit.SelectCommand.Connection = gpConnection;
			oleDbDataAdapterPopulateCheckorDeposit.SelectCommand.CommandTimeout = GetPreviewCheckSDepositTimeout();
			oleDbDataAdapterPopulateCheckorDeposit.Fill(dsDataset);
			gpConnection.Close();

			return 0;
		}

		/// <summary>
		/// Fills the caller's dataset from the mark/unmark adapter with no parameters set here. It
		/// always returns 0.
		/// </summary>
		public int PopulateMarkUnmark(ReconcileDataSet dsDataset)
		{
			SqlConnection gpConnection = null;
			gpConnection = GetGPCompanyConnection();

			oleDbDataAdapterPopulateMarkUnMark.SelectCommand.Connection = gpConnection;
			oleDbDataAdapterPopulateMarkUnMark.SelectCommand.CommandTimeout = GetPreviewCheckSDepositTimeout();

			oleDbDataAdapterPopulateMarkUnMark.Fill(dsDataset);
			gpConnection.Close();

			return 0;
		}

		public void BANK_REC_CM20200_BROWSE_SP(string BANK, string CMTRXNUM, ReconcileDataSet dsDataset)
		{
			SqlConnection gpConnection = null;
			gpConnection = GetGPCompanyConnection();

			sqlDataAdapterBANK_REC_CM20200_BROWSE_SP.SelectCommand.Connection = gpConnection;
			sqlDataAdapterBANK_REC_CM20200_BROWSE_SP.SelectCommand.Parameters["@BANK"].Value = BANK;
			sqlDataAdapterBANK_REC_CM20200_BROWSE_SP.SelectCommand.Parameters["@CMTRXNUM"].Value = CMTRXNUM;
			sqlDataAdapterBANK_REC_CM20200_BROWSE_SP.SelectCommand.CommandTimeout = GetPreviewCheckSDepositTimeout();

			sqlDataAdapterBANK_REC_CM20200_BROWSE_SP.Fill(dsDataset);
			gpConnection.Close();
		}

		public void BANK_REC_IMPORT_FILE_DEF_SELECT(string siteName, System.Data.DataSet dsDataset)
		{
			SqlConnection gpConnection = null;
			gpConnection = GetGPCompanyConnection();

			sqlDataAdapterBANK_REC_IMPORT_FILE_DEF_SELECT.SelectCommand.Connection = gpConnection;
			// siteName must not be null, since Trim is called before the check. A blank or
			// whitespace-only name such as "  " is sent as DBNull, and " ABC " is sent trimmed as
			// "ABC".
			sqlDataAdapterBANK_REC_IMPORT_FILE_DEF_SELECT.SelectCommand.Parameters["@SITENAME"].Value = string.IsNullOrEmpty(siteName.Trim()) ? DBNull.Value : (object)siteName.Trim();
			sqlDataAdapterBANK_REC_IMPORT_FILE_DEF_SELECT.SelectCommand.CommandTimeout = GetPreviewCheckSDepositTimeout();

			sqlDataAdapterBANK_REC_IMPORT_FILE_DEF_SELECT.Fill(dsDataset);
			gpConnection.Close();
		}

		/// <summary>
		/// Passes all twelve filter arguments straight through to the browse adapter and fills the
		/// caller's dataset. It always returns 0.
		/// </summary>
		public int GetCheckDepositsForGivenMonth(int TYPE, bool PLUSMINUS5, string BANK, DateTime CMCUTOFFDATE,
												 DateTime BKCUTOFFDATE, string CHECKORDEPOSIT,
												 string SECTION, int MARKED, int DIFF, bool SORT_BY,
													 bool FromScreen, DateTime LSTSTDATE,
												 System.Data.DataSet dsDataset)
		{
			SqlConnection gpConnection = null;
			gpConnection = GetGPCompanyConnection();

			oleDbDataAdapterBrowseChecksDeposits.SelectCommand.Connection = gpConnection;
			oleDbDataAdapterBrowseChecksDeposits.SelectCommand.Parameters["@TYPE"].Value = TYPE;
			oleDbDataAdapterBrowseChecksDeposits.SelectCommand.Parameters["@PLUSMINUS5"].Value = PLUSMINUS5;
			oleDbDataAdapterBrowseChecksDeposits.SelectCommand.Parameters["@BANK"].Value = BANK;
			oleDbDataAdapterBrowseChecksDeposits.SelectCommand.Parameters["@CMCUTOFFDATE"].Value = CMCUTOFFDATE;
			oleDbDataAdapterBrowseChecksDeposits.SelectCommand.Parameters["@BKCUTOFFDATE"].Value = BKCUTOFFDATE;
			oleDbDataAdapterBrowseChecksDeposits.SelectCommand.Parameters["@CHECKORDEPOSIT"].Value = CHECKORDEPOSIT;
			oleDbDataAdapterBrowseChecksDeposits.SelectCommand.Parameters["@SECTION"].Value = SECTION;
			oleDbDataAdapterBrowseChecksDeposits.SelectCommand.Parameters["@MARKED"].Value = MARKED;
			oleDbDataAdapterBrowseChecksDeposits.SelectCommand.Parameters["@DIFF"].Value = DIFF;
			oleDbDataAdapterBrowseChecksDeposits.SelectCommand.Parameters["@SORT_BY"].Value = SORT_BY;
			oleDbDataAdapterBrowseChecksDeposits.SelectCommand.Parameters["@FROMSCREEN"].Value = FromScreen;
			oleDbDataAdapterBrowseChecksDeposits.SelectCommand.Parameters["@LSTSTDATE"].Value = LSTSTDATE;
			// This method never asks for record numbers back: @RETURN_CMRECNUM is always sent as
			// false.
			oleDbDataAdapterBrowseChecksDeposits.SelectCommand.Parameters["@RETURN_CMRECNUM"].Value = false;
			oleDbDataAdapterBrowseChecksDeposits.SelectCommand.CommandTimeout = GetPreviewCheckSDepositTimeout();

			oleDbDataAdapterBrowseChecksDeposits.Fill(dsDataset);
			gpConnection.Close();
			return 0;
		}

		public int BANK_REC_CHECK_IF_NEW_BANKCODES_SP(string BANK, ReconcileDataSet dsDataset)
		{
			SqlConnection gpConnection = null;
			gpConnection = GetGPCompanyConnection();

			sqlDataAdapterBANK_REC_CHECK_IF_NEW_BANKCODES_SP.SelectCommand.Connection = gpConnection;
			sqlDataAdapterBANK_REC_CHECK_IF_NEW_BANKCODES_SP.SelectCommand.Parameters["@BANK"].Value = BANK;
			sqlDataAdapterBANK_REC_CHECK_IF_NEW_BANKCODES_SP.SelectCommand.CommandTimeout = GetPreviewCheckSDepositTimeout();

			sqlDataAdapterBANK_REC_CHECK_IF_NEW_BANKCODES_SP.Fill(dsDataset);
			gpConnection.Close();
			return 0;
		}

		/// <summary>
		/// Runs the insert procedure with the bank and the Continue string exactly as given, and
		/// gives no result back except 0.
		/// </summary>
		public int BANK_REC_STATEMENT_PROCESSED_INSERT_SP(string BANK, string Continue)
		{
			SqlConnection gpConnection = null;
			gpConnection = GetGPCompanyConnection();

			sqlCommandBANK_REC_STATEMENT_PROCESSED_INSERT_SP.Connection = gpConnection;
			sqlCommandBANK_REC_STATEMENT_PROCESSED_INSERT_SP.Parameters["@BANK"].Value = BANK;
			sqlCommandBANK_REC_STATEMENT_PROCESSED_INSERT_SP.Parameters["@CONTINUE"].Value = Continue;
			sqlCommandBANK_REC_STATEMENT_PROCESSED_INSERT_SP.CommandTimeout = GetPreviewCheckSDepositTimeout();

			sqlCommandBANK_REC_STATEMENT_PROCESSED_INSERT_SP.ExecuteNonQuery();
			gpConnection.Close();

			return 0;
		}

		/// <summary>
		/// Fills the caller's dataset from the positive/negative adapter with no parameters set
		/// here. It always returns 0.
		/// </summary>
		public int PopulatePositiveNegative(ReconcileDataSet dsDataset)
		{
			SqlConnection gpConnection = null;
			gpConnection = GetGPCompanyConnection();

			sqlDataAdapterPopulatePosNeg.SelectCommand.Connection = gpConnection;
			sqlDataAdapterPopulatePosNeg.SelectCommand.CommandTimeout = GetPreviewCheckSDepositTimeout();

			sqlDataAdapterPopulatePosNeg.Fill(dsDataset);
			gpConnection.Close();

			return 0;
		}

		/// <summary>
		/// The count comes back through TotalRows; the return value is always 0.
		/// </summary>
		public int CheckIfNewBankCodeExists(ref int TotalRows)
		{
			SqlConnection gpConnection = new SqlConnection();
			gpConnection = GetGPCompanyConnection();

			this.sqlCommandCheckIfNewBankCodes.Connection = gpConnection;
			this.sqlCommandCheckIfNewBankCodes.CommandTimeout = GetPreviewCheckSDepositTimeout();

			// If the query returns no rows, ExecuteScalar yields null and Convert.ToInt32 turns
			// that into 0.
			TotalRows = Convert.ToInt32(this.sqlCommandCheckIfNewBankCodes.ExecuteScalar());
			gpConnection.Close();

			return 0;
		}

		/// <summary>
		/// Returns the procedure's scalar result as a string for the checkbook, cutoff date and
		/// description given.
		/// </summary>
		public string BANK_REC_CHECK_IF_FISCAL_PERIOD_CLOSED(string checkBookId, DateTime CMCutoffDate, string oDescription)
		{
			string sfunreturn = "";
			SqlConnection gpConnection = null;
			try
			{
				gpConnection = GetGPCompanyConnection();

				sqlCommandBANK_REC_CHECK_IF_FISCAL_PERIOD_CLOSED.Connection = gpConnection;
				sqlCommandBANK_REC_CHECK_IF_FISCAL_PERIOD_CLOSED.Parameters["@CHECKBOOKID"].Value = checkBookId;
				sqlCommandBANK_REC_CHECK_IF_FISCAL_PERIOD_CLOSED.Parameters["@CMCUTOFFDATE"].Value = CMCutoffDate;
				sqlCommandBANK_REC_CHECK_IF_FISCAL_PERIOD_CLOSED.Parameters["@ODESCTN"].Value = oDescription;
				sqlCommandBANK_REC_CHECK_IF_FISCAL_PERIOD_CLOSED.CommandTimeout = GetPreviewCheckSDepositTimeout();
				sfunreturn =
					sqlCommandBANK_REC_CHECK_IF_FISCAL_PERIOD_CLOSED.ExecuteScalar().ToString();
			}
			catch (SqlException)
			{
				 // A database error makes the method return "Y" instead of throwing, so callers
				 // see it as the same answer the scalar "Y" would give.
				 sfunreturn = "Y";
			}
			finally
			{
				// gpConnection stays null if GetGPCompanyConnection itself threw, so the check
				// keeps Close from being called on null.
				if (gpConnection != null)
				{
					gpConnection.Close();
				}
			}

			return sfunreturn;
		}

		/// <summary>
		/// Returns the scalar result as a string. A SqlException is swallowed and the empty string
		/// is returned instead.
		/// </summary>
		public string	BANK_REC_FUNLCURR_IDENTIFY_SP()
		{
			SqlConnection gpConnection = null;
			string sfunreturn = "";
			try
			{
				gpConnection = GetGPCompanyConnection();
				sqlCommandBANK_REC_FUNLCURR_IDENTIFY_SP.Connection = gpConnection;
				sqlCommandBANK_REC_FUNLCURR_IDENTIFY_SP.CommandTimeout = GetPreviewCheckSDepositTimeout();
				sfunreturn = sqlCommandBANK_REC_FUNLCURR_IDENTIFY_SP.ExecuteScalar().ToString();
			}
			catch (SqlException)
			{
			}
			finally
			{
				if (gpConnection != null)
				{
					gpConnection.Close();
				}
			}
			return sfunreturn;
		}

		public string BANK_REC_GET_OPEN_BANK_REC_DATE(string checkBookId, DateTime cmCutOffDate, ref DateTime bankRecDate)
		{
			SqlConnection gpConnection = null;
			bool markAsError = false;
			string sfunreturn = "";
			try
			{
				gpConnection = GetGPCompanyConnection();

				sqlCommandBANK_REC_GET_OPEN_BANK_REC_DATE.Connection = gpConnection;
				sqlCommandBANK_REC_GET_OPEN_BANK_REC_DATE.Parameters["@CHECKBOOKID"].Value = checkBookId;
				// 1900-01-01 serves as "no cutoff date" and is sent as DBNull. The literal
				// "01/01/1900" parses to the same date whether the culture reads day or month
				// first.
				sqlCommandBANK_REC_GET_OPEN_BANK_REC_DATE.Parameters["@CMCUTOFFDATE"].Value = cmCutOffDate == Convert.ToDateTime("01/01/1900") ? DBNull.Value : (object)cmCutOffDate;
				sqlCommandBANK_REC_GET_OPEN_BANK_REC_DATE.CommandTimeout = GetPreviewCheckSDepositTimeout();

				sqlCommandBANK_REC_GET_OPEN_BANK_REC_DATE.ExecuteNonQuery();

				try
				{
					// A DBNull output turns into "" through ToString, and Convert.ToDateTime("")
					// throws FormatException. That sets markAsError, and the finally block then
					// puts DateTime.Now in place of the date.
					bankRecDate = Convert.ToDateTime(sqlCommandBANK_REC_GET_OPEN_BANK_REC_DATE.Parameters["@BANKRECDATE"].Value.ToString());
				}
				catch (FormatException)
				{
					markAsError = true;
				}
				catch (InvalidCastException)
				{
					markAsError = true;
				}
				finally
				{
					if (markAsError)
					{
						bankRecDate = System.DateTime.Now;
					}
				}
				// This is read only after the date handling above, so a bad date still leaves the
				// @WITHINRANGE result returned.
				sfunreturn = sqlCommandBANK_REC_GET_OPEN_BANK_REC_DATE.Parameters["@WITHINRANGE"].Value.ToString();
			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				MessageBox.Show("Database error:  " + ex.Message, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				if (gpConnection != null)
				{
					gpConnection.Close();
				}
			}
			return sfunreturn;
		}

		/// <summary>
		/// Starts from 1900-01-01 and returns it unchanged when the output is empty or any caught
		/// error occurs.
		/// </summary>
		public DateTime BANK_REC_GET_LAST_BANK_REC_DATE(string checkBookId)
		{
			bool markAsError = false;
			string msg = "";
			DateTime returnVal = new DateTime();
			SqlConnection gpConnection = null;
			SqlParameter parm = null;
			try
			{
				returnVal = Convert.ToDateTime("01/01/1900");

				gpConnection = GetGPCompanyConnection();

				sqlCommandBANK_REC_GET_LAST_BANK_REC_DATE.Connection = gpConnection;
				sqlCommandBANK_REC_GET_LAST_BANK_REC_DATE.Parameters["@CHECKBOOKID"].Value = checkBookId;
				sqlCommandBANK_REC_GET_LAST_BANK_REC_DATE.CommandTimeout = GetPreviewCheckSDepositTimeout();
				sqlCommandBANK_REC_GET_LAST_BANK_REC_DATE.ExecuteNonQuery();
				parm = sqlCommandBANK_REC_GET_LAST_BANK_REC_DATE.Parameters["@LASTBANKRECDATE"];
				// A DBNull output value gives "" from ToString, so this check keeps 1900-01-01
				// instead of letting Convert.ToDateTime throw.
				if (parm != null && parm.Value != null && !String.IsNullOrEmpty(parm.Value.ToString()))
				{
					returnVal = Convert.ToDateTime(parm.Value.ToString());
				}

			}
			catch (FormatException gpFormatException)
			{
				markAsError = true;
				msg = gpFormatException.Message;
			}
			catch (InvalidCastException gpInvalCastExc)
			{
				markAsError = true;
				msg = gpInvalCastExc.Message;
			}
			catch (SqlException gpSQLExceptionHRD)
			{
				markAsError = true;
				msg = gpSQLExceptionHRD.Message;
			}
			finally
			{
				// Format, cast and database errors are all shown to the user here in the finally
				// block, and the default date is still returned rather than throwing.
				if (markAsError)
				{
					MessageBox.Show("Error retrieving last Bank Rec date:  " + msg, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				if (gpConnection != null)
				{
					gpConnection.Close();
				}
			}
			return returnVal;
		}

		/// <summary>
		/// Nullable ids and accounts are assigned as they are, except that a null is sent as
		/// DBNull.Value.
		/// </summary>
		public void BANK_REC_UPDATE_USER_INPUT_ZBA_ACCT(string CheckBookId, int? ID_KEY, string CHECK_NUMBER,
													int? DebitAccount, int? CreditAccount)
		{
			// There is no try block here, so database errors reach the caller, and the connection
			// is closed only when the update succeeds.
			SqlConnection gpConnection = null;
			gpConnection = GetGPCompanyConnection();

			sqlCommandBANK_REC_UPDATE_USER_INPUT_ZBA_ACCT.Connection = gpConnection;
			sqlCommandBANK_REC_UPDATE_USER_INPUT_ZBA_ACCT.Parameters["@CHECKBOOKID"].Value = CheckBookId;
			sqlCommandBANK_REC_UPDATE_USER_INPUT_ZBA_ACCT.Parameters["@ID_KEY"].Value = (object)ID_KEY ?? DBNull.Value;
			sqlCommandBANK_REC_UPDATE_USER_INPUT_ZBA_ACCT.Parameters["@CHECK_NUMBER_USER_INPUT"].Value = CHECK_NUMBER;
			sqlCommandBANK_REC_UPDATE_USER_INPUT_ZBA_ACCT.Parameters["@ZBA_CREDIT_ACCT"].Value = (object)CreditAccount ?? DBNull.Value;
			sqlCommandBANK_REC_UPDATE_USER_INPUT_ZBA_ACCT.Parameters["@ZBA_DEBIT_ACCT"].Value = (object)DebitAccount ?? DBNull.Value;
			sqlCommandBANK_REC_UPDATE_USER_INPUT_ZBA_ACCT.CommandTimeout = GetPreviewCheckSDepositTimeout();

			sqlCommandBANK_REC_UPDATE_USER_INPUT_ZBA_ACCT.ExecuteNonQuery();
			gpConnection.Close();
		}

		public int AddStatementProcessedRecord(SqlConnection cn, SqlTransaction trx,
										int ID_KEY_TOP, int ID_KEY, string strBank, string strBankCode,
										decimal dCheckClearedAmount, DateTime dtCheckCleared, string strCheckNumber, string strCheckNumberUserInput)
		{
			int ret = -1;
			try
			{
				//add values for Parameters
				sqlCommandAddStatementProcessedRecord.Connection = cn;
				sqlCommandAddStatementProcessedRecord.Transaction = trx;
				sqlCommandAddStatementProcessedRecord.Parameters["@ID_KEY_TOP"].Value = ID_KEY_TOP;
				sqlCommandAddStatementProcessedRecord.Parameters["@ID_KEY"].Value = ID_KEY;
				sqlCommandAddStatementProcessedRecord.Parameters["@BANK"].Value = strBank;
				sqlCommandAddStatementProcessedRecord.Parameters["@BANK_CODE"].Value = strBankCode;
				sqlCommandAddStatementProcessedRecord.Parameters["@CHECK_CLEARED_AMOUNT"].Value = dCheckClearedAmount;
				sqlCommandAddStatementProcessedRecord.Parameters["@CHECK_CLEARED_DATE"].Value = dtCheckCleared;
				sqlCommandAddStatementProcessedRecord.Parameters["@CHECK_NUMBER"].Value = strCheckNumber;
				sqlCommandAddStatementProcessedRecord.Parameters["@CHECK_NUMBER_USER_INPUT"].Value = strCheckNumberUserInput;
				sqlCommandAddStatementProcessedRecord.CommandTimeout = GetPreviewCheckSDepositTimeout();

				sqlCommandAddStatementProcessedRecord.ExecuteNonQuery();
				// If @RETURN_VALUE is DBNull, this cast throws and the catch below turns it into
				// -1.
				ret = (int)sqlCommandAddStatementProcessedRecord.Parameters["@RETURN_VALUE"].Value;
			}
			catch
			{
				// Every exception, not only database ones, becomes -1, which cannot be told apart
				// from a procedure that itself returns -1.
				ret = -1;

			}
			return ret;
		}

		/// <summary>
		/// Merges tape details for the checkbook into the caller's table, so rows already in it are
		/// kept or merged rather than cleared.
		/// </summary>
		public void BANK_REC_GET_TAPE_DETAILS(string CheckBookId, int? ID_KEY, string CHECK_NUMBER, ReconcileDataSet dsDataset)
		{
			try
			{
				ReconcileDataSetTableAdapters.BANK_REC_GET_TAPE_DETAILSTableAdapter adapter =
								new ReconcileDataSetTableAdapters.BANK_REC_GET_TAPE_DETAILSTableAdapter();
				adapter.Connection = GetGPCompanyConnection();
				// An empty or "0" check number, and an ID_KEY of 0 below, are sent as null. For
				// example, ("", 0) asks with both filters null.
				if (CHECK_NUMBER == "" || CHECK_NUMBER == "0")
				{
					CHECK_NUMBER = null;
				}

				if (ID_KEY == 0)
				{
					ID_KEY = null;
				}
				dsDataset.BANK_REC_GET_TAPE_DETAILS.Merge(adapter.GetData(CheckBookId, ID_KEY, CHECK_NUMBER));

				// Closed only if the adapter left it open. A SqlException shows a message and
				// skips this close.
				if (adapter.Connection.State == ConnectionState.Open)
				{
					adapter.Connection.Close();
				}
			}
			catch (SqlException ex)
			{
				MessageBox.Show("Database error getting tape details:  " + ex.Message, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Writes the dataset's pending tape-detail changes back through the same generated adapter
		/// used by BANK_REC_GET_TAPE_DETAILS. Exceptions reach the caller.
		/// </summary>
		public void BANK_REC_UPDATE_TAPE_DETAILS(ReconcileDataSet dsDataset)
		{
			ReconcileDataSetTableAdapters.BANK_REC_GET_TAPE_DETAILSTableAdapter adapter =
								new ReconcileDataSetTableAdapters.BANK_REC_GET_TAPE_DETAILSTableAdapter();
			adapter.Connection = GetGPCompanyConnection();

			adapter.Update(dsDataset);

			if (adapter.Connection.State == ConnectionState.Open)
			{
				adapter.Connection.Close();
			}
		}

		/// <summary>
		/// Runs the update in its own transaction on a fresh company connection. A SqlException or
		/// InvalidOperationException rolls it back in finally and is then rethrown.
		/// </summary>
		public void BANK_REC_UPDATE_USER_INPUT_CHECK_NO(string CheckBookId, int ID_KEY, string CHECK_NUMBER_USER_INPUT)
		{
			bool markAsError = false;
			int commandTimeout = GetPreviewCheckSDepositTimeout();
			SqlTransaction trx = null;
			SqlConnection gpConnection = null;

			try
			{
				gpConnection = GetGPCompanyConnection();
				// The transaction must be started before it is put on the command, and the command
				// must carry it, because a SqlCommand on a connection with an open transaction has
				// to be enlisted in it.
				trx = gpConnection.BeginTransaction();
				sqlCommandBANK_REC_UPDATE_USER_INPUT_CHECK_NO.Connection = gpConnection;
				sqlCommandBANK_REC_UPDATE_USER_INPUT_CHECK_NO.Transaction = trx;
				sqlCommandBANK_REC_UPDATE_USER_INPUT_CHECK_NO.Parameters["@CHECKBOOKID"].Value = CheckBookId;
				sqlCommandBANK_REC_UPDATE_USER_INPUT_CHECK_NO.Parameters["@ID_KEY"].Value = ID_KEY;
				sqlCommandBANK_REC_UPDATE_USER_INPUT_CHECK_NO.Parameters["@CHECK_NUMBER_USER_INPUT"].Value = CHECK_NUMBER_USER_INPUT;
				sqlCommandBANK_REC_UPDATE_USER_INPUT_CHECK_NO.CommandTimeout = commandTimeout;

				sqlCommandBANK_REC_UPDATE_USER_INPUT_CHECK_NO.ExecuteNonQuery();
				trx.Commit();
			}
			catch (SqlException)
			{
				markAsError = true;
				throw;
			}
			catch (InvalidOperationException)
			{
				markAsError = true;
				throw;
			}
			finally
			{
				if (markAsError)
				{
					if (trx != null)
					{
						trx.Rollback();
					}
				}
				if (gpConnection != null)
				{
					gpConnection.Close();
				}
			}
		}

		/// <summary>
		/// Overload that joins the caller's connection and transaction and leaves commit, rollback
		/// and closing to the caller. It returns true when the update ran and false on a
		/// SqlException; other exceptions reach the caller.
		/// </summary>
		public bool BANK_REC_UPDATE_USER_INPUT_CHECK_NO(SqlConnection cn, SqlTransaction trx, string CheckBookId, int ID_KEY, string CHECK_NUMBER_USER_INPUT)
		{
			bool markAsError = true;

			try
			{
				sqlCommandBANK_REC_UPDATE_USER_INPUT_CHECK_NO.Connection = cn;
				sqlCommandBANK_REC_UPDATE_USER_INPUT_CHECK_NO.Transaction = trx;
				sqlCommandBANK_REC_UPDATE_USER_INPUT_CHECK_NO.Parameters["@CHECKBOOKID"].Value = CheckBookId;
				sqlCommandBANK_REC_UPDATE_USER_INPUT_CHECK_NO.Parameters["@ID_KEY"].Value = ID_KEY;
				sqlCommandBANK_REC_UPDATE_USER_INPUT_CHECK_NO.Parameters["@CHECK_NUMBER_USER_INPUT"].Value = CHECK_NUMBER_USER_INPUT;
				sqlCommandBANK_REC_UPDATE_USER_INPUT_CHECK_NO.CommandTimeout = GetPreviewCheckSDepositTimeout();

				sqlCommandBANK_REC_UPDATE_USER_INPUT_CHECK_NO.ExecuteNonQuery();

			}
			catch (SqlException)
			{
				markAsError = false;
			}
			return markAsError;
		}

		/// <summary>
		/// The update runs with no transaction. A database or invalid-operation error is shown to
		/// the user, and false is returned; true means the update was saved.
		/// </summary>
		public bool BANK_REC_UPDATE_CHECKNOS_AND_DESCRIPTION(string CheckBookId, int ID_KEY, string CHECK_NUMBER,
											string CHECK_NUMBER_USER_INPUT, string TRANSACTION_DESCRIPTION)
		{
			bool saved = false;
			SqlConnection gpConnection = null;
			try
			{
				gpConnection = GetGPCompanyConnection();

				sqlCommandBANK_REC_UPDATE_CHECKNOS_AND_DESCRIPTION.Connection = gpConnection;
				// Clears any transaction an earlier call left on this shared command, so the
				// update runs on its own.
				sqlCommandBANK_REC_UPDATE_CHECKNOS_AND_DESCRIPTION.Transaction = null;
				sqlCommandBANK_REC_UPDATE_CHECKNOS_AND_DESCRIPTION.Parameters["@CHECKBOOKID"].Value = CheckBookId;
				sqlCommandBANK_REC_UPDATE_CHECKNOS_AND_DESCRIPTION.Parameters["@ID_KEY"].Value = ID_KEY;
				sqlCommandBANK_REC_UPDATE_CHECKNOS_AND_DESCRIPTION.Parameters["@CHECK_NUMBER"].Value = CHECK_NUMBER;
				sqlCommandBANK_REC_UPDATE_CHECKNOS_AND_DESCRIPTION.Parameters["@CHECK_NUMBER_USER_INPUT"].Value = CHECK_NUMBER_USER_INPUT;
				sqlCommandBANK_REC_UPDATE_CHECKNOS_AND_DESCRIPTION.Parameters["@TRANSACTION_DESCRIPTION"].Value = TRANSACTION_DESCRIPTION;
				sqlCommandBANK_REC_UPDATE_CHECKNOS_AND_DESCRIPTION.CommandTimeout = GetPreviewCheckSDepositTimeout();

				sqlCommandBANK_REC_UPDATE_CHECKNOS_AND_DESCRIPTION.ExecuteNonQuery();
				saved = true;
			}
			catch (SqlException ex)
			{
				MessageBox.Show("Database error:  " + ex.Message, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			catch (InvalidOperationException ex)
			{
				MessageBox.Show("Database error:  " + ex.Message, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				if (gpConnection != null)
				{
					gpConnection.Close();
				}
			}
			return saved;
		}

		/// <summary>
		/// Updates GL post dates for the checkbook between the two dates in its own transaction.
		/// Errors are shown to the user and rolled back, not rethrown.
		/// </summary>
		public void BANK_REC_UPDATE_GLPOSTDATE_SP(string CheckBookId, DateTime FirstDate, DateTime LastDate)
		{
			bool markAsError = false;
			string msg = "";
			int commandTimeout = GetPreviewCheckSDepositTimeout();
			SqlTransaction trx = null;
			SqlConnection gpConnection = null;

			try
			{
				gpConnection = GetGPCompanyConnection();
				trx = gpConnection.BeginTransaction();
				sqlCommandBANK_REC_UPDATE_GLPOSTDATE__SP.Connection = gpConnection;
				sqlCommandBANK_REC_UPDATE_GLPOSTDATE__SP.Transaction = trx;
				sqlCommandBANK_REC_UPDATE_GLPOSTDATE__SP.Parameters["@BANK"].Value = CheckBookId;
				// Both dates are sent as text in the format from
				// MonthlyBankRec.GetDefaultDateFormat rather than as DateTime values, so the
				// procedure gets them in that format.
				sqlCommandBANK_REC_UPDATE_GLPOSTDATE__SP.Parameters["@FIRSTDATE"].Value = FirstDate.ToString(MonthlyBankRec.GetDefaultDateFormat());
				sqlCommandBANK_REC_UPDATE_GLPOSTDATE__SP.Parameters["@LASTDATE"].Value = LastDate.ToString(MonthlyBankRec.GetDefaultDateFormat());
				// "N" is always sent, so this method always runs the procedure in its update mode,
				// never select-only.
				sqlCommandBANK_REC_UPDATE_GLPOSTDATE__SP.Parameters["@SELECTONLY"].Value = "N";
				sqlCommandBANK_REC_UPDATE_GLPOSTDATE__SP.CommandTimeout = commandTimeout;

				sqlCommandBANK_REC_UPDATE_GLPOSTDATE__SP.ExecuteNonQuery();
				trx.Commit();
			}
			catch (SqlException ex)
			{
				markAsError = true;
				msg = ex.Message;
			}
			catch (InvalidOperationException ex)
			{
				markAsError = true;
				msg = ex.Message;
			}
			finally
			{
				// The message is shown before Rollback. If the error came from Commit, trx is not
				// null and Rollback is still attempted.
				if (markAsError)
				{
					MessageBox.Show("Database error:  " + msg, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					if (trx != null)
					{
						trx.Rollback();
					}
				}
				if (gpConnection != null)
				{
					gpConnection.Close();
				}
			}
		}

		/// <summary>
		/// Runs the statement-processed update for one session id. A SqlException is shown to the
		/// user and not rethrown, so the caller cannot tell it failed.
		/// </summary>
		public void ELSALIO_UPDATE_GPCBANKRECSTATEMENTPROCESSED(string sessionID)
		{
			SqlConnection gpConnection = null;
			try
			{
				gpConnection = GetGPCompanyConnection();

				sqlCommandELSALIO_UPDATE_GPCBANKRECSTATEMENTPROCESSED.Connection = gpConnection;
				sqlCommandELSALIO_UPDATE_GPCBANKRECSTATEMENTPROCESSED.Parameters["@SessionID"].Value = sessionID;
				sqlCommandELSALIO_UPDATE_GPCBANKRECSTATEMENTPROCESSED.CommandTimeout = GetPreviewCheckSDepositTimeout();

				sqlCommandELSALIO_UPDATE_GPCBANKRECSTATEMENTPROCESSED.ExecuteNonQuery();
			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				MessageBox.Show("Database error:  " + ex.Message, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				if (gpConnection != null)
				{
					gpConnection.Close();
				}
			}
		}


		#endregion
	}
}
