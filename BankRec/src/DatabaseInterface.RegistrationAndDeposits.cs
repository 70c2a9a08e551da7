/*
 * Provides BankRec's registration-key checks, SQL script preparation and execution, bulk loading,
 * and stored-procedure access for deposits, screen layouts, credit card types and account
 * overrides. A key decrypts to text whose first ten characters are an expiry date and whose
 * remainder is GetSiteName() or TRIAL. ValidateKey and IsTrialKeyInUse read that key from the
 * registry, and the two Register overloads store it in the database or the registry.
 * DecryptSQLFile writes a decrypted Support.sql, and Execute runs a script by splitting it at GO
 * lines. Data methods use GetGPCompanyConnection, either through ExecuteNonQueryCommand on their
 * own connection or through ExecuteNonQueryCommandInTransaction on the caller's connection and
 * transaction.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Data;
using System.ComponentModel;
using BankRec;
using GPConnNet;
using Microsoft.Win32;
using System.Collections;
using System.Windows.Forms;
using System.Diagnostics;

namespace BankRec 
{
   public partial class DatabaseInterface : Component
	{
       /// <summary>
       /// Validates registration key.
       /// </summary>
       /// <param name="Type">Type of the company database.</param>
       /// <returns>An empty string when the key is valid, otherwise a message for the user.</returns>
       public string ValidateKey(string Type)
		{
			// The result is an empty string for a usable key and otherwise a user message. The key
			// is read from the registry, decrypted, split into date and suffix, and then checked
			// for site and expiry.
			bool      bGotError         = false;
			string    sErrorDescription = "";
			// Returned unchanged when the registry value is null or empty, because the whole check
			// is skipped.
			string    sResult           = "Registry could not be read.";
			string    sValue            = RegistryReadWrite.GetKeyValue();
			if (!String.IsNullOrEmpty (sValue))
			{
				try 
				{
					// The decrypted text must be at least ten characters long, or Substring throws
					// ArgumentOutOfRangeException. That exception is caught below.
					string   sExpiryDate   = encryption.Decrypt(sValue);
					// The first ten characters are parsed as a date using the class's culture
					// field. Text that does not parse raises FormatException.
					DateTime oExpiry       = System.Convert.ToDateTime(sExpiryDate.Substring(0,10), culture);
					sExpiryDate = sExpiryDate.Substring(10);
					// Everything from index 10 onward must match the site name exactly, or be the
					// literal TRIAL. For example, a 15-character decrypted text leaves a
					// 5-character suffix to compare.
					if (sExpiryDate == GetSiteName() || sExpiryDate == "TRIAL")
					{
						// Today is formatted with the default date format and parsed back before
						// the comparison. Because of the >= test, a key whose date equals that
						// value still passes.
						if (oExpiry >= System.Convert.ToDateTime(System.DateTime.Now.ToString(MonthlyBankRec.GetDefaultDateFormat())))
							sResult = "";
						else
							sResult = "This Registration Key has expired. Click 'OK' and you will be prompted to type in a new key.";
					}
					else
						sResult = "Invalid Registration Key has been entered for this site. Click 'OK' and you will be prompted to type in a new key.";
				}
				catch (ArgumentNullException e)
				{
					// Each listed exception only records its message, and the finally block turns
					// it into the returned text. Exception types that are not listed propagate to
					// the caller. ArgumentNullException and ArgumentOutOfRangeException must stay
					// above ArgumentException, which they derive from, or the compiler rejects the
					// clauses.
					bGotError = true;
					sErrorDescription = e.Message;
				}
				catch (ArgumentOutOfRangeException e)
				{
					bGotError = true;
					sErrorDescription = e.Message;
				}
				catch (ArgumentException e)
				{
					bGotError = true;
					sErrorDescription = e.Message;
				}
				catch (FormatException e)
				{
					bGotError = true;
					sErrorDescription = e.Message;
				}
				catch (InvalidCastException e)
				{
					bGotError = true;
					sErrorDescription = e.Message;
				}
				catch (System.IO.IOException e)
				{
					bGotError = true;
					sErrorDescription = e.Message;
				}
				catch (System.Security.SecurityException e)
				{
					bGotError = true;
					sErrorDescription = e.Message;
				}
				catch (SqlException e)
				{
					bGotError = true;
					sErrorDescription = e.Message;
				}
				catch (UnauthorizedAccessException e)
				{
					bGotError = true;
					sErrorDescription = e.Message;
				}
				finally
				{
					// Runs after any caught exception and replaces whatever sResult held with the
					// evaluation-failure message.
					if (bGotError)
						sResult = "Registration Key could not be evaluated:  " + sErrorDescription + "\r\n" + "\nClick 'OK' and you will be prompted to type in the key.";
				}
			}
			return sResult;
		}

		/// <summary>
		/// Responds whether trial key was used for registration or not
		/// </summary>
		public bool IsTrialKeyInUse()
		{
			bool bGotError = false;
			string sErrorDescription = "";
			bool bResult = true;
			try
			{
				// Uses the same layout as ValidateKey. The date is parsed only so that a malformed
				// key fails here, and its value is not used.
				string sExpiryDate = encryption.Decrypt(RegistryReadWrite.GetKeyValue());
				DateTime oExpiry = System.Convert.ToDateTime(sExpiryDate.Substring(0, 10), culture);
				sExpiryDate = sExpiryDate.Substring(10);
				// Only the suffix decides the result. A site-specific key gives false even if it
				// has expired.
				if (sExpiryDate == "TRIAL")
                    bResult = true;
                else
                    bResult = false;			
			}
			catch (NullReferenceException e)
			{
				bGotError = true;
				sErrorDescription = e.Message;
			}
			catch (ArgumentNullException e)
			{
				bGotError = true;
				sErrorDescription = e.Message;
			}
			catch (ArgumentOutOfRangeException e)
			{
				bGotError = true;
				sErrorDescription = e.Message;
			}
			catch (ArgumentException e)
			{
				bGotError = true;
				sErrorDescription = e.Message;
			}
			catch (FormatException e)
			{
				bGotError = true;
				sErrorDescription = e.Message;
			}
			catch (InvalidCastException e)
			{
				bGotError = true;
				sErrorDescription = e.Message;
			}
			catch (System.IO.IOException e)
			{
				bGotError = true;
				sErrorDescription = e.Message;
			}
			catch (System.Security.SecurityException e)
			{
				bGotError = true;
				sErrorDescription = e.Message;
			}
			catch (UnauthorizedAccessException e)
			{
				bGotError = true;
				sErrorDescription = e.Message;
			}
			finally
			{
				if (bGotError)
				{
					// Every caught failure shows its message and reports the key as not a trial
					// key.
					MessageBox.Show(sErrorDescription, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					bResult = false;
				}
			}
			return bResult;
		}

       /// <summary>
       /// Registers user registration key in database.
       /// </summary>
       /// <param name="userKey">User registration key.</param>
       /// <returns>True, when registration successful.</returns>
       public bool Register(string userKey)
		{
			// Validates the supplied key with the same decryption, site and expiry rules as
			// ValidateKey. When those rules pass, the key is saved to the database and the method
			// returns true.
			bool    bGotError   = false;
			bool    bResult     = false;
			try 
			{
				string sExpiryDate   = encryption.Decrypt(userKey);
				DateTime oExpiry       = System.Convert.ToDateTime(sExpiryDate.Substring(0,10), culture);
				sExpiryDate = sExpiryDate.Substring(10);
				if (sExpiryDate == GetSiteName() || sExpiryDate == "TRIAL")
				{
					if (oExpiry >= System.Convert.ToDateTime(System.DateTime.Now.ToString(MonthlyBankRec.GetDefaultDateFormat())))
					{
						// Stored as the REGKEY application parameter. A SqlException from this
						// save is caught below and yields false.
						SaveAppParameter("REGKEY", userKey);
						bResult = true;
					}
					else
						bResult = false;
				}
				else
					bResult = false;
			}
			catch (ArgumentOutOfRangeException)
			{
				// Only these four exception types are turned into false, and no message is shown.
				// Other exceptions, such as ArgumentException from Decrypt, propagate.
				bGotError = true;
			}
			catch (InvalidCastException)
			{
				bGotError = true;
			}
			catch (FormatException)
			{
				bGotError = true;
			}
			catch (SqlException)
			{
				bGotError = true;
			}
			finally
			{
				if(bGotError)
				{
					bResult = false;
				}
			}
			return bResult;
		}
		
       /// <summary>
       /// An overload function to register the registration key on the workstation.
       /// No database updates are made.
       /// </summary>
       /// <param name="userKey">User registration key.</param>
       /// <param name="Type">Type of the company database.</param>
       /// <returns>True, when registration successful.</returns>
       public bool Register(string userKey, string Type)
		{
			// Applies the same checks as the database overload, but a valid key is written to the
			// registry value that ValidateKey and IsTrialKeyInUse read.
			bool   bGotError = false;
            string sErrorDescription = "";
			bool   bResult = false;
			try
			{
				string snowDate = encryption.Decrypt(userKey);
				DateTime oExpiry = System.Convert.ToDateTime(snowDate.Substring(0, 10), culture); 
				snowDate = snowDate.Substring(10);
				if (snowDate == GetSiteName() || snowDate == "TRIAL")
				{
					if (oExpiry >= System.Convert.ToDateTime(System.DateTime.Now.ToString(MonthlyBankRec.GetDefaultDateFormat())))
					{
						// Writes only after both the site check and the expiry check succeed, so a
						// rejected key leaves the stored value untouched.
						RegistryReadWrite.SetKeyValue(userKey);
						bResult = true;
					}
					else
						bResult = false;
				}
				else
					bResult = false;
			}
			catch (ArgumentNullException e)
			{
				bGotError = true;
                // Each message is prefixed with the exception type name so the warning shows which
                // step failed.
                sErrorDescription = "ArgumentNullException: " + e.Message;
			}
			catch (ArgumentOutOfRangeException e)
			{
				bGotError = true;
                sErrorDescription = "ArgumentOutOfRangeException: " + e.Message;
            }
			catch (ArgumentException e)
			{
				bGotError = true;
                sErrorDescription = "ArgumentException: " + e.Message;
            }
			catch (FormatException e)
			{
				bGotError = true;
                sErrorDescription = "FormatException: " + e.Message;
			}
			catch (InvalidCastException e)
			{
				bGotError = true;
                sErrorDescription = "InvalidCastException: " + e.Message;
            }
			catch (System.IO.IOException e)
			{
				bGotError = true;
                sErrorDescription = "IOException: " + e.Message;
            }
			catch (System.Security.SecurityException e)
			{
				bGotError = true;
                sErrorDescription = "SecurityException: " + e.Message;
            }
			catch (UnauthorizedAccessException e)
			{
				bGotError = true;
                sErrorDescription = "UnauthorizedAccessException: " + e.Message;
            }
			finally
			{
				if(bGotError)
				{
                    // The warning is shown before false is returned, so callers need not report
                    // errors themselves.
                    MessageBox.Show(sErrorDescription, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					bResult = false;
				}
			}
			return bResult;
		}

		/// <summary>
		/// Runs a SQL script file batch by batch on the company connection, optionally inside one
		/// transaction. Returns false after showing a warning for any caught failure.
		/// </summary>
		public bool Execute(string sqlFile, bool isQuiet, bool useTx)
		{
			bool   bResult = true;
			bool   bGotError = false;
			string sError = "";
			// Declared outside the try so the finally block can roll back or commit and close the
			// connection whatever happened.
			SqlConnection   tempCN = null; 
			SqlTransaction tempTran=null;
			try
			{
				string sLine = "";
				string sSQLToExecute = "";

				tempCN = GetGPCompanyConnection();
				if (useTx)
				{
					// BeginTransaction needs an open connection. All batches then share this
					// transaction, so a failure in any batch rolls back the earlier ones.
					tempTran = tempCN.BeginTransaction();
				}

				SqlCommand dCommand=tempCN.CreateCommand();
				// A null transaction here simply runs each batch outside any transaction.
				dCommand.Transaction = tempTran;
				dCommand.CommandType = CommandType.Text;

				StreamReader inFile;
				inFile = File.OpenText(sqlFile);
				// Each line is appended to the current batch until a separator line arrives. A
				// batch is only sent when a GO line follows it, so a script's last batch needs a
				// closing GO.
				while ((sLine = inFile.ReadLine() )!= null)
				{
					// A separator must be the whole line, matched without regard to case. Lines
					// with other text or surrounding spaces, such as " GO", become part of the SQL
					// instead.
					if(sLine.ToUpper() == "GO")
					{
						// Consecutive GO lines, or a GO at the start, produce an empty batch, and
						// that empty batch is skipped.
						if (sSQLToExecute != "")
						{
							// Determine the SQL Server's Collation
							dCommand.CommandText = @"select convert(sysname, serverproperty('collation'))";
							// The server collation is queried again for every batch, on the same
							// command and transaction.
							Object server_collation = dCommand.ExecuteScalar();				
							
							// Replace the collation in the sql statement with the Server's Collation
							sSQLToExecute = sSQLToExecute.Replace("SQL_Latin1_General_CP1_CI_AS", server_collation.ToString());

							// Execute the Sql
							dCommand.CommandText = sSQLToExecute;
							dCommand.CommandTimeout = 600; // 10 minutes
							dCommand.ExecuteNonQuery();
						}
						// Resets the buffer so the next batch starts empty after a batch has been
						// run.
						sSQLToExecute = "";
						sLine = "";
					}
					else
					{
						// Each line gets a leading space and a CRLF, so three lines "A", "B", "C"
						// become " A\r\n B\r\n C\r\n".
						sSQLToExecute = sSQLToExecute + " " + sLine + "\r\n";
					}
				}
				inFile.Close();
			} // End of Try
			catch(ArgumentNullException e)
			{
			    bGotError = true;
			    sError = e.Message;
		    }
			catch(ArgumentException e)
			{
				bGotError = true;
				sError = e.Message;
			}
			catch (System.IO.DirectoryNotFoundException e)
			{
				bGotError = true;
				sError = e.Message;
			}
			catch (System.IO.FileNotFoundException e)
			{
				bGotError = true;
				sError = e.Message;
			}
			catch (InvalidOperationException e)
			{
				bGotError = true;
				sError = e.Message;
			}
			catch (NotSupportedException e)
			{
				bGotError = true;
				sError = e.Message;
			}
			catch (System.OutOfMemoryException e)
			{
				bGotError = true;
				sError = e.Message;
			}
			catch (System.IO.PathTooLongException e)
			{
				bGotError = true;
				sError = e.Message;
			}
			catch (System.IO.IOException e)
			{
				bGotError = true;
				sError = e.Message;
			}
			catch (SqlException e)
			{
				bGotError = true;
				sError = e.Message;
			}
			catch (UnauthorizedAccessException e)
			{
				bGotError = true;
				sError = e.Message;
			}
			finally
			{
				if (bGotError)
				{
					// A failure after BeginTransaction rolls back every batch run so far. The
					// warning is shown after the rollback.
					bResult = false;
					if(tempTran != null)
					   tempTran.Rollback();
				   	MessageBox.Show(sError, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else
				{
					// Commits only when no listed exception was caught, after the whole file has
					// been read and run.
					if(tempTran != null)
						tempTran.Commit();
				}

				if (tempCN != null)
				{
					// A State of 0 is ConnectionState.Closed, so only a connection that is not
					// closed is closed here.
					if (tempCN.State != 0)
						tempCN.Close();
				}
			}

			return bResult;
		}

		/// <summary>
		/// Scripts File is prepared in the AddIns folder of the application and retained there. The file is prepared by taking the
		/// contents of the encrypted file, in the folder where the application is installed, and decrypting it and
		/// placing the decrypted contents in a file called Support.sql in the same folder.
		/// </summary>
		/// <param name="InFile">- Encrypted source file from which scripts are obtained.</param>
		/// <param name="AppFolder">- Application Folder where the executable and addins exist.</param>
		/// <returns>Scripts File Name.
		/// The caller is expected to inspect the value returned and respond appropriately if required.
		/// </returns>
		public string DecryptSQLFile(string InFile, ref string AppFolder)
		{
			// Initialize variables
			bool   bGotError    = false;
			// Decrypts an encrypted script file line by line into Support.sql in the AddIns
			// folder. The folder path goes back through AppFolder, and the output path is the
			// return value.
			string sErrorDesc   = "";			
			string sHomeFolder  = "";
			string sSourceFile  = "";
			string sTarget      = "Support.sql";
			string sAppPathKey  = "AppPath"             ;
			string sAppRegistryKey = "SOFTWARE\\TeldaLix, Inc.";

			try
			{
				// The folder comes from the AppPath value under the application's SOFTWARE
				// registry key. An empty value falls back to an AddIns subfolder next to the
				// executable.
				AppFolder = RegistryReadWrite.GetKeyValue(sAppRegistryKey, sAppPathKey);
				if (AppFolder == "")
					AppFolder = Path.GetDirectoryName(Application.ExecutablePath) + "\\AddIns\\";

				// The folder text is appended to directly, so a stored folder must end with a
				// backslash. For example, "Root\" becomes "Root\AddIns\".
				if (!AppFolder.Contains("AddIns"))
				{
					AppFolder = AppFolder + "AddIns\\";
				}
				
				// sHomeFolder is the encrypted input, and sSourceFile is the decrypted output in
				// the same folder. The names are swapped against their meaning, so keep them as
				// used below.
				sHomeFolder = AppFolder + InFile;
				sSourceFile = AppFolder + sTarget;

				// The input is opened before the writer is created, so a missing input file fails
				// before Support.sql is created or overwritten.
				StreamReader oInFile = File.OpenText(sHomeFolder);
				// Open the file to decrypt.
				StreamWriter oWriteFile = new StreamWriter(sSourceFile);
				// Open the file that contains the decrypted file.
				string sLine  = "";
				string sSQLToExecute = "";

				sLine = oInFile.ReadLine();//Read line by line
				while (sLine != null)
				{					
					// Every line of the input is decrypted on its own, so each encrypted line maps
					// to exactly one output line.
					sSQLToExecute = encryption.Decrypt(sLine);
					oWriteFile.WriteLine(sSQLToExecute);//And write it in this file
					sLine = oInFile.ReadLine();//Read line by line
				}
				oInFile.Close();
				oWriteFile.Close();
			} // End of Try
			catch(ArgumentNullException e)
			{
				bGotError = true;
				sErrorDesc = e.Message;
			}
			catch(ArgumentException e)
			{
				bGotError = true;
				sErrorDesc = e.Message;
			}
			catch (System.IO.DirectoryNotFoundException e)
			{
				bGotError = true;
				sErrorDesc = e.Message;
			}
			catch (System.IO.FileNotFoundException e)
			{
				bGotError = true;
				sErrorDesc = e.Message;
			}
			catch (FormatException e)
			{
				bGotError = true;
				sErrorDesc = e.Message;
			}
			catch (InvalidOperationException e)
			{
				bGotError = true;
				sErrorDesc = e.Message;
			}
			catch (NotSupportedException e)
			{
				bGotError = true;
				sErrorDesc = e.Message;
			}
			catch (System.OutOfMemoryException e)
			{
				bGotError = true;
				sErrorDesc = e.Message;
			}
			catch (System.IO.PathTooLongException e)
			{
				bGotError = true;
				sErrorDesc = e.Message;
			}
			catch (System.IO.IOException e)
			{
				bGotError = true;
				sErrorDesc = e.Message;
			}
			catch (System.Security.SecurityException e)
			{
				bGotError = true;
				sErrorDesc = e.Message;
			}
			catch (SqlException e)
			{
				bGotError = true;
				sErrorDesc = e.Message;
			}
			catch (UnauthorizedAccessException e)
			{
				bGotError = true;
				sErrorDesc = e.Message;
			}
			finally
			{
				if (bGotError)
				{
					// The warning says the server components cannot be installed, but the method
					// still returns normally.
					MessageBox.Show("Error running script file:  " + sErrorDesc + "\r\n" + "\nCannot install Server components.",ConfigValues.AppSignature,MessageBoxButtons.OK,MessageBoxIcon.Warning);
				}
			}

			// The path is returned even after an error. It is empty if the failure happened before
			// the path was built, so callers are expected to inspect it.
			return sSourceFile;
		}

		/// <summary>
       /// To extract the connection parameters such as userid, datasource, initial catalog and password.
       /// </summary>
       /// <returns>Extracted Connection Component.</returns>
       private string GetConnectionInfo(string ConnString, string ConnectionComponent)
		{
			// The search is case-sensitive and takes the first match, so the name must appear in
			// the connection string exactly as passed.
			int dataPos = ConnString.IndexOf(ConnectionComponent); 
			// The component must be present and followed by a semicolon. Otherwise IndexOf or
			// Substring throws ArgumentOutOfRangeException.
			int endPos = ConnString.IndexOf(";",dataPos); 

			// Returns "name=value" including the name. For example, "data source=SRV;" gives "data
			// source=SRV", and BCP strips the prefix afterwards.
			ConnectionComponent = ConnString.Substring(dataPos, endPos-dataPos); 
			return ConnectionComponent;
		}

		/// <summary>
       /// Method to Bulk Copy Data Sets.
       /// </summary>
       public void BCP(string CommandName, string FileName, string TableName)
		{
			string sCommand="";
			string sFileName="";
			string sWorkArguments="";

			SqlConnection companyConnection = null;

			// The connection is opened only to read its connection string, and it is closed before
			// the external tool runs.
			companyConnection = GetGPCompanyConnection();

			// All four components must exist in the connection string, because GetConnectionInfo
			// throws when one is missing.
			string sUserID = GetConnectionInfo(companyConnection.ConnectionString, "user id");
			string sPassW  = GetConnectionInfo(companyConnection.ConnectionString, "password");
			string sServer = GetConnectionInfo(companyConnection.ConnectionString, "data source");
			string sDBName = GetConnectionInfo(companyConnection.ConnectionString, "initial catalog");

			companyConnection.Close();


			sCommand = "\""+ CommandName +"\"";
			sFileName = "\""+ FileName +"\"";
			// For an "initial catalog=ABC" entry and table T, this builds " ABC..T in "file" -S
			// server -U user -P password -n". That is a bulk load of the file into the table in
			// native format.
			sWorkArguments = " " + sDBName.Trim().Replace("initial catalog=","") + ".." + TableName.Trim() + 
				" in " + sFileName.Trim() + 
				" -S " + sServer.Trim().Replace("data source=","") + 
				" -U " + sUserID.Trim().Replace("user id=","") + 
				" -P " + (sPassW.Trim().Replace("password=","")) + 
				" -n"; 

			// The tool's exit code is returned by RunProcess, and this method does not use it.
			RunProcess(sCommand, sWorkArguments);
		}

		/// <summary>
		/// Method to run a process
		/// </summary>
		private int RunProcess(string Command, string Arguments)
		{
			Process r;

			// Starts a hidden process, waits for it to exit, and returns its exit code.
			ProcessStartInfo psi = new ProcessStartInfo();

			psi.FileName = Command;

			psi.Arguments = Arguments;

			psi.RedirectStandardOutput = true;

			// Output redirection requires UseShellExecute to be false.
			psi.UseShellExecute = false;
			psi.WindowStyle = ProcessWindowStyle.Hidden;

			r = Process.Start(psi);

			// Standard output is drained before waiting, so the child cannot block on a full
			// output pipe while this thread waits for it to exit.
			r.StandardOutput.ReadToEnd();
			r.WaitForExit();

			int exitCode = r.ExitCode;

			r.Close();

			return exitCode;
		}

		/// <summary>
       /// To create a deposit record in deposit batch table
       /// </summary>
       /// <returns>The next deposit number.</returns>
       public string CreateDepositRecord(SqlConnection cn, SqlTransaction trx, decimal amount, DateTime postDate, int count, int cashCount,
         decimal cashTotal, int checkCount, decimal checkTotal, int creditCardCount, decimal creditCardTotal, string batchDescription, string checkBookID)
		{
			// Builds the parameter list for BANK_REC_CREATE_DEPOSIT and runs it on the caller's
			// connection and transaction. It returns the deposit number that the procedure writes
			// to its output parameter.
			ArrayList colParams = new ArrayList();

			// Add GP User parameter
			SqlParameter oUserParam = new SqlParameter();
			oUserParam.ParameterName = "@USER";
			oUserParam.Size = 16;
			oUserParam.SqlDbType = SqlDbType.VarChar;
			// Every deposit procedure receives the current add-in user in @USER.
			oUserParam.Value = GPAddIn.UserID;
			colParams.Add(oUserParam);

			// Add checkbook ID parameter
			SqlParameter oCheckBookParam = new SqlParameter();
			oCheckBookParam.ParameterName = "@CHEKBKID";
			oCheckBookParam.Size = 50;
			oCheckBookParam.SqlDbType = SqlDbType.VarChar;
			oCheckBookParam.Value = checkBookID;
			colParams.Add(oCheckBookParam);

			// Add amount param
			SqlParameter oAmountParam = new SqlParameter();
			oAmountParam.ParameterName = "@AMOUNT";
			oAmountParam.Size = 4;
			oAmountParam.SqlDbType = SqlDbType.Money;
			oAmountParam.Value = amount;
			colParams.Add(oAmountParam);

			// Add post date param
			SqlParameter oPostDateParam = new SqlParameter();
			oPostDateParam.ParameterName = "@POSTDATE";
			oPostDateParam.Size = 8;
			oPostDateParam.SqlDbType = SqlDbType.DateTime;
			// Formatting with "d" and parsing back drops the time of day, so a value of 3:45 PM on
			// some day is posted as midnight of that day.
			oPostDateParam.Value = DateTime.Parse(postDate.ToString("d"));
			colParams.Add(oPostDateParam);

			// Add count param
			SqlParameter oCountParam = new SqlParameter();
			oCountParam.ParameterName = "@COUNT";
			oCountParam.Size = 4;
			oCountParam.SqlDbType = SqlDbType.Int;
			oCountParam.Value = count;
			colParams.Add(oCountParam);

			// Add cash count param
			SqlParameter oCashCountParam = new SqlParameter();
			oCashCountParam.ParameterName = "@CASH_COUNT";
			oCashCountParam.Size = 4;
			oCashCountParam.SqlDbType = SqlDbType.Int;
			oCashCountParam.Value = cashCount;
			colParams.Add(oCashCountParam);

			// Add cash total param
			SqlParameter oCashTotalParam = new SqlParameter();
			oCashTotalParam.ParameterName = "@CASH_TOTAL";
			oCashTotalParam.Size = 4;
			oCashTotalParam.SqlDbType = SqlDbType.Money;
			oCashTotalParam.Value = cashTotal;
			colParams.Add(oCashTotalParam);

			// Add check count param
			SqlParameter oCheckCountParam = new SqlParameter();
			oCheckCountParam.ParameterName = "@CHECK_COUNT";
			oCheckCountParam.Size = 4;
			oCheckCountParam.SqlDbType = SqlDbType.Int;
			oCheckCountParam.Value = checkCount;
			colParams.Add(oCheckCountParam);

			// Add check total param
			SqlParameter oCheckTotalParam = new SqlParameter();
			oCheckTotalParam.ParameterName = "@CHECK_TOTAL";
			oCheckTotalParam.Size = 4;
			oCheckTotalParam.SqlDbType = SqlDbType.Money;
			oCheckTotalParam.Value = checkTotal;
			colParams.Add(oCheckTotalParam);
		
			// Add credit card count param
			SqlParameter oCreditCardCountParam = new SqlParameter();
			oCreditCardCountParam.ParameterName = "@CREDIT_CARD_COUNT";
			oCreditCardCountParam.Size = 4;
			oCreditCardCountParam.SqlDbType = SqlDbType.Int;
			oCreditCardCountParam.Value = creditCardCount;
			colParams.Add(oCreditCardCountParam);

			// Add credit card total param
			SqlParameter oCreditCardTotalParam = new SqlParameter();
			oCreditCardTotalParam.ParameterName = "@CREDIT_CARD_TOTAL";
			oCreditCardTotalParam.Size = 4;
			oCreditCardTotalParam.SqlDbType = SqlDbType.Money;
			oCreditCardTotalParam.Value = creditCardTotal;
			colParams.Add(oCreditCardTotalParam);

			// Add batch description param
			SqlParameter oBatchDescriptionParam = new SqlParameter();
			oBatchDescriptionParam.ParameterName = "@BATCH_DESCRIPTION";
			oBatchDescriptionParam.Size = 31;
			oBatchDescriptionParam.SqlDbType = SqlDbType.Char;
			oBatchDescriptionParam.Value = batchDescription;
			colParams.Add(oBatchDescriptionParam);

			// Add next deposit number param *** not from client
			SqlParameter oNextDepositNumberParam = new SqlParameter();
			oNextDepositNumberParam.ParameterName = "@NEXT_DEPOSIT_NUMBER";
			oNextDepositNumberParam.Size = 21;
			oNextDepositNumberParam.SqlDbType = SqlDbType.VarChar;
			// This is the only output parameter, and it is left unset by the client. The procedure
			// fills it in.
			oNextDepositNumberParam.Direction = ParameterDirection.Output;
			colParams.Add(oNextDepositNumberParam);

			// The procedure's return code in i is not checked, and a SqlException is already shown
			// by the called method.
			int i = ExecuteNonQueryCommandInTransaction(cn, trx, "BANK_REC_CREATE_DEPOSIT", colParams);

			// The output value can only be read after execution, because the command has placed it
			// on this same parameter object.
			return Convert.ToString(oNextDepositNumberParam.Value);
		}

       /// <summary>
       /// To update an existing deposit record in deposit table.
       /// </summary>
       /// <param name="cn">-Connection object so that this stored procedure is run
       /// under a transaction</param> 
       /// <param name="trx">-Transaction object so that this stored procedure is run
       /// under a transaction</param> 
       /// <returns>Number of Deposits updated.</returns>
       public int UpdateIndividualDepositRecord(SqlConnection cn, SqlTransaction trx, string depositNumber, int dexRowId, string description, string receivedFrom)
		{
			// Updates one deposit line, identified by deposit number and DEX_ROW_ID, inside the
			// caller's transaction. It returns the procedure's return code, or the SQL error
			// number after a SqlException.
			ArrayList colParams = new ArrayList();

			// Add GP User parameter
			SqlParameter oUserParam = new SqlParameter();
			oUserParam.ParameterName = "@USER";
			oUserParam.Size = 16;
			oUserParam.SqlDbType = SqlDbType.VarChar;
			oUserParam.Value = GPAddIn.UserID;
			colParams.Add(oUserParam);

			// Add deposit number parameter
			SqlParameter oDepositNumberParam = new SqlParameter();
			oDepositNumberParam.ParameterName = "@DEPOSITNO";
			oDepositNumberParam.Size = 21;
			oDepositNumberParam.SqlDbType = SqlDbType.VarChar;
			oDepositNumberParam.Value = depositNumber;
			colParams.Add(oDepositNumberParam);

			// Add DEX row id parameter
			SqlParameter oDexRowIdParam = new SqlParameter();
			oDexRowIdParam.ParameterName = "@DEX_ROW_ID";
			oDexRowIdParam.Size = 4;
			oDexRowIdParam.SqlDbType = SqlDbType.Int;
			oDexRowIdParam.Value = dexRowId;
			colParams.Add(oDexRowIdParam);

			// Add description parameter
			SqlParameter oDescriptionParam = new SqlParameter();
			oDescriptionParam.ParameterName = "@DSCRIPTN";
			oDescriptionParam.Size = 31;
			oDescriptionParam.SqlDbType = SqlDbType.Char;
			oDescriptionParam.Value = description;
			colParams.Add(oDescriptionParam);

			// Add received from parameter
			SqlParameter oReceivedFrom = new SqlParameter();
			oReceivedFrom.ParameterName = "@paidtorcvdfrom";
			oReceivedFrom.Size = 65;
			oReceivedFrom.SqlDbType = SqlDbType.Char;
			oReceivedFrom.Value = receivedFrom;
			colParams.Add(oReceivedFrom);

			// The caller keeps ownership of cn and trx and decides whether to commit.
			return ExecuteNonQueryCommandInTransaction(cn, trx, "BANK_REC_UPDATE_INDIVIDUAL_DEPOSIT_RECORD", colParams);
		}

       /// <summary>
       /// To save the current screen state.
       /// </summary>
       /// <returns>Number of Screen states saved.</returns>
       public int RememberScreenState(string screenName, string visiblePositions, string columnSizes, string columnIsFixed, string columnSortOrders)
		{
			// Saves a grid layout for a screen name through BANK_REC_SAVE_SCREEN_STATE on its own
			// connection.
			ArrayList colParams = new ArrayList();

			// Add screen name parameter
			SqlParameter oScreenNameParam = new SqlParameter();
			oScreenNameParam.ParameterName = "@SCREEN_NAME";
			oScreenNameParam.Size = 256;
			oScreenNameParam.SqlDbType = SqlDbType.VarChar;
			oScreenNameParam.Value = screenName;
			colParams.Add(oScreenNameParam);

			// Add visible positions parameter
			SqlParameter oVisiblePositionsParam = new SqlParameter();
			oVisiblePositionsParam.ParameterName = "@VISIBLE_POSITIONS";
			oVisiblePositionsParam.Size = 512;
			oVisiblePositionsParam.SqlDbType = SqlDbType.VarChar;
			oVisiblePositionsParam.Value = visiblePositions;
			colParams.Add(oVisiblePositionsParam);

			// Add column sizes parameter
			SqlParameter oColumnSizesParam = new SqlParameter();
			oColumnSizesParam.ParameterName = "@COLUMN_SIZES";
			oColumnSizesParam.Size = 512;
			oColumnSizesParam.SqlDbType = SqlDbType.VarChar;
			oColumnSizesParam.Value = columnSizes;
			colParams.Add(oColumnSizesParam);

			// Add column is fixed parameter
			SqlParameter oColumnIsFixedParam = new SqlParameter();
			oColumnIsFixedParam.ParameterName = "@COLUMN_IS_FIXED";
			oColumnIsFixedParam.Size = 512;
			oColumnIsFixedParam.SqlDbType = SqlDbType.Char;
			oColumnIsFixedParam.Value = columnIsFixed;
			colParams.Add(oColumnIsFixedParam);

			// Add column sort orders parameter
			SqlParameter oColumnSortOrdersParam = new SqlParameter();
			oColumnSortOrdersParam.ParameterName = "@COLUMN_SORT_ORDERS";
			oColumnSortOrdersParam.Size = 1024;
			oColumnSortOrdersParam.SqlDbType = SqlDbType.Char;
			oColumnSortOrdersParam.Value = columnSortOrders;
			colParams.Add(oColumnSortOrdersParam);

			// The procedure's return code is returned. A SqlException is not caught here and
			// reaches the caller.
			return ExecuteNonQueryCommand("BANK_REC_SAVE_SCREEN_STATE", colParams);
		}

       /// <summary>
       /// Retrieves screen state.
       /// </summary>
       public void RetrieveScreenState(string screenName, DataSet ds)
		{
			// Loads the saved layout for a screen name into the caller's DataSet through
			// BANK_REC_GET_SCREEN_STATE.
			SqlConnection companyConnection= null;
			companyConnection = GetGPCompanyConnection();

			SqlCommand activeCommand=new SqlCommand("BANK_REC_GET_SCREEN_STATE",companyConnection);
			activeCommand.CommandType=CommandType.StoredProcedure;

			SqlParameter oScreenNameParam = new SqlParameter();
			oScreenNameParam.ParameterName = "@SCREEN_NAME";
			oScreenNameParam.Size = 256;
			oScreenNameParam.SqlDbType = SqlDbType.VarChar;
			oScreenNameParam.Value = screenName;
			activeCommand.Parameters.Add(oScreenNameParam);

			SqlDataAdapter dAdapter=new SqlDataAdapter(activeCommand);
			try
			{
				// A SqlException is shown and the method returns normally, so a caller may find ds
				// without the expected rows.
				dAdapter.Fill(ds);
			}
			catch (SqlException e)
			{
				MessageBox.Show(e.Message, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

       /// <summary>
       /// Execute non query command.
       /// </summary>
       /// <returns>Integer result of the operation.</returns>
       public int ExecuteNonQueryCommand(string CommandName, ArrayList ParamColl)
		{
			// Runs a stored procedure on a fresh company connection and returns its RETURN value.
			SqlCommand dCommand = new SqlCommand();
			SqlConnection companyConnection = new SqlConnection();

			companyConnection = GetGPCompanyConnection();
			dCommand.CommandType = CommandType.StoredProcedure;
			dCommand.CommandText = CommandName;
			// The same configured timeout is used by the preview, credit card and override
			// queries.
			dCommand.CommandTimeout = GetPreviewCheckSDepositTimeout();
			dCommand.Connection=companyConnection;

			// Each entry must be a SqlParameter, or the foreach cast throws. A parameter cannot
			// belong to two commands' collections, so callers build new ones for each call.
			foreach (SqlParameter param in ParamColl)
			{
				dCommand.Parameters.Add(param);
			}

			// Added last, so it never collides with the caller's parameters. It receives the
			// integer the procedure returns.
			SqlParameter returnParam = new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 4);
			returnParam.Direction = ParameterDirection.ReturnValue;
			dCommand.Parameters.Add(returnParam);

			dCommand.ExecuteNonQuery();
			companyConnection.Close();
			
			// Read after execution because the return value is only filled once the command has
			// run.
			return (int)(dCommand.Parameters["@RETURN_VALUE"].Value);

		}

		public int ExecuteNonQueryCommandInTransaction(
			SqlConnection cn, SqlTransaction trx, string CommandName, ArrayList ParamColl)
		{
			// Runs a stored procedure on the caller's connection and transaction without opening,
			// closing or committing them.
			int nRet = 0;
			SqlCommand dCommand = new SqlCommand();

			dCommand.CommandType = CommandType.StoredProcedure;
			dCommand.CommandText = CommandName;
			dCommand.Connection = cn;
			dCommand.Transaction=trx;

			foreach (SqlParameter param in ParamColl)
			{
				dCommand.Parameters.Add(param);
			}

			// Gives the same return-value handling as ExecuteNonQueryCommand.
			SqlParameter returnParam = new SqlParameter("@RETURN_VALUE", SqlDbType.Int, 4);
			returnParam.Direction = ParameterDirection.ReturnValue;
			dCommand.Parameters.Add(returnParam);

			try
			{
				dCommand.ExecuteNonQuery();
				nRet =  (int)(dCommand.Parameters["@RETURN_VALUE"].Value);
			}
			catch (SqlException se)
			{
				MessageBox.Show(se.Message, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				// After a SqlException, the server error number is returned instead of a return
				// code, so a nonzero result may be either.
				nRet = se.Number;
			}

			return nRet;
		}

       /// <summary>
       /// Get undeposited receipts.
       /// </summary>
       public int GetUndepositedReceipts(DateTime dtStartDate, DateTime dtEndDate, DataSet dsDataset)
		{
			// Fills the DataSet with undeposited receipts for the current checkbook between two
			// dates. The method always returns 0 unless an exception escapes.
			SqlConnection	oConn = null;

			// Clearing first keeps rows from an earlier call from mixing with the new results.
			dsDataset.Clear();

			oConn = GetGPCompanyConnection();

			SqlDataAdapter oDataAdapter = new SqlDataAdapter("BANK_REC_GET_UNDEPOSITED_RECEIPTS", oConn); 

			// Replaces the select command created by the constructor so that it can be set to run
			// as a stored procedure.
			oDataAdapter.SelectCommand = new SqlCommand("BANK_REC_GET_UNDEPOSITED_RECEIPTS", oConn); 
			oDataAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;
			oDataAdapter.SelectCommand.CommandTimeout = GetPreviewCheckSDepositTimeout();
			oDataAdapter.SelectCommand.Parameters.Add("@CHEKBKID", SqlDbType.VarChar, 15);
			oDataAdapter.SelectCommand.Parameters.Add("@START_DATE", SqlDbType.DateTime, 8);
			oDataAdapter.SelectCommand.Parameters.Add("@END_DATE", SqlDbType.DateTime, 8);

			// The values are set by index, so the Add calls above must stay in the order
			// @CHEKBKID, @START_DATE, @END_DATE.
			oDataAdapter.SelectCommand.Parameters[0].Value = GetCheckBookId();
			oDataAdapter.SelectCommand.Parameters[1].Value = dtStartDate;
			oDataAdapter.SelectCommand.Parameters[2].Value = dtEndDate;

			oDataAdapter.Fill(dsDataset);

			oConn.Close();

			return 0;
		}

       /// <summary>
       /// Get credit card types.
       /// </summary>
       public int GetCreditCardTypes(bool bAcceptedOnly, DataSet dsDataset)
		{
			// Fills the DataSet with credit card types, restricted to accepted ones when
			// bAcceptedOnly is true. The method always returns 0 unless an exception escapes.
			SqlConnection	oConn = null;

			dsDataset.Clear();

			oConn = GetGPCompanyConnection();

			SqlDataAdapter oDataAdapter = new SqlDataAdapter("BANK_REC_GET_CREDIT_CARD_TYPES", oConn); 

			oDataAdapter.SelectCommand = new SqlCommand("BANK_REC_GET_CREDIT_CARD_TYPES", oConn); 
			oDataAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;
			oDataAdapter.SelectCommand.CommandTimeout = GetPreviewCheckSDepositTimeout();
			oDataAdapter.SelectCommand.Parameters.Add("@AcceptedOnly", SqlDbType.Bit, 1);

			oDataAdapter.SelectCommand.Parameters[0].Value = bAcceptedOnly;

			oDataAdapter.Fill(dsDataset);

			oConn.Close();

			return 0;
		}

       /// <summary>
       /// Update credit card type.
       /// </summary>
       public int UpdateCreditCardType(string creditCardCode, string description, bool accepted)
		{
			// Saves the description and accepted flag of one credit card type through
			// ExecuteNonQueryCommand and returns the procedure's return code.
			ArrayList colParams = new ArrayList();

			// Add credit card code parameter
			SqlParameter oCCCodeParam = new SqlParameter();
			// The code is a single character.
			oCCCodeParam.ParameterName = "@CC_CODE";
			oCCCodeParam.Size = 1;
			oCCCodeParam.SqlDbType = SqlDbType.Char;
			oCCCodeParam.Value = creditCardCode;
			colParams.Add(oCCCodeParam);

			// Add description parameter
			SqlParameter oDescriptionParam = new SqlParameter();
			oDescriptionParam.ParameterName = "@CC_DESCRIPTION";
			oDescriptionParam.Size = 512;
			oDescriptionParam.SqlDbType = SqlDbType.NVarChar;
			oDescriptionParam.Value = description;
			colParams.Add(oDescriptionParam);

			// Add accepted bit parameter
			SqlParameter oIsAcceptedParm = new SqlParameter();
			oIsAcceptedParm.ParameterName = "@IS_ACCEPTED";
			oIsAcceptedParm.Size = 1;
			oIsAcceptedParm.SqlDbType = SqlDbType.Bit;
			oIsAcceptedParm.Value = accepted;
			colParams.Add(oIsAcceptedParm);

			return ExecuteNonQueryCommand("BANK_REC_UPDATE_CREDIT_CARD_TYPE", colParams);
		}

       /// <summary>
       /// Get account overrides.
       /// </summary>
       public int GetAccountOverrides(DataSet dsDataset)
		{
			// Fills the DataSet with account override rules and the account numbers and names they
			// resolve to. The method always returns 0 unless an exception escapes.
			SqlConnection	oConn = null;

			dsDataset.Clear();

			oConn = GetGPCompanyConnection();

			// When the sign column is -1, the credit side uses the checkbook's own account and the
			// debit side uses the override's debit account. When it is 1, the debit side uses the
			// checkbook's account and the credit side uses the override's credit account. Any
			// other value uses both override accounts. Inner joins drop overrides with no matching
			// bank code or checkbook, and rows are sorted by checkbook ID, then bank code.
			SqlDataAdapter oDataAdapter = new SqlDataAdapter(
				@"select a.CHECKBOOKID [Checkbook ID], a.BANK_CODE [Bank Code], a.DESCRIPTION_CONTAINS [Key String], 
				b.POSITIVE_OR_NEGATIVE [-/+], 
				case b.POSITIVE_OR_NEGATIVE when -1 then dbo.FN_GETACCOUNTNUMBER(c.ACTINDX) else dbo.FN_GETACCOUNTNUMBER(a.CREDIT_ACCOUNT_INDEX) end [Credit Account Number], 
				case b.POSITIVE_OR_NEGATIVE when -1 then dbo.FN_GETACCOUNTNAME(c.ACTINDX) else dbo.FN_GETACCOUNTNAME(a.CREDIT_ACCOUNT_INDEX) end [Credit Account], 
				case b.POSITIVE_OR_NEGATIVE when 1 then dbo.FN_GETACCOUNTNUMBER(c.ACTINDX) else dbo.FN_GETACCOUNTNUMBER(a.DEBIT_ACCOUNT_INDEX) end [Debit Account Number], 
				case b.POSITIVE_OR_NEGATIVE when 1 then dbo.FN_GETACCOUNTNAME(c.ACTINDX) else dbo.FN_GETACCOUNTNAME(a.DEBIT_ACCOUNT_INDEX) end [Debit Account], 
				a.PAID_TO [Paid To / Recevied From], a.[DESC] [Descripton], a.DEBIT_DISTREF [Debit Reference] 
				,a.CMTRXTYPE  
				from GPCBANKRECACCOUNTOVERRIDES a inner join [GPCBANKRECTRANSCODESMASTERLIST] b 
				on a.BANK_CODE = b.BANK_CODE 
				inner join CM00100 c
				on a.CHECKBOOKID = c.CHEKBKID
				ORDER BY 1, 2",
				oConn); 

			// The constructor already built the select command from the query text, so only its
			// type and timeout are set here.
			oDataAdapter.SelectCommand.CommandType = CommandType.Text;
			oDataAdapter.SelectCommand.CommandTimeout = GetPreviewCheckSDepositTimeout();

			oDataAdapter.Fill(dsDataset);

			oConn.Close();

			return 0;
		}
	}
}
