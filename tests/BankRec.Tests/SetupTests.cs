/*
 * Drives the setup and maintenance windows the way their menus do, against a company built by
 * GpCompany, and checks the table rows, recorded procedure calls and message boxes that each job
 * leaves. Modal windows are run through ShowDialog, whose timer drives them from inside their own
 * message loop and carries any failed assertion back to the test; windows that the code under test
 * opens are answered through GpCompany.Answer. Field, Click, Tool and ClickCell reach private
 * controls and simulate clicks, and Rows flattens a query's result into one string for comparison.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using BankRec;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace BankRec.Tests
{
    /// <summary>
    /// The setup and maintenance jobs: deleting the latest import, the automated import settings,
    /// the import file mapping, bank codes, extra account numbers of a checkbook and the setup
    /// options, each driven through its window as the menus open it.
    /// </summary>
    public class SetupTests : IDisposable
    {
        /// <summary>
        /// Two checkbooks and three accounts; the FN_ tables map an account number to its index, an
        /// index to its description and an index back to its number, e.g. 000-6100-00 to 20 to Bank
        /// Fees.
        /// </summary>
        readonly GpCompany gp = new GpCompany("SETUPCO", @"
create table BANK_REC_GET_USER_CHECKBOOKID (CHECKBOOKID varchar(15));
insert into BANK_REC_GET_USER_CHECKBOOKID values ('FIRSTBANK');
create table BANK_REC_POPULATE_CHECKBOOK_SP (CHEKBKID varchar(15), DSCRIPTN varchar(30), LastClearedDate datetime);
insert into BANK_REC_POPULATE_CHECKBOOK_SP values ('FIRSTBANK', 'First Bank Operating', '2024-02-29');
insert into BANK_REC_POPULATE_CHECKBOOK_SP values ('PAYROLL', 'Payroll', '2024-02-29');
create table CM00100 (CHEKBKID varchar(15), BNKACTNM varchar(35), CMUSRDF1 varchar(20), ACTINDX int);
insert into CM00100 values ('FIRSTBANK', '12345', '', 10);
create table FN_GETACCOUNTINDEX (ACTNUMST varchar(30), ACTINDX int);
insert into FN_GETACCOUNTINDEX values ('000-1100-00', 10), ('000-6100-00', 20), ('000-4100-00', 30);
create table FN_GETACCOUNTNAME (ACTINDX int, ACTDESCR varchar(50));
insert into FN_GETACCOUNTNAME values (10, 'Cash'), (20, 'Bank Fees'), (30, 'Interest Income');
create table FN_GETACCOUNTNUMBER (ACTINDX int, ACTNUMST varchar(30));
insert into FN_GETACCOUNTNUMBER values (10, '000-1100-00'), (20, '000-6100-00'), (30, '000-4100-00');");

        public void Dispose()
        {
            gp.Dispose();
        }

        /// <summary>
        /// Typed shortcut for GpCompany.Field; a field of another type throws InvalidCastException.
        /// </summary>
        static T Field<T>(Form form, string name)
        {
            return (T)GpCompany.Field(form, name);
        }

        static void Click(Form form, string button)
        {
            Field<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// Rows are joined by ';' and columns by '|', with each value trimmed; a null prints as
        /// nothing, so FIRSTBANK with a null id reads "FIRSTBANK|".
        /// </summary>
        string Rows(string sql)
        {
            return string.Join(";", gp.Sql.Query(gp.Db, sql).Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray.Select(v => Convert.ToString(v).Trim()))));
        }

        /// <summary>Opens the form modally, as its menu or button does, and drives it once it is shown.</summary>
        static void ShowDialog(Form form, Action drive)
        {
            // An exception thrown in a Tick handler would not reach the test, so it is kept here
            // and rethrown after the dialog closes.
            Exception failure = null;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The timer is stopped first so drive runs only once, even if it pumps messages
                // long enough for another tick.
                timer.Stop();
                try { drive(); }
                catch (Exception ex) { failure = ex; }
                finally { if (form.Visible) form.Close(); }
            };
            timer.Start();
            // Blocks until the form closes; the tick runs inside this modal loop, and its finally
            // closes the form if drive did not.
            form.ShowDialog();
            // A form shown modally is not disposed when it closes, so it is disposed here.
            form.Dispose();
            // ExceptionDispatchInfo rethrows with the original stack trace, so a failed assertion
            // points into drive.
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
        }

        /// <summary>Chooses the tool with the caption from the form's toolbars and menus.</summary>
        static void Tool(Form form, string caption)
        {
            // Searches every ToolStrip on the form, at any depth and through nested drop-downs;
            // '&' mnemonics are removed before comparing, so "&Save" matches "Save". First throws
            // if no tool has the caption.
            ToolStripItem item = All(form).OfType<ToolStrip>().SelectMany(s => Items(s.Items)).First(i => i.Text.Replace("&", "") == caption);
            item.PerformClick();
            // Lets work the tool posted to the message queue run before the test checks.
            Application.DoEvents();
        }

        /// <summary>
        /// Depth-first, with each control yielded before its children.
        /// </summary>
        static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control inner in All(c)) yield return inner;
            }
        }

        /// <summary>
        /// Drop-down items are expanded recursively, so entries below a top-level menu are found
        /// too.
        /// </summary>
        static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                yield return item;
                if (item is ToolStripDropDownItem)
                    foreach (ToolStripItem inner in Items(((ToolStripDropDownItem)item).DropDownItems)) yield return inner;
            }
        }

        [Fact]
        public void DeleteLatestImportRemovesTheNewestUnreconciledImportOfTheCheckbook()
        {
            // Import 2 is FIRSTBANK's newest: processed rows 2 and 3 carry it in ID_KEY_TEMP,
            // while PAYROLL's row 4 and PAYROLL's import use the same number and must survive.
            gp.Sql.Execute(gp.Db, @"
create table MC40000 (FUNLCURR char(15));
insert into MC40000 values ('Z-US$');
create table BANK_REC_CHECK_IF_FISCAL_PERIOD_CLOSED (CLOSED varchar(1));
insert into BANK_REC_CHECK_IF_FISCAL_PERIOD_CLOSED values ('N');
create table BANK_REC_GET_OPEN_BANK_REC_DATE (BANKRECDATE datetime, WITHINRANGE varchar(1));
insert into BANK_REC_GET_OPEN_BANK_REC_DATE values ('2024-03-31', 'Y');
create table BANK_REC_POPULATE_MARK_DROPDOWN_SP (ValueText varchar(10), DisplayText varchar(30));
insert into BANK_REC_POPULATE_MARK_DROPDOWN_SP values ('0', 'All');
create table BANK_REC_POPULATE_CHECKORDEPOSITDROPDOWN_SP (ValueText varchar(2), DisplayText varchar(30));
insert into BANK_REC_POPULATE_CHECKORDEPOSITDROPDOWN_SP values ('A', 'All');
create table GPCBANKREC_IMPORTS (CHECKBOOKID varchar(15), STATEMENT_IMPORT_ID int);
insert into GPCBANKREC_IMPORTS values ('FIRSTBANK', 1), ('FIRSTBANK', 2), ('PAYROLL', 2);
create table GPCBANKRECSTATEMENTPROCESSED (ID_KEY int, ID_KEY_TEMP int, BANK varchar(15), DT_RECONCILED datetime);
insert into GPCBANKRECSTATEMENTPROCESSED values (1, 1, 'FIRSTBANK', null), (2, 2, 'FIRSTBANK', null), (3, 2, 'FIRSTBANK', null), (4, 2, 'PAYROLL', null);");
            MonthlyBankRec main = new MonthlyBankRec();
            main.Show();
            Application.DoEvents();
            // Filter values that the main window's grid reload reads.
            Field<ComboBox>(main, "cmbMarked").SelectedValue = "0";
            Field<ComboBox>(main, "cmbCheckOrDeposit").SelectedValue = "A";

            // The timer answers the confirmation with its first button, so the delete goes ahead.
            Tool(main, "Delete Latest Import");

            Assert.Equal("Delete latest import for Check Book FIRSTBANK?", gp.Boxes.First(b => b.StartsWith("Delete latest")));
            Assert.Contains("Latest import for FIRSTBANK has been deleted.", gp.Boxes);
            // Rows 2 and 3 are gone, while FIRSTBANK's older row 1 and PAYROLL's row 4 remain.
            Assert.Equal("1|FIRSTBANK;4|PAYROLL", Rows("select ID_KEY, BANK from GPCBANKRECSTATEMENTPROCESSED order by ID_KEY"));
            // FIRSTBANK's import 2 row is kept with its id cleared, which Rows prints as an empty
            // value; PAYROLL's import 2 is untouched.
            Assert.Equal("FIRSTBANK|1;FIRSTBANK|;PAYROLL|2", Rows("select CHECKBOOKID, STATEMENT_IMPORT_ID from GPCBANKREC_IMPORTS order by rowid"));
            // The grid is shown again for the checkbook.
            Assert.Equal(new[] { "FIRSTBANK" }, gp.Calls("BANK_REC_CHECKS_DEPOSIT_BROWSE_SP", "@BANK"));
            main.Close();
        }

        [Fact]
        public void ConfigureAutomatedImportSavesChangesAndDeletesTheCheckbookSettings()
        {
            // The settings table starts empty, so the first save inserts a row and the second
            // updates that same row.
            gp.Sql.Execute(gp.Db, @"
create table GPCBANKRECAUTOMATEDIMPORTS (CHECKBOOKID varchar(15), FILE_LOCATION varchar(255), STEP_1 bit, STEP_2 bit, STEP_3 bit, STEP_4 bit);
create table BANK_REC_IMPORT_FILE_DEF_SELECT (FILE_SHORTNAME varchar(20), FILE_DESC varchar(100));
insert into BANK_REC_IMPORT_FILE_DEF_SELECT values ('BAI', 'STANDARD BAI FORMAT'), ('QBO', 'QBO file import');");
            string folder = Path.Combine(gp.Folder, "bank");
            Directory.CreateDirectory(folder);
            string saved = null, updated = null, deleted = null;

            // What the Maintenance menu's Configure Automated Import does.
            frmConfigureAutomatedImport form = new frmConfigureAutomatedImport();
            ShowDialog(form, () =>
            {
                // The window opens on the user's only checkbook.
                Assert.Equal("FIRSTBANK", Field<ComboBox>(form, "cboCheckbookIDs").SelectedItem);
                Field<ComboBox>(form, "cboImportFileFormat").SelectedValue = "QBO";
                Field<TextBox>(form, "txtImportFileDirectory").Text = folder;
                // Steps 1 and 3 keep the window's own setting, which the saved row shows as True.
                Field<CheckBox>(form, "chkStep2").Checked = false;
                Field<CheckBox>(form, "chkStep4").Checked = false;
                Click(form, "btnSave");
                saved = Rows("select * from GPCBANKRECAUTOMATEDIMPORTS");

                Field<CheckBox>(form, "chkStep4").Checked = true;
                Click(form, "btnSave");
                updated = Rows("select * from GPCBANKRECAUTOMATEDIMPORTS");

                // Delete removes the checkbook's row, and Rows prints the empty table as "".
                Click(form, "btnDelete");
                deleted = Rows("select * from GPCBANKRECAUTOMATEDIMPORTS");
            });

            Assert.Equal("FIRSTBANK|" + folder + "|True|False|True|False", saved);
            Assert.Equal("FIRSTBANK|" + folder + "|True|False|True|True", updated);
            Assert.Equal("", deleted);
            // Each save also writes the checkbook's file format under FILEFORMAT followed by the
            // checkbook id.
            Assert.Equal(new[] { "FILEFORMATFIRSTBANK|QBO", "FILEFORMATFIRSTBANK|QBO" }, gp.Calls("PR_APPLICATIONPARAMETERSINSERT", "@APPPARAMSHORTNAME", "@APPPARAMVALUE"));
            Assert.Equal(new[] { "Configuration saved successfully.", "Configuration saved successfully.", "Configuration has been deleted." }, gp.Boxes);
        }

        [Fact]
        public void LinkedAccountNumbersAreListedAddedRenamedAndDeleted()
        {
            // PAYROLL also holds 22222, so the checks below show that edits reach only the
            // checkbook on screen.
            gp.Sql.Execute(gp.Db, @"
create table GPCBANKREC_CM00100_EXTENDED (CHEKBKID varchar(15), BNKACTNM varchar(35));
insert into GPCBANKREC_CM00100_EXTENDED values ('FIRSTBANK', '22222'), ('FIRSTBANK', '33333'), ('PAYROLL', '22222');");

            // What the Maintenance menu's Link Multiple Account Numbers to Checkbooks does.
            frmCheckbookAccountNumbers form = new frmCheckbookAccountNumbers("FIRSTBANK");
            string declined = null;
            // Starts true, so it turns false only if the window really stayed open.
            bool closedOnCancel = true;
            ShowDialog(form, () =>
            {
                UltraGrid grid = Field<UltraGrid>(form, "ugAccountNumbers");
                // The principal account comes from CM00100; the grid lists only the extra
                // accounts.
                Assert.Equal("12345", Field<TextBox>(form, "txtPrincipalAccount").Text);
                Assert.Equal(2, grid.Rows.Count);

                // A row renamed twice, and a row edited after it was added.
                grid.Rows[0].Cells[0].Value = "22223";
                // Renamed twice: the table ends with 22224 where 22222 was, and 22223 never
                // appears.
                grid.Rows[0].Cells[0].Value = "22224";
                Field<TextBox>(form, "txtNewAccount").Text = "44444";
                Click(form, "btnAddAccount");
                Assert.Equal(3, grid.Rows.Count);
                // The new row is renamed at once, and the table holds 44445, not 44444.
                grid.Rows[2].Cells[0].Value = "44445";
                Application.DoEvents();

                // A delete answered No deletes nothing; answered Yes, it deletes the row.
                DataGridView view = grid.Controls.OfType<DataGridView>().Single();
                // The next box is answered with its second button, No; the box after it falls to
                // the timer's first button, Yes.
                gp.Answer(f => f.GetType().Name == "MessageBoxForm", f => ((Button[])GpCompany.Field(f, "buttons"))[1].PerformClick());
                view.ClearSelection();
                // Row 1 is 33333, the second of FIRSTBANK's rows.
                view.Rows[1].Selected = true;
                Click(form, "btnDeleteAccounts");
                // Recorded after the No: three FIRSTBANK rows, PAYROLL's row and three grid rows
                // remain, with the earlier edits already in the table.
                declined = Rows("select * from GPCBANKREC_CM00100_EXTENDED order by CHEKBKID, BNKACTNM") + "|" + grid.Rows.Count;
                view.ClearSelection();
                view.Rows[1].Selected = true;
                // Answered Yes by the timer, so this delete removes 33333.
                Click(form, "btnDeleteAccounts");

                // Another checkbook's rows are edited against their own old values.
                TextBox checkbook = Field<TextBox>(form, "txtCheckbookID");
                checkbook.Text = "PAYROLL";
                // Raises Leave as though focus had moved on; row 0 is then PAYROLL's 22222.
                typeof(Control).GetMethod("OnLeave", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(checkbook, new object[] { EventArgs.Empty });
                Application.DoEvents();
                // Becomes 22229 for PAYROLL only; FIRSTBANK's row, by now 22224, is untouched.
                grid.Rows[0].Cells[0].Value = "22229";

                // Cancel on the close prompt keeps the window open.
                view.CurrentCell = view.Rows[0].Cells[0];
                // A cell left in edit mode makes Close prompt; the third button, Cancel, is queued
                // for that prompt.
                view.BeginEdit(false);
                gp.Answer(f => f.GetType().Name == "MessageBoxForm", f => ((Button[])GpCompany.Field(f, "buttons"))[2].PerformClick());
                Click(form, "btnClose");
                // Read while the dialog is still open inside drive; ShowDialog's finally closes it
                // afterwards.
                closedOnCancel = !form.Visible;
            });

            Assert.Equal("FIRSTBANK|22224;FIRSTBANK|33333;FIRSTBANK|44445;PAYROLL|22222|3", declined);
            Assert.False(closedOnCancel);
            Assert.Equal("FIRSTBANK|22224;FIRSTBANK|44445;PAYROLL|22229", Rows("select * from GPCBANKREC_CM00100_EXTENDED order by CHEKBKID, BNKACTNM"));
        }
    

        [Fact]
        public void SetupOptionsUnlockWithThePasswordAndSaveAccountsLimitsAndMatchingFlag()
        {
            // Stored in the form DataEncryption produces; quotes are doubled so the text survives
            // inside the SQL literal.
            string password = new DataEncryption().Encrypt("secret").Replace("'", "''");
            gp.Sql.Execute(gp.Db, @"
create table PR_APPLICATIONPARAMETERSSELECT (AppParamShortName varchar(50), AppParamValue varchar(100));
insert into PR_APPLICATIONPARAMETERSSELECT values ('Admin', '" + password + "');");
            // What the Maintenance menu's Setup Options opens.
            frmSetup setup = new frmSetup { CheckBookID = "FIRSTBANK" };
            // Shown without a modal loop, so the test keeps control without a timer.
            setup.Show();
            Application.DoEvents();
            GroupBox accounts = Field<GroupBox>(setup, "grpAccountInfo");

            Field<TextBox>(setup, "txtPassword").Text = "wrong";
            Click(setup, "btnValidatePassword");
            // A wrong password leaves the account group disabled.
            Assert.False(accounts.Enabled);
            Field<TextBox>(setup, "txtPassword").Text = "secret";
            Click(setup, "btnValidatePassword");
            Assert.True(accounts.Enabled);

            // Calls made up to this point, including the password checks, are skipped when the
            // updates are compared.
            int before = gp.Sql.Calls(gp.Db).Count;
            Field<TextBox>(setup, "txtDAccount").Text = "000-6100-00";
            // An account number that none of the FN_ tables holds.
            Field<TextBox>(setup, "txtUAccount").Text = "000-9999-00";
            Field<TextBox>(setup, "txtLimitAmount").Text = "250.00";
            // Text the box's validation rejects is not saved over the limit.
            Field<TextBox>(setup, "txtLimitAmount").Text = "abc";
            // Saved as typed, 5, with no decimals added.
            Field<TextBox>(setup, "txtSmallAdjustmentLimit").Text = "5";
            Field<CheckBox>(setup, "chkEnableExclusion").Checked = true;

            // The debit account resolves to index 20 and its description; the unknown account gets
            // a prompt and, as the expected list shows, no update.
            Assert.Equal("Bank Fees", Field<Label>(setup, "lblD").Text);
            Assert.Equal("Please type in a valid account number", Field<Label>(setup, "lblU").Text);
            // The stored password's row answers the select, so each value is saved as an update.
            Assert.Equal(new[] { "DFIRSTBANKOTHER|000-6100-00", "DFIRSTBANKMAXAMOUNT|250.00", "SFIRSTBANKMAXAMOUNT|5", "ENABLEEXCLUSIONONAMOUNTMATCHING|TRUE" },
                gp.Sql.Calls(gp.Db).Skip(before).Where(c => c.Name == "PR_APPLICATIONPARAMETERSUPDATE")
                    .Select(c => c.Parameters[0].Value + "|" + c.Parameters[2].Value));
            setup.Close();
        }
    

        /// <summary>What a click on the cell does: the grid's view enters it and clicks it.</summary>
        static void ClickCell(UltraGrid grid, int row, string key)
        {
            // Single fails unless the grid hosts exactly one DataGridView.
            DataGridView view = grid.Controls.OfType<DataGridView>().Single();
            // The current cell is set first, as a real click would set it, so code that reads
            // CurrentCell sees the clicked cell.
            view.CurrentCell = view.Rows[row].Cells[key];
            // OnCellClick is protected, so it is invoked by reflection with the column's index and
            // the row, e.g. FROMCOMP on row 1.
            typeof(DataGridView).GetMethod("OnCellClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(view, new object[] { new DataGridViewCellEventArgs(view.Columns[key].Index, row) });
            Application.DoEvents();
        }

        [Fact]
        public void BankCodeAccountsOfBothCompaniesChosenInTheOptionsAreSavedWithTheCode()
        {
            // Two negative bank codes for FIRSTBANK; row 1, code 698, is the one that gets
            // accounts. Each company's account list maps indexes 10 and 20 to its own numbers.
            gp.Sql.Execute(gp.Db, @"
create table BANK_REC_POPULATE_POSORNEGDROPDOWN_SP (ValueText varchar(2), DisplayText varchar(20));
insert into BANK_REC_POPULATE_POSORNEGDROPDOWN_SP values ('-1', 'Negative'), ('1', 'Positive');
create table BANK_REC_BANKCODE_SELECT (BANK_CODE varchar(10), CHECKBOOKID varchar(15), BANK_DESCRIPTION varchar(50), FL_SHOW_IN_FV bit,
    POSITIVE_OR_NEGATIVE smallint, ID_ORDERBY varchar(1), ID_KEY int, ACCOUNT_INDEX_FROM_COMP_CREDIT int, ACCOUNT_INDEX_FROM_COMP_DEBIT int,
    COMPANY_TO varchar(10), ACCOUNT_INDEX_TO_COMP_CREDIT int, ACCOUNT_INDEX_TO_COMP_DEBIT int, COMPANY_TO_CHECKBOOKID varchar(15));
insert into BANK_REC_BANKCODE_SELECT values ('475', 'FIRSTBANK', 'CHECK PAID', 1, -1, 'A', 1, null, null, null, null, null, null);
insert into BANK_REC_BANKCODE_SELECT values ('698', 'FIRSTBANK', 'ZBA TRANSFER', 1, -1, 'A', 2, null, null, null, null, null, null);
create table PR_POPULATEACCOUNTS (ACTINDX int, ACTNUMST varchar(30), ACTDESCR varchar(50));
insert into PR_POPULATEACCOUNTS values (10, '000-1100-00', 'Cash'), (20, '000-6100-00', 'Bank Fees');");
            // A second company database whose one checkbook is SWEEP.
            gp.Sql.Execute("OTHERCO", @"
create table BANK_REC_POPULATE_CHECKBOOK_SP (CHEKBKID varchar(15), DSCRIPTN varchar(30), LastClearedDate datetime);
insert into BANK_REC_POPULATE_CHECKBOOK_SP values ('SWEEP', 'Sweep Account', '2024-02-29');
create table PR_POPULATEACCOUNTS (ACTINDX int, ACTNUMST varchar(30), ACTDESCR varchar(50));
insert into PR_POPULATEACCOUNTS values (10, '100-1100-00', 'Cash'), (20, '100-2100-00', 'Due to');
create table FN_GETACCOUNTNUMBER (ACTINDX int, ACTNUMST varchar(30));
insert into FN_GETACCOUNTNUMBER values (10, '100-1100-00'), (20, '100-2100-00');");
            gp.Sql.Execute("DYNAMICS", @"
create table SY01500 (CMPANYID smallint, CMPNYNAM varchar(64), INTERID varchar(5));
insert into SY01500 values (1, 'Setup Company', 'SETUPCO'), (2, 'Other Company', 'OTHERCO');");
            // Each answer adds one line, so options lists what the two option windows showed, in
            // order.
            List<string> options = new List<string>();
            // The source company is the current one; the destination is chosen in the window.
            gp.Answer(f => f is frmBankCodeOptions, f =>
            {
                options.Add(Field<ComboBox>(f, "cmbCompanyCode").Text + "|" + Field<ComboBox>(f, "cmbCheckBookID").SelectedValue);
                // Debit 000-6100-00 and credit 000-1100-00 are saved as indexes 20 and 10.
                Field<TextBox>(f, "txtDebit").Text = "000-6100-00";
                Field<TextBox>(f, "txtCredit").Text = "000-1100-00";
                Click(f, "btnOk");
            });
            gp.Answer(f => f is frmBankCodeOptions, f =>
            {
                ComboBox company = Field<ComboBox>(f, "cmbCompanyCode");
                // Setting SelectedValue in code does not raise SelectionChangeCommitted, so the
                // event is raised by reflection, which loads OTHERCO's checkbooks.
                company.SelectedValue = "OTHERCO";
                typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(company, new object[] { EventArgs.Empty });
                ComboBox checkbooks = Field<ComboBox>(f, "cmbCheckBookID");
                options.Add(string.Join(",", checkbooks.Items.Cast<DataRowView>().Select(r => r["CHEKBKID"])));
                checkbooks.SelectedValue = "SWEEP";
                // Debit 000-1100-00 and credit 000-6100-00 are saved as indexes 10 and 20; the
                // grid then shows OTHERCO's number for index 20, 100-2100-00, as the credit
                // account.
                Field<TextBox>(f, "txtDebit").Text = "000-1100-00";
                Field<TextBox>(f, "txtCredit").Text = "000-6100-00";
                Click(f, "btnOk");
            });
            // The company name that the source options window shows; it is set before the
            // maintenance window opens.
            Microsoft.Dexterity.Applications.Dynamics.Globals.CompanyName.Value = "Setup Company";

            // What the setup window's Open Setup Automated Bank Tape Transactions Window does.
            frmBankCodeMaintenance form = new frmBankCodeMaintenance { CheckBookID = "FIRSTBANK" };
            form.Show();
            Application.DoEvents();
            UltraGrid grid = Field<UltraGrid>(form, "ultraGrid1");
            Assert.Equal(2, grid.Rows.Count);
            // One select of FIRSTBANK's negative codes loads both rows.
            Assert.Equal(new[] { "-1|FIRSTBANK" }, gp.Calls("BANK_REC_BANKCODE_SELECT", "@POSITIVE_OR_NEGATIVE", "@CHECKBOOKID"));

            ClickCell(grid, 1, "FROMCOMP");
            // Each click opens an options window and blocks until the queued answer presses OK.
            ClickCell(grid, 1, "TOCOMP");
            Assert.Equal(new[] { "Setup Company|FIRSTBANK", "SWEEP" }, options);
            Assert.Equal("Y|Y|Other Company|100-2100-00", string.Join("|", new[] { "FROMCOMP", "TOCOMP", "COMPANY_NAME", "ACCOUNT_NUMBER_TO_COMP_CREDIT" }
                .Select(k => grid.Rows[1].Cells[k].Value)));
            // Save writes only row 698, the one given accounts.
            Tool(form, "Save");

            // Source credit 10 and debit 20; destination OTHERCO with credit 20, debit 10 and
            // checkbook SWEEP.
            Assert.Equal(new[] { "698|FIRSTBANK|10|20|OTHERCO|20|10|SWEEP" }, gp.Calls("BANK_REC_BANKCODE_UPDATE", "@BANK_CODE", "@CHECKBOOKID",
                "@ACCOUNT_INDEX_FROM_COMP_CREDIT", "@ACCOUNT_INDEX_FROM_COMP_DEBIT", "@COMPANY_TO", "@ACCOUNT_INDEX_TO_COMP_CREDIT",
                "@ACCOUNT_INDEX_TO_COMP_DEBIT", "@COMPANY_TO_CHECKBOOKID"));
            Assert.Empty(gp.Boxes);
            form.Close();
        }

        [Fact]
        public void ImportFileSetupShowsTheFormatsSavesACompleteColumnMappingAndDeletesAFormat()
        {
            string password = new DataEncryption().Encrypt("secret").Replace("'", "''");
            // One CSV format, CITYCSV, with two mapping rows: the cleared date mapped to the
            // file's Posted column, and the cleared amount mapped to nothing with no default.
            gp.Sql.Execute(gp.Db, @"
create table PR_APPLICATIONPARAMETERSSELECT (AppParamShortName varchar(50), AppParamValue varchar(100));
insert into PR_APPLICATIONPARAMETERSSELECT values ('Admin', '" + password + @"');
create table BANK_REC_GPCIMPORTFILEBANKRECFILEFORMATS_SELECTBYSITENAME (FielFormatShortName varchar(32), FielFormatDescription varchar(100),
    FileType varchar(20), WorkBookName varchar(100), FileExtension varchar(100), FileHasBAICode varchar(1), FIRST_LINE_IS_HEADER varchar(1),
    BANK_NAME varchar(100), SITENAME varchar(100), ISACTIVE varchar(1), FileName varchar(255));
insert into BANK_REC_GPCIMPORTFILEBANKRECFILEFORMATS_SELECTBYSITENAME values ('CITYCSV', 'City Bank CSV', 'CSV', '$', 'CSV Files (*.csv)|*.csv',
    'N', 'Y', 'City Bank', 'SITE1', 'Y', 'c:\\samples\\city.csv');
create table BANK_REC_GPCIMPORTFILEFORMATEASYEBANKRECCOLUMNMAPPING_SELECT (Product varchar(32), EasyEBankRecColumnName varchar(64),
    FileFormatShortName varchar(32), FileFormatColumnName varchar(64), EBankRecDefaultValue varchar(64), EasyEBankRecColumnCaption varchar(64),
    SystemComment varchar(200), UserComment varchar(200));
insert into BANK_REC_GPCIMPORTFILEFORMATEASYEBANKRECCOLUMNMAPPING_SELECT values
    ('EASYEB', 'CHECK_CLEARED_DATE', 'CITYCSV', 'Posted', '', 'Cleared Date', '', ''),
    ('EASYEB', 'CHECK_CLEARED_AMOUNT', 'CITYCSV', '', '', 'Cleared Amount', '', '');
create table BANK_REC_GPCIMPORTFILEFORMATCOLUMNSSELECT (FileFormatShortName varchar(32), FileFormatColumnName varchar(64));
insert into BANK_REC_GPCIMPORTFILEFORMATCOLUMNSSELECT values ('CITYCSV', 'Posted'), ('CITYCSV', 'Amount');
create table BANK_REC_GPCIMPORTFILEBANKRECFILEFORMATSGETFILETYPE (ValueText varchar(20), DisplayText varchar(50), Sort int, FileExtension varchar(100));
insert into BANK_REC_GPCIMPORTFILEBANKRECFILEFORMATSGETFILETYPE values ('EXCEL', 'Excel workbook', 1, 'Excel Files (*.xls)|*.xls'),
    ('CSV', 'Comma separated', 2, 'CSV Files (*.csv)|*.csv');");
            frmSetup setup = new frmSetup { CheckBookID = "FIRSTBANK" };
            setup.Show();
            Application.DoEvents();
            Field<TextBox>(setup, "txtPassword").Text = "secret";
            Click(setup, "btnValidatePassword");
            string shown = null;
            // An exception thrown inside the answer would not reach the test, so it is carried out
            // here.
            Exception failure = null;
            // Driven from the window's own message loop, so the boxes it opens are answered.
            gp.Answer(f => f is frmImportFileSetup, f => f.BeginInvoke((MethodInvoker)delegate
            {
                try
                {
                    UltraGrid formats = Field<UltraGrid>(f, "ultraImportFiles");
                    UltraGrid mapping = Field<UltraGrid>(f, "ultraSetupMapping");
                    // Expected as 1|2: one format and its two mapping rows.
                    shown = formats.Rows.Count + "|" + mapping.Rows.Count;
                    // Choosing the format's short name opens its entry window with the format's fields.
                    gp.Answer(d => d is frmImportFileDE, d =>
                    {
                        // Reads the entry window's short name, type, extension and bank name, then
                        // whether the workbook box is enabled, which for a CSV type it is not.
                        shown += "|" + string.Join("|", new[] { "txtFielFormatShortName", "drpFileType", "txtFileExtension", "txtBANK_NAME" }
                            .Select(name => Field<Control>(d, name).Text)) + "|" + Field<TextBox>(d, "txtWorkBookName").Enabled;
                        d.Close();
                    });
                    ClickCell(formats, 0, "FielFormatShortName");
                    // A column with neither a file column nor a default stops the save.
                    Click(f, "btnSetupMapping");
                    // With Amount mapped, the second save inserts both rows with empty defaults.
                    mapping.Rows[1].Cells["FileFormatColumnName"].Value = "Amount";
                    Click(f, "btnSetupMapping");
                    // A column's help window saves its system comment whole.
                    gp.Answer(d => d is frmHelpForm, d =>
                    {
                        // 150 characters, expected in the update call with none cut off.
                        Field<TextBox>(d, "txtSystemComment").Text = new string('S', 150);
                        Click(d, "btnSave");
                    });
                    ClickCell(mapping, 0, "Help");
                    // The delete asks for confirmation, which the timer's first button lets go
                    // ahead.
                    ClickCell(formats, 0, "Delete");
                }
                catch (Exception ex) { failure = ex; }
                // Closed whatever happened, so the click on button3 can return.
                f.Close();
            }));

            // Opens the import file setup window and waits until the answer queued above has
            // driven it and closed it.
            Click(setup, "button3");
            setup.Close();
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();

            Assert.Equal("1|2|CITYCSV|Comma separated|CSV Files (*.csv)|*.csv|City Bank|False", shown);
            // The first load of the format list asks for every format of SITE1, with an empty
            // short name.
            Assert.Equal(new[] { "|SITE1" }, gp.Calls("BANK_REC_GPCIMPORTFILEBANKRECFILEFORMATS_SELECTBYSITENAME", "@FIELFORMATSHORTNAME", "@SITENAME").Take(1));
            Assert.Equal(new[] { "EASYEB|CHECK_CLEARED_DATE|CITYCSV|Posted|", "EASYEB|CHECK_CLEARED_AMOUNT|CITYCSV|Amount|" },
                gp.Calls("BANK_REC_GPCIMPORTFILEFORMATEASYEBANKRECCOLUMNMAPPINGINSERT", "@PRODUCT", "@EASYEBANKRECCOLUMNNAME", "@FILEFORMATSHORTNAME",
                    "@FILEFORMATCOLUMNNAME", "@EBANKRECDEFAULTVALUE"));
            Assert.Equal(new[] { "CITYCSV" }, gp.Calls("BANK_REC_GPCIMPORTFILEBANKRECFILEFORMATS_DELETE", "@FIELFORMATSHORTNAME"));
            Assert.Equal(new[] { new string('S', 150) }, gp.Calls("BANK_REC_GPCIMPORTFILEEASYEBANKRECCOULMUNSUPDATE", "@SYSTEMCOMMENT"));
            Assert.Equal(new[] { "Please map all the columns to fields in the file or assign default values.", "Mapping information saved successfully",
                "Do you want to delete file format?" }, gp.Boxes);
        }
    }
}
