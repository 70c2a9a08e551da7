using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BankRec;
using Infragistics.Win.UltraWinGrid;
using Microsoft.Dexterity;
using Microsoft.Dexterity.Applications;
using SqlServerStandIn;
using Xunit;

namespace BankRec.Tests
{
    /// <summary>
    /// The bank transaction details window: its tape rows come from BANK_REC_GET_TAPE_DETAILS
    /// into the reconcile data set, and the document numbers typed or numbered there are written
    /// back row by row.
    /// </summary>
    public class TapeDetailsTests
    {
        /// <summary>
        /// Reads a private instance field of the form by name. The cast throws if the field is not
        /// a T, and GetValue on a null FieldInfo throws if no field has that name.
        /// </summary>
        private static T Control<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>Opens the window on two tape rows of the bank line, as the main grid does (by check number), while a timer closes any box it opens.</summary>
        private static void WithTapeDetails(Action<TdsServer, frmTapeDetails> test)
        {
            string folder = Path.Combine(Path.GetTempPath(), "tapedetails-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                using (TdsServer sql = new TdsServer(folder))
                {
                    sql.Start();
                    // Both rows share bank, date, code ZBA and check number '0'. They differ only
                    // in ID_KEY (7 and 9) and amount (500 and 20.5), so the assertions tell the
                    // rows apart by ID_KEY.
                    sql.Execute("TAPECO", @"
create table BANK_REC_GET_TAPE_DETAILS (BANK varchar(15), CHECK_CLEARED_DATE datetime, BANK_CODE varchar(10),
    TRANSACTION_DESCRIPTION varchar(100), CHECK_CLEARED_AMOUNT numeric(19,5), CHECK_NUMBER varchar(20),
    CHECK_NUMBER_USER_INPUT varchar(20), ID_KEY int, AdditionalInfo varchar(50));
insert into BANK_REC_GET_TAPE_DETAILS values ('OPERATING', '2020-02-03', 'ZBA', 'FUNDS TRANSFER 123', 500, '0', '', 7, '');
insert into BANK_REC_GET_TAPE_DETAILS values ('OPERATING', '2020-02-03', 'ZBA', 'FUNDS TRANSFER 124', 20.5, '0', '', 9, '');");
                    Dynamics.Globals.IntercompanyId.Value = "TAPECO";
                    Dynamics.Globals.SystemDatabaseName.Value = "DYNAMICS";
                    Dynamics.Globals.SqlDataSourceName.Value = "TAPES";
                    Dynamics.Globals.UserId.Value = "sa";
                    Dynamics.Globals.SqlPassword.Value = "sa";
                    GPConnection.DataSources["TAPES"] = "127.0.0.1," + sql.Port;
                    GPAddIn.CloseConnection();

                    // A failed load or save shows a modal box; closing it lets the test fail instead of hang.
                    Timer closer = new Timer { Interval = 500 };
                    // ToList copies the modal forms first, because closing one changes
                    // Application.OpenForms while it is being enumerated.
                    closer.Tick += (s, e) => { foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) open.Close(); };
                    closer.Start();
                    // ID_KEY 0 with CHECK_NUMBER "0" and COUNT "2" should select both seeded rows,
                    // and the row count check below confirms that before the test body runs.
                    frmTapeDetails form = new frmTapeDetails { BANK = "OPERATING", ID_KEY = 0, CHECK_NUMBER = "0", COUNT = "2" };
                    try
                    {
                        form.Show();
                        // Processes the messages queued by Show before the grid is inspected.
                        Application.DoEvents();
                        Assert.Equal(2, Control<UltraGrid>(form, "dgTapeDetails").Rows.Count);
                        test(sql, form);
                    }
                    finally
                    {
                        // Stopping the timer before disposal keeps the handler from running
                        // afterwards, and the form is disposed even when an assertion throws.
                        closer.Stop();
                        form.Dispose();
                    }
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        private static string[] Saved(TdsServer sql, string procedure)
        {
            return sql.Calls("TAPECO").Where(c => c.Name == procedure)
                .Select(c => string.Join(",", c.Parameters.Select(p => p.Key + "=" + p.Value))).ToArray();
        }

        [Fact]
        public void AutoNumberedDocumentNumbersAreSavedForEachTapeRow()
        {
            WithTapeDetails((sql, form) =>
            {
                // Starting at 100, Auto numbers the rows 100 and 101 in grid order (ID_KEY 7, then
                // 9). Save must write one update per row and close the form.
                Control<TextBox>(form, "txtSequence").Text = "100";
                Control<Button>(form, "btnAuto").PerformClick();
                Control<Button>(form, "btnSave").PerformClick();

                Assert.True(form.IsDisposed);
                Assert.Equal(new[]
                {
                    "@CHECKBOOKID=OPERATING,@ID_KEY=7,@CHECK_NUMBER_USER_INPUT=100",
                    "@CHECKBOOKID=OPERATING,@ID_KEY=9,@CHECK_NUMBER_USER_INPUT=101"
                }, Saved(sql, "BANK_REC_UPDATE_TAPE_DETAILS"));
            });
        }

        [Fact]
        public void BrEntryNumbersTheChosenRowAndOpensTheBankTransactionEntry()
        {
            WithTapeDetails((sql, form) =>
            {
                // OnCellClick is protected, so it is invoked through reflection on the grid's
                // inner view. Row index 1 is the second seeded row (ID_KEY 9, amount 20.5).
                DataGridView view = Control<UltraGrid>(form, "dgTapeDetails").Controls.OfType<DataGridView>().Single();
                typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(view, new object[] { new DataGridViewCellEventArgs(view.Columns["BR Entry"].Index, 1) });

                // The expected number is EB followed by the row's code ZBA, its date 20200203 and
                // its ID_KEY 9. The entry window must show that number and the row's amount, and
                // it is closed so no window outlives the test.
                Assert.Equal(new[] { "@CHECKBOOKID=OPERATING,@ID_KEY=9,@CHECK_NUMBER_USER_INPUT=EBZBA202002039" },
                    Saved(sql, "BANK_REC_UPDATE_USER_INPUT_CHECK_NO"));
                Form entry = Dynamics.Forms.CmTransactionEntry.Window;
                Assert.Equal("EBZBA202002039|20.50000", entry.Controls.Find("CmTrxNumber", true).Single().Text + "|" +
                    entry.Controls.Find("LocalTrxAmount", true).Single().Text);
                entry.Close();
            });
        }
    }
}
