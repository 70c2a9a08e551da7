/*
 * Posts the pending eConnect rows through the add-in and checks what it sends. Three queue rows in
 * session S1 are seeded: two opposite legs of a ZBA sweep (type 6 at -1500, type 3 at 1500) and a
 * 35.25 adjustment of type 5. The rows are read back through DatabaseInterface and posted with
 * BankTransactionImport. Each XML document eConnectMethods collected is then deserialized and
 * compared field by field.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using BankRec;
using Microsoft.Dexterity;
using Microsoft.Dexterity.Applications;
using Microsoft.Dynamics.GP.eConnect;
using Microsoft.Dynamics.GP.eConnect.Serialization;
using SqlServerStandIn;
using Xunit;

namespace BankRec.Tests
{
    /// <summary>
    /// Posting adjustments and ZBA/sweep transfers: the rows pending in the eConnect queue are read through the
    /// add-in's data layer, and each becomes one bank transaction document sent to the integration service.
    /// </summary>
    public class eConnectTests
    {
        [Fact]
        public void EachPendingRowIsPostedAsABankTransactionWithItsCheckbookAmountDateAndAccount()
        {
            string folder = Path.Combine(Path.GetTempPath(), "econnect-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                using (TdsServer sql = new TdsServer(folder))
                {
                    sql.Start();
                    sql.Execute("ECONCO", @"
create table BANK_REC_GET_BTPBANKRECECONNECTPROCESSED (SessionID varchar(100), EntryNo int, eConnectStatus int,
    eConnectError varchar(255), Company varchar(5), CHECKBOOKID varchar(15), CMTRXNUM varchar(21), CMTRXTYPE smallint,
    ACTNUMST_DEBIT varchar(129), ACTNUMST_CREDIT varchar(129), AMOUNT numeric(19,5), TRXDATE datetime, [USER] varchar(15),
    COMMENTS varchar(30), PAID_TO varchar(65), CRDTDISTREF varchar(30), DEBTDISTREF varchar(30), BATCHNUMB varchar(15),
    USRDEFND1 varchar(30));
insert into BANK_REC_GET_BTPBANKRECECONNECTPROCESSED values ('S1', 1, 0, '', 'ECONCO', 'OPERATING', 'ZBA-0328', 6,
    '000-1110-00', '000-1100-00', -1500, '2024-03-28', 'clerk', 'ZBA sweep', 'PAYROLL', 'SWEEP OUT', 'SWEEP IN', 'ZBA', 'U1');
insert into BANK_REC_GET_BTPBANKRECECONNECTPROCESSED values ('S1', 2, 0, '', 'ECONCO', 'PAYROLL', 'ZBA-0328', 3,
    '000-1100-00', '000-1110-00', 1500, '2024-03-28', 'clerk', 'ZBA sweep', 'OPERATING', 'SWEEP OUT', 'SWEEP IN', 'ZBA', 'U2');
insert into BANK_REC_GET_BTPBANKRECECONNECTPROCESSED values ('S1', 3, 0, '', 'ECONCO', 'OPERATING', 'ADJ-0329', 5,
    '000-1100-00', '000-6150-00', 35.25, '2024-03-29', 'clerk', 'Service fee', 'FIRST BANK', 'FEE', 'FEE CASH', 'ADJ', 'U3');");
                    Dynamics.Globals.IntercompanyId.Value = "ECONCO";
                    Dynamics.Globals.SystemDatabaseName.Value = "DYNAMICS";
                    Dynamics.Globals.SqlDataSourceName.Value = "ECONNECT";
                    Dynamics.Globals.UserId.Value = "sa";
                    Dynamics.Globals.SqlPassword.Value = "sa";
                    GPConnection.DataSources["ECONNECT"] = "127.0.0.1," + sql.Port;
                    GPAddIn.CloseConnection();

                    DataTable pending = new DatabaseInterface().ELSALIO_GET_BTPBANKRECECONNECTPROCESSED();
                    // Documents is reached through the type, so it may already hold entries from
                    // other tests. The count taken first lets Skip keep only this posting's
                    // documents.
                    int before = eConnectMethods.Documents.Count;
                    DataTable posted = new BankTransactionImport("ECONCO", pending).CreateBankTransaction(pending);

                    var serializer = new XmlSerializer(typeof(eConnectType));
                    var documents = eConnectMethods.Documents.Skip(before)
                        .Select(d => ((eConnectType)serializer.Deserialize(new StringReader(d))).BRBankTransactionType.Single()).ToList();
                    Assert.Equal(3, documents.Count);
                    // Status and error are joined into one string so a failure shows both. Every
                    // returned row must read status 1 with an empty error.
                    Assert.All(posted.Rows.Cast<DataRow>(), r => Assert.Equal("1|", r["eConnectStatus"] + "|" + r["eConnectError"]));
                    var summary = documents.Select(d =>
                    {
                        var h = d.taBRBankTransactionHeader;
                        // Exactly one distribution line is expected per transaction.
                        var line = d.taBRBankTransactionDist_Items.Single();
                        return string.Join(" ", h.CHEKBKID, h.CMTrxType, h.CMTrxNum, h.TRXAMNT.ToString("0.00"),
                            DateTime.Parse(h.TRXDATE).ToString("yyyy-MM-dd"), h.USERID, h.DistRef, h.BACHNUMB,
                            line.ACTNUMST, line.DEBITAMT.ToString("0.00"), line.CRDTAMNT.ToString("0.00"), line.DistRef);
                    });
                    // Expected values traced from the seed: the -1500 row shows 1500.00 in the
                    // header and a 1500.00 debit on its debit account 000-1110-00. The type 5 row
                    // puts 35.25 as a credit on its credit account 000-6150-00. The header DistRef
                    // takes CRDTDISTREF, and the line DistRef takes DEBTDISTREF.
                    Assert.Equal(new[]
                    {
                        "OPERATING 6 ZBA-0328 1500.00 2024-03-28 clerk SWEEP OUT ZBA 000-1110-00 1500.00 0.00 SWEEP IN",
                        "PAYROLL 3 ZBA-0328 1500.00 2024-03-28 clerk SWEEP OUT ZBA 000-1100-00 1500.00 0.00 SWEEP IN",
                        "OPERATING 5 ADJ-0329 35.25 2024-03-29 clerk FEE ADJ 000-6150-00 0.00 35.25 FEE CASH"
                    }, summary);
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
