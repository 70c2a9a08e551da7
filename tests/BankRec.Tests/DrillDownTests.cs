/*
 * Opens the summary and setup windows directly, as the main window's tools would, against a
 * GpCompany whose tables are named after the procedures the windows call and hold the rows those
 * calls return. Each test clicks grid cells or buttons, then checks which windows opened, which
 * procedures were called with which parameters and what ended up in the fields. Dialogs that open
 * modally are handled by gp.Answer handlers registered before the click.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BankRec;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace BankRec.Tests
{
    /// <summary>
    /// The Reconciliation Summary's drill-down from a CM/GL line to its documents and from a
    /// document to its GL journal entries, and the GL account lookup of the setup window.
    /// </summary>
    public class DrillDownTests : IDisposable
    {
        /// <summary>
        /// The CMTRX line is type 3 with a DrillDown of 40, matching TRX0007, whose CM amount 250
        /// and GL amount 210 differ by 40; the six GP grid lines sort 1 to 6, so row 3 is
        /// Outstanding and row 4 Statement; the two accounts give the account lookup two rows.
        /// </summary>
        readonly GpCompany gp = new GpCompany("SUMMARYCO", @"
create table BANK_REC_POPULATE_CHECKBOOK_SP (CHEKBKID varchar(15), DSCRIPTN varchar(30), LastClearedDate datetime);
insert into BANK_REC_POPULATE_CHECKBOOK_SP values ('FIRSTBANK', 'First Bank Operating', '2024-02-29');
create table BANK_REC_COMPARE_CM_GL_SP (SOURCDOC varchar(20), DEBITAMT numeric(19,5), CRDTAMNT numeric(19,5), TYPE int,
    Total numeric(19,5), Diff numeric(19,5), DrillDown numeric(19,5), Sort int, CM_GL varchar(2));
insert into BANK_REC_COMPARE_CM_GL_SP values ('CMDEP', 1000, 0, 1, 1000, 0, 0, 1, 'CM');
insert into BANK_REC_COMPARE_CM_GL_SP values ('CMTRX', 0, 250, 3, -250, 40, 40, 2, 'CM');
create table BANK_REC_GET_GP_GRID (GPCHeaderDesc varchar(50), GPCTotal numeric(19,5), GreatPlainsTotal numeric(19,5), GPCDesc varchar(50),
    Variance numeric(19,5), Sort int, ErrorMessage varchar(100));
insert into BANK_REC_GET_GP_GRID values ('Bank', 0, 0, '', 0, 1, ''), ('Book', 0, 0, '', 0, 2, ''), ('Cleared', 0, 0, '', 0, 3, ''),
    ('Outstanding', 0, 0, '', 0, 4, ''), ('Statement', 0, 0, '', 0, 5, ''), ('Voided', 0, 0, '', 0, 6, '');
create table BANK_REC_ERROR_DRILLDOWN_SP (Type int, DOCNO_CM varchar(20), AMOUNT_CM numeric(19,5), DOCNO_GL varchar(20),
    AMOUNT_GL numeric(19,5), DIFF numeric(19,5), Error varchar(100));
insert into BANK_REC_ERROR_DRILLDOWN_SP values (3, 'TRX0007', 250, 'TRX0007', 210, 40, 'Amounts differ');
insert into BANK_REC_ERROR_DRILLDOWN_SP values (3, 'TRX0009', 0, 'TRX0009', 0, 0, 'Posted to another account');
create table BANK_REC_GET_JRNENTRY_LIST (JRNENTRY int, ORDOCNUM varchar(20), ACTNUMST varchar(40), DEBITAMT numeric(19,5), CRDTAMNT numeric(19,5), NOTEINDX numeric(19,5));
insert into BANK_REC_GET_JRNENTRY_LIST values (812, 'TRX0007', '000-1100-00', 0, 210, 0);
create table PR_POPULATEACCOUNTS (ACTINDX int, ACTNUMST varchar(40));
insert into PR_POPULATEACCOUNTS values (5, '000-1100-00');
insert into PR_POPULATEACCOUNTS values (9, '000-6500-00');");

        public void Dispose()
        {
            gp.Dispose();
        }

        static UltraGrid Grid(Form form, string name)
        {
            return (UltraGrid)GpCompany.Field(form, name);
        }

        /// <summary>What a click on the cell does: the grid's view enters it and clicks it.</summary>
        static void Click(UltraGrid grid, int row, string key)
        {
            // Same as the adjustment tests' Click: CurrentCell is set as a real click would leave
            // it, then the protected OnCellClick of the grid's single inner DataGridView is raised
            // by reflection.
            DataGridView view = grid.Controls.OfType<DataGridView>().Single();
            view.CurrentCell = view.Rows[row].Cells[key];
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(view, new object[] { new DataGridViewCellEventArgs(view.Columns[key].Index, row) });
            Application.DoEvents();
        }

        [Fact]
        public void SummaryLineDrillsDownToItsDocumentsAndADocumentToItsJournalEntries()
        {
            // What the main window's Reconciliation Summary tool hands over.
            frmMonthlySummary summary = new frmMonthlySummary
            {
                CheckBookId = "FIRSTBANK", DateFirst = new DateTime(2024, 3, 1), DateLast = new DateTime(2024, 3, 31), CMDate = new DateTime(2024, 3, 31)
            };
            // Showing loads the summary grids; the CM grid lists the two compare rows.
            summary.Show();
            Application.DoEvents();
            UltraGrid cm = Grid(summary, "ultraGridCM");
            Assert.Equal(2, cm.Rows.Count);

            // Row 1 is the CMTRX line; its TYPE, 3, is what the drill-down procedure receives.
            Click(cm, 1, "DrillDown");

            // The drill-down is not answered through gp.Answer, so it is found among the open
            // forms; Single fails if it opened twice or not at all.
            frmErrorDrillDown drillDown = Application.OpenForms.OfType<frmErrorDrillDown>().Single();
            Assert.Equal(new[] { "FIRSTBANK|2024-03-01|2024-03-31|3" },
                gp.Calls("BANK_REC_ERROR_DRILLDOWN_SP", "@BANK", "@MONTH_DATE_FROM", "@MONTH_DATE_TO", "@TYPE"));
            UltraGrid documents = Grid(drillDown, "ultraGrid1");
            // Decimal cells are cut to whole numbers with decimal.ToInt32, so 210.00000 reads 210;
            // the GL side of each document is listed.
            Assert.Equal(new[] { "TRX0007|210|40|Amounts differ", "TRX0009|0|0|Posted to another account" },
                documents.Rows.Cast<UltraGridRow>().Select(r => string.Join("|", new[] { "DOCNO_GL", "AMOUNT_GL", "DIFF", "Error" }
                    .Select(k => Convert.ToString(r.Cells[k].Value is decimal ? decimal.ToInt32((decimal)r.Cells[k].Value) : r.Cells[k].Value)))));

            // A GL document number cell opens that document's journal entries.
            Click(documents, 0, "DOCNO_GL");

            frmGLLookup journal = Application.OpenForms.OfType<frmGLLookup>().Single();
            Assert.Equal("Journal Entry for TRX0007", journal.Text);
            // The journal query uses the same month dates and the document number.
            Assert.Equal(new[] { "FIRSTBANK|2024-03-01|2024-03-31|TRX0007" },
                gp.Calls("BANK_REC_GET_JRNENTRY_LIST", "@BANK", "@STARTDATE", "@ENDDATE", "@ORDOCNUM"));
            Assert.Equal(812, Convert.ToInt32(Grid(journal, "ultraGrid1").Rows[0].Cells["JRNENTRY"].Value));
            // No box comes up on the way.
            Assert.Empty(gp.Boxes);
        }

        [Fact]
        public void SummaryTotalsOpenTheOutstandingChecksReportRequestAndTheStatementInformation()
        {
            // Outstanding (sort 4) gets a total of 120, and the statement info row carries a
            // variance of 15.
            gp.Sql.Execute(gp.Db, @"
update BANK_REC_GET_GP_GRID set GPCTotal = 120 where Sort = 4;
create table BANK_REC_GET_BANK_STATEMENT_INFO (CHEKBKID varchar(15), StmntDate datetime, StmntBal numeric(19,5), StatementVariance numeric(19,5));
insert into BANK_REC_GET_BANK_STATEMENT_INFO values ('FIRSTBANK', '2024-03-31', 10500, 15);");
            frmMonthlySummary summary = new frmMonthlySummary { CheckBookId = "FIRSTBANK", DateFirst = new DateTime(2024, 3, 1), DateLast = new DateTime(2024, 3, 31) };
            summary.Show();
            Application.DoEvents();
            string request = null;
            decimal variance = 0;
            // Both windows are answered as they open: the report request text and the statement
            // variance are kept, then each window closes.
            gp.Answer(f => f is frmReportSSRS, f => { request = ((TextBox)GpCompany.Field(f, "txtReportRequest")).Text; f.Close(); });
            gp.Answer(f => f is frmBankStatementInfo, f => { variance = (decimal)Grid(f, "ultraGrid1").Rows[0].Cells["StatementVariance"].Value; f.Close(); });

            // The Outstanding line's GPCTotal opens the outstanding checks report; the Statement
            // line's GreatPlainsTotal opens the statement information.
            Click(Grid(summary, "ultraGridGP"), 3, "GPCTotal");
            Click(Grid(summary, "ultraGridGP"), 4, "GreatPlainsTotal");

            // The request carries the checkbook and the month's first and last day as yyyy-MM-dd.
            Assert.Equal("http://localhost/ReportServer?/OutStanding%20Checks%20Report&rs:Command=Render&BANK=FIRSTBANK&STARTDATE=2024-03-01&ENDDATE=2024-03-31", request);
            // The statement date is sent as 1 Jan 1900 and @RECOND as 0.
            Assert.Equal(new[] { "FIRSTBANK|2024-03-01|2024-03-31|1900-01-01|0" },
                gp.Calls("BANK_REC_GET_BANK_STATEMENT_INFO", "@BANK", "@DATESTART", "@DATEEND", "@STMNTDATE", "@RECOND"));
            Assert.Equal(15m, variance);
        }

        /// <summary>
        /// Each case opens one lookup from a field holding 1 and picks the lookup's second row:
        /// account 000-6500-00 or segment 2, while Cancel leaves 1.
        /// </summary>
        [Theory]
        [InlineData("btnGLAccountLookup1", "txtDAccount", "btnOK", "000-6500-00")]
        [InlineData("btnMEMSegmentLookup", "txtMemSegment", "btnOK", "2")]
        [InlineData("btnMEMSegmentLookup", "txtMemSegment", "btnCancel", "1")]
        public void SetupLookupsPutTheChosenItemInTheFieldAndCancelKeepsIt(string lookup, string fieldName, string button, string expected)
        {
            // Stored as DataEncryption gives it, with single quotes doubled so the text fits the
            // SQL literal below.
            string password = new DataEncryption().Encrypt("secret").Replace("'", "''");
            gp.Sql.Execute(gp.Db, @"
create table SY00300 (SGMTNUMB smallint, SGMTNAME varchar(15));
insert into SY00300 values (1, 'Entity');
insert into SY00300 values (2, 'Main Account');
create table PR_APPLICATIONPARAMETERSSELECT (AppParamShortName varchar(50), AppParamValue varchar(100));
insert into PR_APPLICATIONPARAMETERSSELECT values ('Admin', '" + password + "');");
            // What the main window's Setup Options tool opens; the lookups unlock with the password.
            frmSetup setup = new frmSetup { CheckBookID = "FIRSTBANK" };
            setup.Show();
            Application.DoEvents();
            ((TextBox)GpCompany.Field(setup, "txtPassword")).Text = "secret";
            ((Button)GpCompany.Field(setup, "btnValidatePassword")).PerformClick();
            TextBox field = (TextBox)GpCompany.Field(setup, fieldName);
            // The field starts at 1 so a cancelled lookup can be seen to keep it.
            field.Text = "1";
            int listed = 0;
            // For either lookup window: count its rows, make the second row active and press the
            // chosen button.
            gp.Answer(f => f is frmGLAccountLookup || f is frmSegmentLookup, f =>
            {
                UltraGrid items = Grid(f, "ultraGrid1");
                listed = items.Rows.Count;
                items.ActiveRow = items.Rows[1];
                ((Button)GpCompany.Field(f, button)).PerformClick();
            });

            ((Button)GpCompany.Field(setup, lookup)).PerformClick();

            // Both lookups list two items, two accounts or two segments.
            Assert.Equal(2, listed);
            Assert.Equal(expected, field.Text);
        }
    }
}
