/*
 * Imports a bank statement in a user-defined layout, either an Excel sheet or a delimited text
 * file, into the statement work data. ImportFile reads the list of target columns from the
 * database and loads the file into a DataSet through Jet. It then adds the columns the file lacks,
 * filled from the check book. Next it calls a cleanup procedure for each distinct account number
 * in the file. Finally it inserts every row in one transaction, taking each target value from the
 * file column that a stored mapping names for the file format.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;

namespace BankRecStatementImport
{
    public class Import:IDisposable
    {
        /// <summary>
        /// One instance is shared by every database call of this Import object.
        /// </summary>
        BankImportSysaNor bank = new BankImportSysaNor(); //Bank Reocn program uses this common sysanor
        public Import() { }

        public void Dispose() 
        {
        }

        /// <summary>
        /// Loads the whole sheet or range named by WorkBookName through Jet's Excel 8.0 driver.
        /// Only Y gives HDR=YES. Any other value, including y, gives HDR=NO, and Jet then names the
        /// columns F1, F2 and so on.
        /// </summary>
        public DataSet GetExcelFileDataSource(string FileName, string WorkBookName, string FileHasHeader)
        {
            DataSet dsDataSet = new DataSet();
            FileHasHeader = (FileHasHeader == "Y" ? "YES" : "NO");
            OleDbConnection conn = new OleDbConnection();
            OleDbDataAdapter adp = new OleDbDataAdapter();
            OleDbCommand comm = new OleDbCommand();

            conn.ConnectionString = ("Provider=Microsoft.Jet.OLEDB.4.0;Data Source="
                    + (FileName + ";Extended Properties='Excel 8.0;HDR=" + FileHasHeader + ";'"));
            try
            {
            conn.Open();
            
            comm.Connection = conn;
            comm.CommandType = CommandType.TableDirect;
            comm.CommandTimeout = 60000;
            comm.CommandText = WorkBookName;
            adp.SelectCommand = comm;
            adp.Fill(dsDataSet);
            }
            finally
            {
                // Disposing in finally releases the connection even when Open or Fill throws.
                adp.Dispose();
                comm.Dispose();
                conn.Dispose();
            }

            return dsDataSet;
        }

        /// <summary>
        /// Splits FileName at its last backslash into a folder, used as the Jet data source, and a
        /// file name, used as the table. FileFormat is passed to both the schema.ini writer and
        /// FMT, for example CSVDelimited or TabDelimited.
        /// </summary>
        public DataSet GetDilimitedFileDataSource(string FileName, string FileFormat, string FileHasHeader)
        {
            DataSet dsDataSet = new DataSet();
            // For C:\data\stmt.txt the path is C:\data\ and the table name is stmt.txt.
            string path = FileName.Substring(0, FileName.LastIndexOf("\\") + 1);
            string TableName = FileName.Substring(FileName.LastIndexOf("\\") + 1);
            FileHasHeader = (FileHasHeader == "Y" ? "YES" : "NO");
            CommonClass cmc = new CommonClass();
            OleDbConnection conn = new OleDbConnection();
            OleDbDataAdapter adp = new OleDbDataAdapter();
            OleDbCommand comm = new OleDbCommand();
            try
            {
                //Write the .INI file
                cmc.CreateScheemaINIFile(path,TableName,"schema.ini",FileFormat);

                conn.ConnectionString = ("Provider=Microsoft.Jet.OLEDB.4.0;Data Source="
                        + (path + ";Extended Properties='text;FMT=" + FileFormat + ";HDR=" + FileHasHeader + "'"));
                conn.Open();
                comm.Connection = conn;
                comm.CommandType = CommandType.TableDirect;
                comm.CommandTimeout = 60000;
                comm.CommandText = TableName;
                adp.SelectCommand = comm;
                adp.Fill(dsDataSet);
                conn.Close();

                //Delete INI File
                cmc.DeleteINIFile(path, "schema.ini");
            }
            catch (InvalidCastException ex)
            {
                // Each listed type is rethrown as the same type. ImportFile's own catches then
                // decide whether to roll back.
                throw ex;
            }
            catch (SqlException ex)
            {
                throw ex;
            }
            catch (FormatException ex)
            {
                throw ex;
            }
            catch (OleDbException ex)
            {
                throw ex;
            }
            catch (System.EntryPointNotFoundException ex)
            {
                throw ex;
            }
            catch (System.NullReferenceException ex)
            {
                throw ex;
            }
            catch (System.ObjectDisposedException ex)
            {
                throw ex;
            }
            catch (System.OutOfMemoryException ex)
            {
                throw ex;
            }
            catch (System.OverflowException ex)
            {
                throw ex;
            }
            catch (System.StackOverflowException ex)
            {
                throw ex;
            }
            return dsDataSet;
        }

        /// <summary>
        /// Returns a copy of the file's DataSet widened by each column listed as unmapped for the
        /// EASYEB product, with those columns filled on every row by GetUnMappedColumnValue. Only
        /// Tables[0] is widened and filled.
        /// </summary>
        private DataSet AddunMappedColumns(SqlConnection cn, DataSet dsDataSet, string CheckBookID)
        {
            DataSet dsDataSetNew = new DataSet();
            DataSet dsDataSetEB = new DataSet();

            dsDataSetEB = GetUnMappedColumnList(cn);
            // Clone copies the table schema without rows, so the new columns exist before any data
            // is added.
            dsDataSetNew = dsDataSet.Clone();

            for(int i = 0;i<dsDataSetEB.Tables[0].Rows.Count;i++)
            {
                // The column type comes from GetDataType, which recognises only upper-case type
                // names.
                dsDataSetNew.Tables[0].Columns.Add(dsDataSetEB.Tables[0].Rows[i]["EasyEBankRecColumnName"].ToString(),GetDataType(dsDataSetEB.Tables[0].Rows[i]["DataType"].ToString()));
            }

            // Merge appends the file rows into the widened table because Clone kept the same table
            // name. The added columns are empty on each merged row until the loop below fills
            // them.
            dsDataSetNew.Merge(dsDataSet);
            
            string EasyEBankRecColumnName = "";
            
            // Every row is paired with every unmapped column, so 100 rows and 3 columns make 300
            // assignments. DateTime.Now is read anew each time, so DT_IMPORT can differ slightly
            // between rows.
            for(int j = 0;j<dsDataSetNew.Tables[0].Rows.Count;j ++)
            {
                for(int k = 0;k<dsDataSetEB.Tables[0].Rows.Count;k ++)
                {
                    EasyEBankRecColumnName = dsDataSetEB.Tables[0].Rows[k]["EasyEBankRecColumnName"].ToString();
                    dsDataSetNew.Tables[0].Rows[j][EasyEBankRecColumnName] = GetUnMappedColumnValue(EasyEBankRecColumnName,CheckBookID);
                }
            }

            return dsDataSetNew;
        }


        private DataSet GetUnMappedColumnList(SqlConnection cn)
        {
            ArrayList ParamArr = new ArrayList();
            DataSet dsDataSet = new DataSet();

            // GetDbtype turns varchar into VarChar, so @PRODUCT is sent as varchar(32).
            SqlParameter param = new SqlParameter("@PRODUCT", GetDbtype("varchar") ,32);
            param.Direction = ParameterDirection.Input;
            param.Value = "EASYEB";

            ParamArr.Add(param);
            dsDataSet = bank.ExecuteDataSet(cn, null, "BANK_REC_GPCIMPORTFILEFORMATEASYEBANRECUNMAPPEDCOLUMNS_SELECT", ParamArr);

            return dsDataSet;
        }
        /// <summary>
        /// Names match exactly and case-sensitively. BANK gets the check book ID, DT_IMPORT gets
        /// the current time, the other listed names get an empty string, and any other name gets
        /// null.
        /// </summary>
        private object GetUnMappedColumnValue(string ColumnName, string CheckBookID)
        {
            object objValue = null;

            switch (ColumnName)
            {
                case "BANK":
                    objValue = CheckBookID;
                    break;
                case "RECORD_TYPE":
                    objValue = "";
                    break;
                case "BANK_NAME":
                    objValue = "";
                    break;
                case "BANK_CODE":
                    objValue = "";
                    break;
                case "ACCOUNT_NUMBER":
                    objValue = "";
                    break;
                case "ACCOUNT_NAME":
                    objValue = "";
                    break;
                case "CHECK_NUMBER_USER_INPUT":
                    objValue = "";
                    break;
                case "DT_IMPORT":
                    objValue = DateTime.Now;
                    break;
                case "AdditionalInfo":
                    objValue = "";
                    break;
                default:
                    break;
            }
            return objValue;
         
        }
        /// <summary>
        /// Only VARCHAR, DATETIME and MONEY are recognised, giving string, DateTime and decimal.
        /// Any other name, including lower-case varchar, gives null.
        /// </summary>
        private Type GetDataType(string Type)
        {
            Type objType = null;
            switch (Type)
            {
                case "VARCHAR":
                    objType = System.Type.GetType("System.String");
                    break;
                case "DATETIME":
                    objType = System.Type.GetType("System.DateTime");
                    break;
                case "MONEY":
                    objType = System.Type.GetType("System.Decimal");
                    break;
                default:
                    break;
            }
            return objType;
        }

        /// <summary>
        /// Function contains logic to import the bank statement for sepcific file format defined by user into EasyEBAnkRec work datatable
        /// </summary>
        /// <returns></returns>
        public int ImportFile(SqlConnection cn, string FileFormatShortName,string FileFormat, string WorkBookName, 
                        string CheckBookID,string RecordType, string ChekTrxCode, string FileName, string BankName, 
                            string AccountNumber, string AccountName,string FileHasHeader, ToolStripProgressBar toolStripProgressBar)
        {
            // Returns the result of the last InsertData call, or -1 when the file has no rows.
            int retVal = -1;
            DataSet dsDataSet = new DataSet();
            DataSet dsDataSetEB = new DataSet();
            SqlTransaction trx = null;
            try
            {
                // Read first because both the cleanup and InsertData build parameters from it.
                // Each row names a target column with its Product, DataType and DataSize.
                dsDataSetEB = ReadEasyEbankRecFields(cn);//the result dataset to get the list of mappable and unmappable columns

                 // Only the exact string EXCEL selects the workbook reader. Any other value is
                 // taken as a Jet text format name.
                 if (FileFormat == "EXCEL")
                 {
                
                    dsDataSet = AddunMappedColumns(cn, GetExcelFileDataSource(FileName, WorkBookName, FileHasHeader), CheckBookID);
                 }
                else
                {
                
                    dsDataSet = AddunMappedColumns(cn, GetDilimitedFileDataSource(FileName, FileFormat, FileHasHeader), CheckBookID);
                 }

                // The cleanup runs before the transaction starts and without one, so a later
                // rollback of the inserts does not undo it.
                BANK_REC_IMPORT_CLEANUP_BY_BNKACTNM(cn, dsDataSet, dsDataSetEB, FileFormatShortName);

                trx = cn.BeginTransaction();
                if (toolStripProgressBar != null)
                {
                    toolStripProgressBar.Minimum = 0;
                    toolStripProgressBar.Maximum = dsDataSet.Tables[0].Rows.Count;
                    toolStripProgressBar.Value = 0;
                }
                // The value is set to i after row i, so with 3 rows the bar shows 0, 1 and 2, and
                // is set to Maximum, 3, only after the loop.
                for (int i = 0; i < dsDataSet.Tables[0].Rows.Count; i++)
                {
                
                    // All rows share trx, so a failure on any row rolls back every earlier insert
                    // from this file.
                    retVal = InsertData(cn, trx, dsDataSetEB, dsDataSet.Tables[0].Rows[i], FileFormatShortName);
                    if (toolStripProgressBar != null)
                    {
                        toolStripProgressBar.Value = i;
                    }
                    
                }
                

                if (toolStripProgressBar != null)
                    toolStripProgressBar.Value = toolStripProgressBar.Maximum;
                trx.Commit();

            }
            catch (InvalidCastException ex)
            {
                // Each catch rolls back if the transaction had started, then throws a plain
                // Exception carrying only the message. Callers see neither the original type nor
                // its stack trace.
                if (trx != null)
                    trx.Rollback();

                retVal = -1;
                Exception newEx = new Exception (ex.Message);

                throw newEx;

            }
            catch (SqlException ex)
            {
                if (trx != null)
                    trx.Rollback();

                retVal = -1;
                Exception newEx = new Exception (ex.Message);

                throw newEx;

            }
            catch (FormatException ex)
            {
                if (trx != null)
                    trx.Rollback();

                retVal = -1;
                Exception newEx = new Exception(ex.Message);

                throw newEx;

            }
            catch (System.EntryPointNotFoundException ex)
            {
                if (trx != null)
                    trx.Rollback();

                retVal = -1;
                Exception newEx = new Exception(ex.Message);

                throw newEx;

            }
            catch (System.NullReferenceException ex)
            {
                if (trx != null)
                    trx.Rollback();

                retVal = -1;
                Exception newEx = new Exception(ex.Message);

                throw newEx;

            }
            catch (System.ObjectDisposedException ex)
            {
                if (trx != null)
                    trx.Rollback();

                retVal = -1;
                Exception newEx = new Exception(ex.Message);

                throw newEx;

            }
            catch (System.OutOfMemoryException ex)
            {
                if (trx != null)
                    trx.Rollback();
                
                retVal = -1;
                Exception newEx = new Exception(ex.Message);

                throw newEx;

            }
            catch (System.OverflowException ex)
            {
                if (trx != null)
                    trx.Rollback();
                
                retVal = -1;
                Exception newEx = new Exception(ex.Message);

                throw newEx;

            }
            catch (System.StackOverflowException ex)
            {
                if (trx != null)
                    trx.Rollback();

                retVal = -1;
                Exception newEx = new Exception(ex.Message);

                throw newEx;

            }

            return retVal;
        }

        private void BANK_REC_IMPORT_CLEANUP_BY_BNKACTNM(SqlConnection cn, DataSet dsDataSet, DataSet dsDataSetEBTemp, string FileFormatShortName)
        {
            ArrayList ParamArr = new ArrayList();
            DataSet dsDataSetEB = new DataSet();
            DataRow dr;
            Hashtable htUniqueAccNum = new Hashtable();
         
            string MappedAccNum = "";
            // Select returns the matching rows, and merging them gives dsDataSetEB a table that
            // holds only those rows.
            dsDataSetEB.Merge(dsDataSetEBTemp.Tables[0].Select((" EasyEBankRecColumnName = 'ACCOUNT_NUMBER'")));

            for (int j = 0; j < dsDataSet.Tables[0].Rows.Count; j++)
            {
                dr = dsDataSet.Tables[0].Rows[j]; 
                // The same mapping is looked up again for each file row, each time without a
                // transaction.
                string MappedColumnName = GetMappedColumnName(cn, null, dsDataSetEB.Tables[0].Rows[0]["Product"].ToString(),
                        dsDataSetEB.Tables[0].Rows[0]["EasyEBankRecColumnName"].ToString(), FileFormatShortName); 

                try
                {
                    // A DBNull cell gives an empty account number. If the mapped name is not a
                    // file column, the indexer throws and the name itself becomes the value, or an
                    // empty string when the lookup returned null.
                    MappedAccNum = (dr[MappedColumnName] == System.Convert.DBNull) ? "" : dr[MappedColumnName].ToString();
                }
                catch (System.ArgumentNullException) { MappedAccNum = (MappedColumnName == null) ? "" : MappedColumnName; }
                catch (System.ArgumentOutOfRangeException) { MappedAccNum = (MappedColumnName == null) ? "" : MappedColumnName; }
                catch (System.ArgumentException) { MappedAccNum = (MappedColumnName == null) ? "" : MappedColumnName; }
                catch (System.InvalidCastException) { MappedAccNum = (MappedColumnName == null) ? "" : MappedColumnName; }
                catch (System.Data.SqlClient.SqlException) { MappedAccNum = (MappedColumnName == null) ? "" : MappedColumnName; }
                catch (System.FormatException) { MappedAccNum = (MappedColumnName == null) ? "" : MappedColumnName; }
                catch (System.EntryPointNotFoundException) { MappedAccNum = (MappedColumnName == null) ? "" : MappedColumnName; }
                catch (System.NullReferenceException) { MappedAccNum = (MappedColumnName == null) ? "" : MappedColumnName; }
                catch (System.ObjectDisposedException) { MappedAccNum = (MappedColumnName == null) ? "" : MappedColumnName; }
                catch (System.OutOfMemoryException) { MappedAccNum = (MappedColumnName == null) ? "" : MappedColumnName; }
                catch (System.OverflowException) { MappedAccNum = (MappedColumnName == null) ? "" : MappedColumnName; }
                catch (System.StackOverflowException) { MappedAccNum = (MappedColumnName == null) ? "" : MappedColumnName; }
                // Duplicates are dropped, so account numbers 123, 123 and 456 on three rows give
                // two cleanup calls.
                if (!(htUniqueAccNum.Contains((MappedAccNum))))
                    htUniqueAccNum.Add((MappedAccNum), (MappedAccNum));
                
            }

            foreach (string key in htUniqueAccNum.Values)
            {

                // The list is cleared for each account number, so each call sends only that
                // value's parameters.
                ParamArr.Clear(); 
                for (int i = 0; i < dsDataSetEB.Tables[0].Rows.Count; i++)
                {
                    // The parameter takes its name, type and size from the ACCOUNT_NUMBER row, for
                    // example @ACCOUNT_NUMBER. Convert.ToInt32 throws FormatException if DataSize
                    // is not a whole number.
                    SqlParameter param = new SqlParameter("@" + dsDataSetEB.Tables[0].Rows[i]["EasyEBankRecColumnName"].ToString(), 
                        GetDbtype(dsDataSetEB.Tables[0].Rows[i]["DataType"].ToString().ToLower()), System.Convert.ToInt32(dsDataSetEB.Tables[0].Rows[i]["DataSize"].ToString()));
                    param.Direction = ParameterDirection.Input;
                    param.Value = key;

                    ParamArr.Add(param);

                    // This is added within the same pass as the account parameter, so each
                    // filtered row adds one @BEFOREIMPORT.
                    SqlParameter param2 = new SqlParameter("@BEFOREIMPORT" , SqlDbType.Bit, 1);
                    param2.Direction = ParameterDirection.Input;
                    param2.Value = 1;
                    ParamArr.Add(param2);
                }
                bank.ExecuteNonQueryCommand(cn, null, "BANK_REC_IMPORT_CLEANUP_BY_BNKACTNM", ParamArr);
            }

        }

        /// <summary>
        /// Function to read EasyEbankRec Columns from database
        /// </summary>
        /// <param name="cn"></param>
        /// <returns></returns>
        private DataSet ReadEasyEbankRecFields(SqlConnection cn)
        {
            // Called with an empty parameter list. Callers read EasyEBankRecColumnName, Product,
            // DataType and DataSize from the first table of the result.
            ArrayList ParamArr = new ArrayList();
            DataSet dsDataSetEB = new DataSet();
            dsDataSetEB = bank.ExecuteDataSet(cn, null, "BANK_REC_GPCIMPORTFILEEASYEBANKRECCOULMUNS_SELECT", ParamArr);

            return dsDataSetEB;
        }

        /// <summary>
        /// Function Contains Logic to Insert the data in EasyEBank Work Datatable
        /// </summary>
        /// <param name="cn"></param>
        /// <param name="trx"></param>
        /// <param name="dsDataSetEB"></param>
        /// <param name="dr"></param>
        private int InsertData(SqlConnection cn, SqlTransaction trx, DataSet dsDataSetEB, DataRow dr, string FileFormatShortName)
        {
            // Builds one parameter per target column, then calls
            // BANK_REC_STATEMENT_WORK_DATA_INSERT_SP once for this row and returns that call's
            // result.
            ArrayList ParamArr = new ArrayList();

            for (int i = 0; i < dsDataSetEB.Tables[0].Rows.Count; i++)
            {
                
                // The name is @ plus the target column, so BANK becomes @BANK. The type comes from
                // the lower-cased DataType and the size from DataSize.
                SqlParameter param = new SqlParameter("@" + dsDataSetEB.Tables[0].Rows[i]["EasyEBankRecColumnName"].ToString(), GetDbtype(dsDataSetEB.Tables[0].Rows[i]["DataType"].ToString().ToLower()), 
                        System.Convert.ToInt32(dsDataSetEB.Tables[0].Rows[i]["DataSize"].ToString()));
                
                param.Direction = ParameterDirection.Input;
                // This lookup runs inside trx for every column of every row, so 100 rows with 20
                // columns make 2,000 lookups.
                string MappedColumnName = GetMappedColumnName(cn, trx, dsDataSetEB.Tables[0].Rows[i]["Product"].ToString(), dsDataSetEB.Tables[0].Rows[i]["EasyEBankRecColumnName"].ToString(), FileFormatShortName);
               
                try
                {
                   
                    // A DBNull becomes "" for a varchar parameter and a database null for any
                    // other parameter type. A mapped name that is
                    // not a file column is sent as a literal value, for example a fixed code
                    // stored in the mapping.
                    param.Value = (dr[MappedColumnName] == System.Convert.DBNull) ? (param.SqlDbType == SqlDbType.VarChar ? (object)"" : DBNull.Value) : dr[MappedColumnName];
                }
                catch (System.ArgumentNullException) { param.Value = MappedColumnName; }
                catch (System.ArgumentOutOfRangeException) { param.Value = MappedColumnName; }
                catch (System.ArgumentException) { param.Value = MappedColumnName; }
                catch (System.InvalidCastException) { param.Value = MappedColumnName; }
                catch (System.Data.SqlClient.SqlException) { param.Value = MappedColumnName; }
                catch (System.FormatException) { param.Value = MappedColumnName; }
                catch (System.EntryPointNotFoundException) { param.Value = MappedColumnName; }
                catch (System.NullReferenceException) { param.Value = MappedColumnName; }
                catch (System.ObjectDisposedException) { param.Value = MappedColumnName; }
                catch (System.OutOfMemoryException) { param.Value = MappedColumnName; }
                catch (System.OverflowException) { param.Value = MappedColumnName; }
                catch (System.StackOverflowException) { param.Value = MappedColumnName; }
                
                ParamArr.Add(param);
            }
            return bank.ExecuteNonQueryCommand(cn, trx, "BANK_REC_STATEMENT_WORK_DATA_INSERT_SP", ParamArr);
        }

        /// <summary>
        /// Function to get mapped column name
        /// </summary>
        /// <param name="cn"></param>
        /// <param name="trx"></param>
        /// <param name="strEasyEBankRecColumnName"></param>
        /// <returns></returns>
        private string GetMappedColumnName(SqlConnection cn, SqlTransaction trx, string strProduct, string strEasyEBankRecColumnName, string strFileFormatShortName)
        {
            // Asks the mapping procedure for the file column that feeds one target column under
            // one product and file format. ExecuteScalar's result is returned unchanged.
            string strMappedColumnName = "";

            ArrayList ParamArr = new ArrayList();

            SqlParameter param1 = new SqlParameter();
            param1.ParameterName = "@PRODUCT";
            param1.SqlDbType = SqlDbType.VarChar;
            param1.Size = 32;
            param1.Value = strProduct;
            param1.Direction = ParameterDirection.Input;
            ParamArr.Add(param1);

            SqlParameter param2 = new SqlParameter();
            param2.ParameterName = "@EASYEBANKRECCOLUMNNAME";
            param2.SqlDbType = SqlDbType.VarChar;
            param2.Size = 100;
            param2.Value = strEasyEBankRecColumnName;
            param2.Direction = ParameterDirection.Input;
            ParamArr.Add(param2);

            SqlParameter param3 = new SqlParameter();
            param3.ParameterName = "@FILEFORMATSHORTNAME";
            param3.SqlDbType = SqlDbType.VarChar;
            param3.Size = 100;
            param3.Value = strFileFormatShortName;
            param3.Direction = ParameterDirection.Input;
            ParamArr.Add(param3);

            strMappedColumnName = bank.ExecuteScalar(cn, trx, "BANK_REC_GPCIMPORTFILEFORMATEASYEBANRECCOLUMNMAPPING_SELECT", ParamArr);

            return strMappedColumnName;
        }

        /// <summary>
        /// Method to return SQL Parameter Type
        /// </summary>
        /// <param name="dbType"></param>
        /// <returns></returns>
        private SqlDbType GetDbtype(string dbType)
        {
            // Keys are lower case, which is why callers lower-case DataType first. Any other name,
            // such as decimal or bit, falls back to BigInt.
            SqlDbType dbtpe = SqlDbType.BigInt;
            switch (dbType)
            {
                case "datetime":
                    dbtpe = SqlDbType.DateTime;
                    break;
                case "int":
                    dbtpe = SqlDbType.Int;
                    break;
                case "varchar":
                    dbtpe = SqlDbType.VarChar;
                    break;
                case "money":
                    dbtpe = SqlDbType.Money;
                    break;
                default:
                    break;
            }
            return dbtpe;
        }
    }
}
