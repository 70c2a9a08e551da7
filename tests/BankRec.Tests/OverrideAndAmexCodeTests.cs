/*
 * Drives the bank reconciliation main window and its dialogs against a seeded GP company database,
 * then checks what the dialogs wrote back to that database. The constructor opens the connection,
 * shows the main window and sets both list filters to All. Each test creates the extra tables it
 * needs, then uses Drive to open a modal dialog and script it from inside that dialog's own
 * message loop. Nested dialogs are answered through further gp.Answer handlers. Results are
 * compared as pipe-joined rows from Rows, together with the procedure calls recorded by gp.Calls
 * and the message boxes in gp.Boxes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using BankRec;
using BankRecStatementImport;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace BankRec.Tests
{
    /// <summary>
    /// The GL account override of a bank line, opened from the main grid's description, and the
    /// AMEX transaction codes of the Maintenance menu.
    /// </summary>
    public class OverrideAndAmexCodeTests : IDisposable
    {
        /// <summary>
        /// Tables named after the procedures the main window queries, each seeded with the single
        /// row it should return. In the master list, code 195 has POSITIVE_OR_NEGATIVE 1 and code
        /// 698 has -1; the override test depends on that sign.
        /// </summary>
        readonly GpCompany gp = new GpCompany("OVERCO", @"
create table BANK_REC_GET_USER_CHECKBOOKID (CHECKBOOKID varchar(15));
insert into BANK_REC_GET_USER_CHECKBOOKID values ('OPERATING');
create table BANK_REC_POPULATE_CHECKBOOK_SP (CHEKBKID varchar(15), DSCRIPTN varchar(31), ACTINDX int, LastClearedDate datetime);
insert into BANK_REC_POPULATE_CHECKBOOK_SP values ('OPERATING', 'Operating Account', 10, '2024-02-29');
create table BANK_REC_POPULATE_MARK_DROPDOWN_SP (ValueText varchar(10), DisplayText varchar(30));
insert into BANK_REC_POPULATE_MARK_DROPDOWN_SP values ('0', 'All');
create table BANK_REC_POPULATE_CHECKORDEPOSITDROPDOWN_SP (ValueText varchar(2), DisplayText varchar(30));
insert into BANK_REC_POPULATE_CHECKORDEPOSITDROPDOWN_SP values ('A', 'All');
create table BANK_REC_GET_OPEN_BANK_REC_DATE (BANKRECDATE datetime, WITHINRANGE varchar(1));
insert into BANK_REC_GET_OPEN_BANK_REC_DATE values ('2024-03-31', 'Y');
create table BANK_REC_CHECK_IF_FISCAL_PERIOD_CLOSED (CLOSED varchar(1));
insert into BANK_REC_CHECK_IF_FISCAL_PERIOD_CLOSED values ('N');
create table BANK_REC_GET_LAST_BANK_REC_DATE (LASTBANKRECDATE datetime);
insert into BANK_REC_GET_LAST_BANK_REC_DATE values ('2024-02-29');
create table MC40000 (FUNLCURR char(15));
insert into MC40000 values ('Z-US$');
create table GPCBANKRECTRANSCODESMASTERLIST (BANK_CODE varchar(10), TYPE varchar(32), DBCR varchar(10), BANK_DESCRIPTION varchar(200),
    POSITIVE_OR_NEGATIVE smallint, MOVE_TO_PNI varchar(1));
insert into GPCBANKRECTRANSCODESMASTERLIST values ('698', 'Detail', 'DB', 'SERVICE CHARGE', -1, 'N');
insert into GPCBANKRECTRANSCODESMASTERLIST values ('195', 'Detail', 'CR', 'ACH CREDIT', 1, 'N');");

        readonly MonthlyBankRec main;

        /// <summary>
        /// The connection must open before MonthlyBankRec is built. DoEvents lets the load handlers
        /// run before the filters are set. The values "0" and "A" are the All rows seeded above, so
        /// Show lists every bank line.
        /// </summary>
        public OverrideAndAmexCodeTests()
        {
            Assert.True(GPAddIn.OpenConnection());
            main = new MonthlyBankRec();
            main.Show();
            Application.DoEvents();
            ((ComboBox)GpCompany.Field(main, "cmbMarked")).SelectedValue = "0";
            ((ComboBox)GpCompany.Field(main, "cmbCheckOrDeposit")).SelectedValue = "A";
        }

        public void Dispose()
        {
            gp.Dispose();
        }

        /// <summary>
        /// Casts a member fetched by name through GpCompany.Field, so private designer controls can
        /// be reached without repeating the cast each time.
        /// </summary>
        static T Field<T>(object owner, string name)
        {
            return (T)GpCompany.Field(owner, name);
        }

        /// <summary>
        /// Drives a modal window from its own message loop, so the windows it opens in turn are
        /// answered too; a failure inside is thrown again once the window has closed.
        /// </summary>
        void Drive<T>(Action<T> drive, Action open) where T : Form
        {
            // Captured by the posted delegate. An assertion failing inside the dialog is kept here
            // instead of escaping from that dialog's message loop.
            Exception failure = null;
            // BeginInvoke posts the script so it runs once the dialog's modal loop is pumping.
            // Windows the script opens can then be answered by their own handlers.
            gp.Answer(f => f is T, f => f.BeginInvoke((MethodInvoker)delegate
            {
                try { drive((T)f); }
                catch (Exception ex) { failure = ex; }
                // Closing in every case ends the modal loop, so open returns even when the script
                // threw.
                f.Close();
            }));
            open();
            // Capture(...).Throw rethrows with the original stack trace, so the assertion that
            // failed inside the dialog is the one reported.
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
        }

        /// <summary>
        /// Flattens each row into its values, trimmed and joined with "|". Convert.ToString turns
        /// DBNull into an empty string, so a row of 9 with two NULLs reads "9||".
        /// </summary>
        List<string> Rows(string select)
        {
            return gp.Sql.Query(gp.Db, select).Rows.Cast<DataRow>()
                .Select(r => string.Join("|", r.ItemArray.Select(v => Convert.ToString(v).Trim()))).ToList();
        }

        [Fact]
        public void RightClickOnABankLinesDescriptionSavesAnAccountOverrideForItsCodeAndExcerpt()
        {
            gp.Sql.Execute(gp.Db, @"
create table BANK_REC_CHECKS_DEPOSIT_BROWSE_SP (CHECK_NUMBER varchar(50), CHECK_CLEARED_DATE datetime, CHECK_CLEARED_AMOUNT money,
    TRXAMNT money, ID_KEY int, CMTrxNum varchar(21), SECTION varchar(5), BANK_CODE varchar(10), NOTRX varchar(1), CHECKTYPE varchar(5),
    ARGB int, Description varchar(100));
insert into BANK_REC_CHECKS_DEPOSIT_BROWSE_SP values ('INT', '2024-03-29', 12.40, NULL, 5, NULL, 'DEP', '195', 'Y', 'DEP', 1, 'MONTHLY INTEREST MARCH');
create table BANK_REC_GET_CREDIT_ACCOUNT_INDEX (ACTINDX int);
create table BANK_REC_GET_DEBIT_ACCOUNT_INDEX (ACTINDX int);
create table PR_POPULATEACCOUNTS (ACTINDX int, ACTNUMST varchar(30), ACTDESCR varchar(50));
insert into PR_POPULATEACCOUNTS values (10, '000-1100-00', 'Cash');
insert into PR_POPULATEACCOUNTS values (20, '000-4100-00', 'Interest Income');
create table FN_GETACCOUNTINDEX (ACTNUMST varchar(30), ACTINDX int);
insert into FN_GETACCOUNTINDEX values ('000-1100-00', 10); insert into FN_GETACCOUNTINDEX values ('000-4100-00', 20);
create table FN_GETACCOUNTNAME (ACTINDX int, ACTDESCR varchar(50));
insert into FN_GETACCOUNTNAME values (10, 'Cash'); insert into FN_GETACCOUNTNAME values (20, 'Interest Income');
create table GPCBANKRECACCOUNTOVERRIDES (CHECKBOOKID varchar(15), BANK_CODE varchar(10), DESCRIPTION_CONTAINS varchar(100),
    CREDIT_ACCOUNT_INDEX int, DEBIT_ACCOUNT_INDEX int, PAID_TO varchar(50), [DESC] varchar(50), DEBIT_DISTREF varchar(30),
    CREDIT_DISTREF varchar(30), CMTRXTYPE varchar(2));
create table GPCBANKRECSTATEMENTPROCESSED (ID_KEY int, BANK varchar(15), BANK_CODE varchar(10), TRANSACTION_DESCRIPTION varchar(100),
    ZBA_CREDIT_ACCT int, ZBA_DEBIT_ACCT int);
insert into GPCBANKRECSTATEMENTPROCESSED values (5, 'OPERATING', '195', 'MONTHLY INTEREST MARCH', NULL, NULL);
insert into GPCBANKRECSTATEMENTPROCESSED values (9, 'OPERATING', '195', 'SWEEP CREDIT', NULL, NULL);");
            ((Button)GpCompany.Field(main, "btnShow")).PerformClick();
            // Lets the grid bind the rows returned by the browse procedure before its controls are
            // inspected.
            Application.DoEvents();
            UltraGrid grid = Field<UltraGrid>(main, "dgChecks");
            // The grid hosts exactly one DataGridView, and that control receives the mouse events.
            DataGridView view = grid.Controls.OfType<DataGridView>().Single();
            int column = view.Columns["Description"].Index;
            // Scrolls Description into view. GetCellDisplayRectangle gives an empty rectangle for
            // a cell that is not displayed, which would put the click outside the cell.
            view.FirstDisplayedScrollingColumnIndex = column;
            Rectangle cell = view.GetCellDisplayRectangle(column, 0, false);

            string[] types = null;
            Drive<frmAccountOverride>(f =>
            {
                // The user marks the key string, picks the account from the lookup and saves.
                Field<TextBox>(f, "txtDescriptionExcerpt").Text = "INTEREST";
                ComboBox type = Field<ComboBox>(f, "cmdTransactionType");
                // Records the transaction types the dialog offers before one is chosen. The
                // assertions below check them.
                types = ((DataTable)type.DataSource).Rows.Cast<DataRow>().Select(r => (string)r["ID"]).ToArray();
                type.SelectedValue = "Increase Adjustment";
                // Registered before the lookup button is clicked. Rows[1] is the second account
                // seeded in PR_POPULATEACCOUNTS, index 20 "Interest Income".
                gp.Answer(l => l is frmGLAccountLookup, l =>
                {
                    UltraGrid accounts = Field<UltraGrid>(l, "ultraGrid1");
                    accounts.ActiveRow = accounts.Rows[1];
                    Field<Button>(l, "btnOK").PerformClick();
                });
                Field<Button>(f, "btnGLAccountLookup").PerformClick();
                // The label is refreshed from the chosen account, which shows the lookup's answer
                // reached the form before it is saved.
                Assert.Equal("Interest Income", Field<Label>(f, "lblD").Text);
                Field<Button>(f, "btnSave").PerformClick();
            }, () => typeof(DataGridView).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(view, new object[] { new MouseEventArgs(MouseButtons.Right, 1, cell.X + 5, cell.Y + 5, 0) }));

            // A code that the master list marks positive can only increase the checkbook.
            Assert.Equal(new[] { "Increase Adjustment" }, types);
            // The dialog asked for existing accounts using the line's full description as the
            // excerpt, together with its key, checkbook and code.
            Assert.Equal(new[] { "5|OPERATING|195|MONTHLY INTEREST MARCH" },
                gp.Calls("BANK_REC_GET_DEBIT_ACCOUNT_INDEX", "@ID_KEY", "@CHECKBOOKID", "@BANK_CODE", "@DESCRIPTION_EXCERPT"));
            // Saved with checkbook OPERATING, code 195 and excerpt INTEREST. Credit and debit are
            // both 20, the four text fields are blank, and CMTRXTYPE is 5.
            Assert.Equal(new[] { "OPERATING|195|INTEREST|20|20|||||5" }, Rows("select * from GPCBANKRECACCOUNTOVERRIDES"));
            Assert.Equal(new[] { "5|20|20", "9||" }, Rows("select ID_KEY, ZBA_CREDIT_ACCT, ZBA_DEBIT_ACCT from GPCBANKRECSTATEMENTPROCESSED order by ID_KEY"));
            Assert.Equal(new[] { "Accounts updated successfully" }, gp.Boxes);
        }

        [Fact]
        public void MaintainAmexTransactionCodesListsTheMappingsSavesAnEditedCodeAndOpensTheMasterList()
        {
            gp.Sql.Execute(gp.Db, @"
create table GPCBANKRECCREDITCARDMAPPING (VENDORDBA varchar(50), CATEGORY varchar(50), BANK_CODE varchar(10), VENDORID varchar(15));
insert into GPCBANKRECCREDITCARDMAPPING values ('OFFICE DEPOT', 'SUPPLIES', 'A01', 'ODEPOT');
insert into GPCBANKRECCREDITCARDMAPPING values ('DELTA AIR', 'TRAVEL', NULL, NULL);
create table GPCBANKRECTRANSCODES (BANK_CODE varchar(10), CHECKBOOKID varchar(15));
create table PM00200 (VENDORID varchar(15), VENDNAME varchar(65));
insert into PM00200 values ('DELTA', 'Delta Air Lines'); insert into PM00200 values ('ODEPOT', 'Office Depot');
create table BANK_REC_TRANS_CODES_MASTER_LIST_SELECT (BANK_CODE varchar(10), TYPE varchar(32), DBCR varchar(10),
    BANK_DESCRIPTION varchar(200), POSITIVE_OR_NEGATIVE smallint, MOVE_TO_PNI varchar(1));
insert into BANK_REC_TRANS_CODES_MASTER_LIST_SELECT values ('698', 'Detail', 'DB', 'SERVICE CHARGE', -1, 'N');");
            // A masterList value of -1 stays if the master-list window never opens; a count of
            // zero would look like an empty list.
            List<string> shown = null, codes = null;
            int masterList = -1;
            Drive<frmPostAmexImportReport>(f =>
            {
                Assert.Equal("Maintain AMEX Transaction Codes", f.Text);
                UltraGrid mappings = Field<UltraGrid>(f, "dgAmexTransactionCodes");
                // Rows are read in grid order, so the assertion below also fixes DELTA AIR as row
                // 0, the row edited next.
                shown = mappings.Rows.Cast<UltraGridRow>().Select(r => r.Cells["VENDORDBA"].Value + "|" + r.Cells["BANK_CODE"].Value).ToList();
                UltraGridRow delta = mappings.Rows[0];
                delta.Cells["BANK_CODE"].Value = "A02";
                delta.Cells["VENDORID"].Value = "DELTA";
                // Read after the edit, so the combo's list already includes the new A02 entry.
                // Each entry is formatted as "code|VENDORDBA -- CATEGORY".
                codes = ((DataSet)Field<UltraCombo>(f, "cmbTransactionCodes").DataSource).Tables[0].Rows.Cast<DataRow>()
                    .Select(r => r[0] + "|" + r[1]).ToList();
                // The master-list window's row count shows how many codes its select procedure
                // returned, which is the one seeded row 698.
                gp.Answer(m => m is frmBankCodeMasterListMaintenance, m =>
                {
                    masterList = Field<UltraGrid>(m, "ultraGrid1").Rows.Count;
                    m.Close();
                });
                Field<Button>(f, "btnEditBankCodes").PerformClick();
            }, () =>
            {
                // The lambda is declared as null first so it can call itself. The search walks
                // every ToolStrip in the window and every nested drop-down item, then clicks the
                // first item with the menu text.
                Func<ToolStripItemCollection, IEnumerable<ToolStripItem>> all = null;
                all = items => items.Cast<ToolStripItem>().SelectMany(i => new[] { i }.Concat(i is ToolStripDropDownItem ? all(((ToolStripDropDownItem)i).DropDownItems) : new ToolStripItem[0]));
                Func<Control, IEnumerable<Control>> controls = null;
                controls = c => c.Controls.Cast<Control>().SelectMany(inner => new[] { inner }.Concat(controls(inner)));
                controls(main).OfType<ToolStrip>().SelectMany(t => all(t.Items)).First(i => i.Text == "Maintain AMEX Transaction Codes").PerformClick();
            });

            Assert.Equal(new[] { "DELTA AIR|", "OFFICE DEPOT|A01" }, shown);
            Assert.Equal(new[] { "A01|OFFICE DEPOT -- SUPPLIES", "A02|DELTA AIR -- TRAVEL" }, codes);
            // The grid edit reached the mapping table, giving DELTA AIR code A02 and vendor DELTA.
            // The OFFICE DEPOT row is unchanged.
            Assert.Equal(new[] { "DELTA AIR|TRAVEL|A02|DELTA", "OFFICE DEPOT|SUPPLIES|A01|ODEPOT" },
                Rows("select VENDORDBA, CATEGORY, BANK_CODE, VENDORID from GPCBANKRECCREDITCARDMAPPING order by VENDORDBA"));
            // Saving also linked the new code to the current checkbook, OPERATING.
            Assert.Equal(new[] { "A02|OPERATING" }, Rows("select * from GPCBANKRECTRANSCODES"));
            // The new master-list row takes TYPE DETAIL, DB, -1 and N, plus a description built
            // from the mapping's DBA and category.
            Assert.Equal(new[] { "A02|DETAIL|DB|DELTA AIR -- TRAVEL|-1|N" }, Rows("select * from GPCBANKRECTRANSCODESMASTERLIST where BANK_CODE = 'A02'"));
            Assert.Equal(1, masterList);
            Assert.Empty(gp.Boxes);
        }
    }
}
