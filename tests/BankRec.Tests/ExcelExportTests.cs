using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using BankRec;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace BankRec.Tests
{
    /// <summary>
    /// Print and export dialog: Export to Excel asks for a file name and writes the grid it was
    /// given - its visible columns under their captions, and its rows - to that file.
    /// </summary>
    public class ExcelExportTests
    {
        private static T Field<T>(object owner, Type type, string name)
        {
            return (T)type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        [Fact]
        public void ExportWritesTheGridsVisibleColumnsAndRows()
        {
            DataSet data = new DataSet();
            DataTable checks = data.Tables.Add("CHECKS");
            checks.Columns.Add("ID_KEY", typeof(int));
            checks.Columns.Add("DSCRIPTN", typeof(string));
            checks.Columns.Add("TRXAMNT", typeof(decimal));
            checks.Rows.Add(7, "FUNDS TRANSFER 123", 500m);
            checks.Rows.Add(9, "SERVICE FEE", -20.5m);

            UltraGrid grid = new UltraGrid();
            ((ISupportInitialize)grid).BeginInit();
            grid.DataMember = "CHECKS";
            grid.DataSource = data;
            UltraGridBand band = new UltraGridBand("CHECKS", -1);
            UltraGridColumn id = new UltraGridColumn("ID_KEY");
            id.Hidden = true;
            UltraGridColumn description = new UltraGridColumn("DSCRIPTN");
            description.Header.Caption = "Description";
            UltraGridColumn amount = new UltraGridColumn("TRXAMNT");
            amount.Header.Caption = "Amount";
            band.Columns.AddRange(new object[] { id, description, amount });
            grid.DisplayLayout.BandsSerializer.Add(band);
            ((ISupportInitialize)grid).EndInit();

            string file = Path.Combine(Path.GetTempPath(), "export-" + Guid.NewGuid().ToString("N") + ".xls");
            frmPrint print = new frmPrint { PrintGrid = grid };
            try
            {
                print.Show();
                Application.DoEvents();

                // The save dialog is modal; this timer types the file name into it and presses Save.
                SaveFileDialog dialog = Field<SaveFileDialog>(print, typeof(frmPrint), "dlgSaveDFAS");
                Timer answer = new Timer { Interval = 200 };
                answer.Tick += delegate
                {
                    Form dialogForm = Field<Form>(dialog, typeof(FileDialog), "form");
                    if (dialogForm == null || !dialogForm.Visible)
                        return;
                    answer.Stop();
                    Field<ComboBox>(dialog, typeof(FileDialog), "fileNameComboBox").Text = file;
                    Field<Button>(dialog, typeof(FileDialog), "openSaveButton").PerformClick();
                };
                answer.Start();
                try
                {
                    Field<Button>(print, typeof(frmPrint), "cmdExport").PerformClick();
                }
                catch (Win32Exception)
                {
                    // Opening the written file needs a shell handler for .xls, which this machine lacks.
                }
                answer.Stop();

                Assert.True(File.Exists(file));
                XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";
                string[][] rows = XDocument.Load(file).Descendants(ss + "Row")
                    .Select(r => r.Elements(ss + "Cell").Select(c => (string)c.Element(ss + "Data")).ToArray()).ToArray();
                Assert.Equal(new[] { "Description", "Amount" }, rows[0]);
                Assert.Equal(new[] { "FUNDS TRANSFER 123", "500" }, rows[1]);
                Assert.Equal(new[] { "SERVICE FEE", "-20.5" }, rows[2]);
                Assert.Equal(3, rows.Length);
            }
            finally
            {
                print.Dispose();
                if (File.Exists(file))
                    File.Delete(file);
            }
        }
    }
}
