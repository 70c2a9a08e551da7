/*
 * Imports a fixed-width statement file by reading character positions rather than delimiters. Each
 * data row is inserted through BANK_REC_STATEMENT_WORK_DATA_INSERT_SP in a single transaction on
 * the caller's open connection. ImportCalvaTo skips the first nine lines and stops at the first
 * empty or blank line. It cuts the date, amount, reference and description from fixed offsets. A
 * file that yields no rows, or any listed exception, rolls back the transaction and the exception
 * is rethrown; otherwise all rows are committed together.
 */
using System;
using System.IO;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace BankRecStatementImport
{
  public class CalvaTo : IDisposable
  {
    private BankImportSysaNor bank = new BankImportSysaNor();

    public CalvaTo()
    {
    }
    public void Dispose()
    {
    }

    /// <summary>
    /// Returns the last insert's return value. Every row gets bank code 475 and the literal "Check"
    /// as its description argument, while the text from the line goes in a later parameter. The
    /// BankName argument is replaced by an empty string.
    /// </summary>
    public int ImportCalvaTo(SqlConnection cn,
                                  FileDef file,
                                  string CheckBookID,
                                  string RecordType,
                                  string ChekTrxCode,
                                  string FileName,
                                  string BankName,
                                  string AccountNumber,
                                  string AccountName,
                                  bool reimport)
    {
      bool Failure = false;
      int nRetCode = -1;
      string strLine;
      string strRef = "";
      decimal amount = 0;
      SqlTransaction trx = null;
      DateTime dtDate = Convert.ToDateTime("01/01/1900");
      StreamReader reader = null;
      string strDesc = "";
      int nCount = 0;
      int nRecordNumber = 0;
      string strAmt = "";
      string BankCode = "475";
      BankName = "";

      try
      {
        reader = File.OpenText(FileName);
        trx = cn.BeginTransaction();

        strLine = reader.ReadLine();
        while (strLine != null)
        {
          nRecordNumber++;;
          // An empty line ends the import, even among the first nine lines.
          if (strLine.Length > 0)
          {
            // Lines one to nine are only counted; data begins at the tenth line.
            if (nRecordNumber >= 10)
            {
              // Whitespace-only lines pass the length check above, so they are caught here and
              // also end the import.
              if (strLine.Trim() == "") break;
              // The date is read from columns 11 to 16 as two-digit parts, joined with slashes and
              // parsed month first, as en-US does.
              dtDate = Convert.ToDateTime(strLine.Substring(11,2) + "/" +
                                       strLine.Substring(13,2) + "/" +
                                       strLine.Substring(15,2), System.Globalization.CultureInfo.GetCultureInfo("en-US"));
              // Takes 11 characters from offset 42. Convert.ToDecimal accepts surrounding spaces
              // and a leading sign, so " -1234.56" parses. A line too short for offset 53 throws
              // ArgumentOutOfRangeException and aborts the whole import.
              strAmt = strLine.Substring(42, 11);
              amount = Convert.ToDecimal(strAmt);
              strRef = strLine.Substring(3, 7);
              try
              {
                // Parsing only validates the reference; the untrimmed seven characters are kept
                // when they parse. Example: "0012345" stays as it is, while "AB12345" fails, is
                // cleared in finally and becomes "0" below.
                int t = Convert.ToInt32(strLine.Substring(3, 7));
              }
              catch(ArgumentOutOfRangeException)
              {
                Failure = true;
              }
              catch (ArgumentException)
              {
                Failure = true;
              }
              catch (FormatException)
              {
                Failure = true;
              }
              catch (OverflowException)
              {
                Failure = true;
              }
              finally
              {
                if (Failure)
                {
                  strRef = "";
                  Failure = false;
                }
              }
              strRef = (strRef == "" ? "0" : strRef);
              // Needs the line to reach offset 80; a shorter line throws
              // ArgumentOutOfRangeException and rolls back every row.
              strDesc = strLine.Substring(54,26);

              nRetCode = bank.BANK_REC_STATEMENT_WORK_DATA_INSERT_SP(cn, trx,
                                                         CheckBookID,
                                                         RecordType,
                                                         BankName,
                                                         AccountNumber,
                                                         AccountName,
                                                         dtDate,
                                                         BankCode,
                                                         "Check",
                                                         amount,
                                                         strRef,
                                                         "",
                                                         DateTime.Now,
                                                         strDesc,
                                                         "", "", "",
                                                         reimport,
                                                         FileName, amount, 0, 0, "");
              ++nCount;
            }
          }
          else
          {
            break;
          }
          strLine = reader.ReadLine();
        }
        // A file with no data rows is treated as an error, rolled back by the catch list below.
        if (nCount == 0) throw new InvalidCastException("There were no valid transactions in the file.");
      }
      catch (ArgumentNullException)
      {
        Failure = true;
        throw;
      }
      catch (ArgumentOutOfRangeException)
      {
        Failure = true;
        throw;
      }
      catch (ArgumentException)
      {
        Failure = true;
        throw;
      }
      catch (FormatException)
      {
        Failure = true;
        throw;
      }
      catch (InvalidCastException)
      {
        Failure = true;
        throw;
      }
      catch (InvalidOperationException)
      {
        Failure = true;
        throw;
      }
      catch (IOException)
      {
        Failure = true;
        throw;
      }
      catch (OutOfMemoryException)
      {
        Failure = true;
        throw;
      }
      catch (SqlException)
      {
        Failure = true;
        throw;
      }
      finally
      {
        // Rollback runs only for the listed exception types; the reader is closed on every path.
        if (Failure)
        {
          if (trx != null) trx.Rollback();
        }
        if (reader != null) reader.Close();
      }
      // Reached only after normal completion, since each handler rethrows.
      trx.Commit();
      return nRetCode;
    }
  }
}
