/*
 * Checks product registration against a TdsServer that hosts DYNAMICS and the company databases in
 * a temporary folder. ConnectHost points the Dexterity globals and the data source at that server,
 * and WithServer creates the server and removes its folder afterwards. ClosingMessageBoxes runs a
 * click while a timer closes each message box and records the boxes' texts. One test checks that a
 * failed update leaves the stored registration rows alone. The other checks that a missing
 * registration row disables Actions on the main window but leaves Reports enabled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BankRec;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.Dexterity;
using Microsoft.Dexterity.Applications;
using SqlServerStandIn;
using Xunit;

namespace BankRec.Tests
{
    /// <summary>
    /// The licence check: the registration form asks the licensing service (unreachable here) and
    /// stores only an answer; the main window greys out Actions when the company is not registered.
    /// </summary>
    public class RegistrationTests
    {
        /// <summary>
        /// The column layout shared by both tests. The second test creates the table empty, so the
        /// company has no registration row.
        /// </summary>
        private const string RegistrationTable = "create table GPCBANKREC_ProductRegistration (RegisteredName varchar(81), ProductName varchar(50), VersionNumber varchar(20), " +
            "LastCheckedDate varchar(100), NewUpdateDate varchar(100), RenewalDate varchar(100), NoticeDays int, Status varchar(20));";

        private static void ConnectHost(TdsServer sql, string company)
        {
            // Company, site, system database, credentials and user date are set as globals before
            // a connection is opened from them.
            Dynamics.Globals.IntercompanyId.Value = company;
            Dynamics.Globals.SiteName.Value = company;
            Dynamics.Globals.SystemDatabaseName.Value = "DYNAMICS";
            Dynamics.Globals.SqlDataSourceName.Value = "REGTEST";
            Dynamics.Globals.UserId.Value = "sa";
            Dynamics.Globals.SqlPassword.Value = "sa";
            Dynamics.Globals.UserDate.Value = DateTime.Today;
            // Maps the data source name to the server's loopback port.
            GPConnection.DataSources["REGTEST"] = "127.0.0.1," + sql.Port;
            // Drops any existing connection so the next OpenConnection starts from the values set
            // here.
            GPAddIn.CloseConnection();
        }

        /// <summary>Runs the action while a timer closes each modal box it opens; returns the boxes' texts.</summary>
        private static List<string> ClosingMessageBoxes(Action action)
        {
            List<string> texts = new List<string>();
            // A Windows Forms timer ticks on the UI thread, including inside a message box's modal
            // loop. That lets it close a box that would otherwise block the click.
            Timer closer = new Timer { Interval = 300 };
            closer.Tick += (s, e) =>
            {
                // ToList takes a snapshot first, because closing a box changes
                // Application.OpenForms while it is being enumerated.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.GetType().Name == "MessageBoxForm").ToList())
                {
                    FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    // Uses the private text field when that form type has one; otherwise the
                    // window caption is recorded instead.
                    texts.Add(text == null ? box.Text : (string)text.GetValue(box));
                    box.Close();
                }
            };
            closer.Start();
            // The timer is stopped even when the action throws, so it cannot close boxes from a
            // later test.
            try { action(); }
            finally { closer.Stop(); }
            return texts;
        }

        private static void WithServer(Action<TdsServer> test)
        {
            // A new GUID per run keeps the server's files apart from any other run's files.
            string folder = Path.Combine(Path.GetTempPath(), "registration-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                using (TdsServer sql = new TdsServer(folder))
                {
                    sql.Start();
                    test(sql);
                }
            }
            finally
            {
                // Runs after the using block has disposed the server, so its files are no longer
                // held when the folder is deleted.
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void RegisterProductWithServiceUnreachableReportsFailureAndKeepsStoredRegistration()
        {
            WithServer(sql =>
            {
                // The stored registration is Expired and has one module row; both should survive
                // the failed update.
                sql.Execute("DYNAMICS", RegistrationTable + "create table GPCBANKREC_ProductModule (RegisteredName varchar(81), ProductName varchar(50), " +
                    "ModuleCode varchar(20), ModuleDescription varchar(100), Status varchar(20));" +
                    "insert into GPCBANKREC_ProductRegistration values ('REGCO', 'BankRec', '1.0', '', '', '', 30, 'Expired');" +
                    "insert into GPCBANKREC_ProductModule values ('REGCO', 'BankRec', 'BR', 'Bank Rec', 'Expired');");
                ConnectHost(sql, "REGCO");
                Assert.True(GPAddIn.OpenConnection());

                frmProductRegistration form = new frmProductRegistration();
                form.FormParent = "X";
                form.Show();
                Application.DoEvents();
                Button update = (Button)form.Controls.Find("btnUpdate", true).Single();
                // The update click completes with every message box closed and its text recorded.
                List<string> boxes = ClosingMessageBoxes(() => update.PerformClick());

                // Exactly one box is shown, which is the failure notice.
                Assert.Equal(new[] { "The registration could not be updated. The licensing service did not answer." }, boxes);
                // The form stays open after the failure.
                Assert.False(form.IsDisposed);
                // RegisteredName and Status are unchanged, so nothing was overwritten without an
                // answer from the service.
                Assert.Equal("REGCO|Expired", string.Join("|", sql.Query("DYNAMICS", "select RegisteredName, Status from GPCBANKREC_ProductRegistration").Rows.Cast<System.Data.DataRow>().Select(r => r[0] + "|" + r[1])));
                Assert.Equal(1, Convert.ToInt32(sql.Query("DYNAMICS", "select count(*) from GPCBANKREC_ProductModule").Rows[0][0]));
                form.Close();
            });
        }

        [Fact]
        public void MainWindowWithoutRegistrationRowGreysOutActionsAndShowsWarning()
        {
            WithServer(sql =>
            {
                sql.Execute("DYNAMICS", RegistrationTable);
                // The period is open and the cut-off lies in an open reconciliation, so only the
                // missing registration can grey out Actions.
                sql.Execute("LICCO", @"
create table APPLICATIONPARAMETERS (APPPARAMSHORTNAME varchar(66), APPPARAMVALUE varchar(255));
insert into APPLICATIONPARAMETERS values ('AppVersion', '1.0.0.0');
create table BANK_REC_GET_USER_CHECKBOOKID (CHECKBOOKID char(15));
insert into BANK_REC_GET_USER_CHECKBOOKID values ('OPERATING');
create table BANK_REC_CHECK_IF_FISCAL_PERIOD_CLOSED (CLOSED varchar(1));
insert into BANK_REC_CHECK_IF_FISCAL_PERIOD_CLOSED values ('N');
create table BANK_REC_GET_OPEN_BANK_REC_DATE (BANKRECDATE datetime, WITHINRANGE varchar(1));
insert into BANK_REC_GET_OPEN_BANK_REC_DATE values ('2024-03-31', 'Y');
create table MC40000 (FUNLCURR char(15));
insert into MC40000 values ('Z-US$');");
                ConnectHost(sql, "LICCO");

                // Initialize runs before the reconcile window is opened, and the add-in's menu
                // item is then found under the first main-menu entry by its signature name.
                new GPAddIn().Initialize();
                Dynamics.Forms.CmReconcile.Open();
                ToolStripItem menu = ((ToolStripMenuItem)Dynamics.Forms.CmReconcile.Window.MainMenuStrip.Items[0]).DropDownItems
                    .Cast<ToolStripItem>().First(i => i.Name == ConfigValues.AppSignature);
                List<string> boxes = ClosingMessageBoxes(() => menu.PerformClick());

                // The main window is reached through the add-in's static field.
                MonthlyBankRec main = GPAddIn.frmBankRec;
                Assert.True(main.Visible);
                Assert.False(GPAddIn.Registered);
                Assert.Contains(boxes, b => b.StartsWith("Please register your product before renewal date"));
                // The toolbar manager is private, so it is read by reflection to check each tool's
                // enabled state.
                UltraToolbarsManager toolbars = (UltraToolbarsManager)typeof(MonthlyBankRec)
                    .GetField("ultraToolbarsManager1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
                // Only Actions is disabled; Reports stays enabled while unregistered.
                Assert.False(toolbars.Toolbars[0].Tools["Actions"].SharedProps.Enabled);
                Assert.True(toolbars.Toolbars[0].Tools["Reports"].SharedProps.Enabled);
                // The warning label is shown with the renewal notice alongside the message box.
                Control warning = main.Controls.Find("lblerror", true).Single();
                Assert.True(warning.Visible);
                Assert.Contains("renewal date is no longer valid", warning.Text);
                main.Close();
                Dynamics.Forms.CmReconcile.Window.Close();
            });
        }
    }
}
