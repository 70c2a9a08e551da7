/*
 * Uses BAIImportBase behavior unchanged, adding no overrides or members.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.Data.Sql;
namespace BankRecStatementImport
{
  public class BAI : BAIImportBase
  {
    public BAI()
    {
    }
  }
}
