using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using SqlServerStandIn;
using Xunit;

namespace BankRec.Tests
{
    /// <summary>
    /// Opening the add-in through the start program: the host loads BankRec.dll from its AddIns folder and calls
    /// Initialize, the menu item registered on the Reconcile Bank Statements window is chosen, and its handler
    /// connects to the company database with the host user's SQL login and opens the main window, which loads.
    /// </summary>
    public class HostTests
    {
        [Fact]
        public void ChoosingTheMenuItemConnectsAndOpensTheMainWindow()
        {
            // tests/BankRec.Tests/bin/<configuration>/ → stubs/DynamicsGP/Host/bin/<configuration>/
            DirectoryInfo bin = new DirectoryInfo(Path.GetDirectoryName(typeof(HostTests).Assembly.Location));
            // Four Parent steps climb from the configuration folder past bin, BankRec.Tests and
            // tests to the folder holding both tests and stubs; bin.Name carries the same
            // configuration name over to the host's bin folder.
            string host = Path.Combine(bin.Parent.Parent.Parent.Parent.FullName, "stubs", "DynamicsGP", "Host", "bin", bin.Name, "DynamicsGP.Host.exe");
            // Fails early, with the host path as the message, when the add-in is not in the host's
            // AddIns folder.
            Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(host), "AddIns", "BankRec.dll")), host);

            string folder = Path.Combine(Path.GetTempPath(), "host-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                using (TdsServer sql = new TdsServer(folder))
                {
                    sql.Start();
                    sql.Execute("HOSTCO", @"
create table APPLICATIONPARAMETERS (APPPARAMSHORTNAME varchar(66), APPPARAMVALUE varchar(255));
insert into APPLICATIONPARAMETERS values ('AppVersion', '1.0.0.0');");
                    // Each argument is a Name=Value pair; the menu caption contains spaces, so
                    // that pair is quoted whole, as is the host path.
                    var start = new ProcessStartInfo("mono", "\"" + host + "\" SqlServer=127.0.0.1," + sql.Port +
                        " SqlDataSourceName=HostTest UserId=hostuser SqlPassword=pw IntercompanyId=HOSTCO \"Menu=Easy e-Bank Rec™\"")
                    {
                        UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
                    };
                    // Makes Mono map Windows-style paths, with backslashes and any letter case,
                    // onto the file system.
                    start.EnvironmentVariables["MONO_IOMAP"] = "all";
                    using (Process gp = Process.Start(start))
                    {
                        string errors = "";
                        gp.ErrorDataReceived += (s, e) => errors += e.Data + "\n";
                        // Standard output is read and dropped so the redirected pipe does not fill
                        // and stall the host; standard error is kept for the failure message.
                        gp.BeginOutputReadLine();
                        gp.BeginErrorReadLine();
                        try
                        {
                            DateTime until = DateTime.Now.AddSeconds(120);
                            // Polls every half second until the host exits, the two-minute
                            // deadline passes, or the checkbook procedure has been called.
                            while (!gp.HasExited && DateTime.Now < until && !sql.Calls("HOSTCO").Any(c => c.Name == "BANK_REC_POPULATE_CHECKBOOK_SP"))
                                Thread.Sleep(500);
                            var called = sql.Calls("HOSTCO").Select(c => c.Name).ToList();
                            Assert.True(called.Contains("BANK_REC_POPULATE_CHECKBOOK_SP"), string.Join(",", called) + "\n" + errors);
                        }
                        finally
                        {
                            // A host still running at this point is killed; waiting for its exit
                            // comes before the server is disposed and the folder deleted.
                            if (!gp.HasExited) gp.Kill();
                            gp.WaitForExit();
                        }
                    }
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
