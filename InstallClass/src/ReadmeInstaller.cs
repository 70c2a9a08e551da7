/*
 * Installer run by the installation tools; it hooks the Committed event at construction and leaves
 * Install entirely to the base class.
 */
using System.ComponentModel;
using System.Configuration.Install;

namespace InstallClass
{
    /// <summary>
    /// RunInstaller(true) lets the installation tools discover and run this class.
    /// </summary>
    [RunInstaller (true)]
    public class ReadmeInstaller : System.Configuration.Install.Installer
    {
        public ReadmeInstaller()
        {
            Committed += new  InstallEventHandler (this.ReadmeInstaller_Committed);
        }

        private void ReadmeInstaller_Committed(object sender, InstallEventArgs e)
        {

        }

        public override void Install(System.Collections.IDictionary savedState)
        {
            base.Install (savedState);
        }
    }
}
