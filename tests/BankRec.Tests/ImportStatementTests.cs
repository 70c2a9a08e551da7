/*
 * Drives the add-in's statement import end to end against a TdsServer started for each test, then
 * checks the procedure calls that server recorded and the files left on disk. GpCompany builds the
 * company: it starts the server, runs the table script, points the add-in's data source and host
 * globals at it, and runs a 100 ms timer that answers the windows the code under test opens while
 * a test waits. Tests queue answers with Answer before the action that opens a window, and read
 * results through Calls, which turns each recorded call into a pipe-joined line. Dispose stops the
 * timer before it disposes forms, connection, server and folder.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BankRec;
using Microsoft.Dexterity;
using Microsoft.Dexterity.Applications;
using SqlServerStandIn;
using Xunit;

namespace BankRec.Tests
{
    /// <summary>
    /// A company on the SQL Server stand-in that the add-in connects to as the host would, and
    /// the modal windows (message boxes, dialogs) that a test answers while the code waits.
    /// </summary>
    public sealed class GpCompany : IDisposable
    {
        /// <summary>
        /// Only Folder has an initializer: each company gets a fresh random folder under the temp
        /// path, which holds the server's files and any statement files a test writes.
        /// </summary>
        public readonly string Db, Folder = Path.Combine(Path.GetTempPath(), "bankrec-" + Path.GetRandomFileName());
        public readonly TdsServer Sql;
        /// <summary>
        /// Text of every message box the timer closed without a queued answer, in the order they
        /// were closed; tests compare the whole list, so an unexpected box fails them.
        /// </summary>
        public readonly List<string> Boxes = new List<string>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread only while messages are pumped, so it fires
        /// inside ShowDialog, message box loops and DoEvents, which is where the code under test
        /// blocks.
        /// </summary>
        readonly Timer watcher = new Timer { Interval = 100 };
        /// <summary>
        /// Pending one-shot answers as predicate and action pairs, checked in the order they were
        /// added, so two answers for the same window type serve its first and its second showing.
        /// </summary>
        readonly List<KeyValuePair<Func<Form, bool>, Action<Form>>> answers = new List<KeyValuePair<Func<Form, bool>, Action<Form>>>();
        /// <summary>
        /// Forms already open when the company is built; Dispose leaves these alone and disposes
        /// only the forms opened later.
        /// </summary>
        readonly List<Form> before = Application.OpenForms.Cast<Form>().ToList();

        /// <summary>
        /// The server is started and the script run before the add-in is pointed at the database,
        /// so the first query any window makes finds the tables.
        /// </summary>
        public GpCompany(string db, string script)
        {
            Db = db;
            Directory.CreateDirectory(Folder);
            Sql = new TdsServer(Path.Combine(Folder, "db"));
            Sql.Start();
            Sql.Execute(db, script);
            GPConnection.DataSources[db] = "127.0.0.1," + Sql.Port;
            // The host globals the add-in reads; the data source name and the intercompany id both
            // name the database db.
            Dynamics.Globals.SqlDataSourceName.Value = db;
            Dynamics.Globals.IntercompanyId.Value = db;
            Dynamics.Globals.SystemDatabaseName.Value = "DYNAMICS";
            Dynamics.Globals.SiteName.Value = "SITE1";
            Dynamics.Globals.UserId.Value = "sa";
            Dynamics.Globals.SqlPassword.Value = "sa";
            GPAddIn.CloseConnection();
            // Each test is a new session: no renewal notice left over from an earlier sign-in.
            typeof(GPAddIn).GetField("_shownotice", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
            // A message box is noted and closed with its first button unless a test answers it.
            watcher.Tick += (s, e) =>
            {
                // The list is copied before the loop because answering or clicking closes forms,
                // which would change OpenForms during enumeration; hidden forms are skipped, so a
                // form is handled only once it is shown.
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                {
                    // With no match, FirstOrDefault yields a default pair whose Value is null,
                    // which the next line treats as no answer.
                    var answer = answers.FirstOrDefault(a => a.Key(open));
                    if (answer.Value != null)
                    {
                        // The answer is removed before its action runs, so it fires once even if
                        // the action pumps messages and the timer ticks again meanwhile.
                        answers.Remove(answer);
                        answer.Value(open);
                    }
                    else if (open.GetType().Name == "MessageBoxForm")
                    {
                        // Other message boxes are recorded by their text field and dismissed with
                        // their first button, such as OK or Yes, which lets a confirmation go
                        // ahead.
                        Boxes.Add((string)Field(open, "msgbox_text"));
                        ((Button[])Field(open, "buttons"))[0].PerformClick();
                    }
                }
            };
            watcher.Start();
        }

        /// <summary>Runs the action on the first shown form that matches, once.</summary>
        public void Answer(Func<Form, bool> which, Action<Form> action)
        {
            // An answer can be queued before or while its window is open; the next tick applies it
            // to the first visible match.
            answers.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(which, action));
        }

        /// <summary>
        /// Reads a field by name, public or not, from the runtime type or any base type; GetField
        /// with Instance finds private fields only on the type that declares them, hence the walk
        /// up BaseType. A name found nowhere throws MissingFieldException naming the runtime type,
        /// so a renamed control fails the test.
        /// </summary>
        public static object Field(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null) return f.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>One "a|b|c" line per recorded call of the procedure, with the named parameters' values.</summary>
        public List<string> Calls(string procedure, params string[] names)
        {
            // Procedure names are compared without surrounding brackets, so a call recorded as [X]
            // matches X; each parameter is looked up case-insensitively, and a missing one makes
            // First throw. E.g. Calls(Work, "@BANK", "@CHECK_NUMBER") gives one "FIRSTBANK|1001"
            // line per insert, in the order Sql.Calls lists them.
            return Sql.Calls(Db).Where(c => c.Name.Trim('[', ']') == procedure)
                .Select(c => string.Join("|", names.Select(n => Text(c.Parameters.First(p => string.Equals(p.Key, n, StringComparison.OrdinalIgnoreCase)).Value))))
                .ToList();
        }

        /// <summary>
        /// Formats values so expectations do not depend on culture: a date drops its time, a
        /// decimal keeps two places (125.00000 becomes 125.00), and anything else is trimmed of
        /// padding.
        /// </summary>
        static string Text(object v)
        {
            if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            if (v is decimal) return ((decimal)v).ToString("0.00", CultureInfo.InvariantCulture);
            return Convert.ToString(v, CultureInfo.InvariantCulture).Trim();
        }

        /// <summary>
        /// The timer stops first so no tick touches a form being disposed, forms opened during the
        /// test are disposed so none carries into the next test, the connection closes before the
        /// server goes away, and the folder is deleted last, recursively.
        /// </summary>
        public void Dispose()
        {
            watcher.Stop();
            foreach (Form open in Application.OpenForms.Cast<Form>().Except(before).ToList()) open.Dispose();
            GPAddIn.CloseConnection();
            Sql.Dispose();
            Directory.Delete(Folder, true);
        }
    }

    /// <summary>
    /// The statement import of the import window: files read by the import library land in the
    /// work table call by call, and the statement is marked processed; the automated import does
    /// the same for every file of a checkbook's folder and then moves the files away.
    /// </summary>
    public class ImportStatementTests : IDisposable
    {
        /// <summary>
        /// The work-table insert procedure, called once for each imported transaction.
        /// </summary>
        const string Work = "BANK_REC_STATEMENT_WORK_DATA_INSERT_SP";
        /// <summary>
        /// The parameters read from each work-table call, in the order the expected lines list
        /// their values.
        /// </summary>
        static readonly string[] Trx = { "@BANK", "@CHECK_CLEARED_DATE", "@BANK_CODE", "@CHECK_CLEARED_AMOUNT", "@CHECK_NUMBER", "@TRANSACTION_DESCRIPTION" };

        /// <summary>
        /// A BAI2 statement for account 12345 with a check and a deposit; the 88 record continues
        /// the deposit's text, which the expectations show appended as "DEPOSIT A STORE DEPOSIT".
        /// Amounts are expected divided by 100: 12500 becomes 125.00 and 50000 becomes 500.00.
        /// </summary>
        static readonly string[] Bai =
        {
            "01,SENDER,RECEIVER,240316,0800,1,,,2/",
            "02,RECEIVER,021000021,1,240315,2400,USD,2/",
            "03,12345,USD,010,100000,,/",
            "16,475,12500,0,BANKREF1,1001,CHECK PAID/",
            "16,301,50000,0,REF1,0,DEPOSIT A/",
            "88,STORE DEPOSIT/",
            "49,62500,4/",
            "98,62500,1,6/",
            "99,62500,1,8/"
        };

        /// <summary>
        /// An OFX statement for the same account with a check of -80.25 and a deposit of 300.00;
        /// the expectations give them the BAI rows' codes 475 and 301 and join the check's NAME and
        /// MEMO with spaces.
        /// </summary>
        static readonly string[] Qbo =
        {
            "<OFX>", "<BANKACCTFROM>", "<BANKID>021000021", "<ACCTID>12345", "</BANKACCTFROM>",
            "<STMTTRN>", "<TRNTYPE>CHECK", "<DTPOSTED>20240318", "<TRNAMT>-80.25", "<FITID>A1", "<CHECKNUM>1002", "<NAME>ACME", "<MEMO>RENT", "</STMTTRN>",
            "<STMTTRN>", "<TRNTYPE>DEP", "<DTPOSTED>20240319", "<TRNAMT>300.00", "<FITID>A2", "<NAME>COUNTER", "</STMTTRN>",
            "</OFX>"
        };

        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own company, server
        /// and folder. The script makes FIRSTBANK, with account 12345, the user's only checkbook,
        /// declares the BAI and QBO formats for SITE1, and sets FIRSTBANK's format parameter to
        /// BAI.
        /// </summary>
        readonly GpCompany gp = new GpCompany("IMPORTCO", @"
create table BANK_REC_GET_USER_CHECKBOOKID (CHECKBOOKID varchar(15));
insert into BANK_REC_GET_USER_CHECKBOOKID values ('FIRSTBANK');
create table BANK_REC_POPULATE_CHECKBOOK_SP (CHEKBKID varchar(15), DSCRIPTN varchar(30), LastClearedDate datetime);
insert into BANK_REC_POPULATE_CHECKBOOK_SP values ('FIRSTBANK', 'First Bank Operating', '2024-02-29');
create table CM00100 (CHEKBKID varchar(15), BNKACTNM varchar(35), CMUSRDF1 varchar(20));
insert into CM00100 values ('FIRSTBANK', '12345', '');
create table BANK_REC_IMPORT_FILE_DEF_SELECT (FILE_SHORTNAME varchar(20), FILE_DESC varchar(100), FILE_EXTENSION varchar(100),
    BANK_NAME varchar(100), FILE_HAS_CODE varchar(1), FIRST_LINE_IS_HEADER varchar(1), IsActive varchar(1), SITENAME varchar(100),
    ISFILEMAPPED varchar(10), FileType varchar(20), WorkBookName varchar(100));
insert into BANK_REC_IMPORT_FILE_DEF_SELECT values ('BAI', 'STANDARD BAI FORMAT', 'All Files (*.*)|*.*', '', 'Y', 'N', 'Y', 'SITE1', 'N', '', '');
insert into BANK_REC_IMPORT_FILE_DEF_SELECT values ('QBO', 'QBO file import', 'All Files (*.*)|*.*', '', 'Y', 'Y', 'Y', 'SITE1', 'N', '', '');
create table PR_APPLICATIONPARAMETERSSELECT (AppParamShortName varchar(50), AppParamValue varchar(100));
insert into PR_APPLICATIONPARAMETERSSELECT values ('FILEFORMATFIRSTBANK', 'BAI');");

        public void Dispose()
        {
            gp.Dispose();
        }

        /// <summary>
        /// Writes the lines under the company folder, which Dispose deletes; a name such as
        /// bank/march.bai needs its subfolder to exist already.
        /// </summary>
        string Write(string name, string[] lines)
        {
            string file = Path.Combine(gp.Folder, name);
            File.WriteAllLines(file, lines);
            return file;
        }

        /// <summary>The import window with the format chosen and the file picked, after Import is clicked.</summary>
        frmImportBankStatement Import(string format, string file)
        {
            // The window is shown and messages are pumped once so its load work runs before the
            // format is chosen.
            frmImportBankStatement form = new frmImportBankStatement();
            form.Show();
            Application.DoEvents();
            ((ComboBox)GpCompany.Field(form, "cmbFileFormat")).SelectedValue = format;
            // What picking the file in the open dialog leaves behind.
            typeof(frmImportBankStatement).GetField("FileNames", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, new[] { file });
            // PerformClick raises Click only on an enabled, visible button, so Import is enabled
            // here as picking a file would; the whole import runs inside this click, and the timer
            // answers its boxes.
            Button import = (Button)GpCompany.Field(form, "btnImport");
            import.Enabled = true;
            import.PerformClick();
            return form;
        }

        [Theory]
        [InlineData("BAI", "2024-03-15|475|125.00|1001|CHECK PAID", "2024-03-15|301|500.00|0|DEPOSIT A STORE DEPOSIT")]
        [InlineData("QBO", "2024-03-18|475|-80.25|1002|ACME     RENT", "2024-03-19|301|300.00|0|COUNTER")]
        public void ImportBankStatementFileSavesEachTransactionAndCompletesTheStatement(string format, string first, string second)
        {
            // The file extension follows the format, e.g. statement.qbo for QBO.
            frmImportBankStatement form = Import(format, Write("statement." + format.ToLowerInvariant(), format == "BAI" ? Bai : Qbo));

            // Both files carry account 12345, which CM00100 assigns to FIRSTBANK, and the import
            // leaves that checkbook selected.
            Assert.Equal("FIRSTBANK", ((ComboBox)GpCompany.Field(form, "cmbCheckBook")).SelectedValue);
            // One work-table call per transaction, in file order, each led by the checkbook.
            Assert.Equal(new[] { "FIRSTBANK|" + first, "FIRSTBANK|" + second }, gp.Calls(Work, Trx));
            Assert.Equal(new[] { "FIRSTBANK|Y" }, gp.Calls("BANK_REC_STATEMENT_PROCESSED_INSERT_SP", "@BANK", "@CONTINUE"));
            // The only box is the closing count, which the timer dismissed; its text has two
            // spaces before the number.
            Assert.Equal(new[] { "Total Files Imported:  1" }, gp.Boxes);
            Assert.Equal(DialogResult.OK, form.DialogResult);
        }

        [Theory]
        [InlineData("btnContinue", true)]
        [InlineData("btnCancel", false)]
        public void NewBankCodesAreShownAndOnlyContinueCompletesTheImport(string button, bool completes)
        {
            // The new-bank-codes check now returns the deposit row, so the import stops on the
            // new-codes window.
            gp.Sql.Execute(gp.Db, @"
create table BANK_REC_CHECK_IF_NEW_BANKCODES_SP (BANK varchar(15), CHECK_CLEARED_DATE datetime, BANK_CODE varchar(10),
    TRANSACTION_DESCRIPTION varchar(100), CHECK_CLEARED_AMOUNT numeric(19,5), CHECK_NUMBER varchar(20));
insert into BANK_REC_CHECK_IF_NEW_BANKCODES_SP values ('FIRSTBANK', '2024-03-15', '301', 'DEPOSIT A STORE DEPOSIT', 500, '0');");
            // Stays -1 if the window never opened, so the count check also proves that it
            // appeared.
            int shown = -1;
            gp.Answer(f => f is frmNewBankCodes, f =>
            {
                shown = ((Infragistics.Win.UltraWinGrid.UltraGrid)GpCompany.Field(f, "ultraGrid1")).Rows.Count;
                ((Button)GpCompany.Field(f, button)).PerformClick();
            });
            Import("BAI", Write("new.bai", Bai));

            Assert.Equal(1, shown);
            // Only Continue writes the processed row and reaches the closing count; Cancel leaves
            // both empty.
            Assert.Equal(completes ? new[] { "FIRSTBANK|Y" } : new string[0], gp.Calls("BANK_REC_STATEMENT_PROCESSED_INSERT_SP", "@BANK", "@CONTINUE"));
            Assert.Equal(completes ? new[] { "Total Files Imported:  1" } : new string[0], gp.Boxes);
        }

        /// <summary>The checkbook's import folder, set up for the automated import with the given steps.</summary>
        string AutomatedImportFolder(string steps)
        {
            // The trailing backslash is kept in the folder columns of both tables, as the value is
            // written straight into the SQL text.
            string folder = Path.Combine(gp.Folder, "bank") + "\\";
            Directory.CreateDirectory(folder);
            // steps holds four bit values for STEP_1 to STEP_4, e.g. "1, 0, 1, 0" turns on steps 1
            // and 3.
            gp.Sql.Execute(gp.Db, @"
create table GPCBANKRECAUTOMATEDIMPORTS (CHECKBOOKID varchar(15), FILE_LOCATION varchar(255), STEP_1 bit, STEP_2 bit, STEP_3 bit, STEP_4 bit);
insert into GPCBANKRECAUTOMATEDIMPORTS values ('FIRSTBANK', '" + folder + "', " + steps + @");
create table BANK_REC_GET_IMPORT_FILE_INFO (CHECKBOOKID varchar(15), SOURCE_DIRECTORY varchar(255));
insert into BANK_REC_GET_IMPORT_FILE_INFO values ('FIRSTBANK', '" + folder + "');");
            return folder;
        }

        [Fact]
        public void AutomatedImportImportsEveryFileOfTheFolderRunsTheChosenStepsAndMovesTheFiles()
        {
            // Steps: import all files, no deposit update, update checks, no bank tape transactions.
            string folder = AutomatedImportFolder("1, 0, 1, 0");
            Write("bank/march.bai", Bai);
            // A second statement for the same account, a month later, with check 1003 instead of
            // 1001, so its rows can be told apart from the first file's.
            Write("bank/april.bai", Bai.Select(l => l.Replace("240315", "240415").Replace("CHECK PAID", "CHECK 2").Replace("1001", "1003")).ToArray());

            // What the main window's Automated Import tool does.
            frmImportBankStatement form = new frmImportBankStatement();
            // Cutoffs that fall after both statements.
            form.dtCMCutOff = new DateTime(2024, 4, 30);
            form.dtBankCutOff = new DateTime(2024, 4, 30);
            form.PerformAutomatedImport("Menu");

            // Calls are sorted on characters 10 to 19, the date after the ten-character
            // "FIRSTBANK|" prefix; OrderByDescending is stable, so within each file the check
            // still comes before the deposit.
            Assert.Equal(new[]
            {
                "FIRSTBANK|2024-04-15|475|125.00|1003|CHECK 2", "FIRSTBANK|2024-04-15|301|500.00|0|DEPOSIT A STORE DEPOSIT",
                "FIRSTBANK|2024-03-15|475|125.00|1001|CHECK PAID", "FIRSTBANK|2024-03-15|301|500.00|0|DEPOSIT A STORE DEPOSIT"
            }, gp.Calls(Work, Trx).OrderByDescending(c => c.Substring(10, 10)));
            // Two files still complete the statement only once.
            Assert.Equal(new[] { "FIRSTBANK|Y" }, gp.Calls("BANK_REC_STATEMENT_PROCESSED_INSERT_SP", "@BANK", "@CONTINUE"));
            // Step 3 appears as a single deposit-number update of type C.
            Assert.Equal(new[] { "FIRSTBANK|C" }, gp.Calls("BANK_REC_UPDATE_DEPOSITNO__SP", "@BANK", "@TYPE"));
            Assert.Empty(Directory.GetFiles(folder));
            // Both files leave the folder for its PROCESSED subfolder.
            Assert.Equal(new[] { "april.bai", "march.bai" }, Directory.GetFiles(Path.Combine(folder, "PROCESSED")).Select(Path.GetFileName).OrderBy(n => n));
            // The status window stays open after the run; Single fails if none or more than one is
            // open.
            ListBox status = Application.OpenForms.OfType<frmAutomatedImportStatus>().Single().lbStatusMessages;
            Assert.Contains("Checks updated for checkbook FIRSTBANK", status.Items.Cast<string>());
            // The automated run reports through the status list and shows no box.
            Assert.Empty(gp.Boxes);
        }

        [Fact]
        public void AutomatedImportLeavesTheFilesOfAFailedImportInTheFolder()
        {
            string folder = AutomatedImportFolder("1, 0, 0, 0");
            // Only the check's amount holds the digits 12500, so only that field becomes
            // unreadable.
            Write("bank/march.bai", Bai.Select(l => l.Replace("12500", "125X0")).ToArray());

            frmImportBankStatement form = new frmImportBankStatement();
            form.PerformAutomatedImport("Menu");

            // Not even the file's valid deposit reaches the work table.
            Assert.Empty(gp.Calls(Work, Trx));
            Assert.Equal(new[] { "march.bai" }, Directory.GetFiles(folder).Select(Path.GetFileName));
            ListBox status = Application.OpenForms.OfType<frmAutomatedImportStatus>().Single().lbStatusMessages;
            Assert.Contains(status.Items.Cast<string>(), m => m.Contains("THE IMPORT FAILED AND ITS FILES WERE NOT MOVED"));
        }
    }
}
