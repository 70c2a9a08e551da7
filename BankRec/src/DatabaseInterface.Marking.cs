namespace BankRec
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;

    public partial class DatabaseInterface : System.ComponentModel.Component
    {
      #region ELSALIO_UPDATE_BTPBANKRECECONNECTPROCESSED
        /// <summary>
        /// Uses a fresh company connection, closed in finally. A SqlException is shown to the user
        /// and swallowed, so the caller gets no sign the update failed. Other exception types go to
        /// the caller.
        /// </summary>
        public void ELSALIO_UPDATE_BTPBANKRECECONNECTPROCESSED(string sessionID, int EntryNo, int eConnectStatus, string eConnectError)
        {
            SqlConnection cnnGP = null;
            try
            {
                cnnGP = GetGPCompanyConnection();
                sqlCommandELSALIO_UPDATE_BTPBANKRECECONNECTPROCESSED.Connection = cnnGP;
                sqlCommandELSALIO_UPDATE_BTPBANKRECECONNECTPROCESSED.Parameters["@SessionID"].Value = sessionID;
                sqlCommandELSALIO_UPDATE_BTPBANKRECECONNECTPROCESSED.Parameters["@EntryNo"].Value = EntryNo;
                sqlCommandELSALIO_UPDATE_BTPBANKRECECONNECTPROCESSED.Parameters["@eConnectStatus"].Value = eConnectStatus;
                sqlCommandELSALIO_UPDATE_BTPBANKRECECONNECTPROCESSED.Parameters["@eConnectError"].Value = eConnectError;
                // GetPreviewCheckSDepositTimeout runs its own parameter lookup on every call.
                sqlCommandELSALIO_UPDATE_BTPBANKRECECONNECTPROCESSED.CommandTimeout = this.GetPreviewCheckSDepositTimeout();
                sqlCommandELSALIO_UPDATE_BTPBANKRECECONNECTPROCESSED.ExecuteNonQuery();
            }

            catch (System.Data.SqlClient.SqlException ex)
            {
                System.Windows.Forms.MessageBox.Show("Database error:  " + ex.Message, ConfigValues.AppSignature, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
            finally
            {
                if (cnnGP != null)
                {
                    cnnGP.Close();
                }
            }
        }
      #endregion ELSALIO_UPDATE_BTPBANKRECECONNECTPROCESSED

      #region ELSALIO_GET_BTPBANKRECECONNECTPROCESSED
        /// <summary>
        /// On a SqlException the message is shown and the table is returned as filled so far, which
        /// is often empty. An empty result therefore does not prove there are no rows.
        /// </summary>
        public System.Data.DataTable ELSALIO_GET_BTPBANKRECECONNECTPROCESSED()
        {
            SqlConnection cnnGP = null;
            System.Data.DataTable dt = new System.Data.DataTable();
            try
            {
                cnnGP = GetGPCompanyConnection();
                sqlDataAdapterELSALIO_GET_BTPBANKRECECONNECTPROCESSED.SelectCommand.Connection = cnnGP;
                sqlDataAdapterELSALIO_GET_BTPBANKRECECONNECTPROCESSED.SelectCommand.CommandTimeout = this.GetPreviewCheckSDepositTimeout();
                sqlDataAdapterELSALIO_GET_BTPBANKRECECONNECTPROCESSED.Fill(dt);
            }

            catch (System.Data.SqlClient.SqlException ex)
            {
                System.Windows.Forms.MessageBox.Show("Database error:  " + ex.Message, ConfigValues.AppSignature, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
            finally
            {
                if (cnnGP != null)
                {
                    cnnGP.Close();
                }
            }

            return dt;
        }
      #endregion ELSALIO_GET_BTPBANKRECECONNECTPROCESSED



      #region BANK_REC_UPDATE_GLPOSTDATE_SELECT
        public bool BANK_REC_UPDATE_GLPOSTDATE_SELECT(string CheckBookId, System.DateTime FirstDate, System.DateTime LastDate, ReconcileDataSet dsDataSet)
        {
            bool bReturn = true;
            
            SqlConnection cnnGP = null;
            try
            {
                cnnGP = GetGPCompanyConnection();
                sqlDataAdapterBANK_REC_UPDATE_GLPOSTDATE__SP.SelectCommand.Connection = cnnGP;
                sqlDataAdapterBANK_REC_UPDATE_GLPOSTDATE__SP.SelectCommand.Parameters["@BANK"].Value = CheckBookId;
                // Dates go to the procedure as text in MonthlyBankRec.GetDefaultDateFormat, so
                // that format and the procedure's date parsing must agree.
                sqlDataAdapterBANK_REC_UPDATE_GLPOSTDATE__SP.SelectCommand.Parameters["@FIRSTDATE"].Value = FirstDate.ToString(MonthlyBankRec.GetDefaultDateFormat());
                sqlDataAdapterBANK_REC_UPDATE_GLPOSTDATE__SP.SelectCommand.Parameters["@LASTDATE"].Value = LastDate.ToString(MonthlyBankRec.GetDefaultDateFormat());
                sqlDataAdapterBANK_REC_UPDATE_GLPOSTDATE__SP.SelectCommand.Parameters["@SELECTONLY"].Value = "Y";
				sqlDataAdapterBANK_REC_UPDATE_GLPOSTDATE__SP.SelectCommand.CommandTimeout = this.GetPreviewCheckSDepositTimeout();
                sqlDataAdapterBANK_REC_UPDATE_GLPOSTDATE__SP.Fill(dsDataSet);
            }

            catch (System.Data.SqlClient.SqlException ex)
            {
                System.Windows.Forms.MessageBox.Show("Database error:  " + ex.Message, ConfigValues.AppSignature, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                bReturn = false;
            }
            finally
            {
                if (cnnGP != null)
                {
                    cnnGP.Close();
                }
            }
            return (bReturn);
        }
      #endregion BANK_REC_UPDATE_GLPOSTDATE_SELECT

      #region GetPreviewCheckSDepositTimeout
        /// <summary>
        /// Reads PREVIEWTIMEOUT and falls back to 300 seconds when no row comes back or the value
        /// cannot be converted. For example, "45" gives 45. An empty value (which is also what
        /// DBNull becomes through ToString) or "abc" throws FormatException and gives 300.
        /// "9999999999" overflows Int32 and gives 300. A missing AppParamValue column raises
        /// ArgumentException and also gives 300. Any other exception type reaches the caller. A
        /// negative value is returned unchanged, and SqlCommand rejects it when it is assigned to
        /// CommandTimeout. A value of 0 means no time limit.
        /// </summary>
        public int GetPreviewCheckSDepositTimeout()
        {
            int Seconds = 300;
            try
            {
                ReconcileDataSet dsReconcile;
                dsReconcile = new ReconcileDataSet();
                this.ApplicationParametersSelect("PREVIEWTIMEOUT", "N", dsReconcile, true, true);
                if(dsReconcile.PR_APPLICATIONPARAMETERSSELECT.Rows.Count > 0)
                    Seconds = Convert.ToInt32(dsReconcile.PR_APPLICATIONPARAMETERSSELECT.Rows[0]["AppParamValue"].ToString());
            }
            catch (InvalidOperationException){}
            catch (FormatException){}
            catch (OverflowException){}
            catch (ArgumentException){}
            return Seconds;
        }
      #endregion GetPreviewCheckSDepositTimeout

      #region BANK_REC_UPDATE_INDIVIDUAL_DEPOSITNO_SP
        /// <summary>
        /// Runs inside the caller's connection and transaction, so cn must be open and trx begun on
        /// it. Nothing is closed or rolled back here. SqlException and InvalidOperationException
        /// are rethrown so the caller can roll back.
        /// </summary>
        public void BANK_REC_UPDATE_INDIVIDUAL_DEPOSITNO_SP(SqlConnection cn, SqlTransaction trx, string cmTrxNum, int idKey)
        {
            bool bError = false;
            try
            {
                sqlCommandBANK_REC_UPDATE_INDIVIDUAL_DEPOSITNO_SP.Connection = cn;
                sqlCommandBANK_REC_UPDATE_INDIVIDUAL_DEPOSITNO_SP.Transaction = trx;
                sqlCommandBANK_REC_UPDATE_INDIVIDUAL_DEPOSITNO_SP.Parameters["@CMTrxNum"].Value = cmTrxNum;
                sqlCommandBANK_REC_UPDATE_INDIVIDUAL_DEPOSITNO_SP.Parameters["@ID_KEY"].Value = idKey;
                sqlCommandBANK_REC_UPDATE_INDIVIDUAL_DEPOSITNO_SP.CommandTimeout = this.GetPreviewCheckSDepositTimeout();
                sqlCommandBANK_REC_UPDATE_INDIVIDUAL_DEPOSITNO_SP.ExecuteNonQuery();
            }

            catch (System.Data.SqlClient.SqlException)
            {
                bError = true;
                throw;
            }

            catch (System.InvalidOperationException)
            {
                bError = true;
                throw;
            }

            finally
            {
                if (bError)
                {
                }
            }
        }
      #endregion BANK_REC_UPDATE_INDIVIDUAL_DEPOSITNO_SP

      #region BANK_REC_UPDATE_DEPOSITNO_SP
        public int BANK_REC_UPDATE_DEPOSITNO_SP(string CheckBookId, System.DateTime CUTOFFDATE, System.DateTime BKCUTOFFDATE, string Type, bool bIncludeAllTransactionNumbers, bool bFilterForDateRanges, bool ABSMatch, decimal Variance)
        {
            bool bError = false;
            int iReturn;
            // This is read before the transaction begins, so the lookup does not run while the
            // transaction is open.
            int Seconds = this.GetPreviewCheckSDepositTimeout();


            SqlTransaction trx = null;
            SqlConnection cnnGP = null;
            try
            {
                // Grab the SQL Connection string from GP
                cnnGP = GetGPCompanyConnection();

                // Get the current SQL Transaction
                trx = cnnGP.BeginTransaction();

                // BeginTransaction above needs an open connection, so GetGPCompanyConnection must
                // return one that is already opened. The command must also carry that transaction,
                // or ExecuteNonQuery throws InvalidOperationException.
                sqlCommandBANK_REC_UPDATE_DEPOSITNO__SP.Connection = cnnGP;
                sqlCommandBANK_REC_UPDATE_DEPOSITNO__SP.Transaction = trx;
                sqlCommandBANK_REC_UPDATE_DEPOSITNO__SP.Parameters["@BANK"].Value = CheckBookId;
                sqlCommandBANK_REC_UPDATE_DEPOSITNO__SP.Parameters["@CUTOFFDATE"].Value = CUTOFFDATE.ToString(MonthlyBankRec.GetDefaultDateFormat());
                sqlCommandBANK_REC_UPDATE_DEPOSITNO__SP.Parameters["@BKCUTOFFDATE"].Value = BKCUTOFFDATE.ToString(MonthlyBankRec.GetDefaultDateFormat());
                sqlCommandBANK_REC_UPDATE_DEPOSITNO__SP.Parameters["@TYPE"].Value = Type;
                sqlCommandBANK_REC_UPDATE_DEPOSITNO__SP.Parameters["@SELECTONLY"].Value = "N";
                // @INCLUDEALLTRXNUMS and @FILTER_FOR_DATE_RANGES go as bools, while @ABSMATCH and
                // @SELECTONLY go as "Y" or "N" text.
                sqlCommandBANK_REC_UPDATE_DEPOSITNO__SP.Parameters["@INCLUDEALLTRXNUMS"].Value = bIncludeAllTransactionNumbers;
                sqlCommandBANK_REC_UPDATE_DEPOSITNO__SP.Parameters["@FILTER_FOR_DATE_RANGES"].Value = bFilterForDateRanges;
                sqlCommandBANK_REC_UPDATE_DEPOSITNO__SP.Parameters["@ABSMATCH"].Value = (ABSMatch == true ? "Y" : "N");
                sqlCommandBANK_REC_UPDATE_DEPOSITNO__SP.Parameters["@VARIANCE"].Value = Variance;
                sqlCommandBANK_REC_UPDATE_DEPOSITNO__SP.CommandTimeout = Seconds;

                sqlCommandBANK_REC_UPDATE_DEPOSITNO__SP.ExecuteNonQuery();

                // Commit all your changes to the database
                trx.Commit();
                // This is read after Commit. Return parameters are filled once ExecuteNonQuery
                // completes, and a failed conversion here cannot undo the committed update.
                iReturn = Convert.ToInt32( sqlCommandBANK_REC_UPDATE_DEPOSITNO__SP.Parameters["@RETURN_VALUE"].Value );
            }

            catch (System.Data.SqlClient.SqlException)
            {
                bError = true;
                throw;
            }

            catch (System.InvalidOperationException)
            {
                bError = true;
                throw;
            }

            // Before leaving '... if (bError) trx.Rollback()
            finally
            {
                // Only the two caught types set bError. Any other exception skips the explicit
                // Rollback, and closing the connection then rolls back any transaction still open.
                if (bError)
                {
                    if (trx != null) trx.Rollback();
                }
                if (cnnGP != null)
                {
                    cnnGP.Close();
                }
            }
            return (iReturn);
        }
      #endregion BANK_REC_UPDATE_DEPOSITNO_SP

      #region BANK_REC_UPDATE_DEPOSITNO_SP_SELECT
        public void BANK_REC_UPDATE_DEPOSITNO_SP_SELECT(string checkBookId, System.DateTime cutoffDate, System.DateTime bankCutoffDate, string type,
                bool bIncludeAllTransactionNumbers, System.DateTime lastStatementDate, System.Data.DataSet dsDataSet, bool ABSMatch, decimal VARIANCE)
        {
            SqlConnection cnnGP = null;
            try
            {
                // Grab the SQL Connection string from GP
                cnnGP = GetGPCompanyConnection();

                sqlDataAdapterBANK_REC_UPDATE_DEPOSITNO__SP.SelectCommand.Connection = cnnGP;
                sqlDataAdapterBANK_REC_UPDATE_DEPOSITNO__SP.SelectCommand.Parameters["@BANK"].Value = checkBookId;
                sqlDataAdapterBANK_REC_UPDATE_DEPOSITNO__SP.SelectCommand.Parameters["@CUTOFFDATE"].Value = cutoffDate.ToString(MonthlyBankRec.GetDefaultDateFormat());
                sqlDataAdapterBANK_REC_UPDATE_DEPOSITNO__SP.SelectCommand.Parameters["@BKCUTOFFDATE"].Value = bankCutoffDate.ToString(MonthlyBankRec.GetDefaultDateFormat());
                sqlDataAdapterBANK_REC_UPDATE_DEPOSITNO__SP.SelectCommand.Parameters["@TYPE"].Value = type;
                sqlDataAdapterBANK_REC_UPDATE_DEPOSITNO__SP.SelectCommand.Parameters["@SELECTONLY"].Value = "Y";
                sqlDataAdapterBANK_REC_UPDATE_DEPOSITNO__SP.SelectCommand.Parameters["@LSTSTDATE"].Value = lastStatementDate;
                sqlDataAdapterBANK_REC_UPDATE_DEPOSITNO__SP.SelectCommand.Parameters["@LSTSTDATE"].Value = lastStatementDate;
                sqlDataAdapterBANK_REC_UPDATE_DEPOSITNO__SP.SelectCommand.Parameters["@ABSMATCH"].Value = (ABSMatch == true ? "Y" : "N");
                sqlDataAdapterBANK_REC_UPDATE_DEPOSITNO__SP.SelectCommand.Parameters["@VARIANCE"].Value = VARIANCE;
                sqlDataAdapterBANK_REC_UPDATE_DEPOSITNO__SP.SelectCommand.CommandTimeout = this.GetPreviewCheckSDepositTimeout();
                // Fill leaves an already-open connection open, so the Close in finally is what
                // releases it.
                sqlDataAdapterBANK_REC_UPDATE_DEPOSITNO__SP.Fill(dsDataSet);
            }
            finally
            {
                if (cnnGP != null)
                {
                    cnnGP.Close();
                }
            }
        }
      #endregion BANK_REC_UPDATE_DEPOSITNO_SP_SELECT

      #region BANK_REC_MARK_TO_RECONCILE_SP
        public void BANK_REC_MARK_TO_RECONCILE_SP(string CheckBookId, System.DateTime CMCUTOFFDATE, System.DateTime BKCUTOFFDATE, System.DateTime startDate)
        {
            bool bError = false;
            string ErrorMessage = "";
            int Seconds = this.GetPreviewCheckSDepositTimeout();


            SqlTransaction trx = null;
            SqlConnection cnnGP = null;
            try
            {
                // Grab the SQL Connection string from GP
                cnnGP = GetGPCompanyConnection();

                // Get the current SQL Transaction
                trx = cnnGP.BeginTransaction();

                sqlCommandBANK_REC_MARK_TO_RECONCILE_SP.Connection = cnnGP;
                sqlCommandBANK_REC_MARK_TO_RECONCILE_SP.Transaction = trx;
                sqlCommandBANK_REC_MARK_TO_RECONCILE_SP.Parameters["@BANK"].Value = CheckBookId;
                sqlCommandBANK_REC_MARK_TO_RECONCILE_SP.Parameters["@CMCUTOFFDATE"].Value = CMCUTOFFDATE.ToString(MonthlyBankRec.GetDefaultDateFormat());
                sqlCommandBANK_REC_MARK_TO_RECONCILE_SP.Parameters["@BKCUTOFFDATE"].Value = BKCUTOFFDATE.ToString(MonthlyBankRec.GetDefaultDateFormat());
                sqlCommandBANK_REC_MARK_TO_RECONCILE_SP.Parameters["@LSTSTDATE"].Value = startDate.ToString(MonthlyBankRec.GetDefaultDateFormat());

                sqlCommandBANK_REC_MARK_TO_RECONCILE_SP.CommandTimeout = Seconds;

                sqlCommandBANK_REC_MARK_TO_RECONCILE_SP.ExecuteNonQuery();

                // Commit all your changes to the database
                trx.Commit();
            }

            catch (System.Data.SqlClient.SqlException ex)
            {
                bError = true;
                ErrorMessage = ex.Message;
            }

            catch (System.InvalidOperationException ex)
            {
                bError = true;
                ErrorMessage = ex.Message;
            }

            // Before leaving '... if (bError) trx.Rollback()
            finally
            {
                // The message box is modal and comes before Rollback, so the transaction stays
                // open until the user dismisses it.
                if (bError)
                {
                    System.Windows.Forms.MessageBox.Show("Database error:  " + ErrorMessage, ConfigValues.AppSignature, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    if (trx != null)
                        trx.Rollback();
                }
                if (cnnGP != null)
                {
                    cnnGP.Close();
                }
            }
        }
      #endregion BANK_REC_MARK_TO_RECONCILE_SP

      #region BANK_REC_CHECKS_BANKED_NOT_BOOKED_SP
        public void BANK_REC_CHECKS_BANKED_NOT_BOOKED_SP(string BANK, System.DateTime CM_CUTOFFDATE, System.DateTime BKCUTOFFDATE, string Comment, int CashAccountIndex, int OtherAccountIndex)
        {
            bool bError = false;
            string ErrorMessage = "";
            int Seconds = this.GetPreviewCheckSDepositTimeout();

            SqlTransaction trx = null;
            SqlConnection cnnGP = null;
            try
            {
                cnnGP = GetGPCompanyConnection();

                // Get the current SQL Transaction
                trx = cnnGP.BeginTransaction();

                // The command is a shared field. Each call overwrites its connection, transaction
                // and parameter values, so two calls must not overlap.
                sqlCommandBANK_REC_CHECKS_BANKED_NOT_BOOKED_SP.Connection = cnnGP;
                sqlCommandBANK_REC_CHECKS_BANKED_NOT_BOOKED_SP.Transaction = trx;
                sqlCommandBANK_REC_CHECKS_BANKED_NOT_BOOKED_SP.Parameters["@BANK"].Value = BANK;
                sqlCommandBANK_REC_CHECKS_BANKED_NOT_BOOKED_SP.Parameters["@CM_CUTOFFDATE"].Value = CM_CUTOFFDATE;
                sqlCommandBANK_REC_CHECKS_BANKED_NOT_BOOKED_SP.Parameters["@BKCUTOFFDATE"].Value = BKCUTOFFDATE;
                sqlCommandBANK_REC_CHECKS_BANKED_NOT_BOOKED_SP.Parameters["@COMMENT"].Value = Comment;
                sqlCommandBANK_REC_CHECKS_BANKED_NOT_BOOKED_SP.Parameters["@OTHERACCOUNTINDEX"].Value = OtherAccountIndex;
                sqlCommandBANK_REC_CHECKS_BANKED_NOT_BOOKED_SP.Parameters["@CASHACCOUNTINDEX"].Value = CashAccountIndex;
                sqlCommandBANK_REC_CHECKS_BANKED_NOT_BOOKED_SP.Parameters["@SELECTONLY"].Value = "N";

                sqlCommandBANK_REC_CHECKS_BANKED_NOT_BOOKED_SP.CommandTimeout = Seconds;

                sqlCommandBANK_REC_CHECKS_BANKED_NOT_BOOKED_SP.ExecuteNonQuery();

                // Commit all your changes to the database
                trx.Commit();
            }

            catch (System.Data.SqlClient.SqlException ex)
            {
                bError = true;
                ErrorMessage = ex.Message;
            }

            catch (System.InvalidOperationException ex)
            {
                bError = true;
                ErrorMessage = ex.Message;
            }

            // Before leaving '... if (bError) trx.Rollback()
            finally
            {
                if (bError)
                {
                    System.Windows.Forms.MessageBox.Show("Database error:  " + ErrorMessage, ConfigValues.AppSignature, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    if (trx != null)
                        trx.Rollback();
                }
                if (cnnGP != null)
                {
                    cnnGP.Close();
                }
            }
        }
      #endregion BANK_REC_CHECKS_BANKED_NOT_BOOKED_SP

      #region BANK_REC_CHECKS_BANKED_NOT_BOOKED_SELECT_SP
        /// <summary>
        /// Reuses the update method's command without setting Transaction. Rows go to the
        /// BANK_REC_TAPE_DATA_ZBA table of dsDataset, which Fill creates if it is absent. Returns
        /// false only after a SqlException, which has already been shown to the user.
        /// </summary>
        public bool BANK_REC_CHECKS_BANKED_NOT_BOOKED_SELECT_SP(string bank, System.DateTime cmCutoffDate, System.DateTime bankCutoffDate, string comment, int cashAccountIndex, int otherAccountIndex, ReconcileDataSet dsDataset)
        {
            bool bReturn = true;

            SqlDataAdapter dataAdapter = new SqlDataAdapter();
            SqlConnection cnnGP = null;
            try
            {
                // Grab the SQL Connection string from GP
                cnnGP = GetGPCompanyConnection();

                sqlCommandBANK_REC_CHECKS_BANKED_NOT_BOOKED_SP.Connection = cnnGP;
                sqlCommandBANK_REC_CHECKS_BANKED_NOT_BOOKED_SP.Parameters["@BANK"].Value = bank;
                sqlCommandBANK_REC_CHECKS_BANKED_NOT_BOOKED_SP.Parameters["@CM_CUTOFFDATE"].Value = cmCutoffDate;
                sqlCommandBANK_REC_CHECKS_BANKED_NOT_BOOKED_SP.Parameters["@BKCUTOFFDATE"].Value = bankCutoffDate;
                sqlCommandBANK_REC_CHECKS_BANKED_NOT_BOOKED_SP.Parameters["@COMMENT"].Value = comment;
                sqlCommandBANK_REC_CHECKS_BANKED_NOT_BOOKED_SP.Parameters["@OTHERACCOUNTINDEX"].Value = otherAccountIndex;
                sqlCommandBANK_REC_CHECKS_BANKED_NOT_BOOKED_SP.Parameters["@CASHACCOUNTINDEX"].Value = cashAccountIndex;
                sqlCommandBANK_REC_CHECKS_BANKED_NOT_BOOKED_SP.Parameters["@SELECTONLY"].Value = "Y";

                // The adapter uses the shared command itself, so the CommandTimeout set next stays
                // on that command for later calls.
                dataAdapter.SelectCommand = sqlCommandBANK_REC_CHECKS_BANKED_NOT_BOOKED_SP;

                dataAdapter.SelectCommand.CommandTimeout = this.GetPreviewCheckSDepositTimeout();
                dataAdapter.Fill(dsDataset, "BANK_REC_TAPE_DATA_ZBA");
            }

            catch (System.Data.SqlClient.SqlException ex)
            {
                System.Windows.Forms.MessageBox.Show("Database error:  " + ex.Message, ConfigValues.AppSignature, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                bReturn = false;
            }
            finally
            {
                if (cnnGP != null)
                {
                    cnnGP.Close();
                }
            }

            return (bReturn);
        }
      #endregion BANK_REC_CHECKS_BANKED_NOT_BOOKED_SELECT_SP

      #region BANK_REC_SMALL_DIFF_MARK_TO_RECONCILE_SELECT
        /// <summary>
        /// Preview through the command that BANK_REC_SMALL_DIFF_MARK_TO_RECONCILE_SP also uses.
        /// Rows go to the BANK_REC_CM20200_BROWSE_SP table of dsDataSet. Returns false only after a
        /// SqlException, which has already been shown.
        /// </summary>
        public bool BANK_REC_SMALL_DIFF_MARK_TO_RECONCILE_SELECT(string bank, System.DateTime cmCutoffDate, System.DateTime bankCutoffDate, decimal diff, string section, string userId, int cashIndex, int otherIndex, ReconcileDataSet dsDataSet)
        {
            bool bReturn = true;

            SqlConnection cnnGP = null;
            SqlDataAdapter dataAdapter = new SqlDataAdapter();
            try
            {
                // Grab the SQL Connection string from GP
                cnnGP = GetGPCompanyConnection();

                sqlCommandBANK_REC_SMALL_DIFF_MARK_TO_RECONCILE_SP.Connection = cnnGP;
                sqlCommandBANK_REC_SMALL_DIFF_MARK_TO_RECONCILE_SP.Parameters["@BANK"].Value = bank;
                sqlCommandBANK_REC_SMALL_DIFF_MARK_TO_RECONCILE_SP.Parameters["@CMCUTOFFDATE"].Value = cmCutoffDate;
                sqlCommandBANK_REC_SMALL_DIFF_MARK_TO_RECONCILE_SP.Parameters["@BKCUTOFFDATE"].Value = bankCutoffDate;
                sqlCommandBANK_REC_SMALL_DIFF_MARK_TO_RECONCILE_SP.Parameters["@DIFF"].Value = diff;
                sqlCommandBANK_REC_SMALL_DIFF_MARK_TO_RECONCILE_SP.Parameters["@SECTION"].Value = section;
                sqlCommandBANK_REC_SMALL_DIFF_MARK_TO_RECONCILE_SP.Parameters["@USERID"].Value = userId;
                sqlCommandBANK_REC_SMALL_DIFF_MARK_TO_RECONCILE_SP.Parameters["@CASHINDEX"].Value = cashIndex;
                sqlCommandBANK_REC_SMALL_DIFF_MARK_TO_RECONCILE_SP.Parameters["@OTHERINDEX"].Value = otherIndex;
                sqlCommandBANK_REC_SMALL_DIFF_MARK_TO_RECONCILE_SP.Parameters["@SELECTONLY"].Value = "Y";

                // As above, the adapter holds the shared command, so the timeout set next remains
                // on it.
                dataAdapter.SelectCommand = sqlCommandBANK_REC_SMALL_DIFF_MARK_TO_RECONCILE_SP;
                dataAdapter.SelectCommand.CommandTimeout = this.GetPreviewCheckSDepositTimeout();
                dataAdapter.Fill(dsDataSet, "BANK_REC_CM20200_BROWSE_SP");
            }

            catch (System.Data.SqlClient.SqlException ex)
            {
                System.Windows.Forms.MessageBox.Show("Database error:  " + ex.Message, ConfigValues.AppSignature, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                bReturn = false;
            }

            finally
            {
                if (cnnGP != null)
                {
                    cnnGP.Close();
                }
            }

            return (bReturn);
        }
      #endregion BANK_REC_SMALL_DIFF_MARK_TO_RECONCILE_SELECT

      #region BANK_REC_SMALL_DIFF_MARK_TO_RECONCILE_SP
        public void BANK_REC_SMALL_DIFF_MARK_TO_RECONCILE_SP(string bank, System.DateTime cmCutoffDate, System.DateTime bankCutoffDate, decimal diff, string section, string userId, int cashIndex, int otherIndex)
        {
            bool bError = false;
            string ErrorMessage = "";
            int Seconds = this.GetPreviewCheckSDepositTimeout();


            SqlTransaction trx = null;
            SqlConnection cnnGP = null;
            try
            {
                // Grab the SQL Connection string from GP
                cnnGP = GetGPCompanyConnection();

                // Get the current SQL Transaction
                trx = cnnGP.BeginTransaction();

                sqlCommandBANK_REC_SMALL_DIFF_MARK_TO_RECONCILE_SP.Connection = cnnGP;
                sqlCommandBANK_REC_SMALL_DIFF_MARK_TO_RECONCILE_SP.Transaction = trx;
                sqlCommandBANK_REC_SMALL_DIFF_MARK_TO_RECONCILE_SP.Parameters["@BANK"].Value = bank;
                sqlCommandBANK_REC_SMALL_DIFF_MARK_TO_RECONCILE_SP.Parameters["@CMCUTOFFDATE"].Value = cmCutoffDate;
                sqlCommandBANK_REC_SMALL_DIFF_MARK_TO_RECONCILE_SP.Parameters["@BKCUTOFFDATE"].Value = bankCutoffDate;
                sqlCommandBANK_REC_SMALL_DIFF_MARK_TO_RECONCILE_SP.Parameters["@DIFF"].Value = diff;
                sqlCommandBANK_REC_SMALL_DIFF_MARK_TO_RECONCILE_SP.Parameters["@SECTION"].Value = section;
                sqlCommandBANK_REC_SMALL_DIFF_MARK_TO_RECONCILE_SP.Parameters["@USERID"].Value = userId;
                sqlCommandBANK_REC_SMALL_DIFF_MARK_TO_RECONCILE_SP.Parameters["@CASHINDEX"].Value = cashIndex;
                sqlCommandBANK_REC_SMALL_DIFF_MARK_TO_RECONCILE_SP.Parameters["@OTHERINDEX"].Value = otherIndex;
                sqlCommandBANK_REC_SMALL_DIFF_MARK_TO_RECONCILE_SP.Parameters["@SELECTONLY"].Value = "N";

                sqlCommandBANK_REC_SMALL_DIFF_MARK_TO_RECONCILE_SP.CommandTimeout = Seconds;

                sqlCommandBANK_REC_SMALL_DIFF_MARK_TO_RECONCILE_SP.ExecuteNonQuery();

                // Commit all your changes to the database
                trx.Commit();
            }

            catch (System.Data.SqlClient.SqlException ex)
            {
                bError = true;
                ErrorMessage = ex.Message;
            }

            catch (System.InvalidOperationException ex)
            {
                bError = true;
                ErrorMessage = ex.Message;
            }

            // Before leaving '... if (bError) trx.Rollback()
            finally
            {
                if (bError)
                {
                    System.Windows.Forms.MessageBox.Show("Database error:  " + ErrorMessage, ConfigValues.AppSignature, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    if (trx != null)
                        trx.Rollback();
                }
                if (cnnGP != null)
                {
                    cnnGP.Close();
                }
            }
        }
      #endregion BANK_REC_SMALL_DIFF_MARK_TO_RECONCILE_SP

      #region BANK_REC_TRANSFER_ZBA_TO_GP_SP
        public void BANK_REC_TRANSFER_ZBA_TO_GP_SP(string BANK, System.DateTime StartDate, System.DateTime CMCutoffDate, string USER, bool CompanyA, bool CompanyB)
        {
            bool bError = false;
            string ErrorMessage = "";
            int Seconds = this.GetPreviewCheckSDepositTimeout();


            SqlTransaction trx = null;
            SqlConnection cnnGP = null;
            try
            {
                // Grab the SQL Connection string from GP
                cnnGP = GetGPCompanyConnection();

                // Get the current SQL Transaction
                trx = cnnGP.BeginTransaction();

                sqlCommandBANK_REC_TRANSFER_ZBA_TO_GP_SP.Connection = cnnGP;
                sqlCommandBANK_REC_TRANSFER_ZBA_TO_GP_SP.Transaction = trx;
                sqlCommandBANK_REC_TRANSFER_ZBA_TO_GP_SP.Parameters["@BANK"].Value = BANK;
                // A C# null, unlike DBNull.Value, leaves @STARTDATE out of the call, so the
                // procedure's default for it applies. If the procedure has no default, SQL Server
                // reports a missing parameter.
                if (StartDate != System.DateTime.MinValue)
                    sqlCommandBANK_REC_TRANSFER_ZBA_TO_GP_SP.Parameters["@STARTDATE"].Value = StartDate;
                else
                    sqlCommandBANK_REC_TRANSFER_ZBA_TO_GP_SP.Parameters["@STARTDATE"].Value = null;
                sqlCommandBANK_REC_TRANSFER_ZBA_TO_GP_SP.Parameters["@CMCUTOFFDATE"].Value = CMCutoffDate;
                sqlCommandBANK_REC_TRANSFER_ZBA_TO_GP_SP.Parameters["@USER"].Value = USER;
                sqlCommandBANK_REC_TRANSFER_ZBA_TO_GP_SP.Parameters["@COMPANYA"].Value = CompanyA;
                sqlCommandBANK_REC_TRANSFER_ZBA_TO_GP_SP.Parameters["@COMPANYB"].Value = CompanyB;
                sqlCommandBANK_REC_TRANSFER_ZBA_TO_GP_SP.Parameters["@SELECTONLY"].Value = "N";

                sqlCommandBANK_REC_TRANSFER_ZBA_TO_GP_SP.CommandTimeout = Seconds;

                sqlCommandBANK_REC_TRANSFER_ZBA_TO_GP_SP.ExecuteNonQuery();

                // Commit all your changes to the database
                trx.Commit();
            }

            catch (System.Data.SqlClient.SqlException ex)
            {
                bError = true;
                ErrorMessage = ex.Message;
            }

            catch (System.InvalidOperationException ex)
            {
                bError = true;
                ErrorMessage = ex.Message;
            }

            // Before leaving '... if (bError) trx.Rollback()
            finally
            {
                if (bError)
                {
                    System.Windows.Forms.MessageBox.Show("Database error:  " + ErrorMessage, ConfigValues.AppSignature, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    if (trx != null)
                        trx.Rollback();
                }
                if (cnnGP != null)
                {
                    cnnGP.Close();
                }
            }
        }
      #endregion BANK_REC_TRANSFER_ZBA_TO_GP_SP

      #region BANK_REC_TRANSFER_ZBA_TO_ECONNECT_SP
        /// <summary>
        /// Takes the same inputs and gives the same error handling as
        /// BANK_REC_TRANSFER_ZBA_TO_GP_SP, through a different procedure and command.
        /// </summary>
        public void BANK_REC_TRANSFER_ZBA_TO_ECONNECT_SP(string BANK, System.DateTime StartDate, System.DateTime CMCutoffDate, string USER, bool CompanyA, bool CompanyB)
        {
            bool bError = false;
            string ErrorMessage = "";


            SqlTransaction trx = null;
            SqlConnection cnnGP = null;
            try
            {
                // Grab the SQL Connection string from GP
                cnnGP = GetGPCompanyConnection();

                // Get the current SQL Transaction
                trx = cnnGP.BeginTransaction();

                sqlCommandBANK_REC_TRANSFER_ZBA_TO_ECONNECT_SP.Connection = cnnGP;
                sqlCommandBANK_REC_TRANSFER_ZBA_TO_ECONNECT_SP.Transaction = trx;
                sqlCommandBANK_REC_TRANSFER_ZBA_TO_ECONNECT_SP.Parameters["@BANK"].Value = BANK;
                // As in the GP transfer, a C# null leaves @STARTDATE unsent so the procedure's
                // default applies.
                if (StartDate != System.DateTime.MinValue)
                    sqlCommandBANK_REC_TRANSFER_ZBA_TO_ECONNECT_SP.Parameters["@STARTDATE"].Value = StartDate;
                else
                    sqlCommandBANK_REC_TRANSFER_ZBA_TO_ECONNECT_SP.Parameters["@STARTDATE"].Value = null;
                sqlCommandBANK_REC_TRANSFER_ZBA_TO_ECONNECT_SP.Parameters["@CMCUTOFFDATE"].Value = CMCutoffDate;
                sqlCommandBANK_REC_TRANSFER_ZBA_TO_ECONNECT_SP.Parameters["@USER"].Value = USER;

                sqlCommandBANK_REC_TRANSFER_ZBA_TO_ECONNECT_SP.Parameters["@COMPANYA"].Value = CompanyA;
                sqlCommandBANK_REC_TRANSFER_ZBA_TO_ECONNECT_SP.Parameters["@COMPANYB"].Value = CompanyB;
                sqlCommandBANK_REC_TRANSFER_ZBA_TO_ECONNECT_SP.Parameters["@SELECTONLY"].Value = "N";

                // CommandTimeout is not set in this method, so the command keeps whatever value it
                // already had. SqlCommand's own default is 30 seconds.
                sqlCommandBANK_REC_TRANSFER_ZBA_TO_ECONNECT_SP.ExecuteNonQuery();

                // Commit all your changes to the database
                trx.Commit();
            }

            catch (System.Data.SqlClient.SqlException ex)
            {
                bError = true;
                ErrorMessage = ex.Message;
            }

            catch (System.InvalidOperationException ex)
            {
                bError = true;
                ErrorMessage = ex.Message;
            }

            // Before leaving '... if (bError) trx.Rollback()
            finally
            {
                if (bError)
                {
                    System.Windows.Forms.MessageBox.Show("Database error:  " + ErrorMessage, ConfigValues.AppSignature, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    if (trx != null)
                        trx.Rollback();
                }
                if (cnnGP != null)
                {
                    cnnGP.Close();
                }
            }
        }
        #endregion BANK_REC_TRANSFER_ZBA_TO_ECONNECT_SP
    }
}
