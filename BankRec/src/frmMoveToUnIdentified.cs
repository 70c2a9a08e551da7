/*
 * A bank-reconciliation form that works in one of several modes picked by a tab key: U, D, N, M, S
 * or ThreeDots. The caller sets properties such as CheckBookID, CheckNumber, Amount, Diff, the
 * cutoff dates, SelectTab and MonthlyBankRec, then shows the form. Load does four things: it
 * resolves the cash and other GL account indexes, enables only the chosen tab, builds the system
 * comment (loading a grid for M, S and ThreeDots) and enables the process button through
 * ProcessStatus. Text-changed and validating handlers run ProcessStatus again, so the button
 * follows the user's input. The process button creates either a single-check adjustment or a batch
 * small-difference or banked-not-booked run, and each database write is followed by
 * ProcesseConnect, which imports pending bank transactions company by company.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;

namespace BankRec
{
    public partial class frmMoveToUnIdentified : System.Windows.Forms.Form, iPrintOptions
    {
        /// <summary>
        /// Gives the print form whichever grid is showing, and the bank-data grid wins when both
        /// are visible. The setter replaces only ultraGridBankData, whatever grid is visible.
        /// </summary>
        public Infragistics.Win.UltraWinGrid.UltraGrid PrintGrid
        {
            get
            {
                if (ultraGridBankData.Visible)
                {
                    return ultraGridBankData;
                }
                else if (ultraGrid1.Visible)
                {
                    return ultraGrid1;
                }
                else
                {
                    return null; //should never get here...
                }
            }
            set { ultraGridBankData = value; }
        }

        /// <summary>
        /// Stores the reconciliation form in F1. GetToAmount calls F1 without a null check, so this
        /// must be set before the user leaves the N tab's To check box.
        /// </summary>
        public MonthlyBankRec MonthlyBankRec
        {
            set { F1 = value; }
        }

        public frmMoveToUnIdentified()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// The setter also shows the ID in the check book box. Its trimmed form is part of the key
        /// under which the D tab's limit amount is read and saved.
        /// </summary>
        public string CheckBookID {
            get { return m_CheckBookID; }
            set
            {
                m_CheckBookID = value;
                txtCheckBook.Text = m_CheckBookID;
            }
        }
        /// <summary>
        /// CashType and OtherType are the setting names passed to ReadAccountIndex and
        /// ChangeAccountIndex, which load and store the cash and other account choices.
        /// </summary>
        public string CashType { get { return m_CashType; } set { m_CashType = value; } }
        public string OtherType { get { return m_OtherType; } set { m_OtherType = value; } }
        

        /// <summary>
        /// The value must not be null, because Trim is called on it. The trimmed number fills both
        /// the check number box and the N tab's read-only From box. A non-blank number makes Load
        /// set m_OneCheck, which sends the process button to the single-check adjustment path.
        /// </summary>
        public string CheckNumber
        {
            get { return m_CheckNumber; }
            set
            {
                m_CheckNumber = value;
                m_CheckNumber = m_CheckNumber.Trim();
                txtCheckNumber.Text = m_CheckNumber;
                txtCheckFrom.Text = m_CheckNumber;
            }
        }
        /// <summary>
        /// Account numbers returned by ReadAccountIndex, or by GetAccountNumber when the cash
        /// setting falls back to the checkbook's own cash account.
        /// </summary>
        private string m_CashAccountNumber = "";
        private string m_OtherAccountNumber = "";

        /// <summary>
        /// GL account indexes used in every posting call. Zero means no valid account, and
        /// ProcessStatus keeps the process button disabled until both indexes are non-zero.
        /// </summary>
        private int m_CashAccountIndex = 0;
        private int m_OtherAccountIndex = 0;

        /// <summary>
        /// Instance data layer used for all reads and writes here, except the grid description
        /// save, which calls a static DatabaseInterface method.
        /// </summary>
        private DatabaseInterface data = new DatabaseInterface();
        /// <summary>
        /// Writes the unidentified-transaction record after a U adjustment.
        /// </summary>
        private dataUnidentifiedChecks dataUNI = new dataUnidentifiedChecks();
        /// <summary>
        /// Fills the two account data sets in load_combos.
        /// </summary>
        public BankCodeData bcData = new BankCodeData();


        private string m_CheckNumber = "";
        /// <summary>
        /// Set once in Load from CheckNumber. True routes processing to BANK_REC_CM_ADJUSTMENTS_SP,
        /// and false to the S or M batch paths.
        /// </summary>
        private bool m_OneCheck = false;

        private string m_CashType = "";
        private string m_OtherType = "";

        private string m_CheckBookID = "";
        /// <summary>
        /// Mode key set through SelectTab before the form loads. Tabs, comments, validation,
        /// processing and help all switch on it.
        /// </summary>
        private string m_TabKey = "";
        private string m_Type = "";
        //2007-01-23 Add
        private bool IsLoading = false;

        /// <summary>
        /// DateFirst and DateLast become the check-date picker's minimum and maximum in Load.
        /// </summary>
        public System.DateTime DateFirst { get { return m_DateFirst; } set { m_DateFirst = value; } }
        public System.DateTime DateLast { get { return m_DateLast; } set { m_DateLast = value; } }

        public string FormCaption { set { this.Text = value; this.Text = value; } }

        public string OtherLabelText { set { lblOtherAccount.Text = value; } }
        public string ProcessButtonCaption { set { btnProcess.Text = value; } }
        /// <summary>
        /// Must be set before Load runs, because Load reads the key only once to build the tabs,
        /// the comment and the data grids.
        /// </summary>
        public string SelectTab { set { m_TabKey = value; } }

        /// <summary>
        /// Shows the date in the application's default format. A failure while formatting or
        /// parsing blanks the box instead of propagating.
        /// </summary>
        public DateTime CheckDate
        {
            set
            {
                try
                {
                    m_CheckDate = value;
                    txCheckDate.Text = m_CheckDate.ToString(MonthlyBankRec.GetDefaultDateFormat());

                    // A date equal to 1 January 1900 is treated as no date and shown blank. For
                    // example, a check with that stored date shows an empty Check Date box.
                    if (m_CheckDate == Convert.ToDateTime("01/01/1900"))
                    {
                        txCheckDate.Text = "";
                    }
                }
                catch (System.InvalidCastException)
                {
                    txCheckDate.Text = "";
                }
                catch (System.Data.SqlClient.SqlException)
                {
                    txCheckDate.Text = "";
                }
                catch (System.FormatException)
                {
                    txCheckDate.Text = "";
                }
                catch (System.ExecutionEngineException)
                {
                txCheckDate.Text = "";
                }
                catch (System.EntryPointNotFoundException)
                {
                    txCheckDate.Text = "";
                }
                catch (System.NullReferenceException)
                {
                    txCheckDate.Text = "";
                }
                catch (System.ObjectDisposedException)
                {
                    txCheckDate.Text = "";
                }
                catch (System.OutOfMemoryException)
                {
                    txCheckDate.Text = "";
                }
                catch (System.OverflowException)
                {
                    txCheckDate.Text = "";
                }
                catch (System.StackOverflowException)
                {
                    txCheckDate.Text = "";
                }
                
                
            }
        }

        public string Type
        {
            set
            {
                m_Type = value;
                txtType.Text = m_Type;
            }
        }

        /// <summary>
        /// Stores the check amount used as the N tab's From amount. The same value appears in
        /// currency format in the Amount box and in the N tab's Original From box, and it feeds
        /// PopulateFinalAmounts and the original total.
        /// </summary>
        public decimal Amount
        {
            set
            {
                try
                {
                    m_Amount = value;
                    txtAmount.Text = m_Amount.ToString("C");
                    txtOriginalAmountFrom.Text = m_Amount.ToString("C");
                }
                catch (System.InvalidCastException)
                {
                    txtAmount.Text = "";
                    txtOriginalAmountFrom.Text = "";
                }
                catch (System.Data.SqlClient.SqlException)
                {
                    txtAmount.Text = "";
                    txtOriginalAmountFrom.Text = "";
                }
                catch (System.FormatException)
                {
                    txtAmount.Text = "";
                    txtOriginalAmountFrom.Text = "";
                }
                catch (System.ExecutionEngineException)
                {
                    txtAmount.Text = "";
                    txtOriginalAmountFrom.Text = "";
                }
                catch (System.EntryPointNotFoundException)
                {
                    txtAmount.Text = "";
                    txtOriginalAmountFrom.Text = "";
                }
                catch (System.NullReferenceException)
                {
                    txtAmount.Text = "";
                    txtOriginalAmountFrom.Text = "";
                }
                catch (System.ObjectDisposedException)
                {
                    txtAmount.Text = "";
                    txtOriginalAmountFrom.Text = "";
                }
                catch (System.OutOfMemoryException)
                {
                    txtAmount.Text = "";
                    txtOriginalAmountFrom.Text = "";
                }
                catch (System.OverflowException)
                {
                    txtAmount.Text = "";
                    txtOriginalAmountFrom.Text = "";
                }
                catch (System.StackOverflowException)
                {
                    txtAmount.Text = "";
                    txtOriginalAmountFrom.Text = "";
                }
                
            }
        }

        /// <summary>
        /// The difference drives the U and D comment label and becomes the posted amount for U and
        /// D adjustments. The D tab also compares its absolute value with the limit amount, so Diff
        /// must be set before Load.
        /// </summary>
        public decimal Diff
        {
            get { return m_Diff; }
            set
            {
                try
                {
                    m_Diff = value;
                    txtDiff.Text = m_Diff.ToString("C");
                    txtDiff1.Text = m_Diff.ToString("C");
                }
                catch (System.InvalidCastException)
                {
                    txtDiff.Text = "";
                    txtDiff1.Text = "";
                }
                catch (System.Data.SqlClient.SqlException)
                {
                    txtDiff.Text = "";
                    txtDiff1.Text = "";
                }
                catch (System.FormatException)
                {
                    txtDiff.Text = "";
                    txtDiff1.Text = "";
                }
                catch (System.ExecutionEngineException)
                {
                    txtDiff.Text = "";
                    txtDiff1.Text = "";
                }
                catch (System.EntryPointNotFoundException)
                {
                    txtDiff.Text = "";
                    txtDiff1.Text = "";
                }
                catch (System.NullReferenceException)
                {
                    txtDiff.Text = "";
                    txtDiff1.Text = "";
                }
                catch (System.ObjectDisposedException)
                {
                    txtDiff.Text = "";
                    txtDiff1.Text = "";
                }
                catch (System.OutOfMemoryException)
                {
                    txtDiff.Text = "";
                    txtDiff1.Text = "";
                }
                catch (System.OverflowException)
                {
                    txtDiff.Text = "";
                    txtDiff1.Text = "";
                }
                catch (System.StackOverflowException)
                {
                    txtDiff.Text = "";
                    txtDiff1.Text = "";
                }
                
            }
        }
        //2007-02-01 Add
        public decimal SmallAdjAmount { get { return m_SmallAdjAmount; } set { m_SmallAdjAmount = value; } }

        /// <summary>
        /// The order of steps matters. Accounts are read first, SetSelectedData fills the account
        /// boxes, and PopulateComment loads the D limit or the M and S grid rows before
        /// ProcessStatus reads them. load_combos is skipped for ThreeDots, which only browses and
        /// never posts.
        /// </summary>
        private void frmMoveToUnIdentified_Load(object sender, System.EventArgs e)
        {
            if (m_TabKey != "ThreeDots")
            {
                load_combos();
            }
            InitOtherAccount();
            InitCashAccount();
            // While IsLoading is true, the account TextChanged handlers skip ProcessStatus and the
            // date picker's ValueChanged leaves m_CMDate alone. This way, filling the boxes and
            // setting picker limits cannot run validation before the mode is set up.
            IsLoading = true;
            SetSelectedData();
            // A blank or whitespace-only check number means batch mode.
            m_OneCheck = m_CheckNumber.Trim() != "";

            ProcessTabs(m_TabKey);

            PopulateComment(m_TabKey);

            // Runs only after PopulateComment, because the D case reads the limit amount and the M
            // and S cases fill the grids whose row counts decide the result.
            btnProcess.Enabled = ProcessStatus(m_TabKey);
            // If DateLast was never set, it is still DateTime's default of 1 January 0001, and the
            // upper bound falls back to m_CMDate.
            dtCheckDate.MinDate = DateFirst;
            if (DateLast == Convert.ToDateTime("01/01/0001"))
                DateLast = m_CMDate; //2009-04-15  QB1311
            dtCheckDate.MaxDate = DateLast;
            // The picker shows DateLast when m_CMDate is outside the allowed range. Because
            // IsLoading is still true, m_CMDate itself keeps its old value until the user changes
            // the picker.
            if (m_CMDate > DateLast || m_CMDate < DateFirst)
            {
                dtCheckDate.Value = DateLast;
            }
            else
            {
                dtCheckDate.Value = m_CMDate; //2009-04-15 Add
            }
            IsLoading = false;
            Activate();
        }

        /// <summary>
        /// Builds the system comment for the mode and sets which panels and grids are visible,
        /// loading grid data for M, S and ThreeDots. ProcessVisible(true) is the starting layout,
        /// and each case then changes what it needs.
        /// </summary>
        private void PopulateComment(string Key)
        {
            string smComment = "";
            ProcessVisible(true);
            switch (Key)
            {
                case "U":

                    // A negative Diff is labelled "(DAJ)" and zero or positive "(IAJ)". For
                    // example, Diff -12.50 on check 1001 gives "Check # - 1001. Adjustment (DAJ)
                    // for" followed by the amount in currency format, the user and the cutoff
                    // date.
                    smComment = "Check # - " + m_CheckNumber.Trim() + ". Adjustment " + (m_Diff < 0 ? "(DAJ)" : "(IAJ)") + " for " +  m_Diff.ToString("C") + " by " + GPAddIn.UserID + " on " + m_CMDate.ToString(MonthlyBankRec.GetDefaultDateFormat()) + ".";
                    ultraGridBankData.Visible = false;
                    grpCheckInfo.Visible = true;
                    grpAction.Visible = true;
                    break;
                case "D":

                    smComment = "Check # - " + m_CheckNumber.Trim() + ". Adjustment " + (m_Diff < 0 ? "(DAJ)" : "(IAJ)") + " for " + m_Diff.ToString("C") + " by " + GPAddIn.UserID + " on " + m_CMDate.ToString(MonthlyBankRec.GetDefaultDateFormat()) + ".";
                    // The setting key joins the tab key, the trimmed checkbook ID and "MAXAMOUNT".
                    // For example, checkbook " OPER " gives "DOPERMAXAMOUNT", the same key
                    // btnDSave_Click writes.
                    m_DMaxLimitAmount = data.ReadDMaxLimitAmount(Key + (m_CheckBookID.Trim()) + "MAXAMOUNT"); //05/13/2009 Update
                    
                    txtLimitAmount.Text = m_DMaxLimitAmount.ToString("C");
                    ultraGridBankData.Visible = false;
                    grpCheckInfo.Visible = true;
                    grpAction.Visible = true;
                    break;
                case "N":
                    // At load the To box is usually empty, so this text names a blank target.
                    // ProcessStatus runs right after and calls SetComment, which replaces it with
                    // the transfer wording.
                    smComment = "Check # - " + m_CheckNumber.Trim() + " moved to " + txtCheckTo.Text.Trim() + " by " + GPAddIn.UserID + " on " + m_CMDate.ToString(MonthlyBankRec.GetDefaultDateFormat()) + ".";
                    ultraGridBankData.Visible = false;
                    grpCheckInfo.Visible = true;
                    grpAction.Visible = true;
                    break;
                case "M":
                    smComment = "This check is moved to Paid No Issue window by " + GPAddIn.UserID + " on " + m_CMDate.ToString(MonthlyBankRec.GetDefaultDateFormat()) + ".";
                    ultraGridBankData.Visible = true;
                    btnPrint.Visible = true;
                    grpCheckInfo.Visible = false;
                    grpAction.Visible = false;
                    // Fills the bank-data grid with the rows the batch move would touch, passing
                    // zero account indexes and an empty comment. The process button is then
                    // enabled only if this returns rows.
                    this.BANK_REC_CHECKS_BANKED_NOT_BOOKED_SELECT_SP(m_CheckBookID, m_CMDate, m_BKDate, 0, 0);
                    break;
                case "S":
                    smComment = "This check is adjusted by small amount of " + SmallAdjAmount.ToString("C") + " by " + GPAddIn.UserID + " on " + m_CMDate.ToString(MonthlyBankRec.GetDefaultDateFormat()) + ".";
                    ultraGridBankData.Visible = false;
                    ultraGrid1.Visible = true;
                    btnSave.Visible = true;
                    btnPrint.Visible = true;
                    grpCheckInfo.Visible = false;
                    grpAction.Visible = false;
                    // ultraGrid1 takes the bank grid's place and size, because the bank grid stays
                    // hidden in this mode.
                    ultraGrid1.Location = ultraGridBankData.Location;
                    ultraGrid1.Size = ultraGridBankData.Size;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["CMRECNUM"].Hidden = true;
                    // Selects the small-difference rows with the same checkbook, dates, threshold
                    // and account indexes that btnMoveToUNI_Click later passes to the posting
                    // procedure, so the grid previews what will be adjusted.
                    BANK_REC_SMALL_DIFF_MARK_TO_RECONCILE_SELECT(m_CheckBookID, m_CMDate, m_BKDate, SmallAdjAmount, "", GPAddIn.UserID, m_CashAccountIndex, m_OtherAccountIndex, reconcileDataSet1);
                    break;
                case "ThreeDots":
                    // Browse mode hides all posting controls and shows the editable grid and save
                    // button. ProcessVisible(false) does this, and the key columns are then hidden
                    // from the user.
                    ProcessVisible(false);
                    ultraGrid1.DisplayLayout.Bands[0].Columns["CHEKBKID"].Hidden = true;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["CMTRXNUM"].Hidden = true;
                    ultraGrid1.DisplayLayout.Bands[0].Columns["CMRECNUM"].Hidden = true;
                    try
                    {
                        data.BANK_REC_CM20200_BROWSE_SP (m_CheckBookID, m_CheckNumber, reconcileDataSet1);
                    }
                    catch (System.Data.SqlClient.SqlException e)
                    {
                        // A database error is reported, and the grid is left with whatever the
                        // data set already held.
                        MessageBox.Show("Database error reading data:  " + e.Message, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    break;
                default:
                    break;
            }
            // Keys without a case, including unknown ones, leave the comment empty.
            txtSystemComment.Text = smComment;
        }

        /// <summary>
        /// The browse table is cleared first, so a reload replaces rows instead of appending them.
        /// The grid is rebound only when the data layer reports success.
        /// </summary>
        private void BANK_REC_SMALL_DIFF_MARK_TO_RECONCILE_SELECT(string BANK, DateTime CMCUTOFFDATE, DateTime BKCUTOFFDATE, decimal DIFF, string SECTION, string USERID, int CashIndex, int OtherAccountIndex, ReconcileDataSet dsDataSet)
        {
            dsDataSet.BANK_REC_CM20200_BROWSE_SP.Clear();
            if (data.BANK_REC_SMALL_DIFF_MARK_TO_RECONCILE_SELECT(BANK, CMCUTOFFDATE, BKCUTOFFDATE, DIFF, SECTION, USERID, CashIndex, OtherAccountIndex, dsDataSet))
            {
                ultraGrid1.DataBind();
            }
        }

        /// <summary>
        /// true shows the posting panels and process button and hides ultraGrid1 and the save
        /// button, and false does the reverse. Callers such as the S case then change single
        /// controls afterwards.
        /// </summary>
        private void ProcessVisible(bool Status)
        {
            grpAccounts.Visible = Status;
            grpAction.Visible = Status;
            grpSystemComment.Visible = Status;
            grpUserAccount.Visible = Status;
            btnProcess.Visible = Status;
            ultraGrid1.Visible = !Status;
            btnSave.Visible = !Status;
        }

        /// <summary>
        /// Disables every tab, then enables and selects only the tab whose key matches. The tab
        /// control holds only U, D, N and M, so for other keys the lookup fails, the exception is
        /// swallowed and all tabs stay disabled.
        /// </summary>
        private void ProcessTabs(string Key)
        {
            for (int I = 0; I < ultraTabControl1.Tabs.Count; I++)
            {
                ultraTabControl1.Tabs[I].Enabled = false;
            }
            try
            {
                ultraTabControl1.Tabs[Key].Enabled = true;
                ultraTabControl1.SelectedTab = ultraTabControl1.Tabs[Key];
            }
            catch (System.ArgumentException)
            {
            }
            catch (System.InvalidCastException)
            {
            }
            catch (System.Data.SqlClient.SqlException)
            {
            }
            catch (System.FormatException)
            {
            }
            catch (System.ExecutionEngineException)
            {
            }
            catch (System.EntryPointNotFoundException)
            {
            }
            catch (System.NullReferenceException)
            {
            }
            catch (System.ObjectDisposedException)
            {
            }
            catch (System.OutOfMemoryException)
            {
            }
            catch (System.OverflowException)
            {
            }
            catch (System.StackOverflowException)
            {
            }
        }

        private void SetMode(bool Status)
        {
            lblCheckNumber.Visible = Status ;
            txtCheckNumber.Visible = Status;
        }

        /// <summary>
        /// Fills the account boxes and name labels from the stored indexes. Setting the box text
        /// fires the TextChanged handlers, which look the number up again and set the index to 0 if
        /// it is blank or unknown.
        /// </summary>
        private void SetSelectedData()
        {
            txtCashAccount.Text = data.GetAccountNumber(m_CashAccountIndex, "");
            lblCash.Text = data.GetAccountName(m_CashAccountIndex);
            txtOtherAccount.Text = data.GetAccountNumber(m_OtherAccountIndex, "");
            lblOther.Text = data.GetAccountName(m_OtherAccountIndex);
        }

        /// <summary>
        /// ReadAccountIndex returns the account number and sets m_OtherAccountIndex through the ref
        /// argument.
        /// </summary>
        private void InitOtherAccount()
        {
            m_OtherAccountNumber = data.ReadAccountIndex(OtherType, ref m_OtherAccountIndex);
        }

        private void InitCashAccount()
        {
            m_CashAccountNumber = data.ReadAccountIndex(CashType, ref m_CashAccountIndex);
            // When no cash account is stored under CashType, the checkbook's own cash account
            // index is used and its number is looked up.
            if (m_CashAccountNumber == "")
            {
                m_CashAccountIndex = CurrentCheckBookId.CashAccountIndex();
                m_CashAccountNumber = data.GetAccountNumber(m_CashAccountIndex, ""); //2007-03-20 Add
            }
        }

        /// <summary>
        /// Posts the batch move. The stored comment is the system comment, plus a newline and the
        /// user comment when the user comment is not blank, so "A." and " note " give "A.\nnote".
        /// The cash index goes in as DebitIndex and the other index as CreditIndex, and
        /// ProcesseConnect then imports the resulting transactions.
        /// </summary>
        private void BANK_REC_CHECKS_BANKED_NOT_BOOKED_SP(string BANK, DateTime CM_CUTOFFDATE, DateTime BKCUTOFFDATE, int DebitIndex, int CreditIndex)
        {
            string USERDEF1 = txtSystemComment.Text.Trim() + (txtUserComment.Text.Trim().Length > 0 ? "\n" + txtUserComment.Text.Trim() : "");
            data.BANK_REC_CHECKS_BANKED_NOT_BOOKED_SP(BANK, CM_CUTOFFDATE, BKCUTOFFDATE, USERDEF1, DebitIndex, CreditIndex);
            ProcesseConnect(); //2007-06-29
        }

        /// <summary>
        /// Preview query for the M grid with an empty comment. The bank grid is rebound only on
        /// success.
        /// </summary>
        private void BANK_REC_CHECKS_BANKED_NOT_BOOKED_SELECT_SP(string BANK, DateTime CM_CUTOFFDATE, DateTime BKCUTOFFDATE, int DebitIndex, int CreditIndex)
        {
            string USERDEF1 = "";
            if (data.BANK_REC_CHECKS_BANKED_NOT_BOOKED_SELECT_SP(BANK, CM_CUTOFFDATE, BKCUTOFFDATE, USERDEF1, DebitIndex, CreditIndex, reconcileDataSet1))
            {
                ultraGridBankData.DataBind();
            }
        }

        /// <summary>
        /// Creates one check's adjustment after a Yes/No prompt and returns true only if the user
        /// confirmed and no SqlException occurred. The mode decides the amount actually posted:
        /// m_Diff for U and D, m_TransferAmount for N, and the caller's AMOUNT otherwise. The
        /// Comments argument is always rebuilt from the comment boxes. Exceptions other than
        /// SqlException reach btnMoveToUNI_Click.
        /// </summary>
        private bool BANK_REC_CM_ADJUSTMENTS_SP(string BANK, string CMTrxNum, string SECTION, decimal AMOUNT, DateTime TRXDATE, string USER, int TYPE, string Comments)
        {
            bool Status     = false;
            bool gotError   = false;
            string errorMsg = "";
            string DocNum   = "";
            string Dtype    = "";
            try
            {
                switch (m_TabKey.Trim())
                {
                    case "U":
                        Dtype    = "Do you want to move checks to unidentified?";
                        AMOUNT = m_Diff; //2007-02-13 Add
                        // The document number shows the difference and is cut to at most 30
                        // characters. For example, "U: CK#12345 (Diff: $1,234.56)" is 29
                        // characters and fits.
                        DocNum   = m_TabKey.Trim() + ": CK#" + CMTrxNum + " (Diff: " + AMOUNT.ToString("C") + ")"; //added 06-29-2015
                        DocNum   = DocNum.Substring(0, DocNum.Length > 30 ? 30 : DocNum.Length);
                        break;
                    case "D":
                        Dtype    = "Do you want to create D button adjustment?";
                        AMOUNT = m_Diff; //2007-02-13 Add
                        DocNum   = m_TabKey.Trim() + ": CK#" + CMTrxNum + " (Diff: " + AMOUNT.ToString("C") + ")"; //added 06-29-2015
                        DocNum   = DocNum.Substring(0, DocNum.Length > 30 ? 30 : DocNum.Length);
                        break;
                    case "N":
                        Dtype = "Do you want to create N button adjustment?";
                        // For example, check 1001 moved to 2002 gives "N: CK#1001 to 2002", which
                        // is 18 characters. Longer check numbers are cut to 30 characters like the
                        // U and D document numbers.
                        DocNum = m_TabKey.Trim() + ": CK#" + CMTrxNum + " to " + txtCheckTo.Text.Trim() ; //added 06-29-2015
                        DocNum = DocNum.Substring(0,DocNum.Length > 30 ? 30 : DocNum.Length);
                        AMOUNT = m_TransferAmount;
                        break;
                    case "M":
                        break;
                    default:
                        break;
                }
                // Only the user's own comment goes into this field, while Comments carries both
                // texts.
                string CMUserDef2 = txtUserComment.Text.Trim(); //2007-02-14 add user comment

                // The bank transaction type passed to the data layer is the same text as the
                // document number.
                string BankTrxType = DocNum;
                int CashIndex = m_CashAccountIndex;
                int OtherIndex = m_OtherAccountIndex;

                Comments = txtSystemComment.Text.Trim() + (txtUserComment.Text.Trim().Length > 0 ? "\n" + txtUserComment.Text.Trim() : ""); //2007-02-19 Add

                // Answering No returns false with nothing written. For M and other keys the prompt
                // text is empty and no document number is built.
                if (MessageBox.Show(Dtype, ConfigValues.AppSignature, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (m_TabKey != "N")
                    {
                        data.BANK_REC_CM_ADJUSTMENTS_SP(BANK, CMTrxNum, SECTION, AMOUNT, TRXDATE, USER, TYPE, Comments, DocNum, CMUserDef2, BankTrxType, CashIndex, OtherIndex);
                        ProcesseConnect();
                        // Only U adds an unidentified-transaction record, using the same
                        // difference amount and date after the adjustment and its import.
                        if (m_TabKey == "U")
                        {
                            BANK_REC_TRX_UNIDENTIFIED_INSERT(BANK, AMOUNT, CMTrxNum, SECTION, TRXDATE);
                        }
                    }
                    else
                    {
                        // N uses the overload that takes both the From and To check numbers, so
                        // the transfer is written between the two checks.
                        data.BANK_REC_CM_ADJUSTMENTS_SP(BANK, txtCheckFrom.Text.Trim(), txtCheckTo.Text.Trim(), SECTION, AMOUNT, TRXDATE, USER, TYPE, Comments, DocNum, CMUserDef2, BankTrxType, CashIndex, OtherIndex);
                        ProcesseConnect();
                    }
                    Status = true;
                }
                else 
                    Status = false;
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                gotError = true;
                errorMsg = e.Message;
            }
            finally
            {
                // A SqlException shows a message and forces false. This includes one raised by the
                // U insert after the adjustment call has already run.
                if (gotError)
                {
                    MessageBox.Show("Error in creating adjustment:  " + errorMsg, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    Status = false;
                }
            }
            return Status;
        }

        /// <summary>
        /// Imports pending bank transactions. It reads the pending rows once, groups them by
        /// Company, runs each company's rows through a BankTransactionImport, writes each row's
        /// status back, then marks every distinct SessionID as processed. With no rows, the bar
        /// stays hidden and both loops do nothing.
        /// </summary>
        private void ProcesseConnect()
        {
            // Get the records to be processed
            var table = data.ELSALIO_GET_BTPBANKRECECONNECTPROCESSED();
            
            // Display the progress bar only when there are records to process
            progressBar1.Visible = table.Rows.Count > 0;
            
            // Get the unique companies to be processed
            var companies = (from row in table.AsEnumerable() group row by row.Field<string>("Company") into grp select new { Company = grp.Key } );

            // For each company, create a bank transaction importer, and process the bank transactions
            foreach (var comp in companies)
            {
                // CopyToDataTable throws on an empty sequence. Each company comes from the same
                // table, so every group has at least one row.
                var companyTrx = (from row in table.AsEnumerable() where row.Field<string>("Company") == comp.Company select row).CopyToDataTable();
                BankTransactionImport import = new BankTransactionImport(comp.Company, companyTrx);

                // The progress bar restarts for each company. For example, 4 rows set it to 25,
                // 50, 75 and then 100.
                int i = companyTrx.Rows.Count;
                int j = 0;
                foreach (DataRow row in companyTrx.Rows)
                {
                    // The row is copied into a local because a foreach iteration variable cannot
                    // be passed by ref, and the import call may replace it.
                    DataRow currentRow = row;
                    // j is incremented before dividing, so the first row already shows progress
                    // and the last row reaches exactly 100.
                    progressBar1.Value = Convert.ToInt16(((double)(++j) / (double)(i)) * 100);
                    import.ImportBRBankTransaction(ref currentRow);
                    // The status values are read from currentRow after the import, so the database
                    // gets whatever the import left in those columns. EntryNo and eConnectStatus
                    // must fit in Int16, or Parse throws.
                    data.ELSALIO_UPDATE_BTPBANKRECECONNECTPROCESSED(currentRow["SessionID"].ToString(), Int16.Parse(currentRow["EntryNo"].ToString()), Int16.Parse(currentRow["eConnectStatus"].ToString()), currentRow["eConnectError"].ToString());
                }
            }

            // Sessions are marked processed only after every company's rows have been imported and
            // updated.
            var sessions = (from x in table.AsEnumerable() group x by x.Field<string>("SessionID") into grp select new { SessionID = grp.Key }); 
            foreach (var session in sessions)
            {
                // Update ELSALIO_T_GPCBANKRECSTATEMENTPROCESSED
                data.ELSALIO_UPDATE_GPCBANKRECSTATEMENTPROCESSED(session.SessionID);
            }

            progressBar1.Visible = false;
        }

        /// <summary>
        /// Pass-through to the unidentified-checks data layer. It is called for U adjustments with
        /// the posted difference amount.
        /// </summary>
        public void BANK_REC_TRX_UNIDENTIFIED_INSERT(string BANK, decimal AMOUNT, string CMTrxNum, string SECTION, DateTime TRXDATE)
        {
            dataUNI.BANK_REC_TRX_UNIDENTIFIED_INSERT(BANK, AMOUNT, CMTrxNum, SECTION, TRXDATE);
        }

        /// <summary>
        /// Pass-through that updates an unidentified record by its IDKey with the identify date,
        /// amount and reverse date.
        /// </summary>
        public void BANK_REC_TRX_UNIDENTIFIED_UPDATE(DateTime IDentifyDate, decimal AMOUNT, DateTime ReverseDate, int IDKey)
        {
            dataUNI.BANK_REC_TRX_UNIDENTIFIED_UPDATE(IDentifyDate, AMOUNT, ReverseDate, IDKey);

        }

        //2007-02-06 Add

        private void OtherAccountLookupSelect(string selection)
        {
            // Stores the chosen account under OtherType and then reads it back, so
            // m_OtherAccountIndex follows the stored setting. The account box and label are not
            // refreshed here.
            data.ChangeAccountIndex(OtherType, selection);
            InitOtherAccount();
            this.BringToFront();
            btnOtherIndex.Enabled = false;
        }

        private void btnOtherIndex_Click(object sender, System.EventArgs e)
        {
        }

        private void CashAccountLookupSelect(string selection)
        {
            // Same store-and-reload for the cash account. It goes through InitCashAccount, so the
            // checkbook fallback applies if nothing is stored.
            data.ChangeAccountIndex(CashType, selection);
            InitCashAccount();
            btnCashIndex.Enabled = false;
        }

        private void btnCashIndex_Click(object sender, System.EventArgs e)
        {
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Hides rather than closes, so the caller can still read the form after it returns.
            // The button's DialogResult of Cancel, set in InitializeComponent, is the result a
            // modal caller receives.
            this.Hide();
        }

        /// <summary>
        /// Pass-through for the small-difference batch post. It is called only from the S branch of
        /// btnMoveToUNI_Click.
        /// </summary>
        private void BANK_REC_SMALL_DIFF_MARK_TO_RECONCILE_SP(string BANK, DateTime CMCUTOFFDATE, DateTime BKCUTOFFDATE, decimal DIFF, string SECTION, string USERID, int CashAccountIndex, int OtherAccountIndex)
        {
            //2007-02-04 Add
            data.BANK_REC_SMALL_DIFF_MARK_TO_RECONCILE_SP(BANK, CMCUTOFFDATE, BKCUTOFFDATE, DIFF, SECTION, USERID, CashAccountIndex, OtherAccountIndex);
        }

        /// <summary>
        /// Runs the mode's posting action. Batch mode handles only S and M, and other keys do
        /// nothing there. Single-check mode calls BANK_REC_CM_ADJUSTMENTS_SP with type 1 and an
        /// empty section. Each success shows a message, sets DialogResult to OK and hides the form.
        /// InvalidCast, Sql and Format exceptions are collected and shown once in finally.
        /// </summary>
        private void btnMoveToUNI_Click(object sender, System.EventArgs e)
        {
            bool gotError   = false;
            string errorMsg = "";
            try
            {
                if (m_OneCheck == false)
                {
                    //2007-02-04 Add
                    if (m_TabKey == "S") //small dif adjustments
                    {
                        if (MessageBox.Show("Do you want to create small adjustments?", ConfigValues.AppSignature, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // Uses the same threshold, dates and account indexes as the S preview
                            // grid, then imports the resulting bank transactions right away.
                            BANK_REC_SMALL_DIFF_MARK_TO_RECONCILE_SP(m_CheckBookID, m_CMDate, m_BKDate, m_SmallAdjAmount, "", GPAddIn.UserID, m_CashAccountIndex, m_OtherAccountIndex);
                            ProcesseConnect();
                            MessageBox.Show("Small adjustments created successfully.", ConfigValues.AppSignature, MessageBoxButtons.OK);
                            DialogResult = DialogResult.OK;
                            this.Hide();
                        }
                    }  
                    else if (m_TabKey == "M")
                    {
                        if (MessageBox.Show("Do you want to move checks to unidentified?", ConfigValues.AppSignature, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // The import step runs inside this call, so no separate
                            // ProcesseConnect call is needed here.
                            this.BANK_REC_CHECKS_BANKED_NOT_BOOKED_SP(m_CheckBookID, m_CMDate, m_BKDate, m_CashAccountIndex, m_OtherAccountIndex);

                            MessageBox.Show("Checks moved to unidentified window successfully.", ConfigValues.AppSignature, MessageBoxButtons.OK);
                            DialogResult = DialogResult.OK;
                            this.Hide();
                        }
                    }                   
                }
                else
                {
                    // m_Amount is passed in, but U, D and N replace it with their own amount
                    // inside the call.
                    if (this.BANK_REC_CM_ADJUSTMENTS_SP(m_CheckBookID, m_CheckNumber, "", m_Amount, m_CMDate, GPAddIn.UserID, 1, ""))
                    {
                        MessageBox.Show("Adjustments created successfully.", ConfigValues.AppSignature, MessageBoxButtons.OK);
                        DialogResult = DialogResult.OK;
                        this.Hide();
                    }
                }
            }
            catch (System.InvalidCastException ex)
            {
                gotError = true;
                errorMsg = ex.Message;
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                gotError = true;
                errorMsg = ex.Message;
            }
            catch (System.FormatException ex)
            {
                gotError = true;
                errorMsg = ex.Message;
            }
            finally
            {
                if (gotError)
                {
                    MessageBox.Show("Error in process:  " + errorMsg, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        /// <summary>
        /// Refills both account data sets from the bank-code layer. The wait cursor is reset in
        /// finally whatever happens. Only the three caught exception types produce the company
        /// message, and any other exception reaches Load.
        /// </summary>
        private void load_combos()
        {
            bool gotError   = false;
            try
            {
                Cursor = Cursors.WaitCursor; 
                bankCodeDataSet2.Clear();
                bankCodeDataSet3.Clear();
                //2007-04-22 Modified.
                bcData.PopulateAccounts(bankCodeDataSet2);
                bcData.PopulateAccounts(bankCodeDataSet3);
            }
            catch (System.InvalidCastException)
            {
                gotError = true;
            }
            catch (System.Data.SqlClient.SqlException)
            {
                gotError = true;
            }
            catch (System.FormatException)
            {
                gotError = true;
            }
            finally
            {
                if (gotError)
                {
                    MessageBox.Show("The Company you selected is not valid. Please select another company.", ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                Cursor = Cursors.Default; //2007-02-02 Add
            }
        }

        private void cmbOtherAccount_ValueChanged(object sender, System.EventArgs e)
        {
        }

        private void cmbCashAccount_ValueChanged(object sender, System.EventArgs e)
        {
        }


        /// <summary>
        /// Decides whether the process button can be used. The mode's own check must pass and both
        /// account indexes must be non-zero. The error provider marks the first problem found, and
        /// for N the final amounts and system comment are refreshed as a side effect.
        /// </summary>
        private bool ProcessStatus(string Key)
        {
            bool Status = false;
            switch (Key)
            {
                case "U":
                    Status = true;
                    break;
                case "D":
                    bool limitStatus;
                    // The limit must be strictly greater than the absolute difference. For
                    // example, limit 100 with Diff -45.20 passes, and Diff -100 fails because the
                    // two are equal.
                    if (m_DMaxLimitAmount > Math.Abs(m_Diff))
                    {
                        limitStatus = m_DMaxLimitAmount > 0;
                    }
                    else
                    {
                        limitStatus = false;
                    }
                    if (limitStatus)
                    {
                        Status = true;
                        errorProvider1.SetError(txtLimitAmount, "");
                    }
                    else
                    {
                        Status = false;
                        errorProvider1.SetError(txtLimitAmount, "Limit amount is smaller than difference amount or limit amount is zero.");
                    }
                    break;
                case "N":
                    try
                    {
                        // Convert.ToDecimal accepts grouping separators but not a currency symbol.
                        // Under a comma-grouping culture "1,250.50" gives 1250.50, while
                        // "$1,250.50" or blank text falls back to 0.
                        m_TransferAmount = Convert.ToDecimal(txtTransferAmount.Text);
                    }
                    catch
                    {
                        m_TransferAmount = 0;
                    }
                    
                    PopulateFinalAmounts(m_TransferAmount); //2007-02-25 Add
                    // From and To must both be filled and differ, and the transfer amount must be
                    // non-zero, so negative amounts pass. For example, From 1001, To 1001 fails
                    // even with a valid amount.
                    Status = (txtCheckFrom.Text.Trim() != txtCheckTo.Text.Trim()) && (txtCheckFrom.Text.Trim() != "") && (txtCheckTo.Text.Trim() != "") && (m_TransferAmount != 0);
                    // The checks are nested, so only the first failing rule gets an error icon,
                    // checked in this order: From, To, same number, blank amount, zero amount.
                    if (txtCheckFrom.Text.Trim() == "")
                    {
                        errorProvider1.SetError(txtCheckFrom, "From Check # is blank.");
                    }
                    else
                    {
                        errorProvider1.SetError(txtCheckFrom, "");
                        if (txtCheckTo.Text.Trim() == "")
                        {
                            errorProvider1.SetError(txtCheckTo, "Please enter To Check #.");
                        }
                        else
                        {
                            errorProvider1.SetError(txtCheckTo, "");
                            if (txtCheckFrom.Text.Trim() == txtCheckTo.Text.Trim())
                            {
                                errorProvider1.SetError(txtCheckTo, "Check# From & Chec# To can not be same.");
                            }
                            else
                            {
                                errorProvider1.SetError(txtCheckTo, "");
                                if (txtTransferAmount.Text.Trim() == "")
                                {
                                    errorProvider1.SetError(txtTransferAmount, "Please enter transfer amount.");
                                }
                                else
                                {
                                    errorProvider1.SetError(txtTransferAmount, "");
                                    if (m_TransferAmount == 0)
                                    {
                                        errorProvider1.SetError(txtTransferAmount, "Please enter valid non zero transfer amount.");
                                    }
                                    else
                                    {
                                        errorProvider1.SetError(txtTransferAmount, "");
                                    }
                                }
                            }
                        }
                    }

                    // The transfer comment is rebuilt on every check, so it always shows the
                    // current amount and check numbers.
                    SetComment(); //2007-02-14 Add
                    break;
                case "M":
                    // The M and S modes can be processed only when their preview grid returned
                    // rows.
                    Status = ultraGridBankData.Rows.Count > 0;
                    break;
                case "S":
                    Status = ultraGrid1.Rows.Count > 0;
                    break;
                default:
                    break;
            }
            bool cashIndexStatus = false;
            bool otherIndexStatus = false;
            try
            {
                cashIndexStatus = m_CashAccountIndex != 0;
            }
            catch
            {
                cashIndexStatus = false;
            }
            try
            {
                otherIndexStatus = m_OtherAccountIndex != 0;
            }
            catch
            {
                otherIndexStatus = false;
            }
            // Account errors are shown only when the mode's own rules already pass. The
            // other-account error appears only once the cash account is valid.
            if (Status)
            {
                if (cashIndexStatus)
                {
                    errorProvider1.SetError(lblCash, "");
                    if (!otherIndexStatus)
                    {
                        errorProvider1.SetError(lblOther, "Please select valid Other Account.");
                        
                    }
                    else
                    {
                        errorProvider1.SetError(lblOther, "");
                    }
                }
                else
                {
                    errorProvider1.SetError(lblCash, "Please select valid Cash Account.");
                }
            }
            // Uses the non-short-circuit & on bools, so all three must be true.
            Status = Status & cashIndexStatus & otherIndexStatus;


            return Status;
        }

        /// <summary>
        /// Each keystroke in the To box runs validation again, so the button and the final amounts
        /// follow the text.
        /// </summary>
        private void txtCheckTo_TextChanged(object sender, System.EventArgs e)
        {
            btnProcess.Enabled = ProcessStatus(m_TabKey);
        }

        private void txtTransferAmount_TextChanged(object sender, System.EventArgs e)
        {
            btnProcess.Enabled = ProcessStatus(m_TabKey);
        }

        private void txtLimitAmount_TextChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Parses the limit, stripping one leading "$" so the currency text shown at load can be
        /// parsed back. For example, "$250.00" gives 250.00 and enables the D save button, while
        /// unparseable text sets the limit to 0 and leaves the save button as it was.
        /// </summary>
        private void txtLimitAmount_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string first = "";
            string second = "";
            try
            {
                txtLimitAmount.Text = txtLimitAmount.Text.Trim();
                try
                {
                    first = txtLimitAmount.Text.Trim().Substring(0, 1);
                }
                catch
                {
                    first = "";
                }
                if (first == "$")
                {
                    second = txtLimitAmount.Text.Trim().Substring(1, txtLimitAmount.Text.Trim().Length - 1);
                }
                else
                {
                    second = txtLimitAmount.Text.Trim();
                }

                m_DMaxLimitAmount = Convert.ToDecimal(second);
                btnDSave.Enabled = true;
            }
            catch
            {
                m_DMaxLimitAmount = 0;
            }
            btnProcess.Enabled = ProcessStatus(m_TabKey);
        }

        private void btnDSave_Click(object sender, System.EventArgs e)
        {
            // The saved key matches the load key: the tab key, the trimmed checkbook ID and
            // "MAXAMOUNT".
            data.ChangeDMaxLimitAmount(m_TabKey + (m_CheckBookID.Trim()) + "MAXAMOUNT", m_DMaxLimitAmount.ToString());
            // Stays disabled until the next successful parse of the limit.
            btnDSave.Enabled = false;
        }

        private void txtLimitAmount_Enter(object sender, System.EventArgs e)
        {
            // Selects all the text so typing replaces the limit instead of appending to it.
            txtLimitAmount.SelectionStart = 0;
            txtLimitAmount.SelectionLength = txtLimitAmount.Text.Length;
        }

        private void txtLimitAmount_MouseEnter(object sender, System.EventArgs e)
        {
            txtLimitAmount.SelectionStart = 0;
            txtLimitAmount.SelectionLength = txtLimitAmount.Text.Length;
        }
        
        private void ultraGrid1_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {

        }

        /// <summary>
        /// Same parse rule as ProcessStatus: unparseable or blank text counts as 0, which keeps the
        /// N tab from processing.
        /// </summary>
        private void txtTransferAmount_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                m_TransferAmount = Convert.ToDecimal(txtTransferAmount.Text);
            }
            catch
            {
                m_TransferAmount = 0;
            }
            btnProcess.Enabled = ProcessStatus(m_TabKey);
        }

        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            //2007-03-05 Add
            frmPrint PrintForm = new frmPrint();
            // PrintGrid is null when neither grid is visible, and the print form receives it as
            // is.
            PrintForm.PrintGrid = PrintGrid;
            PrintForm.ShowDialog();
        }

        private void txtCheckTo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Fetches the To check's amount through the reconciliation form, then shows it and the
            // combined original total. For example, a From amount of 150 and a To amount of 50
            // show a total of 200.
            GetToAmount();
            txtOriginalAmountTo.Text = m_ToAmount.ToString("C"); ; //2007-02-25 Add
            try
            {
                txtOriginalTotal.Text = Convert.ToDecimal(m_Amount + m_ToAmount).ToString("C"); ; //2007-02-25 Add
            }
            catch
            {
            }
        }

        /// <summary>
        /// Moves the transfer between the two checks and keeps their sum. For example, From 150, To
        /// 50 and transfer 30 give 120 and 80, which still total 200. Formatting failures leave the
        /// boxes unchanged.
        /// </summary>
        private void PopulateFinalAmounts(decimal TransferAmount)
        {
            try
            {
                txtFinalAmountFrom.Text = Convert.ToDecimal(m_Amount - TransferAmount).ToString("C");
                txtFinalAmountTo.Text = Convert.ToDecimal(m_ToAmount + TransferAmount).ToString("C");
            }
            catch
            {
            }
        }

        private void GetToAmount()
        {
            // Looks the number up as type "C" with the trimmed To text, writing the amount into
            // m_ToAmount through the ref argument.
            F1.FindCheck("C", txtCheckTo.Text.Trim(), ref m_ToAmount);
        }

        private void SetComment()
        {
            // For example, a transfer of 30 from 1001 to 2002 gives "Transferred amount" followed
            // by the amount in currency format, then "from 1001# to 2002# by", the user and the
            // current cutoff date.
            txtSystemComment.Text =  "Transferred amount " + m_TransferAmount.ToString("C") + " from " + txtCheckFrom.Text.Trim() + "# to " + txtCheckTo.Text.Trim() + "# by " + GPAddIn.UserID + " on " + m_CMDate.ToString(MonthlyBankRec.GetDefaultDateFormat()) + ".";
            
        }

        /// <summary>
        /// Changes made while loading are ignored. After load, the cutoff date follows the picker
        /// and the transfer comment is rebuilt on the N tab.
        /// </summary>
        private void dtCheckDate_ValueChanged(object sender, System.EventArgs e)
        {
            if (!IsLoading)
            {
                // m_CMDate is the transaction date for single-check adjustments, the cutoff date
                // for the M and S batch posts, and part of each comment. Only the N comment is
                // rebuilt here, so U and D comments keep the date from load.
                m_CMDate = dtCheckDate.Value;
                if (m_TabKey == "N")
                    SetComment();
            }
        }

        /// <summary>
        /// Maps the mode key to a help topic ID. ThreeDots and unknown keys pass an empty ID.
        /// </summary>
        private void ShowHelp()
        {
            string FormID = "";
            switch (m_TabKey.Trim())
            {
                case "U":
                    FormID = "12";
                    break;
                case "D":
                    FormID = "10";
                    break;
                case "N":
                    FormID = "11";
                    break;
                case "M":
                    FormID = "13";
                    break;
                case "S":
                    FormID = "9";
                    break;
            }
            clsCommon.ShowHelp(this, FormID);
        }

        private void frmMoveToUnIdentified_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            ShowHelp();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }

        /// <summary>
        /// Resolves the typed cash account number to its index and name. Only a positive index is
        /// accepted, so an unknown number shows a prompt and sets the index to 0. Whitespace-only
        /// text is cleared, and validation runs only after loading.
        /// </summary>
        private void txtCashAccount_TextChanged(object sender, EventArgs e)
        {
            if (txtCashAccount.Text.Trim() != "")
            {
                if (data.GetAccountIndex(txtCashAccount.Text.Trim()) > 0)
                {
                    m_CashAccountIndex = data.GetAccountIndex(txtCashAccount.Text.Trim());
                    lblCash.Text = data.GetAccountName(m_CashAccountIndex);                    
                }
                else
                {
                    lblCash.Text = "Please type in a valid account number.";
                    m_CashAccountIndex = 0;
                }
            }
            else
            {                
                txtCashAccount.Text = "";
                lblCash.Text = "";
                m_CashAccountIndex = 0;
            }           
            if (!IsLoading)
            {
                btnProcess.Enabled = ProcessStatus(m_TabKey);
            }
        }

        /// <summary>
        /// Same resolution for the other account. Any change here, including one made by the lookup
        /// button, runs validation again after load.
        /// </summary>
        private void txtOtherAccount_TextChanged(object sender, EventArgs e)
        {
            if (txtOtherAccount.Text.Trim() != "")
            {
                if (data.GetAccountIndex(txtOtherAccount.Text.Trim()) > 0)
                {
                    m_OtherAccountIndex = data.GetAccountIndex(txtOtherAccount.Text.Trim());
                    lblOther.Text = data.GetAccountName(m_OtherAccountIndex);                    
                }
                else
                {
                    lblOther.Text = "Please type in a valid account number.";
                    m_OtherAccountIndex = 0;
                }
            }
            else
            {                
                txtOtherAccount.Text = "";
                lblOther.Text = "";
                m_OtherAccountIndex = 0;
            }
            if (!IsLoading)
            {
                btnProcess.Enabled = ProcessStatus(m_TabKey);
            }
        }

        private void ultraGrid1_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            // Edits to the description or paid-to cell are saved as soon as the cell updates,
            // because the grid's update mode is OnCellChange.
            if (e.Cell.Column.Key == "DSCRIPTN" || e.Cell.Column.Key == "PAIDTORCVDFROM")
            { 
                SaveCM20200DescriptionAndPaidTo(e.Cell.Row);
            }
        }

        private void ultraGrid1_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            // Any edit enables the save button. Saving a row disables it again.
            btnSave.Enabled = true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Saves only the active row, and does nothing when no row is active.
            Infragistics.Win.UltraWinGrid.UltraGridRow ActiveRow = ultraGrid1.ActiveRow;
            if (ActiveRow != null)
                SaveCM20200DescriptionAndPaidTo(ActiveRow);
        }

        private void SaveCM20200DescriptionAndPaidTo(Infragistics.Win.UltraWinGrid.UltraGridRow activeRow)
        {
            // The hidden CMRECNUM column identifies the record. A DBNull cell gives an empty
            // string through ToString.
            string CMRECNUM = activeRow.Cells["CMRECNUM"].Value.ToString();
            string DSCRIPTN = activeRow.Cells["DSCRIPTN"].Value.ToString();
            string PAIDTORCVDFROM = activeRow.Cells["PAIDTORCVDFROM"].Value.ToString();
            DatabaseInterface.BANK_REC_UPDATE_CM20200_DESCRIPTION_AND_PAIDTO(CMRECNUM, DSCRIPTN, PAIDTORCVDFROM);
            btnSave.Enabled = false;
        }

        private void btnUAccountLookup_Click(object sender, EventArgs e)
        {
            // Writing the result into the box fires its TextChanged handler, which resolves the
            // index and runs validation again. A cancelled lookup returns the same text, and the
            // box is left as it was.
            txtOtherAccount.Text = GLAccountLookup(txtOtherAccount.Text);
        }

        /// <summary>
        /// Shows the account lookup modally. Only an OK result replaces the account, and otherwise
        /// the input comes back unchanged.
        /// </summary>
        private string GLAccountLookup(string glaccount)
        {
            string selectedAccount = glaccount;
            frmGLAccountLookup GLAccLookUp = new frmGLAccountLookup();
            GLAccLookUp.ShowDialog();
            if (GLAccLookUp.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                selectedAccount = GLAccLookUp.GetGLAccountSelectedItem(glaccount);
            }
            return selectedAccount;
        }


    }
}
