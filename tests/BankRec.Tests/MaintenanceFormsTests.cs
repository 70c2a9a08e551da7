using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using BankRec;
using Infragistics.Win.UltraWinGrid;
using Microsoft.Dexterity;
using Microsoft.Dexterity.Applications;
using SqlServerStandIn;
using Xunit;

namespace BankRec.Tests
{
    /// <summary>
    /// The maintenance and report windows of the main window's menus: each shows what its select
    /// procedure returns, and the user's change reaches the database with the changed values.
    /// </summary>
    public class MaintenanceFormsTests
    {
        private const string Company = "MAINTCO";

        private static T Control<T>(Form form, string name)
        {
            // Reads a non-public instance field declared on the form's own class; a wrong name
            // makes GetField return null and the GetValue call throw.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static void Click(Form form, string button)
        {
            Control<Button>(form, button).PerformClick();
        }

        private static string Args(ProcedureCall call)
        {
            // Renders a call as name=value pairs in the order Parameters gives them;
            // Convert.ToString writes booleans as True or False and null as an empty string.
            return string.Join(",", call.Parameters.Select(p => p.Key + "=" + Convert.ToString(p.Value)));
        }

        /// <summary>
        /// Runs the test against a fresh company database in the SQL Server stand-in, with the
        /// host's globals pointing the add-in at it. A modal box that opens meanwhile is closed,
        /// so a failure shows as a failed test rather than a hang.
        /// </summary>
        private static void WithCompany(string setup, Action<TdsServer> test)
        {
            string folder = Path.Combine(Path.GetTempPath(), "maintenance-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // A Windows Forms timer ticks on the UI thread and only while messages are pumped, so
            // it can close forms opened inside ShowDialog or DoEvents.
            Timer closer = new Timer { Interval = 500 };
            closer.Tick += (s, e) =>
            {
                // Modal forms from outside the BankRec namespace are closed, and the window under
                // test is left alone; ToList copies the set first because closing changes
                // OpenForms.
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.GetType().Namespace != "BankRec").ToList())
                    open.Close();
            };
            try
            {
                using (TdsServer sql = new TdsServer(folder))
                {
                    sql.Start();
                    // The setup script runs in the company database before any globals point at
                    // it.
                    sql.Execute(Company, setup);
                    Dynamics.Globals.IntercompanyId.Value = Company;
                    Dynamics.Globals.SystemDatabaseName.Value = "DYNAMICS";
                    Dynamics.Globals.SqlDataSourceName.Value = "MAINT";
                    Dynamics.Globals.UserId.Value = "sa";
                    Dynamics.Globals.SqlPassword.Value = "sa";
                    GPConnection.DataSources["MAINT"] = "127.0.0.1," + sql.Port;
                    // The add-in keeps one company connection; one left open elsewhere would
                    // still point at another server.
                    GPAddIn.CloseConnection();
                    closer.Start();
                    test(sql);
                }
            }
            finally
            {
                closer.Stop();
                GPAddIn.CloseConnection();
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Opens the form modally, as the menu does, and drives it once it is shown.
        /// </summary>
        private static void ShowDialog(Form form, Action drive)
        {
            // Exceptions from drive are held here because a throw inside a Tick handler would
            // surface in the message loop rather than in the test.
            Exception failure = null;
            Timer timer = new Timer { Interval = 100 };
            // The first tick comes once ShowDialog's loop is running, so drive sees the shown
            // form.
            timer.Tick += (s, e) =>
            {
                // Stopped first so drive runs only once, even if it pumps messages itself.
                timer.Stop();
                try { drive(); }
                catch (Exception ex) { failure = ex; }
                finally { form.Close(); }
            };
            timer.Start();
            form.ShowDialog();
            // A form closed after ShowDialog is hidden rather than disposed, so it is disposed
            // here.
            form.Dispose();
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
        }

        [Fact]
        public void BankCodeMasterListShowsTheCodesAndSavesAChangedDescription()
        {
            WithCompany(@"
create table BANK_REC_TRANS_CODES_MASTER_LIST_SELECT (BANK_CODE varchar(10), TYPE varchar(32), DBCR varchar(10),
    BANK_DESCRIPTION varchar(200), POSITIVE_OR_NEGATIVE smallint, MOVE_TO_PNI varchar(1));
insert into BANK_REC_TRANS_CODES_MASTER_LIST_SELECT values ('195', 'Deposit', 'CR', 'ACH CREDIT', 1, 'N');
insert into BANK_REC_TRANS_CODES_MASTER_LIST_SELECT values ('475', 'Check', 'DB', 'CHECK PAID', -1, 'Y');", sql =>
            {
                frmBankCodeMasterListMaintenance form = new frmBankCodeMasterListMaintenance();
                ShowDialog(form, () =>
                {
                    UltraGrid grid = Control<UltraGrid>(form, "ultraGrid1");
                    Assert.Equal(2, grid.Rows.Count);
                    Assert.Equal("CHECK PAID", grid.Rows[1].Cells["BANK_DESCRIPTION"].Value);
                    // Only the description of code 475 is changed; the update still sends every
                    // column, unchanged values included, plus the original code as
                    // ORIGINAL_BANK_CODE.
                    grid.Rows[1].Cells["BANK_DESCRIPTION"].Value = "CHECK PAID STALE";
                    Click(form, "btnSave");
                });

                ProcedureCall update = sql.Calls(Company).Single(c => c.Name == "BANK_REC_TRANS_CODES_MASTER_LIST_UPDATE");
                Assert.Equal("@BANK_CODE=475,@TYPE=Check,@DBCR=DB,@BANK_DESCRIPTION=CHECK PAID STALE,@POSITIVE_OR_NEGATIVE=-1,@MOVE_TO_PNI=Y,@ORIGINAL_BANK_CODE=475", Args(update));
            });
        }

        [Fact]
        public void AccountOverridesListTheOverridesAndDeleteRemovesTheActiveOne()
        {
            // Two overrides for OPERATING: code 195 (positive) with credit account 30 and no
            // debit, and code 475 (negative) with debit account 20 and no credit; the checkbook's
            // account is 10, and one processed line carries ZBA accounts 10 and 20.
            WithCompany(@"
create table GPCBANKRECACCOUNTOVERRIDES (CHECKBOOKID varchar(15), BANK_CODE varchar(10), DESCRIPTION_CONTAINS varchar(100),
    CREDIT_ACCOUNT_INDEX int, DEBIT_ACCOUNT_INDEX int, PAID_TO varchar(50), [DESC] varchar(50), DEBIT_DISTREF varchar(30),
    CREDIT_DISTREF varchar(30), CMTRXTYPE varchar(2));
create table GPCBANKRECTRANSCODESMASTERLIST (BANK_CODE varchar(10), POSITIVE_OR_NEGATIVE smallint);
create table CM00100 (CHEKBKID varchar(15), ACTINDX int);
create table FN_GETACCOUNTNUMBER (ACTINDX int, ACTNUMST varchar(30));
create table FN_GETACCOUNTNAME (ACTINDX int, ACTDESCR varchar(50));
create table GPCBANKRECSTATEMENTPROCESSED (ID_KEY int, BANK varchar(15), BANK_CODE varchar(10), TRANSACTION_DESCRIPTION varchar(100),
    ZBA_CREDIT_ACCT int, ZBA_DEBIT_ACCT int);
insert into GPCBANKRECACCOUNTOVERRIDES values ('OPERATING', '195', 'INTEREST', 30, 0, 'First Bank', 'Interest', 'INT', '', '5');
insert into GPCBANKRECACCOUNTOVERRIDES values ('OPERATING', '475', 'SERVICE FEE', 0, 20, 'First Bank', 'Fees', 'FEE', '', '4');
insert into GPCBANKRECTRANSCODESMASTERLIST values ('195', 1);
insert into GPCBANKRECTRANSCODESMASTERLIST values ('475', -1);
insert into CM00100 values ('OPERATING', 10);
insert into FN_GETACCOUNTNUMBER values (10, '000-1100-00'); insert into FN_GETACCOUNTNUMBER values (20, '000-6100-00');
insert into FN_GETACCOUNTNUMBER values (30, '000-4100-00');
insert into FN_GETACCOUNTNAME values (10, 'Cash'); insert into FN_GETACCOUNTNAME values (20, 'Bank Fees');
insert into FN_GETACCOUNTNAME values (30, 'Interest Income');
insert into GPCBANKRECSTATEMENTPROCESSED values (1, 'OPERATING', '475', 'SERVICE FEE MAY', 10, 20);", sql =>
            {
                frmAccountOverrides form = new frmAccountOverrides();
                ShowDialog(form, () =>
                {
                    UltraGrid grid = Control<UltraGrid>(form, "ugAccountOverrides");
                    Assert.Equal(2, grid.Rows.Count);
                    // A positive code is debited to the checkbook's account, a negative one credited.
                    Assert.Equal("000-4100-00", grid.Rows[0].Cells["Credit Account Number"].Value);
                    // For 195 (+1) the override's account 30 is credit and the checkbook's 10 is
                    // debit; for 475 (−1) the checkbook's 10 is credit and the override's 20, Bank
                    // Fees, is debit.
                    Assert.Equal("000-1100-00", grid.Rows[0].Cells["Debit Account Number"].Value);
                    Assert.Equal("000-1100-00", grid.Rows[1].Cells["Credit Account Number"].Value);
                    Assert.Equal("Bank Fees", grid.Rows[1].Cells["Debit Account"].Value);

                    // The active row, not a selection, decides which override Delete removes.
                    grid.ActiveRow = grid.Rows[1];
                    Click(form, "btnDelete");
                    Assert.Equal(1, grid.Rows.Count);
                });

                // After the dialog closes, the table keeps only 195, and the processed line for
                // 475, whose description contains SERVICE FEE, has both ZBA accounts set to NULL.
                DataTable left = sql.Query(Company, "select BANK_CODE from GPCBANKRECACCOUNTOVERRIDES");
                Assert.Equal(new[] { "195" }, left.Rows.Cast<DataRow>().Select(r => r[0].ToString()));
                DataTable processed = sql.Query(Company, "select ZBA_CREDIT_ACCT, ZBA_DEBIT_ACCT from GPCBANKRECSTATEMENTPROCESSED");
                Assert.Equal(DBNull.Value, processed.Rows[0][0]);
                Assert.Equal(DBNull.Value, processed.Rows[0][1]);
            });
        }

        [Fact]
        public void MerchantIDsShowTheIDsAndSaveTheChangedIDAndCardType()
        {
            WithCompany(@"
create table BANK_REC_GET_CREDIT_CARD_TYPES (CC_CODE char(1), CC_DESCRIPTION varchar(50), IS_ACCEPTED bit);
insert into BANK_REC_GET_CREDIT_CARD_TYPES values ('V', 'Visa', 1);
insert into BANK_REC_GET_CREDIT_CARD_TYPES values ('A', 'American Express', 1);
create table BANK_REC_GET_MERCHANT_IDS (MERCHANT_ID varchar(50), LOCATION varchar(50), CC_CODE char(1),
    MERCHANT_ID_FROM_BAI_FILE varchar(50), SOURCE varchar(50));
insert into BANK_REC_GET_MERCHANT_IDS values ('STORE1', 'Main Street', 'V', '4445550001', 'BAI');
insert into BANK_REC_GET_MERCHANT_IDS values ('STORE2', 'Airport', 'V', '4445550002', 'BAI');", sql =>
            {
                frmMerchantIDs form = new frmMerchantIDs();
                // Shown modelessly, so the test drives it directly once DoEvents has let its load
                // run; finally closes it even when an assertion fails.
                form.Show();
                try
                {
                    Application.DoEvents();
                    UltraGrid merchantIDs = Control<UltraGrid>(form, "ugMerchantIDs");
                    UltraGrid cardTypes = Control<UltraGrid>(form, "ugCreditCardTypes");
                    Assert.Equal(2, merchantIDs.Rows.Count);
                    Assert.Equal(2, cardTypes.Rows.Count);
                    // The IDs are listed for the first accepted card type.
                    Assert.Equal("@CC_CODE=V,@DUPLICATES_ONLY=False", Args(sql.Calls(Company).First(c => c.Name == "BANK_REC_GET_MERCHANT_IDS")));

                    // Row 1, STORE2, gets a new ID and location, and card type A is no longer
                    // accepted.
                    merchantIDs.Rows[1].Cells["MERCHANT_ID"].Value = "STORE9";
                    merchantIDs.Rows[1].Cells["LOCATION"].Value = "Terminal B";
                    cardTypes.Rows[1].Cells["IS_ACCEPTED"].Value = false;
                    Click(form, "btnSave");
                }
                finally
                {
                    form.Close();
                }

                List<ProcedureCall> calls = sql.Calls(Company).ToList();
                // The merchant update pairs the original ID STORE2 with the new values and action
                // U, passing the card code, file ID and source unchanged; the card-type update
                // sends A with IS_ACCEPTED False.
                Assert.Equal("@ORIGINAL_MERCHANT_ID=STORE2,@MERCHANT_ID=STORE9,@LOCATION=Terminal B,@CC_CODE=V,@ACTION_CODE=U,@MERCHANT_ID_FROM_BAI_FILE=4445550002,@SOURCE=BAI",
                    Args(calls.Single(c => c.Name == "BANK_REC_UPDATE_MERCHANT_ID")));
                Assert.Equal("@CC_CODE=A,@CC_DESCRIPTION=American Express,@IS_ACCEPTED=False",
                    Args(calls.Single(c => c.Name == "BANK_REC_UPDATE_CREDIT_CARD_TYPE")));
            });
        }

        [Fact]
        public void DocumentUpdateExclusionShowsTheRangesAndSavesChangedAndAddedRanges()
        {
            WithCompany(@"
create table BANK_REC_DOCUMENT_UPDATE_EXCLUSION_SELECT (ROWID int, CHECKBOOKID varchar(15), STARTING_DOC_NUMBER varchar(50),
    ENDING_DOC_NUMBER varchar(50), MONEY_IN bit, MONEY_OUT bit, TRANSACTIONTYPE int);
insert into BANK_REC_DOCUMENT_UPDATE_EXCLUSION_SELECT values (1, 'OPERATING', 'DEP1000', 'DEP1999', 1, 0, 1);
insert into BANK_REC_DOCUMENT_UPDATE_EXCLUSION_SELECT values (2, 'PAYROLL', '5000', '5999', 0, 1, 3);", sql =>
            {
                frmDocumentUpdateExclusion form = new frmDocumentUpdateExclusion();
                form.Show();
                try
                {
                    Application.DoEvents();
                    UltraGrid grid = Control<UltraGrid>(form, "ultraGrid1");
                    Assert.Equal(2, grid.Rows.Count);
                    Assert.Equal("5999", grid.Rows[1].Cells["ENDING_DOC_NUMBER"].Value);

                    // The PAYROLL range's end moves from 5999 to 6999, and btnAdd appends a third
                    // row that is filled in before Save.
                    grid.Rows[1].Cells["ENDING_DOC_NUMBER"].Value = "6999";
                    Click(form, "btnAdd");
                    UltraGridRow added = grid.Rows[2];
                    added.Cells["CHECKBOOKID"].Value = "OPERATING";
                    added.Cells["STARTING_DOC_NUMBER"].Value = "WD100";
                    added.Cells["ENDING_DOC_NUMBER"].Value = "WD199";
                    added.Cells["MONEY_OUT"].Value = true;
                    added.Cells["TRANSACTIONTYPE"].Value = 4;
                    Click(form, "btnSave");
                }
                finally
                {
                    form.Close();
                }

                List<ProcedureCall> calls = sql.Calls(Company).ToList();
                // The changed row is updated by ROWID 2 with all its columns; the new row is
                // inserted without a ROWID, and MONEY_IN, never set, goes as False.
                Assert.Equal("@ROWID=2,@CHECKBOOKID=PAYROLL,@STARTING_DOC_NUMBER=5000,@ENDING_DOC_NUMBER=6999,@MONEY_IN=False,@MONEY_OUT=True,@TRANSACTIONTYPE=3",
                    Args(calls.Single(c => c.Name == "BANK_REC_DOCUMENT_UPDATE_EXCLUSION_UPDATE")));
                Assert.Equal("@CHECKBOOKID=OPERATING,@STARTING_DOC_NUMBER=WD100,@ENDING_DOC_NUMBER=WD199,@MONEY_IN=False,@MONEY_OUT=True,@TRANSACTIONTYPE=4",
                    Args(calls.Single(c => c.Name == "BANK_REC_DOCUMENT_UPDATE_EXCLUSION_INSERT")));
            });
        }

        [Fact]
        public void AccountBalancesDrillFromAccountToBankCodeToDetails()
        {
            WithCompany(@"
create table BANK_REC_BALANCES_BY_ACCOUNT (ACCOUNT_NUMBER varchar(32), BALANCE numeric(19,5));
insert into BANK_REC_BALANCES_BY_ACCOUNT values ('1234500', 1500.25);
insert into BANK_REC_BALANCES_BY_ACCOUNT values ('9876500', -20);
create table BANK_REC_BALANCES_BY_ACCOUNT_AND_BANK_CODE (BANK_CODE varchar(10), BALANCE numeric(19,5));
insert into BANK_REC_BALANCES_BY_ACCOUNT_AND_BANK_CODE values ('195', 1000);
insert into BANK_REC_BALANCES_BY_ACCOUNT_AND_BANK_CODE values ('475', -20);
create table BANK_REC_ACCOUNT_BALANCE_DETAILS (CHECK_NUMBER varchar(20), CHECK_CLEARED_AMOUNT numeric(19,5));
insert into BANK_REC_ACCOUNT_BALANCE_DETAILS values ('1001', -20);", sql =>
            {
                // The balances window is shown with an owner form, and both are closed in finally.
                Form main = new Form();
                main.Show();
                frmAccountBalances form = new frmAccountBalances("OPERATING");
                form.Show(main);
                try
                {
                    Application.DoEvents();
                    UltraGrid accounts = Control<UltraGrid>(form, "ugBalancesByAccount");
                    UltraGrid bankCodes = Control<UltraGrid>(form, "ugBalancesByBankCode");
                    Assert.Equal(2, accounts.Rows.Count);
                    // ASOF is today's date rendered by Convert.ToString, the same way Args renders
                    // it, so the strings match.
                    Assert.Equal("@ASOF=" + DateTime.Today + ",@BANK=OPERATING", Args(sql.Calls(Company).Single(c => c.Name == "BANK_REC_BALANCES_BY_ACCOUNT")));

                    // Activating account 9876500 loads its bank codes, and activating code 475
                    // among them loads its details; each step is checked by row count.
                    accounts.ActiveRow = accounts.Rows[1];
                    Assert.Equal(2, bankCodes.Rows.Count);
                    bankCodes.ActiveRow = bankCodes.Rows[1];
                    Assert.Equal(1, Control<UltraGrid>(form, "ugDetails").Rows.Count);
                }
                finally
                {
                    form.Close();
                    main.Close();
                }

                List<ProcedureCall> calls = sql.Calls(Company).ToList();
                // Last picks the most recent call of each procedure, the one made for the
                // activated account and code.
                Assert.Equal("@ASOF=" + DateTime.Today + ",@BANK=OPERATING,@ACCOUNT_NUMBER=9876500",
                    Args(calls.Last(c => c.Name == "BANK_REC_BALANCES_BY_ACCOUNT_AND_BANK_CODE")));
                Assert.Equal("@ASOF=" + DateTime.Today + ",@BANK=OPERATING,@ACCOUNT_NUMBER=9876500,@BANK_CODE=475",
                    Args(calls.Last(c => c.Name == "BANK_REC_ACCOUNT_BALANCE_DETAILS")));
            });
        }
    }
}
