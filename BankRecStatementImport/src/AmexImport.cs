using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data.OleDb;

namespace BankRecStatementImport
{
  /// <summary>
  /// Vendor and category paired with a bank code.
  /// </summary>
  struct BankCodeLookup
  {
    public string VendorName;
    public string Category;
    public string BankCode;

    public BankCodeLookup(string VendorName, string Category, string BankCode)
    {
      this.VendorName = VendorName;
      this.Category = Category;
      this.BankCode = BankCode;
    }
  }
  public class AmexImport : IDisposable
  {
    static BankCodeLookup[] Bcl = new BankCodeLookup[]
    {
      new BankCodeLookup("GENERAC CORP", "Merchandise & Supplies-Wholesale Stores", "408"),
      new BankCodeLookup("UPS CCPP-US", "Business Services-Mailing & Shipping", "415"),
      new BankCodeLookup("COMCAST CABLE", "Communications-Cable & Internet Comm", "421"),
      new BankCodeLookup("SWISHER MOWER & MACHINE", "Merchandise & Supplies-Wholesale Stores", "451"),
      new BankCodeLookup("CARDINAL COMMERCE CORP", "Merchandise & Supplies-Groceries", "455"),
      new BankCodeLookup("PEAPOD CHICAGO", "Merchandise & Supplies-Groceries", "466"),
      new BankCodeLookup("DELL BUSNSS ALLIANCE SLS", "Merchandise & Supplies-Computer Supplies", "469"),
      new BankCodeLookup("BELLAGIO HOTEL", "Travel-Lodging", "475"),
      new BankCodeLookup("O'HARE PARK-E SERV", "Merchandise & Supplies-Music & Video", "479"),
      new BankCodeLookup("RUBYS D LAS", "Restaurant-Bar & Cafe", "484"),
      new BankCodeLookup("BELLAGIO FONTANA LOUNGE", "Restaurant-Restaurant", "485"),
      new BankCodeLookup("REED EXHIBITION/CSI", "Business Services-Conferences & Training", "487"),
      new BankCodeLookup("ULINE", "Merchandise & Supplies-Wholesale Stores", "489"),
      new BankCodeLookup("BELLAGIO ROOM RESERVATION", "Travel-Lodging", "495"),
      new BankCodeLookup("ALPHAGRAPHICS #492", "Business Services-Printing & Publishing", "496"),
      new BankCodeLookup("AT&T TLG CHICAGO", "Communications-Mobile Telecomm", "498"),
      new BankCodeLookup("AT&T CA27 6726", "Communications-Telephone Comm", "501")
    };

    private BankImportSysaNor bank = new BankImportSysaNor();

    private bool bRecordsWithoutBankCodes = false;

    /// <summary>
    /// Falls back to "409" only if the lookup throws an SqlException. An unknown vendor is recorded
    /// so it can be assigned later, and both the unknown-vendor case and an empty code set the flag
    /// that triggers the post-import report.
    /// </summary>
    private string GetBankCode(SqlConnection cn, SqlTransaction trx, string vendorName, string category)
    {
      string bankCode = "409";
      bool found = false;
      try
      {
        bankCode = bank.BANK_REC_GET_CC_VENDOR_BANK_CODE(cn, trx, vendorName, category, ref found);
        if (!found)
        {
          bRecordsWithoutBankCodes = true;
          bank.BANK_REC_INSERT_CC_VENDOR(cn, trx, vendorName, category);
        }
        else if (bankCode.Length == 0)
        {
          bRecordsWithoutBankCodes = true;
        }
      }
      catch (SqlException) {}
      return bankCode;
    }

    public AmexImport()
    {
    }

    public void Dispose()
    {
    }
    
    /// <summary>
    /// Import Amex Credit Card file, using Microsoft Jet.
    /// Amex sends an invalid CSV file in which there are unquoted strings which may contain a comma.
    /// That should make this file invalid CSV, but not to MS Jet, which treats it as a CSV and reads
    /// each column but ignores the remainder of the line.
    /// 
    /// Solution is to run the file through a preprocessor, creating a temporary CSV file which reads
    /// each line and quotes fields as necessary.  One complicating factor is that Amex seems to send
    /// a newline character without a carriage return on occasion, which we replace with a space.
    /// </summary>
    public int ImportAmexFile(SqlConnection cn,
        FileDef file,
        string CheckBookID,
        string RecordType,
        string ChekTrxCode,
        string FileName,
        string BankName,
        string AccountNumber,
        string AccountName,
        ref bool reimport,
        ToolStripProgressBar toolStripProgressBar)
    {
      bool Failure = false;
      reimport = false;
      bRecordsWithoutBankCodes = false;
      bool ProgressBarProvided = (toolStripProgressBar != null);
      int nRetCode = -1;

      string CheckNumber = "";
      decimal amount;
      string strDesc = "";
      string strTemp = "";
      string strBankCode = "";
      string strBranchNumber = "";
      SqlTransaction trx = null;

      // The cleaned copy is written next to the source file and deleted in the finally block
      // below.
      string strImportFile = PreprocessFile(FileName);
      string strDirectory = FileName.Substring(0, FileName.LastIndexOf(@"\") + 1);
      string strFileName = strImportFile.Substring(strImportFile.LastIndexOf(@"\") + 1);
      CommonClass oCommon = new CommonClass();
      DateTime dtDate = Convert.ToDateTime("01/01/1900");
      DateTime dtReconDate = Convert.ToDateTime("01/01/1900");
      DataSet dataSet = new DataSet();
      OleDbConnection oleDbConnect = new OleDbConnection();
      OleDbDataAdapter oleDbAdapter = new OleDbDataAdapter();
      OleDbCommand oleDbCommand = new OleDbCommand();

      try
      {
        // Jet reads text-file column definitions from schema.ini in the same folder. The file is
        // removed again once the data set has been filled.
        oCommon.CreateScheemaINIFile(strDirectory, strFileName, "schema.ini", "CSVDelimited");
        oleDbConnect.ConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strDirectory +
                    @";Extended Properties='text;FMT=CSVDelimited;HDR=YES'";
        oleDbConnect.Open();
        oleDbCommand.Connection = oleDbConnect;
        // With TableDirect, the file name itself is used as the table name.
        oleDbCommand.CommandType = CommandType.TableDirect;
        oleDbCommand.CommandTimeout = 60000;
        oleDbCommand.CommandText = strFileName;
        oleDbAdapter.SelectCommand = oleDbCommand;
        oleDbAdapter.Fill(dataSet);
        oleDbConnect.Close();
        oCommon.DeleteINIFile(strDirectory, "schema.ini");

        trx = cn.BeginTransaction();

        if (toolStripProgressBar != null)
        {
          toolStripProgressBar.Maximum = dataSet.Tables[0].Rows.Count;
          toolStripProgressBar.Value = 0;
        }
        for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
        {
          dtDate = Convert.ToDateTime(dataSet.Tables[0].Rows[i]["Date"].ToString());
          CheckNumber = dataSet.Tables[0].Rows[i]["Reference"].ToString();
          CheckNumber = (CheckNumber == "" ? "0" : CheckNumber);
          strBranchNumber = "";
          dtReconDate = DateTime.Now;
          amount = Convert.ToDecimal(dataSet.Tables[0].Rows[i]["Amount"].ToString());

          string category = dataSet.Tables[0].Rows[i]["Category"].ToString().Trim();
          strDesc = category;
          strDesc += "     ";
          // Keep Description intact, although could be moved to other place
          strDesc += dataSet.Tables[0].Rows[i]["Description"].ToString().Trim();
          strDesc += "     ";
          strDesc += dataSet.Tables[0].Rows[i]["Cardmember"].ToString().Trim();
          strDesc += "     ";
          strDesc += dataSet.Tables[0].Rows[i]["Extended Details"].ToString().Trim();
          strDesc += "     ";

          strTemp = dataSet.Tables[0].Rows[i]["Doing Business As"].ToString().Trim();

          // Negative amounts are credits: they get bank code 301, check number "0", and skip the
          // vendor lookup entirely.
          if (amount < 0.00M)
          {
            strBankCode = "301";
            CheckNumber = "0";
          }
          else
          {
            strBankCode = GetBankCode(cn, trx, strTemp, category);
          }

          // keep doing business as intact, although it could be moved as well
          strDesc += strTemp;
          strDesc += "     ";
          strDesc += dataSet.Tables[0].Rows[i]["Street Address"].ToString().Trim();
          strDesc += "     ";
          strDesc += dataSet.Tables[0].Rows[i]["City, State Zip"].ToString().Trim();

          // Line breaks inside fields are changed to spaces so the description stays on one line.
          strDesc = strDesc.Replace("\r", " ");
          strDesc = strDesc.Replace("\n", " ");
          AccountNumber = dataSet.Tables[0].Rows[i]["Account #"].ToString().Trim();
          AccountName = dataSet.Tables[0].Rows[i]["Cardmember"].ToString().Trim();
          // Every row uses the checkbook ID as its bank name and takes the account and cardmember
          // values from the file itself.
          BankName = CheckBookID;

          nRetCode = bank.BANK_REC_STATEMENT_WORK_DATA_INSERT_SP(cn, 
                                                     trx,
                                                     CheckBookID,
                                                     RecordType,
                                                     BankName,
                                                     AccountNumber,
                                                     AccountName,
                                                     dtDate,
                                                     strBankCode,
                                                     strDesc,
                                                     amount,
                                                     CheckNumber,
                                                     strBranchNumber,
                                                     dtReconDate,
                                                     "",
                                                     "", "", "",
                                                     reimport,
                                                     FileName,
                                                     amount, 0,0, "");
          if (toolStripProgressBar != null) toolStripProgressBar.Value = i + 1;
        }

        trx.Commit();
      }
      catch (ArgumentOutOfRangeException)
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
      catch (Exception)
      {
        Failure = true;
        throw;
      }
      finally
      {
        if (Failure)
        {
          if (oleDbConnect.State == ConnectionState.Open) oleDbConnect.Close();
          if (trx != null) trx.Rollback();
          if (File.Exists(Path.Combine(strDirectory, "schema.ini"))) oCommon.DeleteINIFile(strDirectory, "schema.ini");
        }
        if (File.Exists(strImportFile)) File.Delete(strImportFile);
      }

      // The report appears only for interactive runs, meaning a progress bar was supplied.
      // Choosing Retry sets reimport and cleans up the work data for this checkbook.
      if (ProgressBarProvided && bRecordsWithoutBankCodes)
      {
        DialogResult dr = PostImportReport(cn, CheckBookID);
        if (dr == DialogResult.Retry)
        {
          reimport = true;
          bank.BANK_REC_IMPORT_CLEANUP(cn, null, CheckBookID);
        }
      }
      return nRetCode;
    }

    /// <summary>
    /// An SqlException while showing the report is ignored, and the result is treated as OK.
    /// </summary>
    private DialogResult PostImportReport(SqlConnection cn, string CheckBookID)
    {
      DialogResult ret = DialogResult.OK;
      try
      {
        frmPostAmexImportReport dlg = new frmPostAmexImportReport(cn, CheckBookID, true, null);
        ret = dlg.ShowDialog();
      }
      catch (SqlException)
      {

      }
      return ret;
    }

    /// <summary>
    /// Processes the manual payments for the credit card data imported for the given checkbook.
    /// </summary>
    /// <param name="cn">Valid SQL Connection</param>
    /// <param name="checkbookID">Bank ID to specify which portion of the file is being written out.</param>
    public void ProcessManualPayment(SqlConnection cn, string checkbookID)
    {
      bank.BANK_REC_PROCESS_MANUAL_PAYMENT(cn, checkbookID);
    }

    /// <summary>
    /// This method adds quote characters (") around strings in an invalid Amex credit card file to
    /// make it valid. Amex writes the file with unquoted strings containing commas, missing CR's and other errors.
    /// It is simpler to rebuild the file and fix these errors. Certainly, in the future Amex could send a
    /// perfectly good file, but for the moment this file is necessary to enable the import.
    /// </summary>
    private string PreprocessFile(string strFileName)
    {
      // copy the entire file, replacing each newline character that is not preceded by a carriage return
      // with a space.
      byte[] b = File.ReadAllBytes(strFileName);
      for (int i = 0; i < b.Length; i++)
      {
        // A line feed that is not preceded by a carriage return becomes a space, which joins
        // broken rows. A line feed as the very first byte would read b[-1].
        if (b[i] == 10 && b[i - 1] != 13) b[i] = (byte)' ';
      }
      
      // The output name is the input path with ".tmp.csv" appended. This file is overwritten below
      // with the quoted version.
      string strOutputFile = strFileName + ".tmp.csv";
      File.WriteAllBytes(strOutputFile, b);

      // read the whole file into an array
      string[] Lines = File.ReadAllLines(strOutputFile);
      int end = Lines.Length;

      // open the file for writing
      StreamWriter sw = new StreamWriter(new FileStream(strOutputFile, FileMode.Create));

      // skip the leading lines which begin with a comma
      int cursor = 0;
      while (Lines[cursor][0] == ',') ++cursor;
      // write the (quoted) column header row
      sw.WriteLine(Lines[cursor]);
      // count its columns; a comma inside a quoted name such as "City, State Zip" separates none
      int columns = 1;
      bool inQuotes = false;
      foreach (char c in Lines[cursor])
      {
        if (c == '"') inQuotes = !inQuotes;
        else if (c == ',' && !inQuotes) ++columns;
      }

      // go get the rest of the data
      ++cursor;
      // Each column that is not empty and is not wrapped in quotes gets enclosed in quotes.
      // Because the line is split on every comma, a comma inside an already-quoted field is split
      // as well.
      bool LastWasQuote = false;
      while (cursor < end)
      {
        // split the line into columns
        string[] col = Lines[cursor].Split(",".ToCharArray());
        // More pieces than the header has columns means commas inside strings. Such a comma is
        // followed by a space and a separating one is not, so each piece that starts with a space
        // joins the piece before it, from the right, until the count is the header's.
        List<string> pieces = new List<string>(col);
        for (int i = pieces.Count - 1; i > 0 && pieces.Count > columns; i--)
        {
          if (pieces[i].StartsWith(" "))
          {
            pieces[i - 1] += "," + pieces[i];
            pieces.RemoveAt(i);
          }
        }
        col = pieces.ToArray();

        // for each column that is not properly quoted, add quotes around it
        for (int i = 0; i < col.Length; i++)
        {
          if (col[i].Length > 0 && col[i][0] != '"' && col[i][col[i].Length - 1] != '"')
          {
            sw.Write('"');
            LastWasQuote = true;
          }
          sw.Write(col[i]);
          if (LastWasQuote)
          {
            sw.Write('"');
            LastWasQuote = false;
          }
          if (i != col.Length - 1) sw.Write(",");
        }
        // Rows are always ended with CRLF, regardless of the line endings in the source.
        sw.Write("\r\n");
        // next line
        ++cursor;
      }
      //close the output file
      sw.Close();
      // the caller can use the new file now and should delete it once he is done.
      return strOutputFile;
    }
  }
}
