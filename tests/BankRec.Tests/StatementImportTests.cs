using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using SqlServerStandIn;
using Xunit;

namespace BankRec.Tests
{
    // Statement import through the library's entry point, as the import window calls it, against
    // the SQL Server stand-in; each test checks the insert calls that one reader family records.
    public class StatementImportTests : IDisposable
    {
        const string Db = "BRIMPORT", Book = "FIRST NATL", Account = "12345";
        const string Work = "BANK_REC_STATEMENT_WORK_DATA_INSERT_SP", Wobc = "BANK_REC_FILE_WO_BANK_CODE_INSERT";
        static readonly string[] WorkRow = { "@CHECK_CLEARED_DATE", "@BANK_CODE", "@CHECK_CLEARED_AMOUNT", "@CHECK_NUMBER", "@TRANSACTION_DESCRIPTION", "@ACCOUNT_NUMBER" };
        static readonly string[] WobcRow = { "@DOCDATE", "@DOCNUMBER", "@DOCAMOUNT", "@DESCRIPTION", "@MEMO", "@CATEGORY", "@CHECKBOOKID" };

        readonly string dir = Path.Combine(Path.GetTempPath(), "stmtimport-" + Path.GetRandomFileName());
        readonly TdsServer sql;
        readonly SqlConnection cn;

        public StatementImportTests()
        {
            Directory.CreateDirectory(dir);
            sql = new TdsServer(Path.Combine(dir, "db"));
            sql.Start();
            cn = new SqlConnection(sql.ConnectionString(Db));
            cn.Open();
        }

        public void Dispose()
        {
            cn.Dispose();
            sql.Dispose();
            Directory.Delete(dir, true);
        }

        int Import(string format, IEnumerable<string> lines, List<string> accounts = null, List<string> transits = null)
        {
            string file = Path.Combine(dir, format + Path.GetRandomFileName());
            File.WriteAllLines(file, lines);
            bool merge = false;
            return new BankRecStatementImport.BankRecStatementImport(cn, "SITE1").ImportBankStatementFile(format, cn, Book, "0", "475",
                file, "Bank Of America", Account, "", false, null, accounts ?? new List<string>(), transits ?? new List<string>(), ref merge);
        }

        // One "a|b|c" line per recorded call of the procedure, with the named parameters' values.
        List<string> Rows(string procedure, params string[] names)
        {
            return sql.Calls(Db).Where(c => c.Name.Trim('[', ']') == procedure)
                .Select(c => string.Join("|", names.Select(n => Text(c.Parameters.First(p => string.Equals(p.Key, n, StringComparison.OrdinalIgnoreCase)).Value))))
                .ToList();
        }

        static string Text(object v)
        {
            if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            if (v is decimal || v is double) return Convert.ToDecimal(v).ToString("0.00", CultureInfo.InvariantCulture);
            return v == null || v is DBNull ? "" : Convert.ToString(v, CultureInfo.InvariantCulture).Trim();
        }

        static string[] Bai(params IEnumerable<string>[] groups)
        {
            return new[] { "01,SENDER,RECEIVER,240316,0800,1,,,2/" }.Concat(groups.SelectMany(g => g)).Concat(new[] { "99,62500,1,8/" }).ToArray();
        }

        static IEnumerable<string> Group(string date, string account, params string[] records)
        {
            return new[] { "02,RECEIVER,021000021,1," + date + ",2400,USD,2/", "03," + account + ",USD,010,100000,,/" }
                .Concat(records).Concat(new[] { "49,62500,4/", "98,62500,1,6/" });
        }

        // Base loop: each 16 keeps its own value date (V, floored at the 02 date) and 88 text; S
        // records carry their floats, other records have the whole amount available on day zero.
        [Fact]
        public void BaiBaseLoopSavesEachRecordWithItsOwnDateTextAndFloats()
        {
            // A short file header fails the import and leaves no transaction open on the connection.
            Assert.Throws<IndexOutOfRangeException>(() => Import("BAI", new[] { "01,SENDER,RECEIVER/" }));

            Import("BAI", Bai(Group("240315", Account,
                "16,475,12500,0,BANKREF1,1001,CHECK PAID/",
                "16,301,50000,S,30000,15000,5000,REF1,00000007,DEPOSIT A/",
                "88,STORE DEPOSIT/",
                "16,399,2599,V,240318,BREF,0000555,BILLS/")));

            Assert.Equal(new[]
            {
                "2024-03-15|475|125.00|1001|CHECK PAID|12345|125.00|0.00|0.00",
                "2024-03-15|301|500.00|00000007|DEPOSIT A STORE DEPOSIT|12345|300.00|150.00|50.00",
                "2024-03-18|399|25.99|0000555|BILLS|12345|25.99|0.00|0.00",
            }, Rows(Work, WorkRow.Concat(new[] { "@ZERO_DAY_FLOAT", "@ONE_DAY_FLOAT", "@TWO_DAY_FLOAT" }).ToArray()));
        }

        [Fact]
        public void BaiFileForAnotherAccountImportsNothingAndHandsBackTheAccount()
        {
            sql.Execute(Db, "create table BANK_REC_GET_CHECKBOOKID_FOR_ACCOUNT_NUMBER (CHEKBKID varchar(15)); " +
                "insert into BANK_REC_GET_CHECKBOOKID_FOR_ACCOUNT_NUMBER values ('OTHER BOOK')");
            var accounts = new List<string>();
            var transits = new List<string>();

            int rc = Import("BAI", Bai(Group("240315", "99999", "16,475,12500,0,BANKREF1,1001,CHECK PAID/")), accounts, transits);

            Assert.Equal(-1, rc);
            Assert.Empty(Rows(Work));
            Assert.Equal(new[] { "99999" }, accounts);
            Assert.Equal(new[] { "021000021" }, transits);
        }

        // BAI_NoDoc: deposit codes (<400) move the check number into the text; 475 keeps it.
        [Fact]
        public void BaiNoDocMovesDepositDocumentNumbersIntoTheText()
        {
            Import("BAI_NoDoc", Bai(Group("240315", Account,
                "16,475,12500,0,BANKREF1,1001,CHECK PAID/",
                "16,301,50000,0,REF1,7,DEPOSIT A/")));

            Assert.Equal(new[]
            {
                "2024-03-15|475|125.00|1001|CHECK PAID|12345",
                "2024-03-15|301|500.00|0|DEPOSIT A BANK DOCUMENT NUMBER 7|12345",
            }, Rows(Work, WorkRow));
        }

        // BAIFFB descendant: the bank reference is the check number and field 5 the location; a
        // 399 after a 301 gets the document number and none of the 301's merchant id / card type.
        [Fact]
        public void BaiNobank175KeepsMerchantFieldsOnTheirOwnRecord()
        {
            Import("BAI-NOBANK-175", Bai(Group("240315", Account,
                "16,301,50000,0,00000123,7,DEPOSIT A/",
                "16,399,2599,0,00000456,0000000888,MISC CREDIT/")));

            Assert.Equal(new[]
            {
                "2024-03-15|301|500.00|00000123|DEPOSIT A|12345|7|7-Cash|C",
                "2024-03-15|399|25.99|00000456|MISC CREDIT BANK DOCUMENT NUMBER 0000000888|12345|0000000888||",
            }, Rows(Work, WorkRow.Concat(new[] { "@LOCATION", "@MERCHANT_ID", "@CC_CODE" }).ToArray()));
        }

        // Citizens: the group trailer saves the last record of each group, with the 105/406 rewrite.
        [Fact]
        public void CitizensBaiSavesTheLastRecordOfEveryGroup()
        {
            Import("BAI_CITIZENS", Bai(
                Group("240315", Account, "16,475,12500,0,BREF,1001,,CHECK PAID/", "16,105,50000,0,BREF2,0,,DEPOSIT A/", "88,STORE 7/"),
                Group("240318", Account, "16,406,3000,0,BREF3,1002,,CHECK TWO/", "16,301,7000,0,BREF4,0,,DEPOSIT B/")));

            Assert.Equal(new[]
            {
                "2024-03-15|475|125.00|1001|CHECK PAID|12345",
                "2024-03-15|301|500.00|0|DEPOSIT ASTORE 7|12345",
                "2024-03-18|475|30.00|1002|CHECK TWO|12345",
                "2024-03-18|301|70.00|0|DEPOSIT B|12345",
            }, Rows(Work, WorkRow));
        }

        // A group with a second account: the last record of the first is saved under its own
        // account when the next 03 header has already been read.
        [Fact]
        public void CitizensBaiSavesEachRecordUnderTheAccountItWasReadUnder()
        {
            Import("BAI_CITIZENS", Bai(new[]
            {
                "02,RECEIVER,021000021,1,240315,2400,USD,2/", "03," + Account + ",USD,010,100000,,/",
                "16,475,12500,0,BREF,1001,,CHECK PAID/", "49,12500,3/",
                "03,99999,USD,010,100000,,/", "16,301,7000,0,BREF2,0,,DEPOSIT B/", "49,7000,3/", "98,19500,2,8/",
            }));

            Assert.Equal(new[] { "2024-03-15|475|125.00|1001|CHECK PAID|12345" }, Rows(Work, WorkRow));
        }

        [Fact]
        public void BaiUsrdf1WritesThroughItsOwnInsertWithContinuationText()
        {
            sql.Execute(Db, "create table BANK_REC_STATEMENT_WORK_DATA_INSERT_USRDF1_SP (RETURN_VALUE int); " +
                "insert into BANK_REC_STATEMENT_WORK_DATA_INSERT_USRDF1_SP values (42)");

            int rc = Import("BAIUSRDF1", Bai(Group("240315", Account,
                "16,475,12500,0,BREF,1001,CHECK PAID/",
                "16,301,50000,0,BREF2,0,DEPOSIT A/", "88,STORE 7/", "88,BAG 12/")));

            Assert.Equal(42, rc);
            Assert.Equal(new[]
            {
                "2024-03-15|475|125.00|1001|CHECK PAID|12345",
                "2024-03-15|301|500.00|0|DEPOSIT A      STORE 7      BAG 12|12345",
            }, Rows("BANK_REC_STATEMENT_WORK_DATA_INSERT_USRDF1_SP", WorkRow));
        }

        // Chase card processor deposits keep the location their description names.
        [Fact]
        public void BaiVelvolinChaseKeepsTheLocationOfTheCardProcessor()
        {
            Import("BAI-VELVOLIN-CHASE", Bai(Group("240315", Account,
                "16,165,50000,0,00000123,0,NAME=PAYMENTECH ID NO=7654321 DEPOSIT/")));

            Assert.Equal(new[] { "2024-03-15|165|500.00|00000123|NAME=PAYMENTECH ID NO=7654321 DEPOSIT|12345|PP|7654321|4" },
                Rows(Work, WorkRow.Concat(new[] { "@LOCATION", "@MERCHANT_ID", "@CC_CODE" }).ToArray()));
        }

        // MT940: one row per :61:/:86: pair, check number "0" from the first row on, and no row
        // for a further :86: line; a statement line's continuation line joins its text, a tag does not.
        [Fact]
        public void Mt940SavesOneRowPerStatementLine()
        {
            Import("MT940", new[]
            {
                ":20:STMT20240315", ":25:12345", ":28C:1/1", ":60F:C240314USD1000,00",
                ":61:2403150315CR1234,56NTRFNONREF", " INV 77", ":86:Payment from ACME",
                ":61:2403160316DR50,00NCHK1001", ":86:Check 1001", ":86:Second line",
                ":62F:C240316USD2184,56", "-}",
            });

            Assert.Equal(new[]
            {
                "2024-03-15|CNTRF|1234.56|0|NONREF INV 77|12345|Payment from ACME",
                "2024-03-16|DNCHK|50.00|0|1001|12345|Check 1001",
            }, Rows(Work, WorkRow.Concat(new[] { "@ADDITIONALINFO" }).ToArray()));
        }

        [Fact]
        public void IntegratedLoanReadsTheFixedWidthKRecords()
        {
            Import("INTEGRATEDLOAN", new[]
            {
                "   0000000H HEADER",
                "   0001001K0000001001000000001250003152024LOAN PAYMENT ACME SUPPLY              ",
                "   0001002K0000001002000000000500003162024LOAN FEE     ACME SUPPLY              ",
            });

            Assert.Equal(new[]
            {
                "2024-03-15|475|125.00|0000001001|K|12345|LOAN PAYMENT",
                "2024-03-16|475|50.00|0000001002|K|12345|LOAN FEE",
            }, Rows(Work, WorkRow.Concat(new[] { "@ADDITIONALINFO" }).ToArray()));
        }

        // QIF: a file without transactions fails and leaves no transaction open on the
        // connection; a record without N does not take the previous record's check number.
        [Fact]
        public void QifSavesEachRecordWithOnlyItsOwnFields()
        {
            Assert.ThrowsAny<Exception>(() => Import("QIF", new[] { "!Type:Bank" }));

            Import("QIF", new[]
            {
                "!Type:Bank", "D03/15/2024", "T-125.00", "N1001", "PACME SUPPLY", "^",
                "D03/16/2024", "T$500.00", "MSTORE DEPOSIT", "^",
            });

            Assert.Equal(new[]
            {
                "2024-03-15|1001|125.00|ACME SUPPLY|||FIRST NATL",
                "2024-03-16||500.00|STORE DEPOSIT|||FIRST NATL",
            }, Rows(Wobc, WobcRow));
        }

        [Fact]
        public void AeroSkipsTheHeaderAndTakesCreditOrDebit()
        {
            Import("AERO", new[]
            {
                "Date,Item No,Description,Memo,Category,Debit,Credit",
                "03/15/2024,1001,ACME SUPPLY,INV 55,Office,-125.00,",
                "\"03/16/2024\",\"\",\"STORE DEPOSIT\",\"\",\"Sales\",\"\",\"500.00\"",
            });

            Assert.Equal(new[]
            {
                "2024-03-15|1001|125.00|ACME SUPPLY|INV 55|Office|FIRST NATL|475",
                "2024-03-16||500.00|STORE DEPOSIT||Sales|FIRST NATL|475",
            }, Rows(Wobc, WobcRow.Concat(new[] { "@USERDEF2" }).ToArray()));
        }

        // Tab-delimited: the code is the text's last 3 characters; the last column is the check
        // number only for the check code; lines that don't parse are skipped.
        [Fact]
        public void GpcWachReadsTabDelimitedLines()
        {
            Import("GPCWACH", new[]
            {
                "Account\tDate\tDescription\tAmount\tReference",
                "ACCT\t03/15/2024\tCHECK PAID 475\t125.00\t1001",
                "ACCT\t03/16/2024\tDEPOSIT 301\t1,500.00\t7",
            });

            Assert.Equal(new[]
            {
                "2024-03-15|475|125.00|1001|CHECK PAID 475|12345|1001|Bank Of America",
                "2024-03-16|301|1500.00|0|DEPOSIT 301|12345|7|Bank Of America",
            }, Rows(Work, WorkRow.Concat(new[] { "@ADDITIONALINFO", "@BANK_NAME" }).ToArray()));
        }

        // QBO: a transaction whose open tag shares a line with its first field keeps that field,
        // and each one-line transaction after it is its own, with no field taken from the one
        // before.
        [Fact]
        public void QboImportsOneLineTransactionsEachOnce()
        {
            Import("QBO", new[]
            {
                "OFXHEADER:100", "<OFX>", "<BANKACCTFROM>", "<BANKID>021000021", "<ACCTID>12345", "</BANKACCTFROM>", "<BANKTRANLIST>",
                "<STMTTRN><TRNTYPE>CHECK", "<DTPOSTED>20240314", "<TRNAMT>-40.00", "<FITID>A0", "<CHECKNUM>1000", "<NAME>BOLT", "</STMTTRN>",
                "<STMTTRN><TRNTYPE>CHECK<DTPOSTED>20240315<TRNAMT>-125.00<FITID>A1<CHECKNUM>1001<NAME>ACME<MEMO>INV 55</STMTTRN>",
                "<STMTTRN><TRNTYPE>DEP<DTPOSTED>20240316120000<TRNAMT>500.00<FITID>A2<NAME>STORE</STMTTRN>",
                "</BANKTRANLIST>", "</OFX>",
            });

            Assert.Equal(new[]
            {
                "2024-03-14|475|-40.00|1000|BOLT|12345",
                "2024-03-15|475|-125.00|1001|ACME     INV 55|12345",
                "2024-03-16|301|500.00|0|STORE|12345",
            }, Rows(Work, WorkRow));
        }
    }
}
