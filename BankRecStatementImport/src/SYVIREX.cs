using System;
using System.IO;
using System.Data.SqlClient;
using System.Globalization;

namespace BankRecStatementImport
{
    /// <summary>
    /// 	SYVIREX
    /// </summary>
    public class SYVIREX : IDisposable
    {
        /// <summary>
        /// Create instance of BankImportSysaNor
        /// </summary>
        private BankImportSysaNor bank = new BankImportSysaNor();
        /// <summary>
        /// Default Constructor
        /// </summary>
        public SYVIREX()
        {
        } //SYVIREX
        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
        } //Dispose
        /// <summary>
        /// To import the SYVIREX file.
        /// </summary>
        /// <param name="cn">Connection to import the transactions table</param>
        /// <param name="file">File object</param>
        /// <param name="CheckBookID">Checkbook Id code</param>
        /// <param name="RecordType">Record type</param>
        /// <param name="ChekTrxCode">Check Transaction code</param>
        /// <param name="FileName">File name</param>
        /// <param name="BankName">Bank name</param>
        /// <param name="AccountNumber">Bank account number</param>
        /// <param name="AccountName">Bank account name</param>
        /// <param name="reimport">whether this is a reimport or not</param>
        /// <returns>Int32 Number of transactions imported</returns>
        public Int32 ImportSYVIREX(SqlConnection cn, FileDef file, String CheckBookID, String RecordType, String ChekTrxCode, String FileName, String BankName, String AccountNumber, String AccountName, bool reimport)
        {
            // Used both to flag a bad check number in the inner try and to trigger rollback in the
            // outer finally, so the inner finally resets it to false.
            Boolean bError = false;
            Int32 rowsAffected = -1;
            String strLine;
            String strCheckNo = "";
            decimal decChkAmount = 0.00M;
            /// Creates a Transaction object for the database layer.
            SqlTransaction trx = null;
            // Placeholder date, overwritten by every K record before the insert runs.
            DateTime chkPayDate = Convert.ToDateTime("01/01/1900");
            StreamReader cmdFile = null;
            String tranDescription = "";
            Int32 rowsImported = 0;
            Int32 shortRow = 0;
            String strAmount = "";
            // Starts as "Check" but is replaced by the record-type character at column 10, so "K"
            // is the tranCode value passed to the insert.
            String tranCode = "Check";
            // The incoming bank name is always discarded, so every inserted row carries an empty
            // bank name.
            BankName = "";
            // Every SYVIREX row is stored with funds code 475.
            String fundsCode = "475";
            /// If a database exception is thrown, the error flag 
            /// is set to true and the transaction is rolled back.
            try
              {

                  // Open the file for reading.
                  cmdFile = File.OpenText(FileName);
                  // The bank-specific interface is available for the database to do operations.
                  // A transaction is created to cover the entirety of the imports for this connection.
                  trx = cn.BeginTransaction();
                  // Reading stops at end of file, at the first empty or whitespace-only line, or
                  // at the first line whose column 10 is not "K"; everything after that line is
                  // ignored.
                  while ((strLine = cmdFile.ReadLine()) != null)
                  {
                      // Counts every line read, including the one that ends the loop, and is never
                      // used after this.
                      shortRow++;
                        // Sometimes a (bad) file will passthrough at this point because the 
                        // transaction is completely empty. This check bypasses the row that 
                        // is empty and catches the use case.
                      if (strLine.Length > 0)
                      {
                          // Check the SYVIREX format code. A K type is an SYVIREX record
                          if (strLine.Trim() == "") break;
                              // Lines shorter than 80 characters throw ArgumentOutOfRangeException
                              // in one of the Substring calls, which rolls back the whole file.
                              tranCode = strLine.Substring(10, 1);
                              if (tranCode != "K") break;
                          // The check payment date is a concatenation of string pieces
                          // month, day, and year
                          chkPayDate = DateTime.ParseExact(strLine.Substring(34, 2) + "/" + strLine.Substring(36, 2) + "/" + strLine.Substring(38, 4), "MM/dd/yyyy", CultureInfo.InvariantCulture);
                          // Calculate the check payment amount
                          // In BAI SYVIREX, the amount components are in a different order than the date 
                          // fields combined so these are seperate operations.
                          strAmount = strLine.Substring(21, 11) + "." + strLine.Substring(32, 2);
                          // convert the amount string to a decimal
                          decChkAmount = Convert.ToDecimal(strAmount);
                          // Get the Check Number and verify that it is numeric
                          strCheckNo = strLine.Substring(3, 7);
                          // This conversion only validates the check number; a value such as
                          // "00012A4" fails and is stored as "0" instead of aborting the import.
                          try
                          {
                              // The parsed integer is discarded, so a valid check number keeps its
                              // original text and leading zeros, e.g. "0001234".
                              int conevrt = Convert.ToInt32(strLine.Substring(3, 7));
                          }
                          catch (ArgumentOutOfRangeException ex)
                          {
                              bError = true;
                          }
                          catch (ArgumentException ex)
                          {
                              bError = true;
                          }
                          catch (FormatException ex)
                          {
                              bError = true;
                          }
                          catch (OverflowException ex)
                          {
                              bError = true;
                          }
                          finally
                          {
                              if (bError)
                              {
                                  strCheckNo = "";
                                  bError = false;
                              }

                          }
                        
                          
                          // An unparseable check number is stored as "0" so the insert never
                          // receives an empty check number.
                          strCheckNo = strCheckNo == "" ? "0" : strCheckNo;

                          // Extract the Payee Name
                          tranDescription = strLine.Substring(55,25);
                          // Execute the stored procedure to insert the transaction.
                          rowsAffected = bank.BANK_REC_STATEMENT_WORK_DATA_INSERT_SP(cn, trx, CheckBookID, RecordType, BankName, AccountNumber, AccountName, chkPayDate, fundsCode, tranCode, decChkAmount, strCheckNo, "", DateTime.Now, tranDescription, "", "", "", reimport, FileName, decChkAmount, 0, 0, "");
                       
                          // Transaction is recorded
                          rowsImported++;
                      }
                      else
                      {
                        break;
                      }
                  } // End while loop of lines in file
                  // A file whose first line is empty or not a K record imports nothing and is
                  // reported as an error, which also rolls back the transaction.
                  if (rowsImported == 0)
                  {
                      // InvalidCastException is thrown deliberately so the catch below sets the
                      // error flag; the rollback then runs and the message reaches the caller.
                      throw new InvalidCastException("There were no valid transactions in the file.");
                  }
              }
              /// 
              /// Exception Handling
              /// Here are a couple of the specific ones I know about. The rest of them are just libled as .
              /// 
              /// 
              catch (ArgumentNullException ex)
              {
                  // Each handler only sets the flag and rethrows, so the finally rolls back and
                  // the caller still sees the original exception.
                  bError = true;
                  throw;
              }
              catch (ArgumentOutOfRangeException ex)
              {
                  bError = true;
                  throw;
              }
              catch (ArgumentException ex)
              {
                  bError = true;
                  throw;
              }
              catch (FormatException ex)
              {
                  bError = true;
                  throw;
              }
              catch (InvalidCastException ex)
              {
                  bError = true;
                  throw;
              }
              catch (InvalidOperationException ex)
              {
                  bError = true;
                  throw;
              }
            // The IOException and its specialized versions will catch file opening issues.
              catch (IOException ex)
              {
                  bError = true;
                  throw;
              }
            // There are no games in a malloc situation.
              catch (OutOfMemoryException ex)
              {
                  bError = true;
                  throw;
              }
            // We're interested in a SQL scenario. Database n'existe pas, tables don't match,
            // a type in the error code isn't present.
              catch (SqlException ex)
              {
                  bError = true;
                  throw;
              }
              // Finishing out the Try-Catch-Finally routines, we conclude here. Note that the other exceptions
              // are not guaranteed  for the target .(e.g. NullReferenceException)
            // Database transactions are rolled back if there was an error.
            finally
              {
                  // Exceptions not listed above leave the flag false, so no rollback happens here.
                  if (bError)
                  {
                      if (trx != null)
                      {
                          // Because every caught exception is rethrown, the Commit below is
                          // reached only on success.
                          trx.Rollback();
                      }
                  }
                  if (cmdFile != null)
                  {
                      cmdFile.Close();
                  }
              }
            /// Commit the transaction.
              trx.Commit();

              // Holds the result of the last insert only, not the count of imported rows.
              return rowsAffected;
        } // ImportSYVIREX
    } // Class
} // Namespace
