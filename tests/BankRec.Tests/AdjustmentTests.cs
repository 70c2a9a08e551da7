/*
 * Drives the bank reconciliation windows against a GpCompany whose tables are named after the
 * procedures the add-in calls, each holding the rows that call answers with, and checks what the
 * add-in does in response. Each test seeds the rows its procedures read and the queue rows the
 * add-in should read back for posting, opens a window directly or through ShowMain, then clicks
 * cells, buttons or tools. Dialogs are answered by handlers registered with gp.Answer before the
 * click that opens them. Results are checked on three records: procedure calls with chosen
 * parameters (gp.Calls, Order), the message boxes shown (gp.Boxes) and the documents
 * eConnectMethods accepted since the test began (Posted).
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using BankRec;
using Infragistics.Win.UltraWinGrid;
using Microsoft.Dynamics.GP.eConnect;
using Microsoft.Dynamics.GP.eConnect.Serialization;
using Xunit;

namespace BankRec.Tests
{
    /// <summary>
    /// Adjustments posted through the integration service: the ZBA/sweep transfer, the U/D/N
    /// adjustment of one difference, small adjustments, banked-not-booked items moved to Paid No
    /// Issue and their reversal; and the CM transaction browse that edits a description.
    /// Each procedure that queues bank transactions is followed by the post of the queue.
    /// </summary>
    public class AdjustmentTests : IDisposable
    {
        /// <summary>
        /// Name of the procedure that hands back queued transactions for posting; a table of the
        /// same name holds those rows, so Queued fills it and Order can find its call in the log.
        /// </summary>
        const string Queue = "BANK_REC_GET_BTPBANKRECECONNECTPROCESSED";

        /// <summary>
        /// Every test starts from checkbook OPERATING with cash account index 10 and two accounts,
        /// 000-1100-00 (index 10) and 000-6100-00 (index 20), which is why the adjustment calls
        /// below expect cash index 10 and other index 20.
        /// </summary>
        readonly GpCompany gp = new GpCompany("ADJCO", @"
create table BANK_REC_GET_USER_CHECKBOOKID (CHECKBOOKID char(15));
insert into BANK_REC_GET_USER_CHECKBOOKID values ('OPERATING');
create table BANK_REC_POPULATE_CHECKBOOK_SP (CHEKBKID char(15), DSCRIPTN char(31), ACTINDX int, LastClearedDate datetime);
insert into BANK_REC_POPULATE_CHECKBOOK_SP values ('OPERATING', 'Operating Account', 10, '2024-02-29');
create table FN_GETACCOUNTINDEX (ACTNUMST varchar(30), ACTINDX int);
insert into FN_GETACCOUNTINDEX values ('000-1100-00', 10), ('000-6100-00', 20);
create table FN_GETACCOUNTNUMBER (ACTINDX int, ACTNUMST varchar(30));
insert into FN_GETACCOUNTNUMBER values (10, '000-1100-00'), (20, '000-6100-00');
create table FN_GETACCOUNTNAME (ACTINDX int, ACTDESCR varchar(50));
insert into FN_GETACCOUNTNAME values (10, 'Cash'), (20, 'Bank Fees');
create table " + Queue + @" (SessionID varchar(100), EntryNo int, eConnectStatus int, eConnectError varchar(255),
    Company varchar(5), CHECKBOOKID varchar(15), CMTRXNUM varchar(21), CMTRXTYPE smallint, ACTNUMST_DEBIT varchar(129),
    ACTNUMST_CREDIT varchar(129), AMOUNT numeric(19,5), TRXDATE datetime, [USER] varchar(15), COMMENTS varchar(30));");

        /// <summary>The open month (March 2024) and the lists the reconciliation windows load.</summary>
        const string Month = @"
create table BANK_REC_POPULATE_MARK_DROPDOWN_SP (ValueText varchar(10), DisplayText varchar(30));
insert into BANK_REC_POPULATE_MARK_DROPDOWN_SP values ('0', 'All');
create table BANK_REC_POPULATE_CHECKORDEPOSITDROPDOWN_SP (ValueText varchar(2), DisplayText varchar(30));
insert into BANK_REC_POPULATE_CHECKORDEPOSITDROPDOWN_SP values ('A', 'All');
create table BANK_REC_GET_OPEN_BANK_REC_DATE (BANKRECDATE datetime, WITHINRANGE varchar(1));
insert into BANK_REC_GET_OPEN_BANK_REC_DATE values ('2024-03-31', 'Y');
create table BANK_REC_CHECK_IF_FISCAL_PERIOD_CLOSED (CLOSED varchar(1));
insert into BANK_REC_CHECK_IF_FISCAL_PERIOD_CLOSED values ('N');";

        /// <summary>
        /// Count of documents the static eConnectMethods list already holds when this instance is
        /// made; xUnit makes one instance per test, so Posted skips everything earlier tests in the
        /// process sent.
        /// </summary>
        readonly int posted = eConnectMethods.Documents.Count;

        public void Dispose()
        {
            gp.Dispose();
        }

        /// <summary>Puts the rows a procedure queues for posting in the queue.</summary>
        void Queued(params string[] rows)
        {
            // Joins one insert per row into a single batch; each row is an SQL value list in the
            // queue table's column order: SessionID, EntryNo, eConnectStatus, eConnectError,
            // Company, CHECKBOOKID, CMTRXNUM, CMTRXTYPE, debit account, credit account, AMOUNT,
            // TRXDATE, USER, COMMENTS.
            gp.Sql.Execute(gp.Db, string.Join("", rows.Select(r => "insert into " + Queue + " values (" + r + ");")));
        }

        /// <summary>"checkbook type number amount account" for each document sent since the test began.</summary>
        List<string> Posted()
        {
            // Each document must hold exactly one bank transaction with exactly one distribution,
            // or Single throws and the test fails; the amount is written with two decimals in the
            // invariant culture, so a queued 0.27 reads "OPERATING 5 UAJ-10232 0.27 000-6100-00".
            var serializer = new XmlSerializer(typeof(eConnectType));
            return eConnectMethods.Documents.Skip(posted)
                .Select(d => ((eConnectType)serializer.Deserialize(new StringReader(d))).BRBankTransactionType.Single())
                .Select(d => string.Join(" ", d.taBRBankTransactionHeader.CHEKBKID, d.taBRBankTransactionHeader.CMTrxType,
                    d.taBRBankTransactionHeader.CMTrxNum, d.taBRBankTransactionHeader.TRXAMNT.ToString("0.00", CultureInfo.InvariantCulture),
                    d.taBRBankTransactionDist_Items.Single().ACTNUMST))
                .ToList();
        }

        static T Field<T>(object form, string name)
        {
            // Casts whatever GpCompany.Field finds under that name on the form; asking for the
            // wrong T throws InvalidCastException.
            return (T)GpCompany.Field(form, name);
        }

        /// <summary>What a click on the cell does: the grid's view enters it and clicks it.</summary>
        static void Click(UltraGrid grid, int row, string key)
        {
            // The UltraGrid shows its rows through one inner DataGridView; Single throws if there
            // is none or more than one.
            DataGridView view = grid.Controls.OfType<DataGridView>().Single();
            view.CurrentCell = view.Rows[row].Cells[key];
            // DataGridView has no public way to raise CellClick, so its protected OnCellClick is
            // called by reflection with the key's column index and the row; setting CurrentCell
            // first gives the handler the current cell a real click would leave.
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(view, new object[] { new DataGridViewCellEventArgs(view.Columns[key].Index, row) });
            // Lets the messages the click queued, such as a click posted by Later, run before the
            // test goes on.
            Application.DoEvents();
        }

        /// <summary>The main window, opened for March 2024 and shown with the month's rows.</summary>
        MonthlyBankRec ShowMain()
        {
            // Adds the open month and what the main window loads: last reconciliation on 29 Feb
            // 2024 and one check, 10232, cleared at 780.52 against 780.25 booked, so its DIFF is
            // 0.27, the amount the U, D and N tests adjust.
            gp.Sql.Execute(gp.Db, Month + @"
create table BANK_REC_GET_LAST_BANK_REC_DATE (LASTBANKRECDATE datetime);
insert into BANK_REC_GET_LAST_BANK_REC_DATE values ('2024-02-29');
create table MC40000 (FUNLCURR char(15));
insert into MC40000 values ('Z-US$');
create table BANK_REC_FUNLCURR_IDENTIFY_SP (ISFUNLCURR varchar(1));
insert into BANK_REC_FUNLCURR_IDENTIFY_SP values ('0');
create table BANK_REC_CHECKS_DEPOSIT_BROWSE_SP (CHECK_NUMBER varchar(50), CHECK_CLEARED_DATE datetime, CHECK_CLEARED_AMOUNT money,
    TRXAMNT money, ID_KEY int, CMTrxNum varchar(21), BATCH varchar(15), TRXDATE datetime, SECTION varchar(5), DIFF money,
    DOCABREV varchar(5), CLRDAMT money, CM_SECTION varchar(5), DOCNO_SORTER varchar(50), SECTION_SORTER varchar(5),
    BANK_CODE varchar(10), NOTRX varchar(1), CM_SORTER varchar(50), CHECK_NUMBER_USER_INPUT varchar(64), CHECKTYPE varchar(5), ARGB int);
insert into BANK_REC_CHECKS_DEPOSIT_BROWSE_SP values ('10232', '2024-03-14', 780.52, 780.25, 3, '10232', 'CMCHK', '2024-03-12', 'CHK', 0.27,
    'CHK', 0, 'CHK', '10232', 'CHK', '475', 'N', '10232', '', 'CHK', 0);");
            // The add-in's connection is opened before the window is made; the test stops here if
            // that fails.
            Assert.True(GPAddIn.OpenConnection());
            MonthlyBankRec main = new MonthlyBankRec();
            main.Show();
            Application.DoEvents();
            // Picks the All entries of both filters, the values the two dropdown procedures
            // return, before Show loads the grid.
            Field<ComboBox>(main, "cmbMarked").SelectedValue = "0";
            Field<ComboBox>(main, "cmbCheckOrDeposit").SelectedValue = "A";
            Field<Button>(main, "btnShow").PerformClick();
            Application.DoEvents();
            return main;
        }

        /// <summary>Clicks the form's button once the answering tick is over, so that the boxes it opens are answered too.</summary>
        static void Later(Form form, string button)
        {
            // BeginInvoke puts the click on the form's message queue, so it runs only when a
            // message loop next pumps, after the answering handler has returned.
            form.BeginInvoke((Action)(() => Field<Button>(form, button).PerformClick()));
        }

        /// <summary>The names of the procedures called, in order, from the given ones.</summary>
        List<string> Order(params string[] names)
        {
            // Names are trimmed of enclosing brackets so [NAME] and NAME compare equal; calls to
            // names not given are dropped, repeated calls stay, and the order is the call order.
            return gp.Sql.Calls(gp.Db).Select(c => c.Name.Trim('[', ']')).Where(names.Contains).ToList();
        }

        [Fact]
        public void UButtonPostsTheDifferenceOfOneCheckAndListsItAsUnidentified()
        {
            MonthlyBankRec main = ShowMain();
            // The row the add-in reads back after the adjustment: session U1, entry 1, status 0,
            // type 5, 0.27 with debit 000-1100-00 and credit 000-6100-00.
            Queued("'U1', 1, 0, '', 'ADJCO', 'OPERATING', 'UAJ-10232', 5, '000-1100-00', '000-6100-00', 0.27, '2024-03-14', 'sa', 'U'");
            string caption = null;
            // Registered before the click that opens the window; it notes the caption, fills the
            // account and leaves the process click to run once it has returned.
            gp.Answer(f => f is frmMoveToUnIdentified, f =>
            {
                caption = f.Text;
                // The user names the account the difference goes to.
                Field<TextBox>(f, "txtOtherAccount").Text = "000-6100-00";
                Later(f, "btnProcess");
            });

            // Clicking the U cell of the only check row opens the adjustment window.
            Click(Field<UltraGrid>(main, "dgChecks"), 0, "U");

            Assert.Equal("Process U Button", caption);
            // The document number and bank transaction type name the difference.
            string text = "U: CK#10232 (Diff: " + 0.27m.ToString("C") + ")";
            // A type 1 adjustment of the check's 0.27 DIFF on its cleared date, with the
            // checkbook's cash index 10 and index 20 for the typed account; the same text goes to
            // @PAIDTO and @REFERENCE, and its currency follows the current culture.
            Assert.Equal(new[] { "OPERATING|10232|0.27|2024-03-14|1|10|20|" + text + "|" + text }, gp.Calls("BANK_REC_CM_ADJUSTMENTS_SP",
                "@BANK", "@CMTRXNUM", "@AMOUNT", "@TRXDATE", "@TYPE", "@CASHACCOUNTINDEX", "@OTHERACCOUNTINDEX", "@PAIDTO", "@REFERENCE"));
            Assert.Equal(new[] { "OPERATING 5 UAJ-10232 0.27 000-6100-00" }, Posted());
            Assert.Equal(new[] { "OPERATING|0.27|10232|2024-03-14" }, gp.Calls("BANK_REC_TRX_UNIDENTIFIED_INSERT", "@BANK", "@AMOUNT", "@CMTRXNUM", "@TRXDATE"));
            // The adjustment is made first, then the queue is read, the row is marked processed,
            // and only then is the check listed as unidentified.
            Assert.Equal(new[] { "BANK_REC_CM_ADJUSTMENTS_SP", Queue, "BANK_REC_UPDATE_BTPBANKRECECONNECTPROCESSED", "BANK_REC_TRX_UNIDENTIFIED_INSERT" },
                Order("BANK_REC_CM_ADJUSTMENTS_SP", Queue, "BANK_REC_UPDATE_BTPBANKRECECONNECTPROCESSED", "BANK_REC_TRX_UNIDENTIFIED_INSERT"));
            // Exactly these two boxes, in this order.
            Assert.Equal(new[] { "Do you want to move checks to unidentified?", "Adjustments created successfully." }, gp.Boxes);
        }

        [Fact]
        public void DButtonPostsOnlyADifferenceBelowTheCheckbooksLimit()
        {
            MonthlyBankRec main = ShowMain();
            // The D limit is read from parameter DOPERATINGMAXAMOUNT, made here of D, the
            // checkbook ID and MAXAMOUNT; at 0.25 it is below the check's 0.27 difference.
            gp.Sql.Execute(gp.Db, @"
create table PR_APPLICATIONPARAMETERSSELECT (AppParamShortName varchar(50), AppParamValue varchar(100));
insert into PR_APPLICATIONPARAMETERSSELECT values ('DOPERATINGMAXAMOUNT', '0.25');");
            Queued("'D1', 1, 0, '', 'ADJCO', 'OPERATING', 'DAJ-10232', 5, '000-1100-00', '000-6100-00', 0.27, '2024-03-14', 'sa', 'D'");
            var allowed = new List<bool>();
            // Used for both openings: it records whether Process is enabled and either processes
            // after returning or closes the window without posting.
            Action<Form> post = f =>
            {
                // The user names both accounts of the adjustment.
                Field<TextBox>(f, "txtCashAccount").Text = "000-1100-00";
                Field<TextBox>(f, "txtOtherAccount").Text = "000-6100-00";
                allowed.Add(Field<Button>(f, "btnProcess").Enabled);
                if (allowed.Last()) Later(f, "btnProcess");
                else f.Close();
            };
            gp.Answer(f => f is frmMoveToUnIdentified, post);
            Click(Field<UltraGrid>(main, "dgChecks"), 0, "D");
            // Raising the limit to 5.00 puts 0.27 under it, so the second opening allows
            // processing.
            gp.Sql.Execute(gp.Db, "update PR_APPLICATIONPARAMETERSSELECT set AppParamValue = '5.00'");
            // Registered again for the second opening of the window.
            gp.Answer(f => f is frmMoveToUnIdentified, post);

            Click(Field<UltraGrid>(main, "dgChecks"), 0, "D");

            // Disabled at the 0.25 limit, enabled at 5.00.
            Assert.Equal(new[] { false, true }, allowed);
            Assert.Contains("DOPERATINGMAXAMOUNT", gp.Calls("PR_APPLICATIONPARAMETERSSELECT", "@APPPARAMSHORTNAME"));
            // Only the second, allowed attempt reaches the adjustment procedure and the post, so
            // the single queued row is sent once.
            Assert.Equal(new[] { "OPERATING|10232|0.27|10|20" }, gp.Calls("BANK_REC_CM_ADJUSTMENTS_SP",
                "@BANK", "@CMTRXNUM", "@AMOUNT", "@CASHACCOUNTINDEX", "@OTHERACCOUNTINDEX"));
            Assert.Equal(new[] { "OPERATING 5 DAJ-10232 0.27 000-6100-00" }, Posted());
            // Unlike U, a D adjustment does not list the check as unidentified.
            Assert.Empty(gp.Calls("BANK_REC_TRX_UNIDENTIFIED_INSERT"));
        }

        [Fact]
        public void NButtonMovesAnAmountFromOneCheckToAnotherInTwoLegs()
        {
            MonthlyBankRec main = ShowMain();
            Queued("'N1', 1, 0, '', 'ADJCO', 'OPERATING', 'NAJ-10232', 5, '000-1100-00', '000-6100-00', 0.27, '2024-03-14', 'sa', 'N'");
            gp.Answer(f => f is frmMoveToUnIdentified, f =>
            {
                Field<TextBox>(f, "txtOtherAccount").Text = "000-6100-00";
                // The amount moves from check 10232 to check 10233.
                Field<TextBox>(f, "txtCheckTo").Text = "10233";
                Field<TextBox>(f, "txtTransferAmount").Text = "0.27";
                Later(f, "btnProcess");
            });

            Click(Field<UltraGrid>(main, "dgChecks"), 0, "N");

            // Two legs of the same amount, -0.27 on the source check and +0.27 on the target, both
            // with the same paid-to text.
            Assert.Equal(new[] { "10232|-0.27|N: CK#10232 to 10233", "10233|0.27|N: CK#10232 to 10233" },
                gp.Calls("BANK_REC_CM_ADJUSTMENTS_SP", "@CMTRXNUM", "@AMOUNT", "@PAIDTO"));
            // Still one document, from the single queued row.
            Assert.Equal(new[] { "OPERATING 5 NAJ-10232 0.27 000-6100-00" }, Posted());
            Assert.Equal(new[] { "Do you want to create N button adjustment?", "Adjustments created successfully." }, gp.Boxes);
        }

        /// <summary>The adjustment window as the main window's Actions menu opens it for all of the month's items.</summary>
        static frmMoveToUnIdentified ForAll(string tab, string prefix, string caption, decimal smallAdjAmount)
        {
            // CashType and OtherType are the prefix, the checkbook ID and CASH or OTHER, so prefix
            // S gives SOPERATINGCASH and prefix UNIDF gives UNIDFOPERATINGOTHER, the parameter the
            // reversal test reads for its account.
            frmMoveToUnIdentified form = new frmMoveToUnIdentified
            {
                CheckBookID = "OPERATING", SelectTab = tab, CheckNumber = "", FormCaption = caption, ProcessButtonCaption = caption,
                OtherLabelText = "Account", CashType = prefix + "OPERATINGCASH", OtherType = prefix + "OPERATINGOTHER", Amount = 0,
                CheckDate = new DateTime(1900, 1, 1), Diff = 0, SmallAdjAmount = smallAdjAmount, Type = ""
            };
            // Both cutoff dates are 31 Mar 2024, the date the procedures below receive as their
            // cutoff.
            form.m_CMDate = new DateTime(2024, 3, 31);
            form.m_BKDate = new DateTime(2024, 3, 31);
            form.Show();
            Application.DoEvents();
            // The user names the account the adjustments go to.
            Field<TextBox>(form, "txtOtherAccount").Text = "000-6100-00";
            return form;
        }

        [Fact]
        public void SmallAdjustmentsArePreviewedThenCreatedAndPosted()
        {
            // The one row the small-difference procedure returns, shown as the preview grid's
            // single row.
            gp.Sql.Execute(gp.Db, @"
create table BANK_REC_SMALL_DIFF_MARK_TO_RECONCILE_SP (CMRECNUM int, CHEKBKID varchar(15), CMTRXNUM varchar(21), DSCRIPTN varchar(30), PAIDTORCVDFROM varchar(65));
insert into BANK_REC_SMALL_DIFF_MARK_TO_RECONCILE_SP values (41, 'OPERATING', '10232', 'Check 10232', 'ACME');");
            Queued("'S1', 1, 0, '', 'ADJCO', 'OPERATING', 'SAJ-10232', 5, '000-1100-00', '000-6100-00', 0.27, '2024-03-31', 'sa', 'S'");
            // 0.5 is the difference limit, sent as @DIFF 0.50.
            frmMoveToUnIdentified form = ForAll("S", "S", "Preview/Create Small Adjustments.", 0.5m);
            // The preview is loaded when the window opens, before any button is pressed.
            Assert.Equal(1, Field<UltraGrid>(form, "ultraGrid1").Rows.Count);

            Field<Button>(form, "btnProcess").PerformClick();

            // The first call, @SELECTONLY Y with other index 0, is the load preview made before
            // the account was typed; the second, N with index 20 for 000-6100-00, creates the
            // adjustments.
            Assert.Equal(new[] { "OPERATING|2024-03-31|0.50|sa|10|0|Y", "OPERATING|2024-03-31|0.50|sa|10|20|N" }, gp.Calls("BANK_REC_SMALL_DIFF_MARK_TO_RECONCILE_SP",
                "@BANK", "@CMCUTOFFDATE", "@DIFF", "@USERID", "@CASHINDEX", "@OTHERINDEX", "@SELECTONLY"));
            Assert.Equal(new[] { "OPERATING 5 SAJ-10232 0.27 000-6100-00" }, Posted());
            // The queued row is marked with status 1 and an empty error after its post.
            Assert.Equal(new[] { "S1|1|1|" }, gp.Calls("BANK_REC_UPDATE_BTPBANKRECECONNECTPROCESSED", "@SessionID", "@EntryNo", "@eConnectStatus", "@eConnectError"));
            Assert.Equal(new[] { "Do you want to create small adjustments?", "Small adjustments created successfully." }, gp.Boxes);
            // The window closes itself with DialogResult OK.
            Assert.Equal(DialogResult.OK, form.DialogResult);
        }

        [Fact]
        public void BankedNotBookedItemsAreMovedToPaidNoIssueAndPosted()
        {
            // One check, 10240, cleared at the bank for -212.40 with no book entry.
            gp.Sql.Execute(gp.Db, @"
create table BANK_REC_CHECKS_BANKED_NOT_BOOKED_SP (CheckNumber varchar(50), BankCode varchar(10), IDKEY int, POSITIVE_OR_NEGATIVE smallint,
    AMOUNT numeric(19,5), Comments varchar(100), TRXDATE datetime);
insert into BANK_REC_CHECKS_BANKED_NOT_BOOKED_SP values ('10240', '475', 9, -1, -212.40, '', '2024-03-21');");
            Queued("'M1', 1, 0, '', 'ADJCO', 'OPERATING', 'PNI-10240', 5, '000-1100-00', '000-6100-00', -212.40, '2024-03-21', 'sa', 'M'");
            frmMoveToUnIdentified form = ForAll("M", "UNIDF", "Preview/Move to Paid No Issue", 0);
            Assert.Equal(1, Field<UltraGrid>(form, "ultraGridBankData").Rows.Count);
            // This text follows the generated comment after a line break.
            Field<TextBox>(form, "txtUserComment").Text = "cashed, never booked";

            Field<Button>(form, "btnProcess").PerformClick();

            // The load preview passes zero indices and no comment; the move passes indices 10 and
            // 20 and a comment naming the user and the cutoff date in the add-in's default date
            // format, then the user's text on a new line.
            Assert.Equal(new[] { "OPERATING|2024-03-31|0|0||Y", "OPERATING|2024-03-31|10|20|This check is moved to Paid No Issue window by sa on "
                + new DateTime(2024, 3, 31).ToString(MonthlyBankRec.GetDefaultDateFormat()) + ".\ncashed, never booked|N" },
                gp.Calls("BANK_REC_CHECKS_BANKED_NOT_BOOKED_SP", "@BANK", "@CM_CUTOFFDATE", "@CASHACCOUNTINDEX", "@OTHERACCOUNTINDEX", "@COMMENT", "@SELECTONLY"));
            // The queued -212.40 is posted as a positive 212.40.
            Assert.Equal(new[] { "OPERATING 5 PNI-10240 212.40 000-6100-00" }, Posted());
            // Session M1 is also passed to the statement-processed update.
            Assert.Equal(new[] { "M1" }, gp.Calls("BANK_REC_UPDATE_GPCBANKRECSTATEMENTPROCESSED", "@SessionID"));
            Assert.Equal(new[] { "Do you want to move checks to unidentified?", "Checks moved to unidentified window successfully." }, gp.Boxes);
        }

        [Fact]
        public void ThreeDotsBrowsesTheCheckAndSavesAnEditedDescription()
        {
            MonthlyBankRec main = ShowMain();
            // CM20200 holds two transactions, but the browse procedure returns only 10232's row,
            // so only record 41 may change.
            gp.Sql.Execute(gp.Db, @"
create table CM20200 (CMRECNUM numeric(19,5), CHEKBKID char(15), CMTRXNUM char(21), DSCRIPTN char(31), paidtorcvdfrom char(65));
insert into CM20200 values (41, 'OPERATING', '10232', 'Check 10232', 'ACME');
insert into CM20200 values (42, 'OPERATING', '10233', 'Check 10233', 'ACME');
create table BANK_REC_CM20200_BROWSE_SP (CMRECNUM int, CHEKBKID varchar(15), CMTRXNUM varchar(21), DSCRIPTN varchar(30), PAIDTORCVDFROM varchar(65));
insert into BANK_REC_CM20200_BROWSE_SP values (41, 'OPERATING', '10232', 'Check 10232', 'ACME');");
            string caption = null;
            // The handler edits both text cells of the browsed row and closes the window without
            // pressing any button.
            gp.Answer(f => f is frmMoveToUnIdentified, f =>
            {
                caption = f.Text;
                UltraGridRow row = Field<UltraGrid>(f, "ultraGrid1").Rows[0];
                row.Cells["DSCRIPTN"].Value = "Office rent March";
                row.Cells["PAIDTORCVDFROM"].Value = "ACME Properties";
                f.Close();
            });

            // The ThreeDots cell of the check row opens the browse for that check.
            Click(Field<UltraGrid>(main, "dgChecks"), 0, "ThreeDots");

            Assert.Equal("Browse 10232", caption);
            Assert.Equal(new[] { "OPERATING|10232" }, gp.Calls("BANK_REC_CM20200_BROWSE_SP", "@BANK", "@CMTRXNUM"));
            // Record 41 takes both edits and 42 keeps its values; text columns are trimmed because
            // the char columns come back padded.
            Assert.Equal(new[] { "41|Office rent March|ACME Properties", "42|Check 10233|ACME" }, gp.Sql.Query(gp.Db,
                "select CMRECNUM, DSCRIPTN, paidtorcvdfrom from CM20200 order by CMRECNUM").Rows.Cast<System.Data.DataRow>()
                .Select(r => Convert.ToInt32(r[0]) + "|" + Convert.ToString(r[1]).Trim() + "|" + Convert.ToString(r[2]).Trim()));
            // Browsing and editing send no document.
            Assert.Empty(Posted());
        }

        /// <summary>Chooses a toolbar tool of the window by its caption.</summary>
        static void Choose(Form form, string caption)
        {
            // all is declared before it is assigned so the lambda can call itself: it yields each
            // item followed by every item of its dropdowns, at any depth.
            Func<ToolStripItemCollection, IEnumerable<ToolStripItem>> all = null;
            all = items => items.Cast<ToolStripItem>().SelectMany(i => new[] { i }.Concat(i is ToolStripDropDownItem ? all(((ToolStripDropDownItem)i).DropDownItems) : new ToolStripItem[0]));
            Func<Control, IEnumerable<Control>> controls = null;
            // The same recursion over child controls, so toolstrips inside panels are found too.
            controls = c => c.Controls.Cast<Control>().SelectMany(inner => new[] { inner }.Concat(controls(inner)));
            // The first tool whose text equals the caption is clicked; if none does, First throws
            // InvalidOperationException.
            controls(form).OfType<ToolStrip>().SelectMany(t => all(t.Items)).First(i => i.Text == caption).PerformClick();
            Application.DoEvents();
        }

        [Fact]
        public void PaidNoIssueItemIsReversedAndPostedAndAllEqualItemsAreReversed()
        {
            // The reversal's other account comes from UNIDFOPERATINGOTHER, 000-6100-00, index 20;
            // of the two Paid No Issue items, 10240 has no difference and 10251 cleared at 80.00
            // against 75.00 booked.
            gp.Sql.Execute(gp.Db, Month + @"
create table PR_APPLICATIONPARAMETERSSELECT (AppParamShortName varchar(50), AppParamValue varchar(100));
insert into PR_APPLICATIONPARAMETERSSELECT values ('UNIDFOPERATINGOTHER', '000-6100-00');
create table BANK_REC_UNINDENTIFY_CHECKS_BROWSE_SP (CHECK_NUMBER varchar(50), CHECK_CLEARED_DATE datetime, CHECK_CLEARED_AMOUNT money,
    TRXAMNT money, ID_KEY int, CMTrxNum varchar(21), DIFF money, CLRDAMT money);
insert into BANK_REC_UNINDENTIFY_CHECKS_BROWSE_SP values ('10240', '2024-03-21', 212.40, 212.40, 9, 'PNI-10240', 0, 0);
insert into BANK_REC_UNINDENTIFY_CHECKS_BROWSE_SP values ('10251', '2024-03-26', 80.00, 75.00, 11, 'PNI-10251', 5, 0);");
            // Read back after the reversal; its accounts run the other way from the move, debit
            // 000-6100-00 and credit 000-1100-00.
            Queued("'R1', 1, 0, '', 'ADJCO', 'OPERATING', 'REV-10240', 5, '000-6100-00', '000-1100-00', -212.40, '2024-03-21', 'sa', 'R'");
            // What the main window's Paid No Issue Trx tool opens.
            frmUnidentifiedTrx form = new frmUnidentifiedTrx();
            form.Show();
            Application.DoEvents();
            UltraGrid grid = Field<UltraGrid>(form, "dgUnidentifiedChecks");
            Assert.Equal(2, grid.Rows.Count);
            // The bank cleared total is the sum of both cleared amounts, 212.40 + 80.00 = 292.40,
            // in the current culture's currency format.
            Assert.Equal(292.40m.ToString("C"), Field<TextBox>(form, "txtBankCleared").Text);

            Click(grid, 0, "ReverseTrx");

            // The reversal is a type 0 adjustment of the item's 212.40 with its sign turned, on
            // its cleared date.
            Assert.Equal(new[] { "OPERATING|PNI-10240|-212.40|2024-03-21|0|Reverse : PNI-10240|10|20" }, gp.Calls("BANK_REC_CM_ADJUSTMENTS_SP",
                "@BANK", "@CMTRXNUM", "@AMOUNT", "@TRXDATE", "@TYPE", "@PAIDTO", "@CASHACCOUNTINDEX", "@OTHERACCOUNTINDEX"));
            // The queued -212.40 is again posted as 212.40, now to 000-1100-00.
            Assert.Equal(new[] { "OPERATING 5 REV-10240 212.40 000-1100-00" }, Posted());
            // The item with ID_KEY 9 is marked identified today and reversed on 21 Mar with amount
            // -212.40.
            Assert.Equal(new[] { DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "|-212.40|2024-03-21|9" },
                gp.Calls("BANK_REC_TRX_UNIDENTIFIED_UPDATE", "@IDENTIFYDATE", "@AMOUNT", "@REVERSEDATE", "@IDKEY"));
            // Only the confirmation: a single reversal shows no success box.
            Assert.Equal(new[] { "Do you want to reverse this document?" }, gp.Boxes);

            Choose(form, "Reverse All Equal");

            // Reverse All Equal passes the bank, both cutoff dates and an empty user.
            Assert.Equal(new[] { "OPERATING|2024-03-31|2024-03-31|" },
                gp.Calls("BANK_REC_CHECKS_UNIDENTIFY_REVERSE_EQUAL_SP", "@BANK", "@CM_CUTOFFDATE", "@BKCUTOFFDATE", "@USER"));
            // The browse is called three times: on load, after the single reversal and after
            // Reverse All Equal.
            Assert.Equal(3, gp.Calls("BANK_REC_UNINDENTIFY_CHECKS_BROWSE_SP", "@BANK").Count);
        }

        [Fact]
        public void ZbaTransferPostsEachSweepAndMarksItsSessionOnlyWithTheIntegrationServiceRunning()
        {
            // Two sweeps of session Z1: ZBA-0328 for -1500 as type 6 and ZBA-0329 for 400 as type
            // 3, each row also carrying the queue columns the post reads.
            gp.Sql.Execute(gp.Db, @"
create table BANK_REC_TRANSFER_ZBA_TO_GP_SP (CHECK_NUMBER varchar(50), ID_KEY int, POSITIVE_OR_NEGATIVE int,
    ACCOUNT_INDEX_FROM_COMP_DEBIT int, ACCOUNT_INDEX_FROM_COMP_CREDIT int, SessionID varchar(100), EntryNo int, eConnectStatus int,
    eConnectError varchar(255), Company varchar(5), CHECKBOOKID varchar(15), CMTRXNUM varchar(21), CMTRXTYPE smallint,
    ACTNUMST_DEBIT varchar(129), ACTNUMST_CREDIT varchar(129), AMOUNT numeric(19,5), TRXDATE datetime);
insert into BANK_REC_TRANSFER_ZBA_TO_GP_SP values ('ZBA-0328', 7, -1, 10, 0, 'Z1', 1, 0, '', 'ADJCO', 'OPERATING', 'ZBA-0328', 6,
    '000-1100-00', '000-6100-00', -1500, '2024-03-28');
insert into BANK_REC_TRANSFER_ZBA_TO_GP_SP values ('ZBA-0329', 8, 1, 0, 10, 'Z1', 2, 0, '', 'ADJCO', 'OPERATING', 'ZBA-0329', 3,
    '000-1100-00', '000-6100-00', 400, '2024-03-29');");
            // The service name file stands where the code looks for it: the AddIns folder beside the program.
            string addIns = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "AddIns");
            string serviceFile = Path.Combine(addIns, "eConnectServiceName.txt");
            // Records whether the test creates the file and the folder, so finally removes only
            // what it made.
            bool placed = !File.Exists(serviceFile), madeFolder = !Directory.Exists(addIns);
            Directory.CreateDirectory(addIns);
            try
            {
                // What the main window's Transfer SWEEP/ZBA tool hands over.
                frmZBA zba = new frmZBA
                {
                    m_LastBankRecDate = new DateTime(2024, 2, 29), m_BKDate = new DateTime(2024, 3, 31),
                    m_CMDate = new DateTime(2024, 3, 31), m_CheckBookID = "OPERATING", m_User = ""
                };
                // Loading calls the transfer procedure with @SELECTONLY Y and lists both sweeps.
                zba.Show();
                Application.DoEvents();
                Assert.Equal(2, Field<UltraGrid>(zba, "ultraGridBankData").Rows.Count);

                // A service name other than the integration service: the transfer stops with a box
                // before any procedure call or post.
                File.WriteAllText(serviceFile, "SomeOtherService");
                Field<Button>(zba, "btnZBA").PerformClick();
                Assert.Empty(Posted());
                Assert.Equal("Please verify that Microsoft Dynamics GP eConnect services is installed and it is running.", gp.Boxes.Single());

                // Naming the service ServiceController reports as the integration service lets the
                // transfer run.
                File.WriteAllText(serviceFile, System.ServiceProcess.ServiceController.IntegrationServiceName);
                Field<Button>(zba, "btnZBA").PerformClick();

                // Y on load, N for the transfer, then Y for the reload after it; the refused
                // attempt added no call.
                Assert.Equal(new[] { "Y", "N", "Y" }, gp.Calls("BANK_REC_TRANSFER_ZBA_TO_GP_SP", "@SELECTONLY"));
                // The transfer runs from the last reconciliation date to the CM cutoff.
                Assert.Equal("OPERATING|2024-02-29|2024-03-31", gp.Calls("BANK_REC_TRANSFER_ZBA_TO_GP_SP", "@BANK", "@STARTDATE", "@CMCUTOFFDATE")[1]);
                // Each sweep is posted with its own type and without sign, both against
                // 000-1100-00.
                Assert.Equal(new[] { "OPERATING 6 ZBA-0328 1500.00 000-1100-00", "OPERATING 3 ZBA-0329 400.00 000-1100-00" }, Posted());
                // Each sweep row is marked processed with status 1, and the session once on the
                // statement side.
                Assert.Equal(new[] { "Z1|1|1|", "Z1|2|1|" },
                    gp.Calls("BANK_REC_UPDATE_BTPBANKRECECONNECTPROCESSED", "@SessionID", "@EntryNo", "@eConnectStatus", "@eConnectError"));
                Assert.Equal(new[] { "Z1" }, gp.Calls("BANK_REC_UPDATE_GPCBANKRECSTATEMENTPROCESSED", "@SessionID"));
            }
            finally
            {
                // Leaves a file or folder that was there before the test in place.
                if (placed) File.Delete(serviceFile);
                if (madeFolder) Directory.Delete(addIns);
            }
        }
    }
}
