/*
 * Turns each row of a DataTable into one bank transaction posted through eConnect, then writes the
 * outcome back into that row. CreateBankTransaction walks the rows. For each row,
 * ImportBRBankTransaction builds a header with SetBRBankTransactions and one distribution line
 * with SetDistributionEntries, then serializes and posts them. A column is read only when
 * IsColumnExist finds it in tblSource with a non-null value, so tblSource must be the table the
 * row belongs to. Each row ends with eConnectStatus 1 and an empty eConnectError on success, or
 * status 0 and the error text otherwise.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using Microsoft.Dynamics.GP.eConnect;
using Microsoft.Dynamics.GP.eConnect.Serialization;

namespace BankRec
{
    public class BankTransactionImport
    {
        /// <summary>
        /// Database name given to a new eConnectManager for every row posted.
        /// </summary>
        private string m_DBName;
        eConnectManager eConn;
        /// <summary>
        /// Table whose schema IsColumnExist checks. CreateBankTransaction reassigns it before
        /// processing that table's rows.
        /// </summary>
        DataTable tblSource;
        BRBankTransactionType brBankTransactionType = new BRBankTransactionType();

        public BankTransactionImport(string dbname, DataTable dt)
        {
            m_DBName = dbname;
            tblSource = dt;
        }

        public DataTable CreateBankTransaction(DataTable dt)
        {
            // Point tblSource at this table first, so the column checks for its rows look at the
            // right schema.
            tblSource = dt;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow row = tblSource.Rows[i];
                // Create Bank Transaction (.eConnect)
                ImportBRBankTransaction(ref row);
            }
            // The same table comes back with a status and error text in each row. A row that fails
            // is marked but does not stop the loop.
            return tblSource;
        }

        /// <summary>
        /// Posts one row and records the result in its eConnectStatus and eConnectError columns,
        /// which the row's table must have. When called directly, it checks columns against the
        /// table given to the constructor.
        /// </summary>
        public void ImportBRBankTransaction(ref DataRow row)
        {

            // This manager and the serializer below are created outside the try, so a failure here
            // reaches the caller instead of being written to the row.
            eConn = new eConnectManager(m_DBName);

            // Create Header Instance
            eConnectMethods Header = new eConnectMethods();

            // Create Master Instance
            eConnectType eConnect = new eConnectType();

            //Serialise Our eConnect Object's to XML
            XmlSerializer serializer = new XmlSerializer(eConnect.GetType());

            try
            {
                // Define Our BR Bank Transaction Type
                BRBankTransactionType BankTransactionType = new BRBankTransactionType();

                // The header and the distribution line are built from the same row, so both use
                // the absolute value of AMOUNT.
                taBRBankTransactionHeader BRBankTransactionHeader = SetBRBankTransactions(row);

                BankTransactionType.taBRBankTransactionHeader = BRBankTransactionHeader;

                BankTransactionType.taBRBankTransactionDist_Items = SetDistributionEntries(row);

                BankTransactionType.taBRBankTransactionHeader = BRBankTransactionHeader;

                // Define Bank Transaction To eConnect method
                BRBankTransactionType[] BankTran = new BRBankTransactionType[1];
                // The eConnect document carries a one-element array, which means one transaction
                // per row.
                BankTran.SetValue(BankTransactionType, 0);
                eConnect.BRBankTransactionType = BankTran;


                // Serialize the object into an XML document
                string eConnect_Document = eConn.Create_eConnect_XML_Document(eConnect, serializer);

                // Post the Bank Transaction
                string constr = eConn.CreateGPEntity(eConnect_Document);

                // The string returned by CreateGPEntity is treated as error text. An empty string
                // means success; anything else is stored unchanged as the failure reason.
                if (constr == "")
                {
                    row["eConnectStatus"] = 1;
                    row["eConnectError"] = "";
                }
                else
                {
                    row["eConnectStatus"] = 0;
                    row["eConnectError"] = constr;
                }
            }
            catch (Exception ex)
            {
                // Any exception from building, serializing or posting marks the row as failed with
                // the exception message, and the loop in CreateBankTransaction moves on.
                row["eConnectStatus"] = 0;
                row["eConnectError"] = ex.Message;
            }
        }

        /// <summary>
        /// Copies header fields from whichever optional columns are present and non-null; a missing
        /// column leaves that property at its default. Field&lt;T&gt; needs the stored type to
        /// match, so Option, CMTRXTYPE and RcpType must be Int16 columns and TRXDATE must be a
        /// DateTime.
        /// </summary>
        private taBRBankTransactionHeader SetBRBankTransactions(DataRow row)
        {
            taBRBankTransactionHeader BRBankTransTypeHeader = new taBRBankTransactionHeader();
            decimal Amount = 0;
            // Option falls back to 1 when the column is missing or null.
            if (IsColumnExist("Option", row))
                BRBankTransTypeHeader.Option = row.Field<Int16>("Option");
            else
                BRBankTransTypeHeader.Option = 1;
            if (IsColumnExist("CMTRXTYPE", row))
            {
                BRBankTransTypeHeader.CMTrxType = row.Field<Int16>("CMTRXTYPE");
            }
            if (IsColumnExist("RcpType", row))
            {
                BRBankTransTypeHeader.RcpType = row.Field<Int16>("RcpType");
            }
            if (IsColumnExist("TRXDATE", row))
            {
                // The date is passed as text through Convert.ToString, so its format follows the
                // current culture.
                BRBankTransTypeHeader.TRXDATE = Convert.ToString(row.Field<DateTime>("TRXDATE"));
            }
            if (IsColumnExist("CMTRXNUM", row))
            {
                BRBankTransTypeHeader.CMTrxNum = row.Field<string>("CMTRXNUM");
            }
            if (IsColumnExist("CHECKBOOKID", row))
            {
                BRBankTransTypeHeader.CHEKBKID = row.Field<string>("CHECKBOOKID");
            }
            if (IsColumnExist("PAID_TO", row))
            {
                BRBankTransTypeHeader.paidtorcvdfrom = row.Field<string>("PAID_TO");
            }
            if (IsColumnExist("COMMENTS", row))
            {
                BRBankTransTypeHeader.DSCRIPTN = row.Field<string>("COMMENTS");
            }
            if (IsColumnExist("AMOUNT", row))
                Amount = row.Field<Decimal>("AMOUNT");
            // The sign is dropped: an AMOUNT of -250.75 becomes a TRXAMNT of 250.75, and 0 is used
            // when AMOUNT is missing or null.
            if (Amount < 0)
                Amount = Amount * -1;
            BRBankTransTypeHeader.TRXAMNT = Amount;
            if (IsColumnExist("USER", row))
            {
                BRBankTransTypeHeader.USERID = row.Field<string>("USER");
            }
            if (IsColumnExist("CRDTDISTREF", row))
            {
                // The header takes its distribution reference from CRDTDISTREF, while the
                // distribution line uses DEBTDISTREF.
                BRBankTransTypeHeader.DistRef = row.Field<string>("CRDTDISTREF");
            }
            if (IsColumnExist("BATCHNUMB", row))
            {
                BRBankTransTypeHeader.BACHNUMB = row.Field<string>("BATCHNUMB");
            }
            if (IsColumnExist("USRDEFND1", row))
            {
                BRBankTransTypeHeader.USRDEFND1 = row.Field<string>("USRDEFND1");
            }
            return BRBankTransTypeHeader;
        }

        /// <summary>
        /// Builds the single distribution line and picks the debit or credit side and the account
        /// column from the transaction type.
        /// </summary>
        private taBRBankTransactionDist_ItemsTaBRBankTransactionDist[] SetDistributionEntries(DataRow row)
        {
            taBRBankTransactionDist_ItemsTaBRBankTransactionDist[] arrayOfTaBRBankTransactionDist = new taBRBankTransactionDist_ItemsTaBRBankTransactionDist[1];
            taBRBankTransactionDist_ItemsTaBRBankTransactionDist BRBankTransactionDistItems;
            int iEntrynumber = 0;
            decimal Amount = 0;
            if (IsColumnExist("AMOUNT", row))
                Amount = row.Field<Decimal>("AMOUNT");
            if (Amount < 0)
                Amount = Amount * -1;

            BRBankTransactionDistItems = new taBRBankTransactionDist_ItemsTaBRBankTransactionDist();

            if (IsColumnExist("Option", row))
                BRBankTransactionDistItems.Option = row.Field<Int16>("Option");
            else
                BRBankTransactionDistItems.Option = 1;
            // CMTRXTYPE is indexed directly, so the column must exist. A null value gives an empty
            // string and matches no case; like type 1 or any unlisted type, that leaves amounts
            // and account unset. For example, CMTRXTYPE 5 with AMOUNT -40 gives CRDTAMNT 40 and
            // DEBITAMT 0, with ACTNUMST taken from ACTNUMST_CREDIT when that column exists.
            switch (row["CMTRXTYPE"].ToString().Trim())
            {
                case "1": // Deposit
                    break;
                case "3": // Bank Transfer Deposit
                    // Types 3, 4 and 6 post the full amount as a debit, using the account in
                    // ACTNUMST_DEBIT when that column exists.
                    BRBankTransactionDistItems.DEBITAMT = Amount;
                    BRBankTransactionDistItems.CRDTAMNT = 0.00m;
                    if (IsColumnExist("ACTNUMST_DEBIT", row))
                        BRBankTransactionDistItems.ACTNUMST = row.Field<string>("ACTNUMST_DEBIT");
                    break;
                case "4": // Check
                    BRBankTransactionDistItems.DEBITAMT = Amount;
                    BRBankTransactionDistItems.CRDTAMNT = 0.00m;
                    if (IsColumnExist("ACTNUMST_DEBIT", row))
                        BRBankTransactionDistItems.ACTNUMST = row.Field<string>("ACTNUMST_DEBIT");
                    break;
                case "5": // Misc
                    BRBankTransactionDistItems.DEBITAMT = 0.00m;
                    BRBankTransactionDistItems.CRDTAMNT = Amount;
                    if (IsColumnExist("ACTNUMST_CREDIT", row))
                        BRBankTransactionDistItems.ACTNUMST = row.Field<string>("ACTNUMST_CREDIT");
                    break;
                case "6": // Bank Transfer Withdrawl
                    BRBankTransactionDistItems.DEBITAMT = Amount;
                    BRBankTransactionDistItems.CRDTAMNT = 0.00m;
                    if (IsColumnExist("ACTNUMST_DEBIT", row))
                        BRBankTransactionDistItems.ACTNUMST = row.Field<string>("ACTNUMST_DEBIT");
                    break;
            }
            if (IsColumnExist("DEBTDISTREF", row))
                BRBankTransactionDistItems.DistRef = row.Field<string>("DEBTDISTREF");
            if (IsColumnExist("USRDEFND1", row))
                BRBankTransactionDistItems.USRDEFND1 = row.Field<string>("USRDEFND1");
            if (IsColumnExist("USRDEFND2", row))
                BRBankTransactionDistItems.USRDEFND2 = row.Field<string>("USRDEFND2");
            if (IsColumnExist("USRDEFND3", row))
                BRBankTransactionDistItems.USRDEFND3 = row.Field<string>("USRDEFND3");
            if (IsColumnExist("USRDEFND4", row))
                BRBankTransactionDistItems.USRDEFND4 = row.Field<string>("USRDEFND4");
            if (IsColumnExist("USRDEFND5", row))
                BRBankTransactionDistItems.USRDEFND5 = row.Field<string>("USRDEFND5");
            // The only entry goes into slot 0 of the one-element array.
            arrayOfTaBRBankTransactionDist.SetValue(BRBankTransactionDistItems, iEntrynumber);
            iEntrynumber++;
            return arrayOfTaBRBankTransactionDist;
        }

        /// <summary>
        /// Returns true only when tblSource has the column and this row's value is not null. Both
        /// must hold before any Field&lt;T&gt; read.
        /// </summary>
        private bool IsColumnExist(string columnname, DataRow dr)
        {
            return (tblSource.Columns.Contains(columnname) && !dr.IsNull(columnname));
        }

    }
}
