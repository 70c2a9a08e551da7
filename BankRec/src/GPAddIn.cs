/*
 * Hooks a bank reconciliation add-in into Dynamics GP windows, opens SQL connections through the
 * GP connection library, reads product registration data and installs or upgrades the add-in's SQL
 * components before showing the MonthlyBankRec window. Control enters through the menu handler
 * that Initialize adds to the reconcile window: that handler opens the company connection, which
 * caches user and company globals, then reads registration, then checks installation. The static
 * SqlConnection objects, cached globals and the shared transaction are process-wide state used by
 * every static member. CloseAfterOriginal handlers bring add-in windows back to the front when GP
 * windows close.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Dexterity;
using Microsoft.Dexterity.Bridge;
using Microsoft.Dexterity.Applications;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;

namespace BankRec
{
    public class GPAddIn : IDexterityAddIn
    {
        #region GPEntry
        /// <summary>
        /// Shared database helper used by the install and upgrade steps; GetProductRegistration and
        /// the menu handler create their own local instances instead.
        /// </summary>
        private static DatabaseInterface data = new DatabaseInterface();
        public static DynamicsDictionary.CmReconcileForm frmRecon = Dynamics.Forms.CmReconcile;
        /// <summary>
        /// Created when the class loads; the open paths rebuild it once it has been closed or
        /// disposed.
        /// </summary>
        public static MonthlyBankRec frmBankRec = new MonthlyBankRec();
        public static DynamicsDictionary.GlAccountMaintenanceForm frmGLAcctMain = Dynamics.Forms.GlAccountMaintenance;
        public static DynamicsDictionary.CmTransferEntryForm frmCMTransferEntry = Dynamics.Forms.CmTransferEntry;
        public static DynamicsDictionary.CmTransactionEntryForm frmCMTransactionEntry = Dynamics.Forms.CmTransactionEntry;
        public static DynamicsDictionary.PmManualPaymentsForm frmPMTransactionEntry = Dynamics.Forms.PmManualPayments;
        public static DynamicsDictionary.RmCashReceiptsForm frmCashReceiptEntry = Dynamics.Forms.RmCashReceipts;
        /// <summary>
        /// conn targets the company database and connDyn the system database; both are set up only
        /// by the Open*InConnection methods, so their DataSource and Database stay empty until
        /// then.
        /// </summary>
        public static SqlConnection conn = new SqlConnection();
        public static SqlConnection connDyn = new SqlConnection();

        /// <summary>
        /// Cached copies of GP globals, filled by OpenInConnection and left unchanged by a failed
        /// login; the registration fields below are filled by GetProductRegistration.
        /// </summary>
        private static string _currentUser;
        private static short _currentCompany;
        private static DateTime _userDate;
        private static string _companyName;
        private static string _interCompanyID;
        private static string _SiteName;
        private static string _version;
        private static DateTime _lastcheckeddate;
        private static DateTime _newupdatedate;
        private static DateTime _renewaldate;
        private static int _noticedays;
        private static string _status;
        private static Boolean _registered;
        private static Boolean _shownotice;
        private static Boolean _trialonly;
        private static string _appVersion;
        internal const string APPNAME = "BankRec";
        private const short DYNAMICS = 0;
        
        #endregion

        #region Initialize
        /// <summary>
        /// Called by GP when the add-in loads; it only attaches event handlers and the menu entry,
        /// and opens no connections.
        /// </summary>
        public void Initialize()
        {
           

            frmRecon.CloseAfterOriginal += new EventHandler(ReconcileForm_CloseAfterOriginal);       
            frmGLAcctMain.CloseAfterOriginal += new EventHandler(SetupForm_CloseAfterOriginal);
            frmCMTransferEntry.CloseAfterOriginal += new EventHandler(CMTranEntryForm_CloseAfterOriginal);
            frmCMTransactionEntry.CloseAfterOriginal += new EventHandler(CMTranEntryForm_CloseAfterOriginal);
                      
            // Adds a menu item to the reconcile window that runs OpenAAGLImportTools, the entry
            // point for the rest of the add-in.
            frmRecon.AddMenuHandler(new EventHandler(OpenAAGLImportTools), "Easy e-Bank Rec™", "B");
          
            frmRecon.CloseAfterOriginal += new EventHandler(ReconcileForm_CloseAfterOriginal);
        }
        #endregion

        #region Variables

        public static string UserID { get { return _currentUser; } }
        public static short CompanyID { get { return _currentCompany; } }
        public static DateTime UserDate { get { return _userDate ; } }
        
        public static string Version { get { return _version; } }
        public static DateTime LastCheckedDate { get { return _lastcheckeddate; } }
        public static DateTime NewUpdateDate { get { return _newupdatedate; } }
        public static DateTime RenewalDate { get { return _renewaldate; } }

        public static Boolean ShowNotice { get { return _shownotice; } }
        public static string AppVersion { get { return _appVersion; } }
        public static int NoticeDays { get { return _noticedays; } }
        public static string Status { get { return _status; } }
        public static Boolean Registered { get { return _registered; } }
        public static Boolean TrialOnly { get { return _trialonly; } }

        public static string CompanyName { get { return _companyName; } }
        public static string InterCompanyID { get { return _interCompanyID; } }
        public static string SiteName { get { return _SiteName; } }
        #endregion

        #region ProcessConnectionString
        /// <summary>
        /// Builds the string from conn's current DataSource and Database, so conn must already have
        /// been opened through OpenInConnection or both values come out empty.
        /// </summary>
        public static string ProcessConnectionString()
        {
            string properties = "";
            properties = "workstation id=DEV;packet size=4096;integrated security=SSPI;data source=" + conn.DataSource +
                ";persist security info=False;initial catalog=" + conn.Database;
            return properties;
        }
        #endregion

        #region eConnectConnectionString
        /// <summary>
        /// Opens connDyn only to read its server name, closes it again and combines that server
        /// with the given database name.
        /// </summary>
        public static string eConnectConnectionString(string _gpDatabase)
        {
            string properties = "";
            OpenGPConnection();
            properties = "Data Source=" + connDyn.DataSource + ";Initial Catalog=" + _gpDatabase + ";Integrated Security=SSPI;persist security info=false";
            CloseGPConnection();
            return properties;
        }
        #endregion

        #region Open and Close Connection

        /// <summary>
        /// Starts the GP connection library, points conn at the company database and connDyn at the
        /// system database, then connects conn with the current GP login; only conn is opened here.
        /// </summary>
        public static bool OpenInConnection()
        {
            try
            {
                GPConnection conn1;
                GPConnection.Startup();
                conn1 = new GPConnection();
                conn1.Init("Fabricam", "<GPCONNNET_PRODUCT_KEY>"); // Service name and product code for other add-ins
                conn.ConnectionString = "DATABASE=" + Dynamics.Globals.IntercompanyId.Value;
                connDyn.ConnectionString = "DATABASE = " + Dynamics.Globals.SystemDatabaseName.Value.ToString(); ;
                
                conn1.Connect(conn, Dynamics.Globals.SqlDataSourceName.Value, Dynamics.Globals.UserId.Value, Dynamics.Globals.SqlPassword.Value);

                // These globals are cached before the return code is checked, so they are set even
                // when the login fails.
                _currentUser = Dynamics.Globals.UserId.Value;
                _currentCompany = Dynamics.Globals.CompanyId.Value;
                _userDate = Dynamics.Globals.UserDate.Value;
                
                _companyName = Dynamics.Globals.CompanyName.Value;
                _interCompanyID = Dynamics.Globals.IntercompanyId.Value;
                _SiteName = Dynamics.Globals.SiteName.Value; ;
                
                // Bit 1 of ReturnCode marks a successful connect; any value without it counts as a
                // failed login.
                if ((conn1.ReturnCode & 1) == 1)
                {
                    return true;
                }
                else
                {
                    MessageBox.Show("Login failed");
                    return false;
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); return false; }
        }

        /// <summary>
        /// Needs _SiteName and _interCompanyID from OpenInConnection. Each row overwrites the
        /// fields, so with several rows the last one wins.
        /// </summary>
        private static void GetProductRegistration()
        {
            // _appVersion is what the install and upgrade steps save as the AppVersion parameter,
            // so this method has to run before InstallSQLComponents.
            _appVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            DatabaseInterface data = new DatabaseInterface();
                DataEncryption en = new DataEncryption();
                DataTable dtUpdate = data.BANK_REC_GET_PRODUCTREGISTRATION(_SiteName);
                EnumerableRowCollection<DataRow> query = dtUpdate.AsEnumerable();
                _registered = false;
                Int32 noticedays = 0;
                foreach (DataRow dr in query)
                {
                    // The dates are stored encrypted; if decrypting or parsing fails, TryParse
                    // leaves the field at DateTime.MinValue, which makes the product count as
                    // expired.
                    DateTime.TryParse(en.Decrypt(dr.Field<string>("LastCheckedDate")), out _lastcheckeddate);
                    DateTime.TryParse(en.Decrypt(dr.Field<string>("NewUpdateDate")), out _newupdatedate);
                    DateTime.TryParse(en.Decrypt(dr.Field<string>("RenewalDate")), out _renewaldate);
                    _version = dr.Field<string>("VersionNumber");
                    _noticedays = dr.Field<Int32>("NoticeDays");
                    _status = dr.Field<string>("Status");
                    // Registered when the status is Active and the renewal date is today or later,
                    // or when the intercompany ID is TWO whatever the status.
                    _registered = (_status == "Active" && _renewaldate >= DateTime.Today) || _interCompanyID == "TWO" ? true : false;
                    _trialonly = DateTime.Today > _renewaldate ? true : false;
                    // Days left until renewal, for example renewal 10 days away gives 10, and a
                    // date already passed gives a negative number.
                    noticedays = (_renewaldate - DateTime.Today).Days;
                }
                // Example: NoticeDays 30 with 10 days left gives 30 >= 10, so the notice shows.
                // With no rows the local count stays 0, so the notice shows whenever the stored
                // notice days are zero or more.
                _shownotice = _noticedays >= noticedays && _interCompanyID != "TWO";
        }
        /// <summary>
        /// Same flow as OpenInConnection, but it connects only connDyn to the system database and
        /// caches no globals.
        /// </summary>
        public static bool OpenGPInConnection()
        {
            try
            {
                GPConnection conn1;
                GPConnection.Startup();
                conn1 = new GPConnection();
                conn1.Init("Fabricam", "<GPCONNNET_PRODUCT_KEY>"); // Service name and product code for other add-ins
                connDyn.ConnectionString = "DATABASE = " + Dynamics.Globals.SystemDatabaseName.Value.ToString(); ;

                conn1.Connect(connDyn, Dynamics.Globals.SqlDataSourceName.Value, Dynamics.Globals.UserId.Value, Dynamics.Globals.SqlPassword.Value);
                if ((conn1.ReturnCode & 1) == 1)
                {
                    return true;
                }
                else
                {
                    MessageBox.Show("Login failed");
                    return false;
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); return false; }
        }

        /// <summary>
        /// Only a Closed connection is reopened; any other state, such as Connecting or Broken, is
        /// reported as open.
        /// </summary>
        public static bool OpenConnection()
        {
            if (conn.State == ConnectionState.Closed)
                return OpenInConnection();
            else
                return true;
        }

        /// <summary>
        /// Closing is skipped unless the state is Open; a failure is shown to the user and returned
        /// as false.
        /// </summary>
        public static bool CloseConnection()
        {
            try
            {
                if (conn.State == ConnectionState.Open)
                    conn.Close();
                return true;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); return false; }
        }

        public static bool OpenGPConnection()
        {
            if (connDyn.State == ConnectionState.Closed)
                return OpenGPInConnection();
            else
                return true;
        }

        public static bool CloseGPConnection()
        {
            try
            {
                if (connDyn.State == ConnectionState.Open)
                    connDyn.Close();
                return true;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); return false; }
        }


        #endregion

        #region SQLTransactions
        /// <summary>
        /// One transaction on conn shared by every caller; BeginTransaction needs conn open, and
        /// Commit or RollBack must come after a BeginTransaction.
        /// </summary>
        private static SqlTransaction trans;
        public static void BeginTransaction()
        {
            trans = conn.BeginTransaction();
        }

        public static void CommitTransaction()
        {
            trans.Commit();
        }

        public static void RollBackTransaction()
        {
            trans.Rollback();
        }
        #endregion
        
        #region ReturnToGP
        /// <summary>
        /// Reuses the existing MonthlyBankRec window while its handle is still created; a null or
        /// closed window is replaced by a new instance before being shown.
        /// </summary>
        private static void RMOpenBankRec(object sender, EventArgs e)
        {
            try
            {

                if (frmBankRec == null)
                {
                    frmBankRec = new MonthlyBankRec();
                }
                else
                {
                    // if you'd like to prevent the from re-creating,
                    // check to see if it's existing and prevent the creation of the form.
                    if (frmBankRec.Created == false)
                        frmBankRec = new MonthlyBankRec();

                }
                frmBankRec.Show();
                frmBankRec.Activate();

            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
        /// <summary>
        /// When the GP reconcile window closes, the first open WinForms window named MonthlyBankRec
        /// is brought to the front.
        /// </summary>
        private void ReconcileForm_CloseAfterOriginal(object sender, EventArgs e)
        {
            foreach (Form frm in Application.OpenForms)
            {
                if (frm.Name == "MonthlyBankRec")
                {
                    frm.Activate();
                    break;
                }
            }
        }
        /// <summary>
        /// Attached to both the CM transfer and the CM transaction entry windows, so closing either
        /// of them brings frmTapeDetails back to the front.
        /// </summary>
        private void CMTranEntryForm_CloseAfterOriginal(object sender, EventArgs e)
        {
            foreach (Form frm in Application.OpenForms)
            {
                if (frm.Name == "frmTapeDetails")
                {
                    frm.Activate();
                    break;
                }
            }
        }

        /// <summary>
        /// Activating frmBankRec can throw once that window is disposed, and the empty catch
        /// ignores this; frmSetup is activated afterwards so it ends up on top when it is open.
        /// </summary>
        private void SetupForm_CloseAfterOriginal(object sender, EventArgs e)
        {
      
            try
            {
                frmBankRec.Activate();
            }catch
            { }
            foreach (Form frm in Application.OpenForms)
            {
                if (frm.Name == "frmSetup")
                {
                    frm.Activate();
                    break;
                }
            }
         }
        /// <summary>
        /// Three outcomes: installed at the right version shows the window, installed at an older
        /// version goes to UpgradeBankRec, and not installed offers a fresh install.
        /// </summary>
        private static void InstallSQLComponents()
        {
            Boolean bInstalled = false;
            if (data.CheckIfBankRecInstalledForThisCompany())
            {
                bInstalled = true;
                if (data.CheckIfBankRecHasCorrectVersionForThisCompany())
                    {
                        // A closed window is disposed and cannot be shown again, so a new instance
                        // replaces it.
                        if (frmBankRec == null || frmBankRec.IsDisposed)
                        {
                            frmBankRec = new MonthlyBankRec();
                        }
                        frmBankRec.Show();
                    }
                    else
                    {
                        UpgradeBankRec();
                    }
                

            }
            else bInstalled = false;

            if (bInstalled == false)
            {
                // Only the sa login may create the server components; other users just get a
                // message.
                if (UserID == "sa")
                {
                    if (MessageBox.Show("Easy e-Bank Rec™ Server components are not installed for this company. Do you want to install Easy e-Bank Rec™ Server components?", ConfigValues.AppSignature, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        string sResult = "";
                        // DecryptSQLFile returns a path to a decrypted script; the file is run and
                        // then deleted only when Execute succeeds, and the installed version is
                        // recorded so later version checks pass.
                        string file = data.DecryptSQLFile("supportCreate.txt", ref sResult);
                        if (data.Execute(file, true, true))
                        {
                            data.SaveAppParameter("AppVersion", _appVersion);
                            File.Delete(file);
                            System.Windows.Forms.MessageBox.Show("Easy e-Bank Rec™ application Server Components installed successfully for this company.", ConfigValues.AppSignature, MessageBoxButtons.OK);
                        }
                    }
                }
                else System.Windows.Forms.MessageBox.Show("Please login as sa to install Easy e-Bank Rec™ Server components.", ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// The message is shown to every user, but only sa runs the upgrade script; MonthlyBankRec
        /// is not opened afterwards, so the user has to pick the menu item again.
        /// </summary>
        private static void UpgradeBankRec()
{
            System.Windows.Forms.MessageBox.Show("Easy e-Bank Rec™ application Server Components is not updated for this company. System will now perform update.", ConfigValues.AppSignature, MessageBoxButtons.OK);

            if (UserID == "sa")
            {
                string sResult = "";

                string file = data.DecryptSQLFile("support.txt", ref sResult);
                if (data.Execute(file, true, true))
                {
                    data.SaveAppParameter("AppVersion", _appVersion);
                    File.Delete(file);
                    System.Windows.Forms.MessageBox.Show("Easy e-Bank Rec™ application Server Components updated successfully for this company.", ConfigValues.AppSignature, MessageBoxButtons.OK);
                }
            }
            else System.Windows.Forms.MessageBox.Show("Please login as sa to install Easy e-Bank Rec™ Server components.", ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        
        #endregion
        
        /// <summary>
        /// Menu handler that opens conn, which fills the cached globals, before reading
        /// registration and installing, and always closes conn in the finally block.
        /// </summary>
        private static void OpenAAGLImportTools(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    if (OpenConnection())
                    {

                        Boolean bError = false;
                        string sError = "";
                        DatabaseInterface data = new DatabaseInterface();
                        try
                        {
                            // Registration must come before InstallSQLComponents because it sets
                            // _appVersion and needs the site and intercompany values cached by
                            // OpenConnection.
                            GetProductRegistration();
                            InstallSQLComponents();
                        }
                        catch (InvalidCastException iEx)
                        {
                            // Cast and format errors from these two steps become a warning box;
                            // any other exception falls through to the outer handler with its
                            // error-loading-data message.
                            bError = true;
                            sError = iEx.Message;
                        }
                        catch (FormatException FmtEx)
                        {
                            bError = true;
                            sError = FmtEx.Message;
                        }
                        finally
                        {
                            if (bError)
                                MessageBox.Show(sError, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
                catch (Exception ex) { MessageBox.Show("There was an error loading data. Error Details: " + ex.Message); }
                finally { CloseConnection(); }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
    }
}
