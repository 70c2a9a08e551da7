/*
 * Drives a screen that lists paid-no-issue entries (on the bank statement but with no matching
 * Great Plains entry) for one checkbook and lets the user reverse or reassign them. On load the
 * checkbook ID goes into a locked toolbar text box, the open bank-rec date is read into both
 * cutoff pickers, and the Show button fills the grid; every later database call reads the
 * checkbook back from that toolbar box. Grid refreshes load a fresh dataset and merge it into the
 * bound one, then recompute the totals panel. Reversals run through ReverseTrx, which posts a CM
 * adjustment and then imports pending bank transactions company by company, marking the
 * unidentified row as updated for each import whose status comes back as 1.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Application = System.Windows.Forms.Application;
using Control = System.Windows.Forms.Control;
using MessageBox = System.Windows.Forms.MessageBox;

namespace BankRec
{
    public partial class frmUnidentifiedTrx : Form, ISortOptions, iPrintOptions
    {
        /// <summary>
        /// Hands the grid to the print dialog; the setter only swaps this field's reference and
        /// does not move or re-add any control on the form.
        /// </summary>
        public UltraGrid PrintGrid
        {
            get { return dgUnidentifiedChecks; }
            set { dgUnidentifiedChecks = value; }
        }

        /// <summary>
        /// Data-access helper for checkbooks, dropdown data, account indexes, bank-rec dates and
        /// the import bookkeeping tables.
        /// </summary>
        private readonly DatabaseInterface data = new DatabaseInterface();
        /// <summary>
        /// Data-access helper for the unidentified-check browse and its insert, update and
        /// reverse-equal procedures.
        /// </summary>
        private readonly dataUnidentifiedChecks dataUNI = new dataUnidentifiedChecks();
        /// <summary>
        /// Set from outside through SortOption and passed as the Type argument of every grid
        /// refresh.
        /// </summary>
        private int m_sortOption;
        /// <summary>
        /// Set through DiffAmnt and passed as the DIFF argument of every grid refresh.
        /// </summary>
        private int m_diffAmnt;
        /// <summary>
        /// Set through ElimLessThan5 and passed as the PlusMinus argument of every grid refresh.
        /// </summary>
        private bool m_elimLessThan5;
        /// <summary>
        /// Filled by reference from BANK_REC_GET_OPEN_BANK_REC_DATE and then copied into both
        /// cutoff pickers or shown in the cutoff error text.
        /// </summary>
        private DateTime m_BankRecDate;
        /// <summary>
        /// Passed as the CM date on load, when no cutoff has been picked yet, to look up the open
        /// bank-rec date.
        /// </summary>
        private DateTime NullDate = Convert.ToDateTime("01/01/1900");
        /// <summary>
        /// Status letter from the open-date lookup; dtCMCutOff_Validating acts on "N", "B" and "Y"
        /// and leaves the screen unchanged for any other value.
        /// </summary>
        private string m_WithinRange = "";
        private string m_SearchOptionCaption = "";
        /// <summary>
        /// Result of the fiscal-period check; only "N" lets validation go on to the bank-rec date
        /// check, any other value is treated as a closed period.
        /// </summary>
        private string m_MonthClosed = "";
        private ReportsData ReportData = new ReportsData();


        public frmUnidentifiedTrx()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the container of designer components is disposed here, and only on an explicit
            // Dispose, not from the finalizer path.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }



        /// <summary>
        /// Stored as-is and forwarded to the browse procedure as its Type argument when Show is
        /// clicked.
        /// </summary>
        public int SortOption
        {
            get { return m_sortOption; }
            set { m_sortOption = value; }
        }



        #region Public Properties


        /// <summary>
        /// Displays the caption for search options
        /// </summary>
        public string SearchOptionCaption
        {
            get { return m_SearchOptionCaption; }
            set { m_SearchOptionCaption = value; }
        }

        public int DiffAmnt
        {
            get { return m_diffAmnt; }
            set { m_diffAmnt = value; }
        }
        public bool ElimLessThan5
        {
            get { return m_elimLessThan5; }
            set { m_elimLessThan5 = value; }
        }

        #endregion


        #region Private Events

        private void grpTotals_Enter(object sender, EventArgs e)
        {

        }

        #endregion

        /// <summary>
        /// Puts the current checkbook ID into the toolbar box and locks it so it cannot be edited,
        /// while enabling it so it is not greyed out as the designer leaves it.
        /// </summary>
        private void ShowCheckBookID()
        {
            TextBoxTool tool = null;
            tool = (TextBoxTool)(ultraToolbarsManager1.Toolbars[0].Tools["CheckBookID"]);
            tool.Text = CurrentCheckBookId.GetCheckBookId();
            tool.Locked = true;
            tool.SharedProps.Enabled = true;
        }

        /// <summary>
        /// Every lookup and procedure call on this form takes its checkbook from here, so
        /// ShowCheckBookID must run first or all calls get an empty string.
        /// </summary>
        private string GetCheckBookID()
        {
            TextBoxTool tool = null;
            tool = (TextBoxTool)(ultraToolbarsManager1.Toolbars[0].Tools["CheckBookID"]);
            return tool.Text.Trim();
        }

        private void populateCombos()
        {
            // The dataset is cleared before the three fills so reopening the combos never appends
            // duplicate rows.
            comboDataSet1.Clear();
            try
            {
                data.PopulateCheckBooks(comboDataSet1);
                data.PopulateMarkUnmark(comboDataSet1);
                data.PopulateCheckDeposit(comboDataSet1);
            }
            catch (SqlException ex)
            {
                // A database error stops the remaining fills but the form still opens, with
                // whatever tables were filled before the failure.
                MessageBox.Show("Database error populating combo boxes:  " + ex.Message,
                                ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// All values are read from the clicked row before the switch, so even a click on a column
        /// with no case below still triggers the account-index lookups.
        /// </summary>
        private void dgUnidentifiedChecks_ClickCellButton(object sender, CellEventArgs e)
        {
            string BANK = "";
            string CMTrxNum = "";
            string SECTION = "";
            decimal AMOUNT = 0;

            int CashIndex = 0;
            int OtherAccountIndex = 0;
            int IDKey = 0;
            // Defaults to the user date, which stays in effect when the row's bank date cannot be
            // cast.
            DateTime TRXDATE = GPAddIn.UserDate;

            BANK = GetCheckBookID();

            GetValuesForTransactionReversal(e, ref CMTrxNum, ref AMOUNT, ref CashIndex, ref OtherAccountIndex, ref IDKey, ref TRXDATE);

            // Any other button column, such as the one keyed "-", falls through with no action.
            switch (e.Cell.Column.Key)
            {
                case "ThreeDots":
                    HandleThreeDotsClick(e, CMTrxNum, AMOUNT, TRXDATE, CashIndex, OtherAccountIndex);
                    break;

                case "ReverseTrx":
                    // A row with a CM document number and a non-zero cleared amount takes the
                    // plain reversal; otherwise the user is warned that there is no usable CM
                    // entry before reversing.
                    if (!string.IsNullOrEmpty(CMTrxNum) && AMOUNT != 0)
                    {
                        HandleReversibleTransaction(BANK, CMTrxNum, SECTION, AMOUNT, TRXDATE, GPAddIn.UserID, IDKey, CashIndex, OtherAccountIndex);
                    }
                    else
                    {
                        HandleOtherTransaction(e, BANK, AMOUNT, TRXDATE, IDKey, CashIndex, OtherAccountIndex, GPAddIn.UserID);
                    }
                    // The grid is refreshed after either branch, whether or not the user confirmed
                    // or the reversal succeeded.
                    btnShow.PerformClick();
                    break;
            }
        }

        /// <summary>
        /// Fills the six ref values in a fixed order; each getter returns its input default when
        /// its cell or lookup fails, so a failure yields "", 0 or the user date rather than an
        /// exception.
        /// </summary>
        private void GetValuesForTransactionReversal(CellEventArgs e, ref string CMTrxNum, ref decimal AMOUNT, ref int CashIndex, ref int OtherAccountIndex, ref int IDKey, ref DateTime TRXDATE)
        {
            CMTrxNum = GetCMTrxNum(e, CMTrxNum);
            IDKey = GetIDKey(e, IDKey);
            AMOUNT = GetTransactionAmount(e, AMOUNT);
            TRXDATE = GetTransactionDate(e, TRXDATE);
            CashIndex = GetTransactionCashIndex(CashIndex);
            OtherAccountIndex = GetTransactionOtherAccountIndex(OtherAccountIndex);
        }

        /// <summary>
        /// Looks up the account stored under "UNIDF" + checkbook + "OTHER", e.g. checkbook OPER
        /// gives key UNIDFOPEROTHER; a failed lookup returns 0, which ReverseTrx reads as missing
        /// setup.
        /// </summary>
        private int GetTransactionOtherAccountIndex(int OtherAccountIndex)
        {
            OtherAccountIndex = 0;
            try
            {
                data.ReadAccountIndex("UNIDF" + GetCheckBookID() + "OTHER", ref OtherAccountIndex);
            }
            catch (InvalidCastException)
            {
            }
            catch (SqlException)
            {
            }
            catch (FormatException)
            {
            }

            return OtherAccountIndex;
        }

        /// <summary>
        /// Returns the checkbook's cash account index, or 0 when the lookup throws one of the
        /// listed exceptions.
        /// </summary>
        private static int GetTransactionCashIndex(int CashIndex)
        {
            CashIndex = 0;
            try
            {
                CashIndex = CurrentCheckBookId.CashAccountIndex();
            }
            catch (InvalidCastException)
            {
            }
            catch (SqlException)
            {

            }
            catch (FormatException)
            {
            }
            
            return CashIndex;
        }

        /// <summary>
        /// Casting a DBNull cell to DateTime throws InvalidCastException, so an empty bank date
        /// keeps the passed-in default.
        /// </summary>
        private static DateTime GetTransactionDate(CellEventArgs e, DateTime TRXDATE)
        {
            try
            {
                TRXDATE = (DateTime)e.Cell.Row.Cells["CHECK_CLEARED_DATE"].Value;
            }
            catch (InvalidCastException)
            {
            }
            catch (FormatException)
            {
            }

            return TRXDATE;
        }

        /// <summary>
        /// The bank cleared amount is negated so the reversal posts the opposite sign: a cell value
        /// of 150.00 becomes -150.00.
        /// </summary>
        private static decimal GetTransactionAmount(CellEventArgs e, decimal AMOUNT)
        {
            try
            {
                // An empty cell renders as "", which Convert.ToDecimal rejects with
                // FormatException, so the caller's 0 is returned.
                AMOUNT = -1 * Convert.ToDecimal(e.Cell.Row.Cells["CHECK_CLEARED_AMOUNT"].Value.ToString());
            }
            catch (InvalidCastException)
            {
            }
            catch (FormatException)
            {
            }

            return AMOUNT;
        }

        /// <summary>
        /// Returns the row's hidden ID_KEY, or the passed-in default (0 from the click handler)
        /// when the cell is empty or not numeric.
        /// </summary>
        private static int GetIDKey(CellEventArgs e, int IDKey)
        {
            try
            {
                IDKey = Convert.ToInt32(e.Cell.Row.Cells["ID_KEY"].Value.ToString());
            }
            catch (InvalidCastException)
            {
            }
            catch (FormatException)
            {
            }

            return IDKey;
        }

        /// <summary>
        /// An empty CMTrxNum cell renders as "", which sends the click handler to the
        /// no-matching-entry branch.
        /// </summary>
        private static string GetCMTrxNum(CellEventArgs e, string CMTrxNum)
        {
            try
            {
                CMTrxNum = e.Cell.Row.Cells["CMTrxNum"].Value.ToString().Trim();
            }
            catch (InvalidCastException)
            {
            }
            catch (FormatException)
            {
            }

            return CMTrxNum;
        }

        /// <summary>
        /// Opens the move dialog on the "ThreeDots" tab; the cash and other setup keys are the
        /// column key plus checkbook plus CASH or OTHER, e.g. ThreeDotsOPERCASH, and Diff is always
        /// 0 with an empty Type.
        /// </summary>
        private void HandleThreeDotsClick(CellEventArgs e, string CMTrxNum, decimal AMOUNT, DateTime TRXDATE, int CashIndex, int OtherAccountIndex)
        {
            string BANK = "";
            string SECTION = "";
            ProcessButtonActions(CMTrxNum, AMOUNT, TRXDATE, 0, "", e.Cell.Column.Key, "Browse " + CMTrxNum.Trim(), "Process " + e.Cell.Column.Key + " Button", e.Cell.Column.Key + " Button Index", e.Cell.Column.Key + GetCheckBookID() + "CASH", e.Cell.Column.Key + GetCheckBookID() + "OTHER");
        }

        private void HandleOtherTransaction(CellEventArgs e, string BANK, decimal AMOUNT, DateTime TRXDATE, int IDKey, int CashIndex, int OtherAccountIndex, string USER)
        {
            // Uses OK/Cancel rather than Yes/No; anything but OK leaves the row untouched.
            if (MessageBox.Show("There is no matching entry on CM side or CM side entry is zero amount. Do you still want to reverse this document?", ConfigValues.AppSignature, MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                var IsError = false;
                var sErrorMessage = "";
                string CMTrxNum = "";
                string SECTION = "";
                int Type = 0;
                string Comments = "";
                string PaidTo = "";
                string Description = "";
                string Reference = "";

                try
                {
                    // With no CM number, the bank-side CHECK_NUMBER becomes the document number
                    // used in the reversal's comment, paid-to, description and reference.
                    CMTrxNum = e.Cell.Row.Cells["CHECK_NUMBER"].Value.ToString().Trim();
                }
                catch(InvalidCastException)
                {  }

                SECTION = "";
                Type = 0;
                Comments = "Check # " + CMTrxNum.Trim() + " reversed from unidentified by " + USER + " on "
                           + GPAddIn.UserDate.ToString(MonthlyBankRec.GetDefaultDateFormat()) + ". No matching entry on CM side or or CM side entry is zero amount.";
                PaidTo = "Reverse : " + CMTrxNum.Trim();
                Description = PaidTo;
                Reference = PaidTo;

                // Only SqlException is caught here; any other failure from the reversal propagates
                // to the grid's click event.
                try
                {
                    ReverseTrx(BANK, CMTrxNum, SECTION, AMOUNT, TRXDATE, USER, Type, Comments, PaidTo, Description, Reference, CashIndex, OtherAccountIndex, IDKey);
                }
                catch (SqlException ex)
                {
                    IsError = true;
                    sErrorMessage = ex.Message;
                }
                finally
                {
                    if (IsError)
                    {
                        MessageBox.Show("An error occurred in the process:  " + sErrorMessage,
                                        ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }

        /// <summary>
        /// Used when the row has a CM document number and a non-zero amount; SECTION arrives as the
        /// empty string from the click handler.
        /// </summary>
        private void HandleReversibleTransaction(string BANK, string CMTrxNum, string SECTION, decimal AMOUNT, DateTime TRXDATE, string USER, 
                                                 int IDKey, int CashIndex, int OtherAccountIndex)
        {
            var IsError = false;
            var sErrorMessage = "";
            var Type = 0;
            var Comments = "";
            var PaidTo = "";
            var Description = "";
            var Reference = "";

            if (MessageBox.Show("Do you want to reverse this document?", ConfigValues.AppSignature,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Type = 0;
                // Comment records the document, the GP user and the user date in the default date
                // format; PaidTo, Description and Reference all share one "Reverse : <doc>" text.
                Comments = "Check # " + CMTrxNum.Trim() + " reversed from unidentified by " + 
                                    USER + " on " + GPAddIn.UserDate.ToString(MonthlyBankRec.GetDefaultDateFormat()) + ".";
                PaidTo = "Reverse : " + CMTrxNum.Trim();
                Description = PaidTo;
                Reference = PaidTo;
                try
                {
                    ReverseTrx(BANK, CMTrxNum, SECTION, AMOUNT, TRXDATE, USER, 
                               Type, Comments, PaidTo, Description, Reference, CashIndex, OtherAccountIndex, IDKey);
                }
                catch (SqlException ex)
                {
                    IsError = true;
                    sErrorMessage = ex.Message;
                }
                catch (FormatException ex)
                {
                    IsError = true;
                    sErrorMessage = ex.Message;
                }
                finally
                {
                    if (IsError)
                    {
                        MessageBox.Show("An error occurred in the process:  " + sErrorMessage,
                                        ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the move dialog modally with the current checkbook, both cutoff dates and the
        /// clicked row's values; the grid is refreshed only when that dialog ends with OK.
        /// </summary>
        private void ProcessButtonActions(string CheckNumber, decimal Amount, DateTime CheckDate, decimal Diff, string Type, string Tab, string FormCaption, string ProcessButtonCaption, string OtherLabelText, string CashType, string OtherType)
        {
            var frm = new frmMoveToUnIdentified();
            frm.CheckBookID = GetCheckBookID();
            frm.m_CMDate = dtCMCutOff.Value;
            frm.m_BKDate = dtBankCutOff.Value;
            frm.SelectTab = Tab;
            frm.CheckNumber = CheckNumber;
            frm.FormCaption = FormCaption;
            frm.ProcessButtonCaption = ProcessButtonCaption;
            frm.OtherLabelText = OtherLabelText;
            frm.CashType = CashType;
            frm.OtherType = OtherType;
            frm.Amount = Amount;
            frm.CheckDate = CheckDate;
            frm.Diff = Diff;
            frm.Type = Type;
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                btnShow.PerformClick();
            }
        }

        private void ReverseTrx(string BANK, string CMTrxNum, string SECTION, decimal AMOUNT, DateTime TRXDATE, string USER, 
                                int TYPE, string Comments, string PaidTo, string Description, string Reference, 
                                int CashIndex, int OtherAccountIndex, int IDKey)
        {
            // A zero index is the fallback when the lookup of the cash or OTHER account fails or
            // finds nothing. Nothing is posted in that case, so neither the stored procedure nor
            // the import runs.
            if (OtherAccountIndex == 0 || CashIndex == 0)
            {
                MessageBox.Show("Missing account setup for Paid No Issue Cash Account. Please update setup options.");
            }
            else 
            {
                // The CM adjustment is posted first and the pending import runs after it.
                BANK_REC_CM_ADJUSTMENTS_SP(BANK, CMTrxNum, SECTION, AMOUNT, TRXDATE, USER, TYPE, Comments,
                                           PaidTo, Description, Reference, CashIndex, OtherAccountIndex);
                ProcesseConnect(AMOUNT, TRXDATE, IDKey);
            }
        }

        /// <summary>
        /// Reads the pending import table, splits it by Company so each company gets its own
        /// importer, and then marks every session in the table as processed.
        /// </summary>
        private void ProcesseConnect(decimal AMOUNT, DateTime TRXDATE, int IDKey)
        {
            DataTable bankTransactionData = data.ELSALIO_GET_BTPBANKRECECONNECTPROCESSED();
            var companies = bankTransactionData.AsEnumerable()
                        .GroupBy(row => row.Field<string>("Company"))
                        .Select(grp => new { Company = grp.Key });

            foreach (var c in companies)
            {
                var company = c;
                // Copies that company's rows into a separate table; CopyToDataTable throws on an
                // empty sequence, but each key here comes from a group that has at least one row.
                var tb = bankTransactionData.AsEnumerable().Where(r => r.Field<string>("Company") == company.Company).CopyToDataTable();
                var importer = new BankTransactionImport(c.Company, tb);
                var cnt = tb.Rows.Count;
                for (var i = 0; i < cnt; i++)
                {
                    var currentRow = tb.Rows[i];
                    // The importer writes its result back into the row by reference, which is
                    // where eConnectStatus and eConnectError come from.
                    importer.ImportBRBankTransaction(ref currentRow);
                    var status = Int16.Parse(currentRow["eConnectStatus"].ToString());
                    // Saves each row's status and error for its session and entry number before
                    // the success check, so failures are recorded too.
                    data.ELSALIO_UPDATE_BTPBANKRECECONNECTPROCESSED(
                        currentRow["SessionID"].ToString(),
                        Int16.Parse(currentRow["EntryNo"].ToString()),
                        Int16.Parse(currentRow["eConnectStatus"].ToString()),
                        currentRow["eConnectError"].ToString());
                    // For each row that imported with status 1, the clicked grid row's AMOUNT,
                    // TRXDATE and IDKey are written back with today's date as the identify date.
                    if (status == 1)
                    {
                        // The current time is formatted with the default date format and parsed
                        // back, so the stored date keeps only what that format prints.
                        BANK_REC_TRX_UNIDENTIFIED_UPDATE(Convert.ToDateTime(DateTime.Now.ToString(MonthlyBankRec.GetDefaultDateFormat())), AMOUNT, TRXDATE, IDKey);
                    }
                }
            }

            // Sessions are collected from the whole table, not per company, so each session is
            // marked processed once even if it spans companies.
            var q = from b in bankTransactionData.AsEnumerable()
                    group b by b.Field<string>("SessionID") into grp
                    select new { SessionID = grp.Key };

            foreach (var session in q)
            {
                data.ELSALIO_UPDATE_GPCBANKRECSTATEMENTPROCESSED(session.SessionID);
            }
        }
        
        #region OtherData

        private void btnShow_Click(object sender, EventArgs e)
        {
            // The three filter values come from fields set through the public properties, not from
            // controls on this form.
            RefreshGridData(m_sortOption, m_elimLessThan5, m_diffAmnt);
        }

        private void RefreshGridData(int Type, bool PlusMinus, int DIFF)
        {
            // Loads into a fresh dataset first so a failed query leaves the grid showing the
            // previous rows.
            UnidentifiedChecks unidentifiedChecks = new UnidentifiedChecks();

            try
            {
                this.Cursor = Cursors.WaitCursor;

                string bankTranId = GetCheckBookID();
                DateTime CM_CutOffDate = dtCMCutOff.Value;
                DateTime BK_CutOffDate = dtCMCutOff.Value;
                string SECTION = "";
                bool Reverse = false;
                // SECTION is empty and Reverse is false on every refresh from this form.
                dataUNI.GetUnidentifiedCheckForGivenMonth(Type, PlusMinus, bankTranId, CM_CutOffDate, BK_CutOffDate, SECTION, DIFF, Reverse, unidentifiedChecks);

                // Clear and Merge keep the grid bound to the same unidentifiedChecks1 instance
                // rather than rebinding to a new dataset.
                unidentifiedChecks1.Clear();
                unidentifiedChecks1.Merge(unidentifiedChecks);

                // Totals are recomputed from the grid rows after the merge, so they always match
                // the rows just loaded.
                GetTotalAll();
            }
            catch (SqlException ex)
            {
                MessageBox.Show("Unable to retrieve unidentified checks:  " + ex.Message,
                                ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region Controls Events

        #region Cutoff Dates

        #region Get BankCutoffDate

        /// <summary>
        /// Stores the status letter and fills m_BankRecDate by reference; dtCMCutOff_Validating and
        /// ShowBankRecDate read both afterwards.
        /// </summary>
        private void GetBankCutOffDate(string CheckBookID, DateTime CMCutOffDate)
        {
            m_WithinRange = data.BANK_REC_GET_OPEN_BANK_REC_DATE(CheckBookID, CMCutOffDate, ref m_BankRecDate);
        }
        #endregion

        private void CheckIfMonthIsOpen(string CheckBookID, DateTime CMCutOffDate, string ODESCTN)
        {
            // The ODESCTN text picks which series' fiscal period is checked; this form always
            // passes "Bank Transaction Entry".
            m_MonthClosed = data.BANK_REC_CHECK_IF_FISCAL_PERIOD_CLOSED(CheckBookID,
                                                                                 CMCutOffDate, ODESCTN);
        }


       
        private void dtCMCutOff_Validating(object sender, CancelEventArgs e)
        {
            var IsError = false;
            var sErrorMessage = "";

            // The bank cutoff follows the CM cutoff on every edit, before any check runs.
            dtBankCutOff.Value = dtCMCutOff.Value;

            try
            {
                CheckIfMonthIsOpen(GetCheckBookID(), dtCMCutOff.Value, "Bank Transaction Entry");
                // Only an open period ("N") goes on to the bank-rec date check; the toolbar and
                // grid are re-enabled only when that check returns "Y".
                if (m_MonthClosed == "N")
                {
                    errorProvider1.SetError(dtBankCutOff, "");
                    GetBankCutOffDate(GetCheckBookID(), dtCMCutOff.Value);
                    // "N" shows the open bank-rec date in the error tip, "B" says bank rec is not
                    // open, and both disable actions until a valid date is chosen.
                    if (m_WithinRange == "N")
                    {
                        EnableDisable(false);
                        errorProvider1.SetError(dtBankCutOff,
                                                "Bank Rec Cut off Date :" +
                                                m_BankRecDate.ToString(MonthlyBankRec.GetDefaultDateFormat()));
                        // Blinks only when the error text changes, so repeating the same bad date
                        // does not blink again.
                        errorProvider1.BlinkStyle = ErrorBlinkStyle.BlinkIfDifferentError;
                    }
                    else if (m_WithinRange == "B")
                    {
                        EnableDisable(false);
                        errorProvider1.SetError(dtBankCutOff, "Bank Rec is not open in Great Plains.");
                    }
                    else if (m_WithinRange == "Y")
                    {
                        EnableDisable(true);
                        errorProvider1.SetError(dtBankCutOff, "");
                    }
                }
                else
                {
                    // Month and year come from the CM cutoff, e.g. a March 2024 date gives "Fiscal
                    // Period Mar 2024 is closed.".
                    errorProvider1.SetError(dtBankCutOff,
                                            "Fiscal Period " +
                                            dtCMCutOff.Value.ToString("MMM") + " " + dtCMCutOff.Value.ToString("yyyy") +
                                            " is closed.");
                    EnableDisable(false);
                }
            }
            catch (InvalidCastException ex)
            {
                IsError = true;
                sErrorMessage = ex.Message;
            }
            catch (SqlException ex)
            {
                IsError = true;
                sErrorMessage = ex.Message;
            }
            catch (FormatException ex)
            {
                IsError = true;
                sErrorMessage = ex.Message;
            }
            finally
            {
                // Lookup errors are shown but do not cancel validation, so focus can still leave
                // the picker.
                if (IsError)
                    MessageBox.Show(sErrorMessage,
                                    ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion

        /// <summary>
        /// Switches the toolbar and the grid together, which blocks reversals, reports and printing
        /// while the cutoff is invalid.
        /// </summary>
        private void EnableDisable(bool Status)
        {
            ultraToolbarsManager1.Enabled = Status;
            dgUnidentifiedChecks.Enabled = Status;
        }
        #endregion






        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            var IsError = false;
            var sErrorMessage = "";
            try
            {
                switch (e.Tool.Key)
                {
                    // Reverses every equal document for the checkbook between the two cutoff
                    // dates, with an empty section and user, then refreshes the grid.
                    case "Reverse All Equal":
                        if (MessageBox.Show("Do you want to reverse all equal documents?", ConfigValues.AppSignature,
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            const string SECTION = "";
                            BANK_REC_CHECKS_UNIDENTIFY_REVERSE_EQUAL_SP(GetCheckBookID(), dtCMCutOff.Value,
                                                                        dtBankCutOff.Value, SECTION, "");
                            btnShow.PerformClick();
                        }
                        break;
                    case "Unidentified Report":
                        // The report takes the CM cutoff as its bank cutoff date.
                        BANK_REC_GET_UNIDENTIFIED_DATA_FOR_GIVEN_DATE(GetCheckBookID(), dtCMCutOff.Value);

                        break;
                    case "Print":
                        var frm = new frmPrint();
                        // The print dialog prints the grid as currently shown, including its sort
                        // and filters.
                        frm.PrintGrid = PrintGrid;
                        frm.ShowDialog();
                        break;
                    case "Close":
                        Close();
                        break;
                }
            }
            catch (SqlException ex)
            {
                IsError = true;
                sErrorMessage = ex.Message;
            }
            finally
            {
                if (IsError)
                {
                    MessageBox.Show("An error occurred in the process:  " + sErrorMessage,
                                    ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        #region LoadData

        /// <summary>
        /// The order matters: the checkbook must be in the toolbar before ReadBankRecDate and Show,
        /// because both read it back from there.
        /// </summary>
        private void frmUnidentifiedTrx_Load(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Fixes the height each time the form loads, overriding any saved or designer
                // size.
                this.Height = 534;
                populateCombos();
                Refresh();
                ShowCheckBookID();
                // Looks up the open bank-rec date with NullDate as the CM date and copies the
                // result into both pickers before the first grid load.
                ReadBankRecDate(NullDate);
                btnShow.PerformClick();
            }
            catch (InvalidCastException)
            {
            }
            catch (SqlException)
            {
            }
            catch (FormatException)
            {
            }
            catch (EntryPointNotFoundException)
            {
            }
            catch (NullReferenceException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            catch (OutOfMemoryException)
            {
            }
            catch (OverflowException)
            {
            }
            catch (StackOverflowException)
            {
            }
            finally
            {
                // Activate runs even after a failure, bringing the form to the front and resetting
                // the cursor.
                Activate();
                this.Cursor = Cursors.Default;
            }
        }


        #endregion

        /// <summary>
        /// Performs the open-date lookup and then copies its result into both cutoff pickers.
        /// </summary>
        private void ReadBankRecDate(DateTime CMDate)
        {
            GetBankCutOffDate(GetCheckBookID(), CMDate);
            ShowBankRecDate();
        }

        private void ShowBankRecDate()
        {
            // Both pickers take the same date; assigning outside their 1900 to 2200 range throws.
            dtCMCutOff.Value = m_BankRecDate;
            dtBankCutOff.Value = m_BankRecDate;
        }

        #region SQL Executions

        /// <summary>
        /// Thin wrapper that forwards all thirteen adjustment values to the data layer unchanged.
        /// </summary>
        private void BANK_REC_CM_ADJUSTMENTS_SP(string BANK, string CMTrxNum, string SECTION, decimal AMOUNT, DateTime TRXDATE,
                                string USER, int TYPE, string Comments, string PaidTo, string Description, 
                                string Reference, int CashAccountIndex, int OtherAccountIndex)
        {
            data.BANK_REC_CM_ADJUSTMENTS_SP(BANK, CMTrxNum, SECTION, AMOUNT, TRXDATE, USER, TYPE, Comments,
                                    PaidTo, Description, Reference, CashAccountIndex, OtherAccountIndex);
        }

        /// <summary>
        /// Forwards the reverse-equal request; the toolbar passes the checkbook, both cutoffs and
        /// empty section and user.
        /// </summary>
        private void BANK_REC_CHECKS_UNIDENTIFY_REVERSE_EQUAL_SP(string BANK, DateTime CM_CUTOFFDATE, DateTime BKCUTOFFDATE, string SECTION, string USER)
        {
            dataUNI.BANK_REC_CHECKS_UNIDENTIFY_REVERSE_EQUAL_SP(BANK, CM_CUTOFFDATE, BKCUTOFFDATE, SECTION, USER);
        }

        /// <summary>
        /// Forwards an insert of one unidentified transaction for the given checkbook, amount,
        /// document, section and date.
        /// </summary>
        public void BANK_REC_TRX_UNIDENTIFIED_INSERT(string BANK, decimal AMOUNT, string CMTrxNum, string SECTION, DateTime TRXDATE)
        {
            dataUNI.BANK_REC_TRX_UNIDENTIFIED_INSERT(BANK, AMOUNT, CMTrxNum, SECTION, TRXDATE);
        }

        /// <summary>
        /// Forwards the identify date, amount and reverse date for the row with the given ID_KEY.
        /// </summary>
        public void BANK_REC_TRX_UNIDENTIFIED_UPDATE(DateTime IDentifyDate, decimal AMOUNT, DateTime ReverseDate, int IDKey)
        {
            dataUNI.BANK_REC_TRX_UNIDENTIFIED_UPDATE(IDentifyDate, AMOUNT, ReverseDate, IDKey);
        }

        /// <summary>
        /// Opens the report viewer modally for one checkbook and cutoff date; database and
        /// type-initialization errors are reported instead of thrown.
        /// </summary>
        public void BANK_REC_GET_UNIDENTIFIED_DATA_FOR_GIVEN_DATE(string BANK, DateTime BankCutoffDate)
        {
            var IsError = false;
            var sErrorMessage = "";

            try
            {
                frmReportSSRS myrpt = new frmReportSSRS();
                myrpt.Bank = BANK;
                myrpt.BankCutoffDate = BankCutoffDate;
                myrpt.DisplayName = "Paid No Issue Trx";
                myrpt.ShowDialog();
            }
            catch (SqlException ex)
            {
                IsError = true;
                sErrorMessage = ex.Message;
            }
            catch (TypeInitializationException ex)
            {
                IsError = true;
                sErrorMessage = ex.Message;
            }
            finally
            {
                if (IsError)
                {
                    MessageBox.Show("There was an error displaying the report:  " + sErrorMessage,
                                    ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        #endregion

        /// <summary>
        /// Walks every grid row and sums trx amount, CM cleared and bank cleared, treating empty
        /// cells as zero.
        /// </summary>
        private void GetTotalAll()
        {
            var IsError = false;

            var TotalCM = 0.0M;
            var CMCleared = 0.0M;
            var BankCleared = 0.0M;
            var TotalDiff = 0.0M;
            var cnt = 0;
            var AvgDiff = 0.0M;
            int TotalRowCount = 0;
            string S = "";

            try
            {
                TotalRowCount = dgUnidentifiedChecks.Rows.Count;
                for (var i = 0; i < TotalRowCount; i++)
                {
                    S = dgUnidentifiedChecks.Rows[i].Cells["TRXAMNT"].Value.ToString();
                    TotalCM = TotalCM + (string.IsNullOrEmpty(S) ? 0 : Convert.ToDecimal(S));
                    S = dgUnidentifiedChecks.Rows[i].Cells["CLRDAMT"].Value.ToString();
                    CMCleared = CMCleared + (string.IsNullOrEmpty(S) ? 0 : Convert.ToDecimal(S));
                    S = dgUnidentifiedChecks.Rows[i].Cells["CHECK_CLEARED_AMOUNT"].Value.ToString();
                    BankCleared = BankCleared + (string.IsNullOrEmpty(S) ? 0 : Convert.ToDecimal(S));
                    S = dgUnidentifiedChecks.Rows[i].Cells["DIFF"].Value.ToString();
                    // Rows with an empty DIFF are left out of both the sum and the count: DIFF
                    // values 2.00, empty and 4.00 give TotalDiff 6.00, count 2 and average 3.00.
                    if (!string.IsNullOrEmpty(S))
                    {
                        TotalDiff = TotalDiff + Convert.ToDecimal(S);
                        cnt++;
                    }
                }
                // An empty grid or one with no DIFF values shows an average of 0 instead of
                // dividing by zero.
                if (cnt > 0)
                    AvgDiff = TotalDiff / cnt;
                else
                    AvgDiff = 0;

                // All boxes use the "C" format of the current culture.
                txtAverageDiff.Text = AvgDiff.ToString("C");
                txtBankCleared.Text = BankCleared.ToString("C");
                txtCMCleared.Text = CMCleared.ToString("C");
                txtTotalCM.Text = TotalCM.ToString("C");
                txtTotalDiff.Text = TotalDiff.ToString("C");
            }
            catch (ArgumentException)
            {
                IsError = true;
                throw;
            }
            catch (InvalidCastException)
            {
                IsError = true;
                throw;
            }
            catch (FormatException)
            {
                IsError = true;
                throw;
            }
            finally
            {
                if (IsError)
                {
                    txtAverageDiff.Text = "";
                    txtBankCleared.Text = "";
                    txtCMCleared.Text = "";
                    txtTotalCM.Text = "";
                    txtTotalDiff.Text = "";
                }
            }
        }

        #region Search For Check

        /// <summary>
        /// Selects the first row whose trimmed CHECK_NUMBER, or failing that its CMTrxNum, equals
        /// the search text, and reports when nothing matches.
        /// </summary>
        private void FindCheck(string CheckNumber)
        {
            var TotalRowCount = 0;
            var CurrentRowIndex = 0;
            var CheckNo = "";
            var DocNo = "";
            var IsFound = false;

            try
            {
                TotalRowCount = dgUnidentifiedChecks.Rows.Count;
                // -1 means no active row, so it never equals a row index.
                CurrentRowIndex = dgUnidentifiedChecks.ActiveRow == null ? -1 : dgUnidentifiedChecks.ActiveRow.Index;

                for (var i = 0; i < TotalRowCount; i++)
                {
                    CheckNo = dgUnidentifiedChecks.Rows[i].Cells["CHECK_NUMBER"].Value.ToString();
                    CheckNo = CheckNo == null ? "" : CheckNo;

                    DocNo = dgUnidentifiedChecks.Rows[i].Cells["CMTrxNum"].Value.ToString();
                    DocNo = DocNo == null ? "" : DocNo;


                    if (CheckNumber.Trim() == CheckNo.Trim())
                    {
                        // When the match is already active and its index is 2 or more, the
                        // selection steps to the previous row and back, which makes the grid act
                        // on the row again; for index 1, 0 or any other case the row is just
                        // activated.
                        if (CurrentRowIndex == i && i > 1)
                        {
                            dgUnidentifiedChecks.ActiveRow = dgUnidentifiedChecks.Rows[i - 1];
                            dgUnidentifiedChecks.ActiveRow = dgUnidentifiedChecks.Rows[i];
                        }
                        else
                        {
                            dgUnidentifiedChecks.ActiveRow = dgUnidentifiedChecks.Rows[i];
                        }
                        IsFound = true;
                    }
                    else if (CheckNumber.Trim() == DocNo.Trim())
                    {
                        dgUnidentifiedChecks.ActiveRow = dgUnidentifiedChecks.Rows[i];
                        if (CurrentRowIndex == i && i > 1)
                        {
                            dgUnidentifiedChecks.ActiveRow = dgUnidentifiedChecks.Rows[i - 1];
                            dgUnidentifiedChecks.ActiveRow = dgUnidentifiedChecks.Rows[i];
                        }
                        else
                        {
                            dgUnidentifiedChecks.ActiveRow = dgUnidentifiedChecks.Rows[i];
                        }
                        IsFound = true;
                    }
                    // The first match ends the search, so later rows with the same number are not
                    // reached.
                    if (IsFound) break;
                }
                if (!IsFound)
                    MessageBox.Show("Check # " + CheckNumber.Trim() + " not found.", ConfigValues.AppSignature,
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (IndexOutOfRangeException)
            {
            }
            catch (ArgumentException)
            {
            }
        }

        #endregion

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Searches with the trimmed text, matching against check number and CM document
            // number.
            FindCheck(txtSearch.Text.Trim());
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // Search is enabled only when there is non-blank text and at least one row to search.
            btnSearch.Enabled = (txtSearch.Text.Trim() != "" && dgUnidentifiedChecks.Rows.Count > 0);
        }

        #region [=Handle F1 key for help=]
        /// <summary>
        /// F1 and the ? button both open the same help topic through the shared helper.
        /// </summary>
        private void ShowHelp()
        {
            clsCommon.ShowHelp(this, "16");
        }

        #endregion

        private void frmUnidentifiedTrx_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHelp();
        }
        private void btnHelp_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }


    }
}
