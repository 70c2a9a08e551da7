/*
 * Writes and deletes the schema.ini that describes a text file to the Jet text driver. Folder is
 * joined directly to the file name, so it must end with a path separator.
 */
using System.IO;

namespace BankRecStatementImport
{
    public class CommonClass
    {
        public CommonClass()
        {

        }

        public void CreateScheemaINIFile(string Folder, string FileName, string ININame, string format)
        {
            StreamWriter swOut = File.AppendText(Folder + ININame);
            swOut.WriteLine("[" + FileName + "]");
            swOut.WriteLine("Format=" + format);
            swOut.Close();
        }

        public void DeleteINIFile(string Folder, string ININame)
        {
            File.Delete(Folder + ININame);
        }
    }
}
