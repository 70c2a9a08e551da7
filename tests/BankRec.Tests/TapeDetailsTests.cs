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
        private static T Control<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        [Fact]
        public void AutoNumberedDocumentNumbersAreSavedForEachTapeRow()
        {
            string folder = Path.Combine(Path.GetTempPath(), "tapedetails-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                using (TdsServer sql = new TdsServer(folder))
                {
                    sql.Start();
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
                    closer.Tick += (s, e) => { foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) open.Close(); };
                    closer.Start();
                    frmTapeDetails form = new frmTapeDetails { BANK = "OPERATING", ID_KEY = 0, CHECK_NUMBER = "0", COUNT = "2" };
                    form.Show();
                    Application.DoEvents();
                    Assert.Equal(2, Control<UltraGrid>(form, "dgTapeDetails").Rows.Count);

                    Control<TextBox>(form, "txtSequence").Text = "100";
                    Control<Button>(form, "btnAuto").PerformClick();
                    Control<Button>(form, "btnSave").PerformClick();
                    closer.Stop();

                    Assert.True(form.IsDisposed);
                    var saved = sql.Calls("TAPECO").Where(c => c.Name == "BANK_REC_UPDATE_TAPE_DETAILS")
                        .Select(c => string.Join(",", c.Parameters.Select(p => p.Key + "=" + p.Value))).ToList();
                    Assert.Equal(new[]
                    {
                        "@CHECKBOOKID=OPERATING,@ID_KEY=7,@CHECK_NUMBER_USER_INPUT=100",
                        "@CHECKBOOKID=OPERATING,@ID_KEY=9,@CHECK_NUMBER_USER_INPUT=101"
                    }, saved);
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
