/*
 * Drives the bank reconciliation main window through its own controls against a company database.
 * That database is built from tables named after the procedures the window calls, filled with one
 * month of sample rows. The constructor opens the connection and shows the window, and each test
 * then narrows the month with Show and acts through clicks, right-click menus or toolbar tools.
 * Protected event methods are raised by reflection, and Application.DoEvents runs after each
 * action so posted work finishes before anything is asserted. Assertions read back the recorded
 * procedure calls with their parameter values joined by bars, plus the grid rows and the message
 * box texts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using BankRec;
using Infragistics.Win.UltraWinGrid;
using Microsoft.Dexterity.Applications;
using Xunit;

namespace BankRec.Tests
{
    /// <summary>
    /// The main window: the month's bank lines beside the checkbook's documents, loaded by Show for
    /// the chosen checkbook, and the matching and marking done on its rows.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// The procedure that fills the grid; tests read its recorded calls to see which checkbook
        /// and filters each Show sent.
        /// </summary>
        const string Browse = "BANK_REC_CHECKS_DEPOSIT_BROWSE_SP";

        /// <summary>
        /// Sample data: the user's checkbook OPERATING, two checkbooks, an open rec date of
        /// 2024-03-31 after a last one of 2024-02-29, and four browse rows. A deposit appears on
        /// both sides; check 10232 cleared at 780.52 against 780.25 in the book (DIFF 0.27); check
        /// 10233 is only in the book; a 35.00 service fee is only on the bank side, with NOTRX 'Y'
        /// and no CMTrxNum.
        /// </summary>
        readonly GpCompany gp = new GpCompany("MAINCO", @"
create table BANK_REC_GET_USER_CHECKBOOKID (CHECKBOOKID char(15));
insert into BANK_REC_GET_USER_CHECKBOOKID values ('OPERATING');
create table BANK_REC_POPULATE_CHECKBOOK_SP (CHEKBKID char(15), DSCRIPTN char(31), ACTINDX int, LastClearedDate datetime);
insert into BANK_REC_POPULATE_CHECKBOOK_SP values ('OPERATING', 'Operating Account', 1, '2024-02-29');
insert into BANK_REC_POPULATE_CHECKBOOK_SP values ('PAYROLL', 'Payroll Account', 2, '2024-02-29');
create table BANK_REC_POPULATE_MARK_DROPDOWN_SP (ValueText varchar(10), DisplayText varchar(30));
insert into BANK_REC_POPULATE_MARK_DROPDOWN_SP values ('0', 'All');
insert into BANK_REC_POPULATE_MARK_DROPDOWN_SP values ('2', 'Unmarked');
create table BANK_REC_POPULATE_CHECKORDEPOSITDROPDOWN_SP (ValueText varchar(2), DisplayText varchar(30));
insert into BANK_REC_POPULATE_CHECKORDEPOSITDROPDOWN_SP values ('A', 'All');
insert into BANK_REC_POPULATE_CHECKORDEPOSITDROPDOWN_SP values ('C', 'Checks');
create table BANK_REC_GET_OPEN_BANK_REC_DATE (BANKRECDATE datetime, WITHINRANGE varchar(1));
insert into BANK_REC_GET_OPEN_BANK_REC_DATE values ('2024-03-31', 'Y');
create table BANK_REC_CHECK_IF_FISCAL_PERIOD_CLOSED (CLOSED varchar(1));
insert into BANK_REC_CHECK_IF_FISCAL_PERIOD_CLOSED values ('N');
create table BANK_REC_GET_LAST_BANK_REC_DATE (LASTBANKRECDATE datetime);
insert into BANK_REC_GET_LAST_BANK_REC_DATE values ('2024-02-29');
create table MC40000 (FUNLCURR char(15));
insert into MC40000 values ('Z-US$');
create table BANK_REC_CHECKS_DEPOSIT_BROWSE_SP (CHECK_NUMBER varchar(50), CHECK_CLEARED_DATE datetime, CHECK_CLEARED_AMOUNT money,
    TRXAMNT money, ID_KEY int, CMTrxNum varchar(21), BATCH varchar(15), TRXDATE datetime, SECTION varchar(5), DIFF money,
    DOCABREV varchar(5), CLRDAMT money, CM_SECTION varchar(5), DOCNO_SORTER varchar(50), SECTION_SORTER varchar(5),
    BANK_CODE varchar(10), NOTRX varchar(1), CM_SORTER varchar(50), CHECK_NUMBER_USER_INPUT varchar(64), CHECKTYPE varchar(5), ARGB int);
insert into BANK_REC_CHECKS_DEPOSIT_BROWSE_SP values ('DEP-0304', '2024-03-05', 12500.00, 12500.00, 1, 'DEP-0304', 'CMDEP', '2024-03-04', 'DEP', 0, 'DEP', 0, 'DEP', 'DEP-0304', 'DEP', '301', 'N', 'DEP-0304', '', 'DEP', 0);
insert into BANK_REC_CHECKS_DEPOSIT_BROWSE_SP values ('10232', '2024-03-14', 780.52, 780.25, 3, '10232', 'CMCHK', '2024-03-12', 'CHK', 0.27, 'CHK', 0, 'CHK', '10232', 'CHK', '475', 'N', '10232', '', 'CHK', 0);
insert into BANK_REC_CHECKS_DEPOSIT_BROWSE_SP values (NULL, NULL, NULL, 1320.00, NULL, '10233', 'CMCHK', '2024-03-20', NULL, NULL, 'CHK', 0, 'CHK', '10233', 'CHK', NULL, 'N', '10233', '', 'CHK', 0);
insert into BANK_REC_CHECKS_DEPOSIT_BROWSE_SP values ('SVC FEE', '2024-03-29', 35.00, NULL, 5, NULL, NULL, NULL, 'WDL', NULL, NULL, NULL, NULL, 'SVC FEE', 'WDL', '698', 'Y', NULL, '', 'WDL', 1);");

        /// <summary>
        /// The window under test, created fresh for each test because xUnit builds a new instance
        /// per test.
        /// </summary>
        readonly MonthlyBankRec main;
        /// <summary>
        /// The window's private grid, taken by field name since it is not exposed.
        /// </summary>
        readonly UltraGrid grid;

        public MainWindowTests()
        {
            // Asserted so that a failed connection stops the test here, before the window tries to
            // load.
            Assert.True(GPAddIn.OpenConnection());
            main = new MonthlyBankRec();
            main.Show();
            // Runs the work queued by Show so the window's load has finished before the grid field
            // is read.
            Application.DoEvents();
            grid = (UltraGrid)GpCompany.Field(main, "dgChecks");
        }

        public void Dispose()
        {
            // Releases the company database after each test.
            gp.Dispose();
        }

        /// <summary>Picks the Marked and Check/Deposit values and clicks Show.</summary>
        void Show(string marked = "0", string type = "A")
        {
            ((ComboBox)GpCompany.Field(main, "cmbMarked")).SelectedValue = marked;
            ((ComboBox)GpCompany.Field(main, "cmbCheckOrDeposit")).SelectedValue = type;
            ((Button)GpCompany.Field(main, "btnShow")).PerformClick();
            // Lets the grid finish filling before callers read rows; the defaults "0" and "A" are
            // the All choices in the seeded dropdown tables.
            Application.DoEvents();
        }

        List<string> Shown(string column)
        {
            // Values come out in grid order, trimmed so char-padded columns compare as plain text;
            // null and DBNull cells both become "".
            return grid.Rows.Cast<UltraGridRow>().Select(r => Convert.ToString(r.Cells[column].Value).Trim()).ToList();
        }

        DataGridView View
        {
            // Single throws unless the grid hosts exactly one DataGridView, which is the control
            // whose rows and cells the tests click and edit.
            get { return grid.Controls.OfType<DataGridView>().Single(); }
        }

        /// <summary>The grid's row (as shown) whose column holds the text.</summary>
        int Row(string column, string text)
        {
            // VisibleIndex is the row's place as shown, so it can index View.Rows and be passed to
            // ClickCell and RightClick.
            return GridRow(column, text).VisibleIndex;
        }

        UltraGridRow GridRow(string column, string text)
        {
            // Single throws on no match or several, so the text must be unique in that column; the
            // fee row is the only one whose CMTrxNum reads "".
            return grid.Rows.Cast<UltraGridRow>().Single(r => Convert.ToString(r.Cells[column].Value).Trim() == text);
        }

        void ClickCell(int row, string column)
        {
            // OnCellClick is protected, so it is invoked by reflection to raise CellClick as a
            // mouse click on that column and row would.
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(View, new object[] { new DataGridViewCellEventArgs(View.Columns[column].Index, row) });
            Application.DoEvents();
        }

        /// <summary>
        /// Right-clicks the middle of the shown cell, as a user does, and chooses the menu item that starts with the
        /// text while the menu is open (Mono runs the item's Click inside ContextMenu.Show, whose loop runs posted
        /// calls but no timers).
        /// </summary>
        void RightClick(int row, string column, string item)
        {
            // The mouse point is the cell's middle; a cell at X 200 and 100 wide gives X 250.
            // Passing false asks for the whole cell rather than only its clipped part.
            Rectangle cell = View.GetCellDisplayRectangle(View.Columns[column].Index, row, false);
            // Caps the reposting at 100 rounds; after that choose returns without clicking
            // anything.
            int tries = 100;
            Action choose = null;
            // Reposts itself through BeginInvoke until the window's ctxMenu exists and its menu
            // window is visible, then clicks the item.
            choose = () =>
            {
                Menu menu = (Menu)GpCompany.Field(main, "ctxMenu");
                Control shown = menu == null ? null : (Control)GpCompany.Field(menu, "Wnd");
                if (shown == null || !shown.Visible)
                {
                    if (--tries > 0) main.BeginInvoke(choose);
                    return;
                }
                // First throws if no item's text starts with the given text.
                menu.MenuItems.Cast<MenuItem>().First(i => i.Text.StartsWith(item)).PerformClick();
                // Closes the menu window once the chosen item has run.
                shown.Hide();
            };
            // A null item posts nothing, so only the right-click itself acts, as in the matching
            // test's second call.
            if (item != null) main.BeginInvoke(choose);
            // Raises MouseUp with the right button at the cell's middle, so the window's mouse
            // handling sees a right click on that cell.
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(View, new object[] { new MouseEventArgs(MouseButtons.Right, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0) });
            Application.DoEvents();
        }

        /// <summary>Chooses a toolbar tool or menu item of the main window by its caption.</summary>
        void Choose(string caption)
        {
            // Declared null first so the lambda can call itself, flattening nested drop-down items
            // so captions inside menus are found as well as toolbar buttons.
            Func<ToolStripItemCollection, IEnumerable<ToolStripItem>> all = null;
            all = items => items.Cast<ToolStripItem>().SelectMany(i => new[] { i }.Concat(i is ToolStripDropDownItem ? all(((ToolStripDropDownItem)i).DropDownItems) : new ToolStripItem[0]));
            // Matches the exact caption across every ToolStrip at any depth of the window; First
            // throws when none has it.
            ToolStripItem item = AllControls(main).OfType<ToolStrip>().SelectMany(t => all(t.Items)).First(i => i.Text == caption);
            item.PerformClick();
            Application.DoEvents();
        }

        static IEnumerable<Control> AllControls(Control parent)
        {
            // Depth-first: each control comes before its own descendants.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c)));
        }

        [Fact]
        public void OpenedFromTheHostMenuShowListsTheFirstMarkedAndCheckDepositChoices()
        {
            // Creates the product registration table in the system database and the app version
            // parameter before the add-in is initialized.
            gp.Sql.Execute("DYNAMICS", "create table GPCBANKREC_ProductRegistration (RegisteredName varchar(81), VersionNumber varchar(20), " +
                "LastCheckedDate varchar(100), NewUpdateDate varchar(100), RenewalDate varchar(100), NoticeDays int, Status varchar(20));");
            gp.Sql.Execute(gp.Db, @"
create table APPLICATIONPARAMETERS (APPPARAMSHORTNAME varchar(66), APPPARAMVALUE varchar(255));
insert into APPLICATIONPARAMETERS values ('AppVersion', '1.0.0.0');");
            new GPAddIn().Initialize();
            // Opens the host reconcile window and clicks the menu item whose name is the app
            // signature, which opens a second main window.
            Dynamics.Forms.CmReconcile.Open();
            ((ToolStripMenuItem)Dynamics.Forms.CmReconcile.Window.MainMenuStrip.Items[0]).DropDownItems.Cast<ToolStripItem>()
                .First(i => i.Name == ConfigValues.AppSignature).PerformClick();
            // This window is separate from the one the constructor opened, so the grid is read
            // from it rather than from main.
            MonthlyBankRec opened = GPAddIn.frmBankRec;
            ((Button)GpCompany.Field(opened, "btnShow")).PerformClick();
            Application.DoEvents();

            // The last browse call carries the user's checkbook and the first seeded choice of
            // each dropdown, 'A' and '0'.
            Assert.Equal("OPERATING|A|0", gp.Calls(Browse, "@BANK", "@CHECKORDEPOSIT", "@MARKED").Last());
            // All four seed rows reach the grid.
            Assert.Equal(4, ((UltraGrid)GpCompany.Field(opened, "dgChecks")).Rows.Count);
        }

        [Fact]
        public void ExcelToolWritesTheGridsVisibleColumnsAndRows()
        {
            // The grid must be filled before the Excel tool writes it.
            Show();
            // Written into the company's folder so it is released with the database.
            string file = Path.Combine(gp.Folder, "march.xls");
            // Driven from the dialog's own message loop, so the save dialog it opens is answered.
            gp.Answer(f => f is frmPrint, f => f.BeginInvoke((MethodInvoker)delegate
            {
                // The print form's save dialog is private, so its inner form and controls are
                // reached by field name.
                SaveFileDialog dialog = (SaveFileDialog)GpCompany.Field(f, "dlgSaveDFAS");
                gp.Answer(d => d == GpCompany.Field(dialog, "form"), d =>
                {
                    ((ComboBox)GpCompany.Field(dialog, "fileNameComboBox")).Text = file;
                    ((Button)GpCompany.Field(dialog, "openSaveButton")).PerformClick();
                });
                ((Button)GpCompany.Field(f, "cmdExport")).PerformClick();
                // Closing the print form after the export lets Choose return.
                f.Close();
            }));
            // An error in the dialog's Load is what ends the host program.
            List<Exception> errors = new List<Exception>();
            // Exceptions raised on the UI thread are collected instead of ending the run, so the
            // test can assert there were none.
            System.Threading.ThreadExceptionEventHandler failed = (s, e) => errors.Add(e.Exception);
            Application.ThreadException += failed;
            // The handler is removed in finally so it cannot catch errors from later tests.
            try { Choose("Excel"); }
            finally { Application.ThreadException -= failed; }

            Assert.Empty(errors);
            // SpreadsheetML namespace; every Row, Cell and Data element of the written file lives
            // in it.
            XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";
            // Each row becomes an array of its cells' Data text; a cell without Data gives null.
            string[][] rows = XDocument.Load(file).Descendants(ss + "Row")
                .Select(r => r.Elements(ss + "Cell").Select(c => (string)c.Element(ss + "Data")).ToArray()).ToArray();
            // The doc number column is found by its header text, so the check does not depend on
            // column order.
            int doc = Array.IndexOf(rows[0], "Doc #");
            // ID_KEY must not appear among the written headers.
            Assert.DoesNotContain("ID_KEY", rows[0]);
            // Rows follow grid order, and the bank-only fee has no doc number, so its null reads
            // as "".
            Assert.Equal(new[] { "DEP-0304", "10232", "10233", "" }, rows.Skip(1).Select(r => r[doc] ?? ""));
            // Opening the written file needs a program registered for .xls, which this machine lacks.
            Assert.Equal(new[] { "Access denied" }, gp.Boxes);
        }

        [Fact]
        public void ShowLoadsTheMonthOfTheCheckbookSearchFindsARowAndFiltersClear()
        {
            // "2" and "C" are the Unmarked and Checks values seeded for the two dropdowns.
            Show("2", "C");

            // Exactly one browse call: both cut-offs are the open rec date 2024-03-31, and the
            // last statement date is the last rec date 2024-02-29.
            Assert.Equal(new[] { "OPERATING|2024-03-31|2024-03-31|C|2|2024-02-29" },
                gp.Calls(Browse, "@BANK", "@CMCUTOFFDATE", "@BKCUTOFFDATE", "@CHECKORDEPOSIT", "@MARKED", "@LSTSTDATE"));
            // The seeded table returns every row whatever the filters, so all four rows still
            // show.
            Assert.Equal(new[] { "DEP-0304", "10232", "10233", "" }, Shown("CMTrxNum"));

            ((TextBox)GpCompany.Field(main, "txtSearch")).Text = "10233";
            ((Button)GpCompany.Field(main, "btnSearch")).PerformClick();
            // Search makes the matching row the grid's active row.
            Assert.Equal("10233", Convert.ToString(grid.ActiveRow.Cells["CMTrxNum"].Value).Trim());

            // A filter picked from a column header's menu, then Clear Filters.
            UltraGridBand band = grid.DisplayLayout.Bands[0];
            // SetFilter is non-public and is invoked by reflection as a header menu pick would
            // call it; bank code 475 belongs only to check 10232.
            typeof(ColumnFiltersCollection).GetMethod("SetFilter", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(band.ColumnFilters, new object[] { band.Columns["BANK_CODE"], "475" });
            Application.DoEvents();
            // One row is left after the filter.
            Assert.Equal(1, View.RowCount);
            ((Button)GpCompany.Field(main, "btnClearFilters")).PerformClick();
            Application.DoEvents();
            // Clear Filters brings all four rows back.
            Assert.Equal(4, View.RowCount);
            // No message box was shown at any step.
            Assert.Empty(gp.Boxes);
        }

        [Fact]
        public void ChangeStoresTheChosenCheckbookAndShowsItsMonth()
        {
            Show();
            // Answers the checkbook dialog when it opens: it picks PAYROLL, leaves the stored
            // value the window later reads, then clicks Change.
            gp.Answer(f => f is ChangeCheckBook, f =>
            {
                ((ComboBox)GpCompany.Field(f, "cmbCheckBook")).SelectedValue = "PAYROLL";
                // What the procedure that stores the user's checkbook leaves behind.
                gp.Sql.Execute(gp.Db, "update BANK_REC_GET_USER_CHECKBOOKID set CHECKBOOKID = 'PAYROLL'");
                ((Button)GpCompany.Field(f, "btnChange")).PerformClick();
            });
            // The Change tool opens the dialog answered above.
            Choose("Change");

            // The store procedure ran once with the chosen checkbook.
            Assert.Equal(new[] { "PAYROLL" }, gp.Calls("BANK_REC_SET_USER_CHECKBOOKID", "@CHECKBOOKID"));
            // The window now reports PAYROLL as its checkbook.
            Assert.Equal("PAYROLL", main.GetCheckBookId());
            // The grid was reloaded for PAYROLL.
            Assert.Equal("PAYROLL", gp.Calls(Browse, "@BANK").Last());
            Assert.Empty(gp.Boxes);
        }

        [Fact]
        public void EditingTheDocNumberSavesItForTheBankLineButNotForASplitLine()
        {
            // Gives the deposit a BU-prefixed user input, the kind of number the split test writes
            // for a split group.
            gp.Sql.Execute(gp.Db, "update BANK_REC_CHECKS_DEPOSIT_BROWSE_SP set CHECK_NUMBER_USER_INPUT = 'BU20240305101010' where ID_KEY = 1");
            Show();
            // The fee row has no such number, so its edit is saved.
            View.Rows[Row("CHECK_NUMBER", "SVC FEE")].Cells["CHECK_NUMBER_USER_INPUT"].Value = "10233";
            // The deposit row carries the BU number, so this edit is refused.
            View.Rows[Row("CHECK_NUMBER", "DEP-0304")].Cells["CHECK_NUMBER_USER_INPUT"].Value = "DEP-0322";

            // Only the fee's edit reached the database, with its ID_KEY 5.
            Assert.Equal(new[] { "OPERATING|5|10233" }, gp.Calls("BANK_REC_UPDATE_USER_INPUT_CHECK_NO", "@CHECKBOOKID", "@ID_KEY", "@CHECK_NUMBER_USER_INPUT"));
            // The refused edit is reverted in the grid.
            Assert.Equal("BU20240305101010", Convert.ToString(GridRow("CHECK_NUMBER", "DEP-0304").Cells["CHECK_NUMBER_USER_INPUT"].Value));
            // The refusal is the only message.
            Assert.Equal(new[] { "You cannot alter a split transaction" }, gp.Boxes);
        }

        [Fact]
        public void ClearingTheDocNumberSaysUpdateCompleteOnlyWhenTheDatabaseSavedIt()
        {
            // Check 10232 (ID_KEY 3) gets a processed record with '0' as both numbers, and its
            // browse row shows '0' as the user input.
            gp.Sql.Execute(gp.Db, @"
create table GPCBANKRECSTATEMENTPROCESSED (ID_KEY int, CHECK_NUMBER varchar(50), CHECK_NUMBER_USER_INPUT varchar(15));
insert into GPCBANKRECSTATEMENTPROCESSED values (3, '0', '0');
update BANK_REC_CHECKS_DEPOSIT_BROWSE_SP set CHECK_NUMBER_USER_INPUT = '0' where ID_KEY = 3;");
            Show();
            // Clicks the "_" column of check 10232's row.
            ClickCell(Row("ID_KEY", "3"), "_");
            // The update sends the processed check number '0' and an empty user input.
            Assert.Equal(new[] { "OPERATING|3|0|" }, gp.Calls("BANK_REC_UPDATE_CHECKNOS_AND_DESCRIPTION", "@CHECKBOOKID", "@ID_KEY", "@CHECK_NUMBER", "@CHECK_NUMBER_USER_INPUT"));
            // Success is reported once.
            Assert.Equal(new[] { "Update complete." }, gp.Boxes);

            // The update procedure fails: its error is shown and nothing says the update is complete.
            gp.Sql.Execute(gp.Db, "create table BANK_REC_UPDATE_CHECKNOS_AND_DESCRIPTION (FAILED datetime); insert into BANK_REC_UPDATE_CHECKNOS_AND_DESCRIPTION values ('x');");
            // Same click, now against the failing update.
            ClickCell(Row("ID_KEY", "3"), "_");
            // Two boxes in all: the first test's success and this error, with no second Update
            // complete.
            Assert.Equal(2, gp.Boxes.Count);
            // The database error text is what the user sees.
            Assert.StartsWith("Database error:  Conversion failed", gp.Boxes[1]);
        }

        [Fact]
        public void SplitGroupsTheSelectedBankLineWithTheBookDocumentsOfTheSameTotal()
        {
            // Adds bank line BATCH 7 for 2100.00 (ID_KEY 7) and book check 10234 for 780.00
            // (ID_KEY 8), and gives check 10233 ID_KEY 9; 1320.00 plus 780.00 makes the 2100.00.
            gp.Sql.Execute(gp.Db, @"
insert into BANK_REC_CHECKS_DEPOSIT_BROWSE_SP values ('BATCH 7', '2024-03-27', 2100.00, NULL, 7, NULL, NULL, NULL, 'CHK', NULL, NULL, NULL, NULL, 'BATCH 7', 'CHK', '475', 'Y', NULL, '', 'CHK', 1);
insert into BANK_REC_CHECKS_DEPOSIT_BROWSE_SP values (NULL, NULL, NULL, 780.00, 8, '10234', 'CMCHK', '2024-03-21', NULL, NULL, 'CHK', 0, 'CHK', '10234', 'CHK', NULL, 'N', '10234', '', 'CHK', 0);
update BANK_REC_CHECKS_DEPOSIT_BROWSE_SP set ID_KEY = 9 where CMTrxNum = '10233';");
            Show();
            // Both book documents are selected before the bank line.
            foreach (string trx in new[] { "10233", "10234" })
                View.Rows[Row("CMTrxNum", trx)].Selected = true;
            View.Rows[Row("CHECK_NUMBER", "BATCH 7")].Selected = true;
            ((Button)GpCompany.Field(main, "btnSplit")).PerformClick();

            // One BU number is written, and only for the bank line.
            List<string> number = gp.Calls("BANK_REC_UPDATE_USER_INPUT_CHECK_NO", "@ID_KEY", "@CHECK_NUMBER_USER_INPUT");
            Assert.Single(number);
            // Dropping "7|" leaves the generated BU number used in the expected records.
            string bu = number[0].Substring(2);
            // The number goes to ID_KEY 7 and starts with BU.
            Assert.StartsWith("7|BU", number[0]);
            // Three records share top key 7: the bank line with code 969 and the BU number as user
            // input, then each book document with code 968, its own amount and date, the BU number
            // as check number and its doc number as user input.
            Assert.Equal(new[] { "7|7|969|2100.00|2024-03-27|BATCH 7|" + bu, "7|9|968|1320.00|2024-03-20|" + bu + "|10233", "7|8|968|780.00|2024-03-21|" + bu + "|10234" },
                gp.Calls("BANK_REC_ADD_STATEMENT_PROCESSED_RECORD", "@ID_KEY_TOP", "@ID_KEY", "@BANK_CODE", "@CHECK_CLEARED_AMOUNT", "@CHECK_CLEARED_DATE", "@CHECK_NUMBER", "@CHECK_NUMBER_USER_INPUT"));
            // A single message reports the split and asks about refreshing.
            Assert.Equal(new[] { "Split completed successfully.\r\n\nDo you want to refresh the grid?" }, gp.Boxes);
        }

        [Fact]
        public void MarkButtonMarksTheDocumentReconciledAtTheCutOff()
        {
            Show();
            // Clicks the M column on check 10232's row.
            ClickCell(Row("CMTrxNum", "10232"), "M");

            // Marked at the open cut-off 2024-03-31 with an empty comment.
            Assert.Equal(new[] { "OPERATING|10232|2024-03-31|" }, gp.Calls("BANK_REC_MARK_DOC_TO_RECONCILE_SP", "@BANK", "@CMTRXNUM", "@CMCUTOFFDATE", "@COMMENT"));
            // A confirmation comes first, then the notice.
            Assert.Equal(new[] { "Do you want to mark the selected check as reconciled?", "This check number is marked as reconciled." }, gp.Boxes);
        }

        [Fact]
        public void DocumentNumberSelectedForMatchingIsWrittenToTheRightClickedBankLine()
        {
            Show();
            // Chooses the matching item from the right-click menu of 10233's doc number.
            RightClick(Row("CMTrxNum", "10233"), "CMTrxNum", "Select Document Number 10233 for Matching");
            // A plain right-click on the fee's user input cell, with no menu choice, receives the
            // selected number.
            RightClick(Row("CHECK_NUMBER", "SVC FEE"), "CHECK_NUMBER_USER_INPUT", null);

            // The fee (ID_KEY 5) gets 10233.
            Assert.Equal(new[] { "5|10233" }, gp.Calls("BANK_REC_UPDATE_USER_INPUT_CHECK_NO", "@ID_KEY", "@CHECK_NUMBER_USER_INPUT"));
            // One warning about the amounts of the two items, 1320.00 against 35.00.
            Assert.Single(gp.Boxes, b => b.StartsWith("The amounts of these items"));
        }

        [Fact]
        public void LocationOnBothSidesShowsTheRowsOfThatLocationWhateverItsCase()
        {
            // Adds the book-side and bank-side location columns: 10233 is Pier 9 on the book side,
            // and the fee is Pier 9 on the bank side.
            gp.Sql.Execute(gp.Db, @"
alter table BANK_REC_CHECKS_DEPOSIT_BROWSE_SP add column [CM Location] varchar(20);
alter table BANK_REC_CHECKS_DEPOSIT_BROWSE_SP add column [Location] varchar(20);
update BANK_REC_CHECKS_DEPOSIT_BROWSE_SP set [CM Location] = 'Pier 9' where CMTrxNum = '10233';
update BANK_REC_CHECKS_DEPOSIT_BROWSE_SP set [Location] = 'Pier 9' where CHECK_NUMBER = 'SVC FEE';");
            Show();
            ((CheckBox)GpCompany.Field(main, "chkShowIIDs")).Checked = true;
            // Runs the work triggered by ticking the box before the right-click.
            Application.DoEvents();
            // Right-clicks the CM Location cell of 10233 and chooses the both-sides item.
            RightClick(Row("CMTrxNum", "10233"), "CM Location", "Show Records for Location Pier 9 on Both Sides");

            // Only the two Pier 9 rows remain visible: 10233, and the fee with its empty CMTrxNum.
            Assert.Equal(new[] { "10233", "" }, grid.Rows.Cast<UltraGridRow>().Where(r => !r.Hidden).Select(r => Convert.ToString(r.Cells["CMTrxNum"].Value).Trim()));
        }

        [Fact]
        public void ReconcileAndTotalDifferenceOpenTheHostWindowsFilledIn()
        {
            // Seeds the transaction browse with check 10232's payee and description.
            gp.Sql.Execute(gp.Db, @"
create table BANK_REC_CM20200_BROWSE_SP (CMRECNUM numeric(19,5), CHEKBKID char(15), CMTRXNUM char(21), PAIDTORCVDFROM char(65), DSCRIPTN char(31));
insert into BANK_REC_CM20200_BROWSE_SP values (103, 'OPERATING', '10232', 'City Utilities', 'Electricity March');");
            Show();
            // The Reconcile tool opens the host window.
            Choose("Reconcile");
            Form reconcile = Microsoft.Dexterity.Applications.Dynamics.Forms.CmReconcile.Window;
            Assert.True(reconcile.Visible);
            // The host window is filled with the current checkbook.
            Assert.Equal("OPERATING", reconcile.Controls.Find("CheckbookId", true).Single().Text);
            reconcile.Close();

            // The total difference acts on the selected row.
            View.Rows[Row("CMTrxNum", "10232")].Selected = true;
            // OnClick is protected, so it is invoked by reflection on the total difference label.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(GpCompany.Field(main, "lblTotalDiff"), new object[] { EventArgs.Empty });
            // The host transaction entry window is read by control name.
            Form entry = Microsoft.Dexterity.Applications.Dynamics.Forms.CmTransactionEntry.Window;
            Func<string, string> shown = name => entry.Controls.Find(name, true).Single().Text;
            // The payee and description are looked up by bank and transaction number.
            Assert.Equal(new[] { "OPERATING|10232" }, gp.Calls("BANK_REC_CM20200_BROWSE_SP", "@BANK", "@CMTRXNUM"));
            // The amount is the row's DIFF 0.27 (780.52 cleared against 780.25 booked);
            // description and payee come from the seeded record.
            Assert.Equal("OPERATING|10232|0.27|Electricity March|City Utilities|4",
                string.Join("|", new[] { "CheckbookId", "CmTrxNumber", "LocalTrxAmount", "Description", "PaidTo", "LocalType" }.Select(shown)));
            entry.Close();
            // No message box was shown.
            Assert.Empty(gp.Boxes);
        }
    }
}
