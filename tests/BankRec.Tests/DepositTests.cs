using System;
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
        readonly GpCompany gp = new GpCompany("DEPOSITCO", @"
create table BANK_REC_GET_USER_CHECKBOOKID (CHECKBOOKID varchar(15));
insert into BANK_REC_GET_USER_CHECKBOOKID values ('FIRSTBANK');
create table BANK_REC_GET_DATE_RANGES (CHEKBKID varchar(15), DAYS_BEFORE smallint, DAYS_AFTER smallint);
insert into BANK_REC_GET_DATE_RANGES values ('FIRSTBANK', 10, 20);
create table BANK_REC_UPDATE_DEPOSITNO__SP (Selected bit, CMTrxNum varchar(21), GLPOSTDATE datetime, TRXAMNT numeric(19,5),
    CHECK_CLEARED_AMOUNT numeric(19,5), CHECK_NUMBER varchar(21), CHECK_NUMBER_USER_INPUT varchar(21), CHECK_CLEARED_DATE datetime,
    CheckCount int, DATE_DIF varchar(10), PAYERPAYEE varchar(65), DSCRIPTN varchar(31), ID_KEY int);
insert into BANK_REC_UPDATE_DEPOSITNO__SP values (1, 'DEP0007', '2024-03-04', 500, 500, '7001', '', '2024-03-05', 0, '1', 'STORE', 'Deposit', 41);
insert into BANK_REC_UPDATE_DEPOSITNO__SP values (1, 'DEP0008', '2024-03-11', 250, 250, '7002', '', '2024-03-12', 0, '1', 'STORE', 'Deposit', 42);");

        public void Dispose()
        {
            gp.Dispose();
        }

        static T Field<T>(object owner, string name)
        {
            return (T)GpCompany.Field(owner, name);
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
            string caption = type == "C" ? "Check #(s)" : "Deposit #(s)";
            int shown = -1;
            gp.Answer(f => f is frmUpdateCheckDepositNumber, f =>
            {
                UltraGrid grid = Field<UltraGrid>(f, "ultraGrid1");
                shown = grid.Rows.Count;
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
            form.BKCutOffDate = type == "C" ? new DateTime(2024, 3, 31) : new DateTime(2024, 4, 5);
            form.Type = type;
            form.ShowDialog();

            Assert.Equal(2, shown);
            Assert.Equal(new[] { "FIRSTBANK|2024-03-31|" + (type == "C" ? "2024-03-31" : "2024-04-05") + "|" + type + "|Y" },
                gp.Calls("BANK_REC_UPDATE_DEPOSITNO__SP", "@BANK", "@CUTOFFDATE", "@BKCUTOFFDATE", "@TYPE", "@SELECTONLY").Distinct().Where(c => c.EndsWith("|Y")));
            Assert.Equal(bulk == null ? new string[0] : new[] { bulk },
                gp.Calls("BANK_REC_UPDATE_DEPOSITNO__SP", "@BANK", "@CUTOFFDATE", "@BKCUTOFFDATE", "@TYPE", "@SELECTONLY").Where(c => c.EndsWith("|N")));
            Assert.Equal(untickFirst ? new[] { "DEP0008|42" } : new string[0],
                gp.Calls("BANK_REC_UPDATE_INDIVIDUAL_DEPOSITNO_SP", "@CMTrxNum", "@ID_KEY"));
            Assert.Equal(new[] { "Do you want to update " + caption + "?", (untickFirst ? 1 : 0) + " " + caption + " updated successfully." }, gp.Boxes);
            Assert.Contains("FIRSTBANK|10|20", gp.Calls("BANK_REC_UPDATE_DATE_RANGES", "@CHEKBKID", "@DAYS_BEFORE", "@DAYS_AFTER"));
        }
    }
}
