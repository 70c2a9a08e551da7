/*
 * Drives the bank reconciliation add-in's deposit and check-number windows as a user would,
 * against a company database seeded with tables named after the stored procedures those windows
 * call. Each test uses gp.Answer to say what to do with a dialog when it opens, then opens a
 * window and clicks through it. It then checks the procedure calls that gp.Calls reads back, one
 * string of parameter values joined by '|' per call, and the message box texts collected in
 * gp.Boxes. xUnit builds a new instance, and so a new GpCompany, for every test and disposes it
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BankRec;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace BankRec.Tests
{
    /// <summary>
    /// Deposit and check number updates, the TRXDATE/GLPOSTDT correction, deposits created from
    /// undeposited receipts and the internal ID sync, each driven through its window as a user would.
    /// </summary>
    public class DepositTests : IDisposable
    {
        /// <summary>
        /// Seeds the one checkbook FIRSTBANK with date ranges 10 and 20, plus two ticked deposit
        /// rows, DEP0007 with ID_KEY 41 and DEP0008 with 42, that the update dialog lists.
        /// </summary>
        readonly GpCompany gp = new GpCompany("DEPOSITCO", @"
create table BANK_REC_GET_USER_CHECKBOOKID (CHECKBOOKID varchar(15));
insert into BANK_REC_GET_USER_CHECKBOOKID values ('FIRSTBANK');
create table BANK_REC_POPULATE_CHECKBOOK_SP (CHEKBKID varchar(15), DSCRIPTN varchar(30), ACTINDX int, LastClearedDate datetime);
insert into BANK_REC_POPULATE_CHECKBOOK_SP values ('FIRSTBANK', 'First Bank Operating', 1, '2024-02-29');
create table BANK_REC_GET_DATE_RANGES (CHEKBKID varchar(15), DAYS_BEFORE smallint, DAYS_AFTER smallint);
insert into BANK_REC_GET_DATE_RANGES values ('FIRSTBANK', 10, 20);
create table BANK_REC_UPDATE_DEPOSITNO__SP (Selected bit, CMTrxNum varchar(21), GLPOSTDATE datetime, TRXAMNT numeric(19,5),
    CHECK_CLEARED_AMOUNT numeric(19,5), CHECK_NUMBER varchar(21), CHECK_NUMBER_USER_INPUT varchar(21), CHECK_CLEARED_DATE datetime,
    CheckCount int, DATE_DIF varchar(10), PAYERPAYEE varchar(65), DSCRIPTN varchar(31), ID_KEY int);
insert into BANK_REC_UPDATE_DEPOSITNO__SP values (1, 'DEP0007', '2024-03-04', 500, 500, '7001', '', '2024-03-05', 0, '1', 'STORE', 'Deposit', 41);
insert into BANK_REC_UPDATE_DEPOSITNO__SP values (1, 'DEP0008', '2024-03-11', 250, 250, '7002', '', '2024-03-12', 0, '1', 'STORE', 'Deposit', 42);");

        public void Dispose()
        {
            // Runs after each test, because xUnit disposes the test class instance.
            gp.Dispose();
        }

        static T Field<T>(object owner, string name)
        {
            // Reads a member by name through GpCompany.Field and casts it, so asking for the wrong
            // T fails the cast.
            return (T)GpCompany.Field(owner, name);
        }

        /// <summary>The main window as the add-in's menu item opens it, for March 2024.</summary>
        MonthlyBankRec ShowMain()
        {
            // Seeds the lookups the main window needs: one 'All' entry in each filter dropdown, an
            // open reconciliation date of 2024-03-31 within range, a fiscal period that is not
            // closed, a last reconciliation of 2024-02-29 and the functional currency.
            gp.Sql.Execute(gp.Db, @"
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
insert into MC40000 values ('Z-US$');");
            MonthlyBankRec main = new MonthlyBankRec();
            main.Show();
            // Pumps queued messages so that whatever the window posted while showing has run
            // before the filters are set.
            Application.DoEvents();
            // '0' and 'A' are the only values the seeded dropdowns offer, both shown as 'All'.
            Field<ComboBox>(main, "cmbMarked").SelectedValue = "0";
            Field<ComboBox>(main, "cmbCheckOrDeposit").SelectedValue = "A";
            return main;
        }

        /// <summary>Chooses a toolbar tool or menu item of the window by its caption.</summary>
        static void Choose(Form form, string caption)
        {
            // Both lambdas start as null and are assigned afterwards so that they can call
            // themselves; this one flattens drop-down items at any depth.
            Func<ToolStripItemCollection, IEnumerable<ToolStripItem>> all = null;
            all = items => items.Cast<ToolStripItem>().SelectMany(i => new[] { i }.Concat(i is ToolStripDropDownItem ? all(((ToolStripDropDownItem)i).DropDownItems) : new ToolStripItem[0]));
            Func<Control, IEnumerable<Control>> controls = null;
            // Walks every nested control, since toolbars are ToolStrip children of dock areas
            // rather than direct children of the form.
            controls = c => c.Controls.Cast<Control>().SelectMany(inner => new[] { inner }.Concat(controls(inner)));
            // First throws if no tool or menu item has exactly this caption, so a renamed caption
            // fails here.
            controls(form).OfType<ToolStrip>().SelectMany(t => all(t.Items)).First(i => i.Text == caption).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Update Deposit # and Update Check #: the preview lists what the procedure selects; with
        /// every row ticked one call updates the checkbook's range, otherwise each ticked row is
        /// updated by its ID.
        /// </summary>
        [Theory]
        [InlineData("D", false, "FIRSTBANK|2024-03-31|2024-04-05|D|N")]
        [InlineData("C", true, null)]
        public void PreviewUpdatesAllRowsAtOnceOrTheTickedRowsOneByOne(string type, bool untickFirst, string bulk)
        {
            // The caption appears in both message box texts checked below.
            string caption = type == "C" ? "Check #(s)" : "Deposit #(s)";
            // Stays -1 if the dialog never opens, so the count assertion fails.
            int shown = -1;
            gp.Answer(f => f is frmUpdateCheckDepositNumber, f =>
            {
                UltraGrid grid = Field<UltraGrid>(f, "ultraGrid1");
                shown = grid.Rows.Count;
                // Unticking DEP0007 leaves only DEP0008 (ID_KEY 42) ticked, which takes the
                // row-by-row path instead of the single range update.
                if (untickFirst) grid.Rows[0].Cells["Selected"].Value = false;
                // Clicked once the watcher's tick is over, so that it answers the boxes the click opens.
                f.BeginInvoke((Action)(() =>
                {
                    Field<Button>(f, "btnUpdate").PerformClick();
                    Field<Button>(f, "btnCancel").PerformClick();
                }));
            });

            // What the main window's Update Deposit # / Update Check # tools do.
            frmUpdateCheckDepositNumber form = new frmUpdateCheckDepositNumber();
            form.LastStatementDate = new DateTime(2024, 2, 29);
            form.CheckBookID = "FIRSTBANK";
            form.CMCutOffDate = new DateTime(2024, 3, 31);
            // A deposit's bank cutoff runs past the book cutoff (2024-04-05), while a check's bank
            // cutoff is the same 2024-03-31.
            form.BKCutOffDate = type == "C" ? new DateTime(2024, 3, 31) : new DateTime(2024, 4, 5);
            form.Type = type;
            form.ShowDialog();

            // Both seeded rows are listed.
            Assert.Equal(2, shown);
            // The select-only calls end in Y and are made distinct because the preview may ask
            // more than once; for deposits the expected call is
            // FIRSTBANK|2024-03-31|2024-04-05|D|Y.
            Assert.Equal(new[] { "FIRSTBANK|2024-03-31|" + (type == "C" ? "2024-03-31" : "2024-04-05") + "|" + type + "|Y" },
                gp.Calls("BANK_REC_UPDATE_DEPOSITNO__SP", "@BANK", "@CUTOFFDATE", "@BKCUTOFFDATE", "@TYPE", "@SELECTONLY").Distinct().Where(c => c.EndsWith("|Y")));
            // The non-preview call, ending in N, happens once with every row ticked and never
            // after a row is unticked.
            Assert.Equal(bulk == null ? new string[0] : new[] { bulk },
                gp.Calls("BANK_REC_UPDATE_DEPOSITNO__SP", "@BANK", "@CUTOFFDATE", "@BKCUTOFFDATE", "@TYPE", "@SELECTONLY").Where(c => c.EndsWith("|N")));
            // Every call that passes @LSTSTDATE passes the statement date set on the form,
            // 2024-02-29.
            Assert.Equal(new object[] { new DateTime(2024, 2, 29) },
                gp.Sql.Calls(gp.Db).SelectMany(c => c.Parameters).Where(p => p.Key == "@LSTSTDATE").Select(p => p.Value).Distinct());
            Assert.Equal(untickFirst ? new[] { "DEP0008|42" } : new string[0],
                gp.Calls("BANK_REC_UPDATE_INDIVIDUAL_DEPOSITNO_SP", "@CMTrxNum", "@ID_KEY"));
            // The success count is 1 after updating the single ticked row and 0 after the range
            // update.
            Assert.Equal(new[] { "Do you want to update " + caption + "?", (untickFirst ? 1 : 0) + " " + caption + " updated successfully." }, gp.Boxes);
            // The dialog saves the checkbook's date ranges, which here are the seeded 10 days
            // before and 20 days after.
            Assert.Contains("FIRSTBANK|10|20", gp.Calls("BANK_REC_UPDATE_DATE_RANGES", "@CHEKBKID", "@DAYS_BEFORE", "@DAYS_AFTER"));
        }

        /// <summary>
        /// Update TRXDATE with GLPOSTDT, from the Maintenance menu for the cutoff's month and from the
        /// summary's Preview/Correct for its dates: the documents the procedure selects are listed and
        /// Update runs it for the same checkbook and dates.
        /// </summary>
        [Theory]
        [InlineData("Maintenance")]
        [InlineData("Summary")]
        public void DocumentsWithTrxDateUnlikeGlPostDateAreListedAndUpdated(string from)
        {
            // Seeds one deposit whose TRXDATE, 2024-03-04, differs from its GLPOSTDT, 2024-03-06.
            gp.Sql.Execute(gp.Db, @"
create table BANK_REC_UPDATE_GLPOSTDATE__SP (CHEKBKID varchar(15), CMTRXNUM varchar(21), CMTRXTYPE smallint, TRXDATE datetime,
    GLPOSTDT datetime, TRXAMNT numeric(19,5), DSCRIPTN varchar(31));
insert into BANK_REC_UPDATE_GLPOSTDATE__SP values ('FIRSTBANK', 'DEP0007', 1, '2024-03-04', '2024-03-06', 500, 'Deposit');");
            int listed = -1;
            gp.Answer(f => f is frmCheckListGLneTRX, f =>
            {
                listed = Field<UltraGrid>(f, "ultraGrid1").Rows.Count;
                // The Update click is posted so that it runs after this answer returns and the
                // confirmation boxes it raises can be answered.
                f.BeginInvoke((Action)(() => Field<Button>(f, "btnUpdate").PerformClick()));
            });
            Form opener;
            if (from == "Maintenance")
            {
                opener = ShowMain();
                Choose(opener, "Update TRXDATE with GLPOSTDT");
            }
            else
            {
                // The summary window needs its six grid rows and a total for mismatched dates
                // before Preview/Correct can be clicked.
                gp.Sql.Execute(gp.Db, @"
create table BANK_REC_GET_GP_GRID (GPCHeaderDesc varchar(50), GPCTotal numeric(19,5), GreatPlainsTotal numeric(19,5), GPCDesc varchar(50),
    Variance numeric(19,5), Sort int, ErrorMessage varchar(100));
insert into BANK_REC_GET_GP_GRID values ('Bank', 0, 0, '', 0, 1, ''), ('Book', 0, 0, '', 0, 2, ''), ('Cleared', 0, 0, '', 0, 3, ''),
    ('Outstanding', 0, 0, '', 0, 4, ''), ('Statement', 0, 0, '', 0, 5, ''), ('Voided', 0, 0, '', 0, 6, '');
create table BANK_REC_GET_TOTAL_FOR_TRADATENEGLPOSTDT_SP (AMOUNT numeric(19,5));
insert into BANK_REC_GET_TOTAL_FOR_TRADATENEGLPOSTDT_SP values (500);");
                // What the main window's Reconciliation Summary tool hands over.
                opener = new frmMonthlySummary
                {
                    CheckBookId = "FIRSTBANK", DateFirst = new DateTime(2024, 3, 1), DateLast = new DateTime(2024, 3, 31), CMDate = new DateTime(2024, 3, 31)
                };
                opener.Show();
                Application.DoEvents();
                // The Correct button opens the same list dialog for the summary's DateFirst and
                // DateLast.
                Field<Button>(opener, "btnCorrect").PerformClick();
            }

            Assert.Equal(1, listed);
            // Both entry points pass March 2024: the maintenance one takes the month of the
            // 2024-03-31 cutoff. A select-only preview (Y) comes first, then the update (N).
            Assert.Equal(new[] { "FIRSTBANK|2024-03-01|2024-03-31|Y", "FIRSTBANK|2024-03-01|2024-03-31|N" },
                gp.Calls("BANK_REC_UPDATE_GLPOSTDATE__SP", "@BANK", "@FIRSTDATE", "@LASTDATE", "@SELECTONLY"));
            Assert.Equal(new[] { "Do you want to Update TRXDATE with GLPOSTDT?", "Update TRXDATE with GLPOSTDT process completed successfully." }, gp.Boxes);
            opener.Close();
        }

        /// <summary>
        /// Create Deposit from the Undeposited Receipts window: the batch description is configured
        /// from a receipt field and saved, the receipts of the shown types are all selected, and on
        /// the worker thread one deposit is created with their totals and each receipt is moved into it.
        /// </summary>
        [Fact]
        public void CreateDepositAddsTheShownReceiptsToANewDepositUnderTheConfiguredDescription()
        {
            // Seeds three receipts, one each of Check, Cash and Credit Card, and the deposit
            // number that the create procedure returns.
            gp.Sql.Execute(gp.Db, @"
create table BANK_REC_GET_UNDEPOSITED_RECEIPTS (DEX_ROW_ID int, [Receipt Type] varchar(20), [Receipt Amount] numeric(19,5),
    [GL Post Date] datetime, [Audit Trail] varchar(13), [Receipt Number] varchar(21), [Received From] varchar(65),
    [Source Document Number] varchar(21), Description varchar(31), [Credit Card Type] varchar(15));
insert into BANK_REC_GET_UNDEPOSITED_RECEIPTS values (11, 'Check', 120.50, '2024-03-27', 'RMCSH00000012', 'PMT1001', 'Acme Corp', 'C1001', 'Invoice 77', '');
insert into BANK_REC_GET_UNDEPOSITED_RECEIPTS values (12, 'Cash', 40, '2024-03-28', 'RMCSH00000012', 'PMT1002', 'Walk-in', 'C1002', '', '');
insert into BANK_REC_GET_UNDEPOSITED_RECEIPTS values (13, 'Credit Card', 75.25, '2024-03-28', 'RMCSH00000013', 'PMT1003', 'Bo Diaz', 'C1003', '', 'Visa');
create table BANK_REC_CREATE_DEPOSIT (NEXT_DEPOSIT_NUMBER varchar(21));
insert into BANK_REC_CREATE_DEPOSIT values ('DEP000042');");
            gp.Answer(f => f is frmConfigureBatch, f =>
            {
                // Takes four characters of the receipt number, starting at the first character, as
                // entered by the user.
                Field<ComboBox>(f, "cmbBatchDescriptionSource").SelectedItem = "Receipt Number";
                Field<TextBox>(f, "txtStartPosition").Text = "1";
                Field<TextBox>(f, "txtNumberOfCharacters").Text = "4";
                Field<Button>(f, "btnOK").PerformClick();
            });

            // What the main window's Undeposited Receipts button does.
            frmUndepositedReceipts form = new frmUndepositedReceipts();
            form.Show();
            Application.DoEvents();
            Assert.Equal(3, Field<UltraGrid>(form, "dgDeposits").Rows.Count);
            Field<Button>(form, "btnConfigureBatch").PerformClick();
            // Hiding cash receipts leaves PMT1001 and PMT1003 shown, so Select All ticks only
            // those two.
            Field<CheckBox>(form, "chkReceiptTypeCash").Checked = false;
            Field<CheckBox>(form, "chkSelectAll").Checked = true;
            Field<DateTimePicker>(form, "dtDepositDate").Value = new DateTime(2024, 3, 29);
            // The worker changes the window's controls only through the window's own thread.
            List<bool> onWindowThread = new List<bool>();
            // Records, for each change the worker triggers, whether it ran on the thread that
            // created the window.
            int windowThread = System.Threading.Thread.CurrentThread.ManagedThreadId;
            EventHandler changed = (s, e) => onWindowThread.Add(System.Threading.Thread.CurrentThread.ManagedThreadId == windowThread);
            Field<Button>(form, "btnClose").TextChanged += changed;
            Field<CheckBox>(form, "chkReceiptTypeAll").CheckedChanged += changed;
            // Starts the worker thread, which the form keeps in thCreateDeposit.
            Field<Button>(form, "btnCreateDeposit").PerformClick();
            // The worker shows its box on its own thread; it is answered there while this thread
            // waits, as Mono's timers race when two threads pump messages at once.
            System.Threading.Thread worker = Field<System.Threading.Thread>(form, "thCreateDeposit");
            // Join with a timeout lets this thread keep looking for the worker's box until the
            // worker ends.
            while (!worker.Join(100))
            {
                // OpenForms is copied first because answering a box closes it and changes the
                // collection.
                Form box = Application.OpenForms.Cast<Form>().ToList().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible && f.IsHandleCreated);
                if (box != null) box.Invoke((Action)(() =>
                {
                    // The box's text and first button are read from the message box form's fields
                    // by name, and the click runs on the box's own thread.
                    gp.Boxes.Add((string)GpCompany.Field(box, "msgbox_text"));
                    ((Button[])GpCompany.Field(box, "buttons"))[0].PerformClick();
                }));
            }
            Application.DoEvents();
            // Three control changes were seen, all made on the window's thread.
            Assert.Equal(new[] { true, true, true }, onWindowThread);
            // The Close button's caption is back to &Close once the worker has finished.
            Assert.Equal("&Close", Field<Button>(form, "btnClose").Text);

            // The one-based start position entered as 1 is saved as 0.
            Assert.Equal(new[] { "DescriptionSourceField|Receipt Number", "DescriptionStartPosition|0", "DescriptionLength|4" },
                gp.Calls("PR_APPLICATIONPARAMETERSINSERT", "@AppParamShortName", "@AppParamValue"));
            Assert.Equal(new[] { "2024-03-29" }, gp.Calls("BANK_REC_IS_DATE_PERIOD_CLOSED", "@IN_DATE"));
            // Totals trace as 120.50 + 75.25 = 195.75 over two items, with no cash, one check and
            // one card. The batch description begins with PMT1, the first four characters of
            // PMT1001.
            Assert.Equal(new[] { "sa|FIRSTBANK|195.75|2024-03-29|2|0|0.00|1|120.50|1|75.25|PMT1-CA" },
                gp.Calls("BANK_REC_CREATE_DEPOSIT", "@USER", "@CHEKBKID", "@AMOUNT", "@POSTDATE", "@COUNT", "@CASH_COUNT", "@CASH_TOTAL",
                    "@CHECK_COUNT", "@CHECK_TOTAL", "@CREDIT_CARD_COUNT", "@CREDIT_CARD_TOTAL", "@BATCH_DESCRIPTION"));
            // Receipt 11 keeps its own description, while 13, whose description is empty, gets the
            // batch description; the cash receipt 12 is not moved.
            Assert.Equal(new[] { "DEP000042|11|Invoice 77|Acme Corp", "DEP000042|13|PMT1-CA|Bo Diaz" },
                gp.Calls("BANK_REC_UPDATE_INDIVIDUAL_DEPOSIT_RECORD", "@DEPOSITNO", "@DEX_ROW_ID", "@DSCRIPTN", "@paidtorcvdfrom"));
            Assert.Equal(new[] { "Deposit number DEP000042 successfully created.\r\n\nNumber of items included:  2" }, gp.Boxes);
            form.Close();
        }

        /// <summary>Maintenance › Update Internal IDs: once confirmed, the checkbook's records are synchronized and the grid is shown again.</summary>
        [Fact]
        public void UpdateInternalIdsSynchronizesTheCheckbookAndShowsTheGridAgain()
        {
            MonthlyBankRec main = ShowMain();
            // Counts the grid loads done while opening, so the single reload after syncing can be
            // checked.
            int shown = gp.Calls("BANK_REC_CHECKS_DEPOSIT_BROWSE_SP", "@BANK").Count;

            Choose(main, "Update Internal IDs in Accounting System");

            // The sync runs once, for the checkbook the user is assigned.
            Assert.Equal(new[] { "FIRSTBANK" }, gp.Calls("BANK_REC_SYNCH_CM_RECORDS", "@CHEKBKID"));
            Assert.Equal(new[] { "Update Internal IDs for Check Book FIRSTBANK?", "Internal IDs for FIRSTBANK have been synchronized." }, gp.Boxes);
            // Exactly one more browse call shows that the grid was loaded again after the sync.
            Assert.Equal(shown + 1, gp.Calls("BANK_REC_CHECKS_DEPOSIT_BROWSE_SP", "@BANK").Count);
            main.Close();
        }
    }
}
