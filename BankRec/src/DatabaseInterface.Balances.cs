/*
 * Reads and writes bank-reconciliation data in the company database, and product, module and
 * registration records in the system database, using connections from GetGPCompanyConnection and
 * GetGPSystemConnection. The two balance readers call stored procedures and return whatever a
 * SqlDataAdapter fills. They swallow SqlException, so a failed call returns an empty or partly
 * filled DataSet. Each writer runs its statements on one SqlCommand inside one transaction, and
 * parameters added earlier stay on the command for later statements. A flag set in the
 * SqlException handler picks Rollback or Commit in finally, and the failure is shown in a
 * MessageBox instead of being thrown. Registration dates go through DataEncryption.Encrypt before
 * they are stored.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace BankRec
{
    public partial class DatabaseInterface : Component
    {
        public static DataSet BANK_REC_BALANCES_BY_ACCOUNT(DateTime asofDate, string checkBookID, string accountNumber)
        {
            // The connection is closed in finally, so each call gets a fresh connection and closes
            // it before returning.
            SqlConnection GPCompanyConnection = GetGPCompanyConnection();
            SqlCommand cmd = new SqlCommand();
            DataSet ds = new DataSet();
            cmd.CommandText = "BANK_REC_BALANCES_BY_ACCOUNT";
            cmd.CommandType = CommandType.StoredProcedure;

            // @ASOF is always sent; the other filters are optional and depend on the strings
            // below.
            SqlParameter param = new SqlParameter("@ASOF", System.Data.SqlDbType.DateTime, 16);
            param.Value = asofDate;
            cmd.Parameters.Add(param);

            // @BANK is sent only for a non-empty checkbook, and @ACCOUNT_NUMBER only when @BANK is
            // sent too. For example, checkBookID "" with accountNumber "123" sends only @ASOF, and
            // the account is ignored. A null checkBookID throws here, outside the try.
            if (checkBookID.Length > 0)
            {
                param = new SqlParameter("@BANK", System.Data.SqlDbType.VarChar, 64);
                param.Value = checkBookID;
                cmd.Parameters.Add(param);

                if (accountNumber.Length > 0)
                {
                    param = new SqlParameter("@ACCOUNT_NUMBER", System.Data.SqlDbType.VarChar, 32);
                    param.Value = accountNumber;
                    cmd.Parameters.Add(param);
                }
            }

            SqlDataAdapter da = new SqlDataAdapter();

            //set the connection property
            cmd.Connection = GPCompanyConnection;
            try
            {
                // On a SqlException the DataSet may have no tables, so callers should check
                // ds.Tables.Count before indexing.
                da.SelectCommand = cmd;
                //fill the dataset
                da.Fill(ds);

            }
            catch (SqlException)
            {
            }
            finally
            {
                GPCompanyConnection.Close();
            }
            return ds;
        }


        /// <summary>
        /// Unlike the per-account query, all four parameters are always added, so the procedure is
        /// called with the full key every time.
        /// </summary>
        public static DataSet BANK_REC_ACCOUNT_BALANCE_DETAILS(DateTime asofDate, string checkBookID, string accountNumber, string bankCode)
        {
            SqlConnection GPCompanyConnection = GetGPCompanyConnection();
            SqlCommand cmd = new SqlCommand();
            DataSet ds = new DataSet();
            cmd.CommandText = "BANK_REC_ACCOUNT_BALANCE_DETAILS";
            cmd.CommandType = CommandType.StoredProcedure;

            SqlParameter param = new SqlParameter("@ASOF", System.Data.SqlDbType.DateTime, 16);
            param.Value = asofDate;
            cmd.Parameters.Add(param);

            param = new SqlParameter("@BANK", System.Data.SqlDbType.VarChar, 64);
            param.Value = checkBookID;
            cmd.Parameters.Add(param);

            param = new SqlParameter("@ACCOUNT_NUMBER", System.Data.SqlDbType.VarChar, 32);
            param.Value = accountNumber;
            cmd.Parameters.Add(param);

            param = new SqlParameter("@BANK_CODE", System.Data.SqlDbType.VarChar, 10);
            param.Value = bankCode;
            cmd.Parameters.Add(param);

            SqlDataAdapter da = new SqlDataAdapter();

            //set the connection property
            cmd.Connection = GPCompanyConnection;
            try
            {
                da.SelectCommand = cmd;
                //fill the dataset
                da.Fill(ds);

            }
            catch (SqlException)
            {
            }
            finally
            {
                GPCompanyConnection.Close();
            }
            return ds;
        }

        /// <summary>
        /// Replaces or removes the account override keyed by checkbook, bank code and description
        /// excerpt. It also updates the ZBA accounts on processed statement rows that match.
        /// Returns 0 after a commit, or -1 after a rollback caused by a SqlException.
        /// </summary>
        public static int BANK_REC_UPDATE_ACCOUNT_OVERRIDES(int ID_KEY, string checkbookID, string bankCode, string descriptionExcerpt
            , int creditAccount, int debitAccount, string description, string paidto, string debitdistref, string creditdistref, int cmtrxtype, bool deleteOnly)
        {
            string credit_account, debit_account;

            SqlConnection conn = GetGPCompanyConnection();
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = conn;
            cmd.Transaction = conn.BeginTransaction();
            int retValue = 0;

            // -1 stands for "no account" and becomes the SQL literal NULL. Any other index is
            // spliced in as digits, so creditAccount 1520 becomes 1520 in the SQL text.
            if (creditAccount == -1)
                credit_account = "NULL";
            else
                credit_account = creditAccount.ToString();

            if (debitAccount == -1)
                debit_account = "NULL";
            else
                debit_account = debitAccount.ToString();
            //delete account override
            string strSQL = "DELETE FROM GPCBANKRECACCOUNTOVERRIDES "
                + "WHERE CHECKBOOKID = @CHECKBOOKID "
                + "AND BANK_CODE = @BANK_CODE "
                + "AND DESCRIPTION_CONTAINS = @DESCRIPTION_CONTAINS";
            // These three parameters are added once and reused by every statement below on the
            // same command. Trimming means " CHK1 " matches a stored "CHK1".
            cmd.Parameters.AddWithValue("@CHECKBOOKID", checkbookID.Trim());
            cmd.Parameters.AddWithValue("@BANK_CODE", bankCode.Trim());
            cmd.Parameters.AddWithValue("@DESCRIPTION_CONTAINS", descriptionExcerpt.Trim());
            try
            {
                cmd.CommandText = strSQL;
                cmd.CommandType = CommandType.Text;
                // The delete runs first, so a later insert replaces the override for this key
                // instead of adding a second row.
                cmd.ExecuteNonQuery();

                //to update the current CB_RECON summary table if inquiry isn't run
                strSQL = "UPDATE GPCBANKRECSTATEMENTPROCESSED "
                + "SET    ZBA_CREDIT_ACCT = NULL, ZBA_DEBIT_ACCT = NULL "
                + "WHERE  BANK = @CHECKBOOKID "
                + "AND    BANK_CODE = @BANK_CODE "
                + "AND    TRANSACTION_DESCRIPTION LIKE '%' + @DESCRIPTION_CONTAINS + '%'";
                // The LIKE pattern matches any description that contains the excerpt. For example,
                // "FEE" matches "MONTHLY FEE CHARGE", and an empty excerpt matches every row for
                // this bank and bank code.
                cmd.CommandText = strSQL;
                cmd.ExecuteNonQuery();

                // With deleteOnly the method stops after removing the override and clearing the
                // accounts. Otherwise it inserts the new override and writes the accounts back.
                if (!deleteOnly)
                {
                    strSQL = "INSERT INTO GPCBANKRECACCOUNTOVERRIDES (CHECKBOOKID, BANK_CODE, DESCRIPTION_CONTAINS, "
                        + "CREDIT_ACCOUNT_INDEX, DEBIT_ACCOUNT_INDEX, PAID_TO, [DESC], DEBIT_DISTREF, CREDIT_DISTREF, [CMTRXTYPE]) VALUES ("
                        + "@CHECKBOOKID, "
                        + "@BANK_CODE, "
                        + "@DESCRIPTION_CONTAINS, "
                        + credit_account + ", "
                        + debit_account + ", "
                        + "@PAID_TO, "
                        + "@DESC, "
                        + "@DEBIT_DISTREF, "
                        + "@CREDIT_DISTREF, '"
                        + cmtrxtype.ToString() + "')";
                    // These parameters are added only on this branch, and null text is stored as
                    // an empty string. cmtrxtype is written as a quoted literal, so 3 becomes '3'.
                    cmd.Parameters.AddWithValue("@PAID_TO", paidto ?? "");
                    cmd.Parameters.AddWithValue("@DESC", description ?? "");
                    cmd.Parameters.AddWithValue("@DEBIT_DISTREF", debitdistref ?? "");
                    cmd.Parameters.AddWithValue("@CREDIT_DISTREF", creditdistref ?? "");

                    cmd.CommandText = strSQL;
                    cmd.ExecuteNonQuery();

                    //to update the current CB_RECON summary table if inquiry isn't run
                    strSQL = "UPDATE GPCBANKRECSTATEMENTPROCESSED " +
                                        "SET ZBA_CREDIT_ACCT = " + credit_account + "," +
                                        "ZBA_DEBIT_ACCT = " + debit_account +
                                        " WHERE  (ID_KEY = " + ID_KEY.ToString() + ") OR " +
                                        "    (BANK = @CHECKBOOKID " +
                                        "    AND    BANK_CODE = @BANK_CODE " +
                                        "    AND    TRANSACTION_DESCRIPTION LIKE '%' + @DESCRIPTION_CONTAINS + '%')";
                    // The ID_KEY clause also updates the row the caller selected, even when its
                    // description does not contain the excerpt.
                    cmd.CommandText = strSQL;
                    cmd.ExecuteNonQuery();
                }

            }
            catch (SqlException ex)
            {
                // -1 is the signal that the finally block reads to roll back every statement run
                // so far, the delete included.
                retValue = -1;
                MessageBox.Show("Unable to update accounts: " + ex.Message, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
            finally
            {
                if (retValue == -1)
                {
                    cmd.Transaction.Rollback();
                }
                else
                {
                    cmd.Transaction.Commit();
                }

                // The connection is closed whether the transaction was committed or rolled back.
                conn.Close();
            }
            return retValue;
        }

        /// <summary>
        /// Runs two SELECTs over the override table, joined to CM00100 on the checkbook and to the
        /// transaction-code master list on the bank code. They are filtered by checkbook and bank
        /// code, one for positive codes (1) and one for negative codes (-1). Returns 0, or -1 after
        /// a SqlException.
        /// </summary>
        public static int BANK_REC_UPDATE_ACCOUNTOVERRIDES_CHECKBOOK_ACCOUNT(string checkbookID, string bankCode, ref string strCreditAccount, ref string strDebitAccount)
        {
            // get the GP account indexes for checkbook offset and contra accounts
            SqlConnection conn = GetGPCompanyConnection();
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = conn;
            cmd.Transaction = conn.BeginTransaction();
            int retValue = 0;

            // In T-SQL, 'text' = expression names the result column, so the incoming debit string
            // becomes the column alias. Quotes are doubled, so O'Neil becomes 'O''Neil', and null
            // becomes ''.
            string strSQL = "SELECT '" + (strDebitAccount ?? "").Replace("'", "''") + "' =  cast(b.ACTINDX as varchar(20)) from GPCBANKRECACCOUNTOVERRIDES a inner join CM00100 b on a.CHECKBOOKID = b.CHEKBKID inner join [GPCBANKRECTRANSCODESMASTERLIST] c on a.BANK_CODE = c.BANK_CODE WHERE a.CHECKBOOKID = @CHECKBOOKID and a.BANK_CODE = @BANK_CODE and c.POSITIVE_OR_NEGATIVE = 1 ";
            cmd.Parameters.AddWithValue("@CHECKBOOKID", checkbookID.Trim());
            cmd.Parameters.AddWithValue("@BANK_CODE", bankCode.Trim());
            try
            {
                cmd.CommandText = strSQL;
                cmd.CommandType = CommandType.Text;
                cmd.ExecuteNonQuery();

                // Same query shape as the first, but for negative bank codes and with the credit
                // string as the alias.
                strSQL = "SELECT '" + (strCreditAccount ?? "").Replace("'", "''") + "' =  cast(b.ACTINDX as varchar(20)) from GPCBANKRECACCOUNTOVERRIDES a inner join CM00100 b on a.CHECKBOOKID = b.CHEKBKID inner join [GPCBANKRECTRANSCODESMASTERLIST] c on a.BANK_CODE = c.BANK_CODE WHERE a.CHECKBOOKID = @CHECKBOOKID and a.BANK_CODE = @BANK_CODE and c.POSITIVE_OR_NEGATIVE = -1 ";
                cmd.CommandText = strSQL;
                cmd.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                // A SqlException in either query rolls back the transaction and returns -1.
                retValue = -1;
                MessageBox.Show("Unable to get accounts: " + ex.Message, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
            finally
            {
                if (retValue == -1)
                {
                    cmd.Transaction.Rollback();
                }
                else
                {
                    cmd.Transaction.Commit();
                }

                conn.Close();
            }
            return retValue;
        }
        /// <summary>
        /// Writes one module row in the system database. A call with initial true first empties the
        /// table, so a batch starts with initial true and appends later rows with false. Returns
        /// false only after a SqlException, with the rollback already done.
        /// </summary>
        public Boolean BANK_REC_UPDATE_PRODUCTMODULE(string registeredname, string productname, string modulecode, string moduledescription, string status, bool initial)
        {
            SqlConnection conn = GetGPSystemConnection();
            SqlCommand cmd = new SqlCommand();
            //set the connection property
            cmd.Connection = conn;
            cmd.Transaction = conn.BeginTransaction();
            bool blnRetVal = true;
            string strSQL = "";
            try
            {
                if (initial)
                {
                    // The unfiltered DELETE removes every module row, not just those for this
                    // registered name.
                    strSQL = "DELETE FROM GPCBANKREC_ProductModule ";
                    cmd.CommandText = strSQL;
                    cmd.CommandType = CommandType.Text;
                    cmd.ExecuteNonQuery();
                }
                strSQL = "INSERT INTO GPCBANKREC_ProductModule "
                    + "(RegisteredName, ProductName, ModuleCode, ModuleDescription, Status) VALUES ("
                    + "@RegisteredName, @ProductName, @ModuleCode, @ModuleDescription, @Status)";
                // Null arguments are stored as empty strings, not database NULL.
                cmd.Parameters.AddWithValue("@RegisteredName", registeredname ?? "");
                cmd.Parameters.AddWithValue("@ProductName", productname ?? "");
                cmd.Parameters.AddWithValue("@ModuleCode", modulecode ?? "");
                cmd.Parameters.AddWithValue("@ModuleDescription", moduledescription ?? "");
                cmd.Parameters.AddWithValue("@Status", status ?? "");

                //set the commandtext property
                cmd.CommandText = strSQL;
                //run the command object with expectation of no records returned
                cmd.ExecuteNonQuery();

            }
            catch (SqlException ex)
            {
                blnRetVal = false;
                MessageBox.Show("Unable to update registration module: " + ex.Message, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
            finally
            {
                if (!blnRetVal)
                {
                    cmd.Transaction.Rollback();
                }
                else
                {
                    cmd.Transaction.Commit();
                }

                conn.Close();
            }
            return blnRetVal;
        }
        /// <summary>
        /// Replaces the single registration row: every existing row is deleted before one new row
        /// is inserted, all in one transaction. The three date strings are stored encrypted.
        /// Returns false after a SqlException.
        /// </summary>
        public Boolean BANK_REC_UPDATE_PRODUCTREGISTRATION(string registeredname, string productname, string versionnumber,
             string lastcheckeddate, string newupdatedate, string renewaldate, short noticedays, string status)
        {
            SqlConnection conn = GetGPSystemConnection();
            SqlCommand cmd = new SqlCommand();
            //set the connection property
            cmd.Connection = conn;
            cmd.Transaction = conn.BeginTransaction();
            bool blnRetVal = true;
            DataEncryption de = new DataEncryption();
            string lastCheck, newUpdate, renewal;

            // Encrypt runs before the transaction's statements. It returns null on any exception,
            // and the ?? "" below then stores an empty string for that date.
            lastCheck = de.Encrypt(lastcheckeddate);
            newUpdate = de.Encrypt(newupdatedate);
            renewal = de.Encrypt(renewaldate);

            string strSQL = "";
            try
            {
                // With the delete and insert in one transaction, a failed insert rolls back and
                // leaves the previous registration row in place.
                strSQL = "DELETE FROM GPCBANKREC_ProductRegistration ";
                cmd.CommandText = strSQL;
                cmd.CommandType = CommandType.Text;
                cmd.ExecuteNonQuery();

                strSQL = "INSERT INTO GPCBANKREC_ProductRegistration "
                    + "(RegisteredName, ProductName, VersionNumber, LastCheckedDate, NewUpdateDate, RenewalDate, NoticeDays, Status) VALUES ("
                    + "@RegisteredName, @ProductName, @VersionNumber, @LastCheckedDate, "
                    + "@NewUpdateDate, @RenewalDate, @NoticeDays, @Status)";
                cmd.Parameters.AddWithValue("@RegisteredName", registeredname ?? "");
                cmd.Parameters.AddWithValue("@ProductName", productname ?? "");
                cmd.Parameters.AddWithValue("@VersionNumber", versionnumber ?? "");
                cmd.Parameters.AddWithValue("@LastCheckedDate", lastCheck ?? "");
                cmd.Parameters.AddWithValue("@NewUpdateDate", newUpdate ?? "");
                cmd.Parameters.AddWithValue("@RenewalDate", renewal ?? "");
                // noticedays is a short, so AddWithValue gives it SqlDbType.SmallInt.
                cmd.Parameters.AddWithValue("@NoticeDays", noticedays);
                cmd.Parameters.AddWithValue("@Status", status ?? "");

                //set the commandtext property
                cmd.CommandText = strSQL;
                //run the command object with expectation of no records returned
                cmd.ExecuteNonQuery();

            }
            catch (SqlException ex)
            {
                blnRetVal = false;
                MessageBox.Show("Unable to update registration: " + ex.Message, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                if (!blnRetVal)
                {
                    cmd.Transaction.Rollback();
                }
                else
                {
                    cmd.Transaction.Commit();
                }

                conn.Close();
            }
            return blnRetVal;
        }

        /// <summary>
        /// Returns the first registration row. The three date columns hold the encrypted text
        /// written by BANK_REC_UPDATE_PRODUCTREGISTRATION, so callers pass them to
        /// DataEncryption.Decrypt. After a SqlException the DataTable comes back empty.
        /// </summary>
        public DataTable BANK_REC_GET_PRODUCTREGISTRATION(string registeredname)
        {
            SqlConnection conn = GetGPSystemConnection();
            SqlCommand cmd = new SqlCommand();
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            //set the commandtext property
            cmd.CommandText = "SELECT top 1 [RegisteredName], [VersionNumber],[LastCheckedDate],[NewUpdateDate], [RenewalDate], [NoticeDays] ,[Status] "+
            		 " FROM GPCBANKREC_ProductRegistration";
            // TOP 1 has no ORDER BY, which is enough here because the update method keeps exactly
            // one row.
            cmd.CommandType = CommandType.Text;

            SqlDataAdapter da = new SqlDataAdapter();

            //set the connection property
            cmd.Connection = conn;
            try
            {
                da.SelectCommand = cmd;
                //fill the dataset
                da.Fill(dt);
            }
            catch (SqlException)
            {
            }
            finally
            {
                conn.Close();
            }
            return dt;
        }

        /// <summary>
        /// Looks up the major database version for product 0, matching db_name to GPAddIn.CompanyID
        /// converted to a string.
        /// </summary>
        public string GetVersion()
        {
            string ret = "";
            SqlConnection conn = GetGPSystemConnection();
            SqlCommand cmd = new SqlCommand();
            DataSet ds = new DataSet();
            //set the commandtext property
            cmd.CommandText = "SELECT db_verMajor FROM DB_Upgrade where PRODID = 0 AND db_name = @DB_NAME";
            cmd.Parameters.AddWithValue("@DB_NAME", Convert.ToString(GPAddIn.CompanyID));
            cmd.CommandType = CommandType.Text;

            SqlDataAdapter da = new SqlDataAdapter();

            //set the connection property
            cmd.Connection = conn;
            try
            {
                da.SelectCommand = cmd;
                //fill the dataset
                da.Fill(ds);
                // A value is returned only when exactly one row matches. With zero or two matches,
                // or after a SqlException, the result stays the empty string.
                if (ds.Tables[0].Rows.Count == 1)
                {
                    //get the version
                    ret = ds.Tables[0].Rows[0][0].ToString();
                }

            }
            catch (SqlException)
            {
            }
            finally
            {
                // The connection is closed before the version string, or the empty default, is
                // returned.
                conn.Close();
            }
            return ret;
        }

    }
}
