/*
 * Imports a comma-separated bank file. It writes schema.ini into the file's folder, reads the
 * whole file into a DataSet through the Jet text driver, deletes schema.ini, and then inserts each
 * data row into the statement work table inside one SQL transaction. Rows are read by column
 * position and the date is parsed by GetDate. Check numbers and descriptions are trimmed and cut
 * to 50 characters, and a check number becomes "0" unless it parses as Int32. Any of the caught
 * exception types closes the text connection, rolls back and rethrows a plain Exception carrying
 * the message. The finally disposes any transaction that was begun.
 */
#region using

using System;

using System.Data;
#pragma warning disable 0168
#pragma warning disable 0219
using System.Data.OleDb;

using System.Windows.Forms;

using System.Data.SqlClient;
using Microsoft.Win32;

#endregion

namespace BankRecStatementImport
{
	/// <summary>
	/// The class holds no state apart from the helper field. ImportTelsaNiaFile is the entry point
	/// and GetDate its only helper.
	/// </summary>
	public class TelsaNia : IDisposable
	{
		BankImportSysaNor bank = new BankImportSysaNor();

		public TelsaNia()
		{}

		#region IDisposable Members

		public void Dispose()
		{
		}

		#endregion

		/// <summary>
		/// Input is YYYYMMDD, for example 20240315, which gives 03/15/2024. A short input throws
		/// ArgumentOutOfRangeException, which is not caught here.
		/// </summary>
		private DateTime GetDate (string input)
		{
			DateTime temp = Convert.ToDateTime("01/01/1900");

			try
			{
				// Characters after the eighth are ignored, so "20240315XYZ" still gives
				// 03/15/2024. An impossible month or day, such as 20241315, throws
				// FormatException, which is rethrown below as a plain Exception.
				temp = Convert.ToDateTime( input.Substring(4,2) + "/" +
											input.Substring(6,2) + "/" +
											input.Substring(0,4), System.Globalization.CultureInfo.GetCultureInfo("en-US"));
			}  
			catch (System.InvalidCastException cEx)
			{
				// Each catch replaces the failure with a plain Exception carrying one fixed
				// message, and the original is not kept as the inner exception.
				throw new Exception("The transaction date could not be converted.");
			}
		
			catch (System.Data.SqlClient.SqlException cEx)
			{
			 		throw new Exception("The transaction date could not be converted.");
			}
			catch (System.FormatException cEx)
			{
			 		throw new Exception("The transaction date could not be converted.");
			}
			catch (System.EntryPointNotFoundException cEx)
			{
			 		throw new Exception("The transaction date could not be converted.");
			}

			catch (System.NullReferenceException cEx)
			{
			 		throw new Exception("The transaction date could not be converted.");
			}
			catch (System.ObjectDisposedException cEx)
			{
			 		throw new Exception("The transaction date could not be converted.");
			}
			catch (System.OutOfMemoryException cEx)
			{
			 		throw new Exception("The transaction date could not be converted.");
			}
			catch (System.OverflowException cEx)
			{
			 		throw new Exception("The transaction date could not be converted.");
			}
			catch (System.StackOverflowException cEx)
			{
			 		throw new Exception("The transaction date could not be converted.");
			}
			return temp;

		}
		/// <summary>
		/// CSV importer using positional columns: 1 date, 3 account, 5 bank code, 6 type, 7 amount,
		/// 9 check, 10 description.
		/// </summary>
		public int ImportTelsaNiaFile(SqlConnection cn, FileDef file, string CheckBookID, string RecordType,
			string ChekTrxCode, string FileName, string BankName, string AccountNumber, string AccountName, bool reimport)
		{
			// Stays -1 when every row is skipped as header, trailer or blank. The transaction is
			// still committed with no rows in that case.
			int RetVal = -1;
			string checkNumber = "";
			decimal bankTransaction;
			bankTransaction = new decimal();
			string bankTransactionType = "";
			string bankTransDescription = "";
			string bankCode = "";
			string clearedDate = "";

			SqlTransaction trx = null;
			// Determine filepath, filename, and file type.............................
			string sFilepath = FileName.Substring(0, FileName.LastIndexOf("\\") + 1);
			// When FileName has no backslash, LastIndexOf gives -1, so the path is empty and the
			// whole name is used as the file name.
			string sFilenameExt = FileName.Substring(FileName.LastIndexOf("\\") + 1);
			CommonClass importcommon = new CommonClass();

			// CSV import file date variables
			DateTime dtStatementDate = Convert.ToDateTime("01/01/1900");
			DateTime dtClearedDate = Convert.ToDateTime("01/01/1900");
			DataSet myDataSet = new DataSet();
            OleDbConnection myOleDBConnection = new OleDbConnection();
            OleDbDataAdapter myOleDBAdapter = new OleDbDataAdapter();
			OleDbCommand myCommand = new OleDbCommand();
			
			try
			{
				//create the schema.ini from the csv file
				importcommon.CreateScheemaINIFile(sFilepath, sFilenameExt, "schema.ini", "CSVDelimited");
			
				// With HDR=YES the file's first line becomes the column names and never reaches
				// the loop, so the columns are read below by position and not by name.
				myOleDBConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + 
					sFilepath + ";Extended Properties='text;FMT=CSVDelimited;HDR=YES'";
				myOleDBConnection.Open();
				myCommand.Connection = myOleDBConnection;
				myCommand.CommandType = CommandType.TableDirect;
				myCommand.CommandTimeout = 60000;
				// TableDirect with the file name as the table returns every row of the file.
				myCommand.CommandText = sFilenameExt;
				myOleDBAdapter.SelectCommand = myCommand;
				myOleDBAdapter.Fill(myDataSet);
				// The text connection closes before any SQL work, so the catches below find it
				// open only if the read itself failed.
				myOleDBConnection.Close();
				importcommon.DeleteINIFile(sFilepath, "schema.ini");

				// Begun only after the whole file is read, so an unreadable file fails before
				// anything is inserted. Any later failure rolls back every row of this file.
				trx = cn.BeginTransaction();

				// Skip the header and trailer records
				for (int i=0; i < myDataSet.Tables[0].Rows.Count; i++)
				{	    
					// Header (H), trailer (T) and blank-key rows are skipped.
					if (myDataSet.Tables[0].Rows[i][0].ToString() == "H" ||
						myDataSet.Tables[0].Rows[i][0].ToString() == "T" ||
						myDataSet.Tables[0].Rows[i][0] == System.DBNull.Value )
						continue;

					// A bad date makes GetDate throw a plain Exception, which none of the catches
					// below match. The finally's Dispose then ends the uncommitted transaction,
					// which rolls it back.
					dtStatementDate = GetDate(myDataSet.Tables[0].Rows[i][1].ToString());

					// Column 5 is sent as the BAI code as it stands, with no mapping lookup.
					bankCode = myDataSet.Tables[0].Rows[i][5].ToString().Trim();
					// Check numbers and descriptions are cut to 50 characters.
					if (myDataSet.Tables[0].Rows[i][9].ToString().Trim().Length <= 50)
					{checkNumber = myDataSet.Tables[0].Rows[i][9].ToString().Trim();}
					else
					{checkNumber = myDataSet.Tables[0].Rows[i][9].ToString().Trim().Substring(0,50);}

					try
					{
						// Check numbers that are not integers, or that overflow Int32, are stored
						// as "0".
						int itemp = Convert.ToInt32(checkNumber);
					}  
					catch (System.InvalidCastException)
					{
						checkNumber = "";
					}
					catch (System.Data.SqlClient.SqlException)
					{
						checkNumber = "";
					}
					catch (System.FormatException)
					{
						checkNumber = "";
					}
					catch (System.EntryPointNotFoundException)
					{
						checkNumber = "";
					}
					catch (System.NullReferenceException)
					{
						checkNumber = "";
					}
					catch (System.ObjectDisposedException)
					{
						checkNumber = "";
					}
					catch (System.OutOfMemoryException)
					{
						checkNumber = "";
					}
					catch (System.OverflowException)
					{
						checkNumber = "";
					}
					catch (System.StackOverflowException)
					{
						checkNumber = "";
					}
					// The text is stored, not the parsed number, so "000123" keeps its zeros while
					// "12A" becomes "0".
					checkNumber = (checkNumber == "") ? "0" : checkNumber;
					clearedDate = "";

					// The cleared date is set to the import time, and clearedDate stays empty.
					dtClearedDate = System.DateTime.Now;

					// Parsed with the current culture. Empty or non-numeric text throws
					// FormatException and rolls back the whole file.
					bankTransaction = Convert.ToDecimal(myDataSet.Tables[0].Rows[i][7].ToString());
					bankTransactionType = myDataSet.Tables[0].Rows[i][6].ToString().Trim();
					// The account number comes from each row, which overrides the caller's value,
					// and a different account per row is allowed.
					AccountNumber = myDataSet.Tables[0].Rows[i][3].ToString().Trim();
					// The bank name is sent empty for every row, whatever the caller passed.
					BankName = ""; 

					if (myDataSet.Tables[0].Rows[i][10].ToString().Trim().Length <= 50)
					{bankTransDescription = myDataSet.Tables[0].Rows[i][10].ToString().Trim();}
					else
					{bankTransDescription = myDataSet.Tables[0].Rows[i][10].ToString().Trim().Substring(0,50);}

					// Merchant ID, customer reference and credit card type are sent empty, and the
					// amount is passed again after the file name.
					RetVal = bank.BANK_REC_STATEMENT_WORK_DATA_INSERT_SP(cn, trx,
						CheckBookID, RecordType, BankName, AccountNumber, AccountName, dtStatementDate, bankCode, 
						bankTransactionType, bankTransaction, checkNumber, clearedDate, dtClearedDate, 
						bankTransDescription, "", "", "",
						reimport, FileName, bankTransaction, 0.00M, 0.00M, "");
				}

				// Reached only when every row was inserted, and RetVal then holds the last
				// insert's result.
				trx.Commit();
			}
			catch (InvalidCastException iEx)
			{
				// Each catch closes a still-open text connection, rolls back, and rethrows a new
				// plain Exception with only the message. Callers therefore lose the original type
				// and stack trace.
				if (myOleDBConnection.State == ConnectionState.Open)
					myOleDBConnection.Close();
				if (trx != null) trx.Rollback();
				RetVal = -1;
				Exception ex = new Exception(iEx.Message);
				throw ex;
			}
			catch (SqlException sEx)
			{
				if (myOleDBConnection.State == ConnectionState.Open)
					myOleDBConnection.Close();
				if (trx != null) trx.Rollback();
				RetVal = -1;
				Exception ex = new Exception(sEx.Message);
				throw ex;
			}
			catch (FormatException fEx)
			{
				if (myOleDBConnection.State == ConnectionState.Open)
					myOleDBConnection.Close();
				if (trx != null) trx.Rollback();
				RetVal = -1;
				Exception ex = new Exception(fEx.Message);
				throw ex;
			}
			catch (EntryPointNotFoundException eEx)
			{
				if (myOleDBConnection.State == ConnectionState.Open)
					myOleDBConnection.Close();
				if (trx != null) trx.Rollback();
				RetVal = -1;
				Exception ex = new Exception(eEx.Message);
				throw ex;
			}
			catch (NullReferenceException nEx)
			{
				if (myOleDBConnection.State == ConnectionState.Open)
					myOleDBConnection.Close();
				if (trx != null) trx.Rollback();
				RetVal = -1;
				Exception ex = new Exception(nEx.Message);
				throw ex;
			}
			catch (ObjectDisposedException oEx)
			{
				if (myOleDBConnection.State == ConnectionState.Open)
					myOleDBConnection.Close();
				if (trx != null) trx.Rollback();
				RetVal = -1;
				Exception ex = new Exception(oEx.Message);
				throw ex;
			}
			catch (OutOfMemoryException oEx)
			{
				if (myOleDBConnection.State == ConnectionState.Open)
					myOleDBConnection.Close();
				if (trx != null) trx.Rollback();
				RetVal = -1;
				Exception ex = new Exception(oEx.Message);
				throw ex;
			}
			catch (OverflowException oEx)
			{
				if (myOleDBConnection.State == ConnectionState.Open)
					myOleDBConnection.Close();
				if (trx != null) trx.Rollback();
				RetVal = -1;
				Exception ex = new Exception(oEx.Message);
				throw ex;
			}
			catch (StackOverflowException sEx)
			{
				if (myOleDBConnection.State == ConnectionState.Open)
					myOleDBConnection.Close();
				if (trx != null) trx.Rollback();
				RetVal = -1;
				Exception ex = new Exception(sEx.Message);
				throw ex;
			}
			finally
			{
				// Runs after a commit or rollback. It also ends a transaction left open by an
				// exception that no catch matched.
				if (trx != null) trx.Dispose();
			}
			return RetVal;
		}
	}
  }
