/*
 * Copies the InstallClass assembly into a fresh temporary folder and runs Mono's installutil on it
 * there, passing if the tool exits with code 0 and its combined output contains OnCommitted.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

namespace BankRec.Tests
{
    public class InstallClassTests
    {
        // Job: the installer's custom action runs through the installer engine (installutil),
        // which finds ReadmeInstaller by its RunInstaller attribute, installs and commits.
        [Fact]
        public void InstallUtilInstallsAndCommitsReadmeInstaller()
        {
            string dir = Path.Combine(Path.GetTempPath(), "installclass-" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string dll = Path.Combine(dir, "InstallClass.dll");
            File.Copy(typeof(InstallClass.ReadmeInstaller).Assembly.Location, dll);
            // The bare file name resolves against WorkingDirectory, the temporary folder holding
            // the copy.
            var psi = new ProcessStartInfo("mono", "/usr/lib/mono/4.5/installutil.exe InstallClass.dll")
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = dir
            };
            using (var p = Process.Start(psi))
            {
                // Both streams are joined so a failing assertion shows everything the tool
                // printed.
                string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                p.WaitForExit();
                Assert.True(p.ExitCode == 0, output);
                Assert.Contains("OnCommitted", output);
            }
        }
    }
}
