// Stand-in for the host application's start: globals from settings, add-ins from AddIns, the Reconcile Bank Statements window.
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Dexterity;
using Microsoft.Dexterity.Applications;
using Microsoft.Dexterity.Bridge;

namespace DynamicsGP.Host
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            var settings = new NameValueCollection(ConfigurationManager.AppSettings);
            foreach (string arg in args.Where(a => a.IndexOf('=') > 0))
                settings[arg.Substring(0, arg.IndexOf('='))] = arg.Substring(arg.IndexOf('=') + 1);
            // The add-in counts company TWO as licensed; no setting of this stand-in may pass its licence check.
            if (string.Equals((settings["IntercompanyId"] ?? "").Trim(), "TWO", StringComparison.OrdinalIgnoreCase))
            {
                Console.Error.WriteLine("Company TWO can't be signed in to here: the add-in would count it as licensed.");
                Environment.ExitCode = 1;
                return;
            }

            // The session globals come from app settings, overridden by key=value arguments, where
            // Dynamics GP fills them from the user's sign-in.
            var globals = Dynamics.Globals;
            globals.UserId.Value = settings["UserId"];
            globals.SqlPassword.Value = settings["SqlPassword"];
            globals.SqlDataSourceName.Value = settings["SqlDataSourceName"];
            globals.CompanyId.Value = short.Parse(settings["CompanyId"]);
            globals.CompanyName.Value = settings["CompanyName"];
            globals.IntercompanyId.Value = settings["IntercompanyId"];
            globals.SystemDatabaseName.Value = settings["SystemDatabaseName"];
            globals.SiteName.Value = settings["SiteName"];
            globals.UserDate.Value = string.IsNullOrEmpty(settings["UserDate"]) ? DateTime.Today
                : DateTime.ParseExact(settings["UserDate"], "yyyy-MM-dd", CultureInfo.InvariantCulture);
            GPConnection.DataSources[settings["SqlDataSourceName"]] = settings["SqlServer"];

            LoadAddIns(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AddIns"));

            var reconcile = Dynamics.Forms.CmReconcile;
            reconcile.Open();
            string menu = settings["Menu"];
            if (!string.IsNullOrEmpty(menu))
                reconcile.Window.BeginInvoke((Action)(() =>
                {
                    foreach (ToolStripMenuItem item in reconcile.Window.MainMenuStrip.Items)
                        foreach (ToolStripItem choice in item.DropDownItems)
                            if (choice.Name == menu) choice.PerformClick();
                }));
            // As .NET's default handler does: an error left unhandled in a window's event is shown and the program goes on.
            Application.ThreadException += (s, e) =>
                MessageBox.Show(e.Exception.Message, e.Exception.GetType().FullName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Only the Reconcile Bank Statements window opens, as the main window, so closing it
            // ends the program; Dynamics GP instead starts at its own main window.
            Application.Run(reconcile.Window);
        }

        /// <summary>Loads each assembly of the folder that the host itself doesn't ship and initializes its add-ins.</summary>
        static void LoadAddIns(string folder)
        {
            AppDomain.CurrentDomain.AssemblyResolve += (s, e) =>
            {
                string file = Path.Combine(folder, new AssemblyName(e.Name).Name + ".dll");
                return File.Exists(file) ? Assembly.LoadFrom(file) : null;
            };
            foreach (string file in Directory.Exists(folder) ? Directory.GetFiles(folder, "*.dll") : new string[0])
            {
                if (File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.GetFileName(file)))) continue;
                Type[] types;
                try { types = Assembly.LoadFrom(file).GetTypes(); }
                catch (ReflectionTypeLoadException ex) { types = ex.Types.Where(t => t != null).ToArray(); }
                foreach (Type type in types.Where(t => t.IsClass && !t.IsAbstract && typeof(IDexterityAddIn).IsAssignableFrom(t)))
                    ((IDexterityAddIn)Activator.CreateInstance(type)).Initialize();
            }
        }
    }
}
