/*
 * Runs the monthly bank reconciliation window's toolbar commands and the helpers behind them.
 * ultraToolbarsManager1_ToolClick switches on the clicked tool's key. Each case opens a dialog or
 * child window, calls a data routine through the data field or DatabaseInterface, or opens an SSRS
 * report form. Many dialogs that can change data are followed by btnShow.PerformClick when they
 * return OK, which reloads the grid. Child windows kept in fields are reused until disposed, and
 * GetTotalAll, SetLocAndIID and FindCheck read and write the dgChecks grid rows directly.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.ComponentModel;
using Microsoft.Win32;
using Microsoft.Dynamics.GP.eConnect;
using Microsoft.Dynamics.GP.eConnect.Serialization;
using System.IO;
using System.IO.Ports;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using Infragistics.Shared;

namespace BankRec
{
    public partial class MonthlyBankRec : System.Windows.Forms.Form, ISortOptions, iPrintOptions
    {
        /// <summary>
        /// Single dispatcher for every toolbar tool, keyed on Tool.Key, so a tool's key must match
        /// one of these case labels exactly. A key with no case, or a case with only a break, such
        /// as the menu headers "Check Book", "Tools" and "Reports", does nothing.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "About":
                    AboutBox objAbout = new AboutBox();
                    objAbout.ShowDialog();
                    break;
                case "Check Book":
                    break;
                case "Tools":
                    break;
                case "CheckBookID":
                    break;
                
                case "Change":
                    // The ID is captured before the dialog opens so it can be compared with the
                    // one read afterwards; the dialog itself gives this form no direct value.
                    string oldCheckBook = GetCheckBookId(); // the initial CB ID when the window opens.

                    //  Open Change Check Book Window
                    ChangeCheckBook objChangeCheckBook = new ChangeCheckBook();
                    objChangeCheckBook.ShowDialog();
                    
                    // The displayed ID is refreshed before GetCheckBookId is read again, and
                    // newCheckBook is taken from that second read.
                    ShowCheckBookID();

                    string newCheckBook = GetCheckBookId();
                    // Only a real change of checkbook clears the pending match state (cellToMatch,
                    // matchOnBothSides, lastRowClicked), the bank cutoff error and related
                    // windows, and reloads the dates. Reselecting the same checkbook keeps all of
                    // it.
                    if (oldCheckBook != newCheckBook)
                    {
                        startDateChangedByHand = false;
                        CloseRelatedForms();
                        RefreshGridData(m_sortOption, m_elimLessThan5, m_diffAmnt);
                        cellToMatch = null;
                        matchOnBothSides = false;
                        lastRowClicked = -1;
                        errorProvider1.SetError(dtBankCutOff, "");
                        ReadBankRecDate(NullDate);
                        ValidateDate(m_BankRecDate);
                        BANK_REC_GET_LAST_BANK_REC_DATE();
                    }
                    // This check is separate from the change test above, so an OK result reloads
                    // the grid even when the same checkbook was chosen again.
                    if (objChangeCheckBook.DialogResult == DialogResult.OK)
                    {
                        btnShow.PerformClick();
                    }
                    objChangeCheckBook.Close();
                    break;
                case "Search Options":
                    RefreshGridOptions();
                    break;
                case "Reports":
                    break;
                case "Close":
                    // Column headers are saved before Close, while the grid still exists.
                    RememberColumnHeaders();
                    Close();
                    break;
                case "Actions":
                    break;
                case "Update Deposit #":
                    // Deposit numbers use type "D" with the CM and bank cutoffs; the check number
                    // case below passes "C" and the CM cutoff for both dates.
                    BANK_REC_UPDATE_DEPOSITNO_SP(GetCheckBookId(), dtCMCutOff.Value, dtBankCutOff.Value, "D");
                    break;
                case "Update Check #":
                    BANK_REC_UPDATE_DEPOSITNO_SP(GetCheckBookId(), dtCMCutOff.Value, dtCMCutOff.Value, "C");
                    break;
                case "Transfer SWEEP/ZBA to GP":
                    // The user argument is passed empty, and the ZBA dialog receives it as m_User.
                    BANK_REC_TRANSFER_ZBA_TO_GP_SP(GetCheckBookId(), dtCMCutOff.Value, "");
                    break;

                case "Mark All Equal as Reconciled":
                    DialogResult result = System.Windows.Forms.MessageBox.Show("Do you want to mark all equal transactions as reconciled?", ConfigValues.AppSignature, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    // Nothing is marked unless the user answers Yes. The reconcile range starts at
                    // m_LastBankRecDate and runs to both cutoff dates.
                    if (result == DialogResult.Yes)
                    {
                        BANK_REC_MARK_TO_RECONCILE_SP(GetCheckBookId(), dtCMCutOff.Value, dtBankCutOff.Value, m_LastBankRecDate);
                        System.Windows.Forms.MessageBox.Show("Mark All Equal as Reconciled process completed successfully.", ConfigValues.AppSignature, MessageBoxButtons.OK);
                    }
                    break;
                case "Automated Import":
                    frmImportBankStatement frmAutoImportInst = new frmImportBankStatement();
                    frmAutoImportInst.dtCMCutOff = dtCMCutOff.Value;
                    frmAutoImportInst.dtBankCutOff = dtBankCutOff.Value;
                    frmAutoImportInst.PerformAutomatedImport("Menu");
                    btnShow.PerformClick();
                    break;
                case "Create Small Adj":
                    // A zero difference is refused before the dialog opens. For example, with
                    // m_diffAmnt at 12.5 and checkbook CB1, the dialog opens on tab "S" with cash
                    // type "SCB1CASH", other type "SCB1OTHER" and a caption showing the amount in
                    // currency format.
                    if (m_diffAmnt != 0)
                    {
                        MoveToUnIdentified("S", "S" + GetCheckBookId() + "CASH", "S" + GetCheckBookId() + "OTHER", "Process Small Adjustments.", "Preview/Create Small Adjustments. ( Adjustment Amount = " + m_diffAmnt.ToString("C") + " )", Convert.ToDecimal(m_diffAmnt), "Small Adj. Account");
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Small adjustment amount is zero. It should be a non-zero value.", ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    break;

                case "Monthly Summary":
                    // Monthly Summary, Setup Options and Bank Code Maintenance all need a
                    // checkbook and stop with a message while GetCheckBookId returns an empty
                    // string.
                    if (this.GetCheckBookId() == "")
                    {
                        System.Windows.Forms.MessageBox.Show("Please select a check book before continuing.", ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        // One summary window is kept and reused; it is only recreated once it has
                        // been disposed, so repeated clicks update and show the same instance.
                        if (mfrmMonthlySummary == null || mfrmMonthlySummary.IsDisposed)
                        {
                            mfrmMonthlySummary = new frmMonthlySummary();
                        }
                        // GetBankRecDates runs before m_LastBankRecDate is read into DateFirst;
                        // the summary then covers DateFirst through the CM cutoff.
                        GetBankRecDates();
                        mfrmMonthlySummary.CheckBookId = GetCheckBookId();
                        mfrmMonthlySummary.CMDate = dtCMCutOff.Value;
                        mfrmMonthlySummary.DateFirst = m_LastBankRecDate;
                        mfrmMonthlySummary.DateLast = dtCMCutOff.Value;
                        mfrmMonthlySummary.Show();
                    }
                    break;
                case "Setup Options":
                    if (this.GetCheckBookId() == "")
                    {
                        System.Windows.Forms.MessageBox.Show("Please select a check book before continuing.", ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        // The setup window is reused in the same way, and its CheckBookID is reset
                        // on every show so a reused window follows the current checkbook.
                        if (mfrmSetup == null || mfrmSetup.IsDisposed)
                        {
                            mfrmSetup = new frmSetup();
                        }
                        mfrmSetup.CheckBookID = GetCheckBookId();
                        mfrmSetup.Show();
                    }
                    break;
                case "Import Bank File":
                    //  v. 2015.2 - Added try block to prevent app crash if the import mapping file is missing.
                    try
                    {
                        // The import form is kept between uses, and its Owner is set only when it
                        // is created. It is shown modally, and both cutoff dates are copied in
                        // before each show.
                        if (mfrmImportBankStatement == null || mfrmImportBankStatement.IsDisposed)
                        {
                            mfrmImportBankStatement = new frmImportBankStatement();
                            mfrmImportBankStatement.Owner = this;
                        }
                        mfrmImportBankStatement.dtCMCutOff = dtCMCutOff.Value;
                        mfrmImportBankStatement.dtBankCutOff = dtBankCutOff.Value;
                        mfrmImportBankStatement.ShowDialog();
                        if (mfrmImportBankStatement.DialogResult == DialogResult.OK)
                        {
                            btnShow.PerformClick();
                        }
                        // Close is called on the kept instance after the modal show, and the
                        // null-or-disposed test above decides whether the next click creates a new
                        // one.
                        mfrmImportBankStatement.Close();
                    }
                    catch (FileNotFoundException fnfEx)
                    {
                        // Only a missing file is turned into a message here; any other exception
                        // from the import form reaches the caller.
                        MessageBox.Show(fnfEx.Message, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    break;
                case "Bank Code Maintenance":
                    if (this.GetCheckBookId() == "")
                    {
                        System.Windows.Forms.MessageBox.Show("Please select a check book before continuing.", ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        if (mfrmBankCodeMaintenance == null || mfrmBankCodeMaintenance.IsDisposed)
                        {
                            mfrmBankCodeMaintenance = new frmBankCodeMaintenance();
                        }
                        mfrmBankCodeMaintenance.CheckBookID = GetCheckBookId();
                        mfrmBankCodeMaintenance.Show();
                    }
                    break;
                case "Update TRXDATE with GLPOSTDT":
                    // The GL post date check covers the first through the last date of the month
                    // of the CM cutoff, as returned by CurrentCheckBookId's helpers.
                    UpdateTRXDATEWithGLDATE(GetCheckBookId(), CurrentCheckBookId.GetFirstDateOfMonth(dtCMCutOff.Value), CurrentCheckBookId.GetLastDateOfMonth(dtCMCutOff.Value));
                    break;
                case "Unidentified Transactions":
                    // The unidentified window needs no checkbook and is shown without any value
                    // being passed in.
                    if (mfrmUnidentifiedTrx == null || mfrmUnidentifiedTrx.IsDisposed)
                    {
                        mfrmUnidentifiedTrx = new frmUnidentifiedTrx();
                    }
                    mfrmUnidentifiedTrx.Show();
                    break;
                case "Bank Code Master List Maintenance":
                    // These maintenance forms are created new on each click and shown modally, so
                    // no state is kept between uses.
                    frmBankCodeMasterListMaintenance frmBankCodeMasterListMaintenanceInst = new frmBankCodeMasterListMaintenance();
                    frmBankCodeMasterListMaintenanceInst.ShowDialog();
                    break;
                case "GL Account Overrides":
                    frmAccountOverrides frmAccountOverrideInst = new frmAccountOverrides();
                    frmAccountOverrideInst.ShowDialog();
                    break;
                case "Link Multiple Account Numbers to Checkbooks":
                    //  v. 8.5 - BUG 010 - modal popup is ok
                    frmCheckbookAccountNumbers frmCheckbookAccountNumbersInst = new frmCheckbookAccountNumbers(GetCheckBookId());
                    frmCheckbookAccountNumbersInst.ShowDialog();
                    break;
                case "Internal ID Maintenance":
                    // Unlike the other maintenance forms, this one is shown modeless and is not
                    // kept in a field, so each click opens another window.
                    frmMerchantIDs mid = new frmMerchantIDs();
                    mid.Show();
                    break;
                case "Delete Latest Import":
                    // The confirmation text includes the current checkbook ID. The delete, the
                    // message and the grid reload run only after Yes.
                    DialogResult ansRemoveLastImport = MessageBox.Show("Delete latest import for Check Book " + GetCheckBookId() + "?", ConfigValues.AppSignature, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (ansRemoveLastImport == System.Windows.Forms.DialogResult.Yes)
                    {
                        DatabaseInterface.BANK_REC_DELETE_LATEST_IMPORT(GetCheckBookId());
                        System.Windows.Forms.MessageBox.Show("Latest import for " + GetCheckBookId() + " has been deleted.", ConfigValues.AppSignature, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        btnShow.PerformClick();
                    }
                    break;
                case "Update Internal IDs":
                    // Same confirm, call, report and reload sequence as the delete above, using
                    // BANK_REC_SYNCH_CM_RECORDS.
                    DialogResult ansUpdateIID = System.Windows.Forms.MessageBox.Show("Update Internal IDs for Check Book " + GetCheckBookId() + "?", ConfigValues.AppSignature, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (ansUpdateIID == System.Windows.Forms.DialogResult.Yes)
                    {
                        DatabaseInterface.BANK_REC_SYNCH_CM_RECORDS(GetCheckBookId());
                        System.Windows.Forms.MessageBox.Show("Internal IDs for " + GetCheckBookId() + " have been synchronized.", ConfigValues.AppSignature, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        btnShow.PerformClick();
                    }
                    break;
                case "Maintain AMEX Transaction Codes":
                    string bank = this.GetCheckBookId();
                    // The AMEX form gets the GP company connection, the current checkbook, false
                    // and a fresh bank code master list form as its arguments.
                    BankRecStatementImport.frmPostAmexImportReport frmCommonAmex = new BankRecStatementImport.frmPostAmexImportReport(DatabaseInterface.GetGPCompanyConnection(), bank, false, new frmBankCodeMasterListMaintenance());
                    frmCommonAmex.ShowDialog();
                    break;
                case "Configure Automated Import":
                    frmConfigureAutomatedImport frmAutoInst = new frmConfigureAutomatedImport();
                    frmAutoInst.ShowDialog();
                    break;

                case "Move to Unidentified":
                    // Moves amounts to the unidentified (Paid No Issue) accounts on tab "M". For
                    // checkbook CB1 the cash and other types are "UNIDFCB1CASH" and
                    // "UNIDFCB1OTHER", and m_diffAmnt is passed whether or not it is zero.
                    MoveToUnIdentified("M", "UNIDF" + GetCheckBookId() + "CASH", "UNIDF" + GetCheckBookId() + "OTHER", "Move Checks Cashed to Paid No Issue window.", "Preview/Move to Paid No Issue", Convert.ToDecimal(m_diffAmnt), "PNI Account");
                    break;
                case "Bank Tape Report":
                    // The bank tape report runs from the first date of the CM cutoff month to the
                    // bank cutoff date.
                    BANK_REC_GET_BANK_TAPE_DATA_FOR_GIVEN_DATE_RANGE(GetCheckBookId(), CurrentCheckBookId.GetFirstDateOfMonth(dtCMCutOff.Value), dtBankCutOff.Value);
                    break;
                case "Unidentified Report":
                    BANK_REC_GET_UNIDENTIFIED_DATA_FOR_GIVEN_DATE(GetCheckBookId(), dtCMCutOff.Value);
                    break;
                case "Outstanding Checks Report":
                    // The outstanding check list runs from the last bank reconciliation date to
                    // the CM cutoff.
                    BANK_REC_OUTSTANDING_CHECK_LIST_SP(GetCheckBookId(), m_LastBankRecDate, dtCMCutOff.Value);
                    break;
                
                case "Account Balances":
                    frmAccountBalances frmAccountBalancesInst = new frmAccountBalances(GetCheckBookId());
                    // Passing this as owner keeps the balances window tied to this form while it
                    // stays modeless.
                    frmAccountBalancesInst.Show(this);
                    break;

                case "Print":
                    // A new print dialog is created on each use and stored in printOptions, and it
                    // is handed the PrintGrid member before it is shown.
                    printOptions = new frmPrint();
                    printOptions.PrintGrid = PrintGrid;
                    printOptions.ShowDialog();
                    break;
                case "Excel":
                    printOptions = new frmPrint();
                    printOptions.PrintGrid = PrintGrid;
                    printOptions.ShowDialog();
                    break;
                case "Open GP Bank Rec":
                    OpenGPBankRecWindow("old");
                    break;
                case "Reconcile":
                    // Reconcile opens the same GP window as "Open GP Bank Rec" and then calls
                    // GetBankRecDates once that call returns.
                    OpenGPBankRecWindow("old");
                    GetBankRecDates();
                    break;
                case "Document Update Exclusion":
                    //  v. 2.0.3.344 - Added to provide users with a mechanism to exclude documents from UnID->BR Check
                    frmDocumentUpdateExclusion frmDocUpdateExIns = new frmDocumentUpdateExclusion();
                    frmDocUpdateExIns.Show(this);
                    break;
            }
        }

        /// <summary>
        /// Opens the sort options dialog modally with this form as its parent. On OK it rebuilds
        /// the Search Options caption from m_SearchOptionCaption and reloads the grid from
        /// m_sortOption, m_elimLessThan5 and m_diffAmnt. These fields are read only after the
        /// dialog returns, so values set on this form during the dialog are the ones used; on any
        /// other result the grid is left as it was.
        /// </summary>
        private void RefreshGridOptions()
        {
            SortOptions dlgSortOptions = new SortOptions();
            dlgSortOptions.MyParentForm = this;
            dlgSortOptions.CheckBookID = GetCheckBookId();
            dlgSortOptions.ShowDialog();
            if (dlgSortOptions.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                dlgSortOptions.Close();
                ultraToolbarsManager1.Toolbars["toolBar1"].Tools["Search Options"].SharedProps.Caption = "Search Options - " + m_SearchOptionCaption;
                RefreshGridData(m_sortOption, m_elimLessThan5, m_diffAmnt);
            }
            else
            {
                dlgSortOptions.Close();
            }
        }

        /// <summary>
        /// Thin pass-through to the data layer's GL post date update.
        /// </summary>
        private void BANK_REC_UPDATE_GLPOSTDATE_SP(string CheckBookID, System.DateTime FirstDate, System.DateTime LastDate)
        {
            data.BANK_REC_UPDATE_GLPOSTDATE_SP(CheckBookID, FirstDate, LastDate);
        }

        /// <summary>
        /// Lists the documents in the given date range whose transaction date differs from the GL
        /// post date. If there are any, a modal form is shown that works on the same
        /// reconcileDataSet1.
        /// </summary>
        private void UpdateTRXDATEWithGLDATE(string CheckBookID, System.DateTime FirstDate, System.DateTime LastDate)
        {
            // The table is cleared first so rows from an earlier run are not counted or shown
            // again.
            reconcileDataSet1.BANK_REC_UPDATE_GLPOSTDATE__SP.Clear();
            // When the select returns false, nothing is shown, not even the no-documents message.
            if (data.BANK_REC_UPDATE_GLPOSTDATE_SELECT(CheckBookID, FirstDate, LastDate, reconcileDataSet1))
            {
                // The row count decides between the review form and a message. The review form
                // receives the data set itself, so its edits act on this form's table.
                if (reconcileDataSet1.BANK_REC_UPDATE_GLPOSTDATE__SP.Rows.Count > 0)
                {
                    frmCheckListGLneTRX frmCheckListInst = new frmCheckListGLneTRX();
                    frmCheckListInst.CheckBookID = GetCheckBookId();
                    frmCheckListInst.CMCutoffDate = dtCMCutOff.Value;
                    frmCheckListInst.StartDate = FirstDate;
                    frmCheckListInst.EndDate = LastDate;
                    frmCheckListInst.ReconcileDataSet = reconcileDataSet1;
                    frmCheckListInst.ShowDialog();
                    // Only an OK result from the review form reloads the main grid.
                    if (frmCheckListInst.DialogResult == DialogResult.OK)
                    {
                        btnShow.PerformClick();
                    }
                    frmCheckListInst.Close();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("There are no documents in the System where TRXDATE <> GLPOSTDT.", ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Shared by deposit and check number updates; Type picks the mode, and the dialog also
        /// gets m_LastBankRecDate as the last statement date.
        /// </summary>
        private void BANK_REC_UPDATE_DEPOSITNO_SP(string CheckBookID, DateTime CUTOFFDATE, DateTime BKCutOffDate, string Type)
        {
            frmUpdateCheckDepositNumber formUpdate = new frmUpdateCheckDepositNumber();
            formUpdate.LastStatementDate = m_LastBankRecDate;
            formUpdate.CheckBookID = CheckBookID;
            formUpdate.CMCutOffDate = CUTOFFDATE;
            formUpdate.BKCutOffDate = BKCutOffDate;
            formUpdate.Type = Type;
            formUpdate.ShowDialog();
        }

        /// <summary>
        /// Pass-through; startDate is the lower bound, and the caller passes m_LastBankRecDate.
        /// </summary>
        private void BANK_REC_MARK_TO_RECONCILE_SP(string CheckBookID, DateTime CMCUTOFFDATE, DateTime BKCUTOFFDATE, DateTime startDate)
        {
            data.BANK_REC_MARK_TO_RECONCILE_SP(CheckBookID, CMCUTOFFDATE, BKCUTOFFDATE, startDate);
        }

        /// <summary>
        /// Pass-through that marks one CM transaction, identified by bank and CMTRXNUM, with a
        /// comment at the given cutoff date.
        /// </summary>
        private void BANK_REC_MARK_DOC_TO_RECONCILE_SP(string BANK, string CMTRXNUM, DateTime CMCUTOFFDATE, string COMMENT)
        {
            data.BANK_REC_MARK_DOC_TO_RECONCILE_SP(BANK, CMTRXNUM, CMCUTOFFDATE, COMMENT);
        }

        /// <summary>
        /// Pass-through for CM adjustments; the cash and other account indexes go to the data layer
        /// unchanged.
        /// </summary>
        private void BANK_REC_CM_ADJUSTMENTS_SP(string BANK, string CMTrxNum, string SECTION, decimal AMOUNT, System.DateTime TRXDATE, string USER, int TYPE, string Comments, string PaidTo, string Description, string Reference, int CashAccountIndex, int OtherAccountIndex)
        {
            data.BANK_REC_CM_ADJUSTMENTS_SP(BANK, CMTrxNum, SECTION, AMOUNT, TRXDATE, USER, TYPE, Comments, PaidTo, Description, Reference, CashAccountIndex, OtherAccountIndex);
        }

        /// <summary>
        /// Returns whatever string the data layer reports for the functional currency.
        /// </summary>
        public string BANK_REC_FUNLCURR_IDENTIFY_SP()
        {
            string fuNlCurr = data.BANK_REC_FUNLCURR_IDENTIFY_SP();
            return fuNlCurr;
        }

        /// <summary>
        /// Opens the outstanding checks SSRS report modally for the given range. SQL errors and
        /// type initialization failures are held and shown in the finally block. Because the cursor
        /// reset sits in finally, the wait cursor is cleared on every exit, including exceptions of
        /// other types.
        /// </summary>
        public void BANK_REC_OUTSTANDING_CHECK_LIST_SP(string bank, DateTime startDate, DateTime endDate)
        {
            // The message flag and text are set in the catch blocks and read in finally, so that a
            // single path shows the error and restores the cursor.
            bool bShowMessage = false;
            string strMessage = "";

            try
            {
                this.Cursor = Cursors.WaitCursor;
                frmReportSSRS frmCheckListInst = new frmReportSSRS();
                frmCheckListInst.Bank = bank;
                frmCheckListInst.StartDate = startDate;
                frmCheckListInst.EndDate = endDate;
                frmCheckListInst.DisplayName = "OutStanding Checks Report";
                frmCheckListInst.ShowDialog();
            }
            catch (SqlException exc)
            {
                bShowMessage = true;
                strMessage = exc.Message;
            }
            catch (TypeInitializationException TypeEx)
            {
                bShowMessage = true;
                strMessage = TypeEx.Message;
            }
            finally
            {
                if (bShowMessage)
                {
                    System.Windows.Forms.MessageBox.Show("An error occurred while displaying the report:  " + strMessage, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Same report pattern, with one bank cutoff date and no start date, showing the Paid No
        /// Issue transactions.
        /// </summary>
        public void BANK_REC_GET_UNIDENTIFIED_DATA_FOR_GIVEN_DATE(string BANK, System.DateTime BankCutoffDate)
        {
            bool bShowMessage = false;
            string strMessage = "";

            try
            {
                this.Cursor = Cursors.WaitCursor;

                frmReportSSRS frmUnidentifiedInst = new frmReportSSRS();
                frmUnidentifiedInst.Bank = BANK;
                frmUnidentifiedInst.BankCutoffDate = BankCutoffDate;
                frmUnidentifiedInst.DisplayName = "Paid No Issue Trx";
                frmUnidentifiedInst.ShowDialog();
            }
            catch (SqlException exc)
            {
                bShowMessage = true;
                strMessage = exc.Message;
            }
            catch (TypeInitializationException TypeEx)
            {
                bShowMessage = true;
                strMessage = TypeEx.Message;
            }
            finally
            {
                if (bShowMessage)
                {
                    System.Windows.Forms.MessageBox.Show("An error occurred while displaying the report:  " + strMessage, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Same report pattern as above, except that the wait cursor is set before the try, so it
        /// is in place before the report form is created.
        /// </summary>
        public void BANK_REC_GET_BANK_TAPE_DATA_FOR_GIVEN_DATE_RANGE(string bank, DateTime startDate, DateTime bankCutoffDate)
        {
            bool bShowMessage = false;
            string strMessage = "";

            this.Cursor = Cursors.WaitCursor;
            try
            {
                frmReportSSRS frmBankTapeInst = new frmReportSSRS();
                frmBankTapeInst.Bank = bank;
                frmBankTapeInst.StartDate = startDate;
                frmBankTapeInst.BankCutoffDate = bankCutoffDate;
                frmBankTapeInst.DisplayName = "Bank Tape Report";
                frmBankTapeInst.ShowDialog();
            }
            catch (SqlException exc)
            {
                bShowMessage = true;
                strMessage = exc.Message;
            }
            catch (TypeInitializationException TypeEx)
            {
                bShowMessage = true;
                strMessage = TypeEx.Message;
            }
            finally
            {
                if (bShowMessage)
                {
                    System.Windows.Forms.MessageBox.Show("An error occurred while displaying the report:  " + strMessage, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The ZBA dialog gets the CM cutoff as both its bank and its CM date, along with the last
        /// reconciliation date; the grid reloads only on OK.
        /// </summary>
        public void BANK_REC_TRANSFER_ZBA_TO_GP_SP(string BANK, System.DateTime CMCutoffDate, string USER)
        {
            frmZBA dlgZBA = new frmZBA();
            dlgZBA.m_LastBankRecDate = m_LastBankRecDate;
            dlgZBA.m_BKDate = CMCutoffDate;
            dlgZBA.m_CMDate = CMCutoffDate;
            dlgZBA.m_CheckBookID = BANK;
            dlgZBA.m_User = USER;
            dlgZBA.ShowDialog();
            if (dlgZBA.DialogResult == DialogResult.OK)
            {
                btnShow.PerformClick();
            }
        }

        /// <summary>
        /// Opens the move-to-unidentified dialog for one check, using its number, amount, date and
        /// difference. The dialog also receives this form and the date range from the last
        /// reconciliation to the CM cutoff.
        /// </summary>
        private void ProcessButtonActions(string CheckNumber, decimal Amount, System.DateTime CheckDate, decimal Diff, string Type, string Tab, string FormCaption, string ProcessButtonCaption, string OtherLabelText, string CashType, string OtherType, decimal SmallAdjAmount)
        {
            frmMoveToUnIdentified frmMoveToUnIdentifiedInst = new frmMoveToUnIdentified();
            // 1 January 1900 is the marker for "no check date"; for such a check the CM cutoff is
            // used both as m_CMDate and as CheckDate.
            if (CheckDate == Convert.ToDateTime("01/01/1900"))
            {
                CheckDate = dtCMCutOff.Value;
            }
            frmMoveToUnIdentifiedInst.CheckBookID = GetCheckBookId();
            frmMoveToUnIdentifiedInst.m_CMDate = CheckDate;
            frmMoveToUnIdentifiedInst.m_BKDate = dtBankCutOff.Value;
            frmMoveToUnIdentifiedInst.SelectTab = Tab;
            frmMoveToUnIdentifiedInst.CheckNumber = CheckNumber;
            frmMoveToUnIdentifiedInst.FormCaption = FormCaption;
            frmMoveToUnIdentifiedInst.ProcessButtonCaption = ProcessButtonCaption;
            frmMoveToUnIdentifiedInst.OtherLabelText = OtherLabelText;
            frmMoveToUnIdentifiedInst.CashType = CashType;
            frmMoveToUnIdentifiedInst.OtherType = OtherType;
            frmMoveToUnIdentifiedInst.Amount = Amount;
            frmMoveToUnIdentifiedInst.CheckDate = CheckDate;
            frmMoveToUnIdentifiedInst.Diff = Diff;
            frmMoveToUnIdentifiedInst.SmallAdjAmount = SmallAdjAmount;
            frmMoveToUnIdentifiedInst.Type = Type;
            frmMoveToUnIdentifiedInst.MonthlyBankRec = this;
            frmMoveToUnIdentifiedInst.DateFirst = m_LastBankRecDate;
            frmMoveToUnIdentifiedInst.DateLast = dtCMCutOff.Value;
            frmMoveToUnIdentifiedInst.ShowDialog();
            if (frmMoveToUnIdentifiedInst.DialogResult == DialogResult.OK)
            {
                btnShow.PerformClick();
            }
            frmMoveToUnIdentifiedInst.Close();
        }

        /// <summary>
        /// Menu-level counterpart of ProcessButtonActions with no single check. The check number
        /// and type are empty, the amount and difference are zero, and the check date is the 1900
        /// marker. SmallAdjAmount carries the difference being adjusted, and unlike
        /// ProcessButtonActions, DateFirst and DateLast are not set.
        /// </summary>
        private void MoveToUnIdentified(string Tab, string CashType, string OtherType, string ProcessButtonCaption, string FormCaption, decimal SmallAdjAmount, string OtherLabelText)
        {
            frmMoveToUnIdentified frmMoveToUnIdentifiedInst = new frmMoveToUnIdentified();
            frmMoveToUnIdentifiedInst.CheckBookID = GetCheckBookId();
            frmMoveToUnIdentifiedInst.m_CMDate = dtCMCutOff.Value;
            frmMoveToUnIdentifiedInst.m_BKDate = dtBankCutOff.Value;
            frmMoveToUnIdentifiedInst.SelectTab = Tab;
            frmMoveToUnIdentifiedInst.CheckNumber = "";
            frmMoveToUnIdentifiedInst.FormCaption = FormCaption;
            frmMoveToUnIdentifiedInst.ProcessButtonCaption = ProcessButtonCaption;
            frmMoveToUnIdentifiedInst.OtherLabelText = OtherLabelText;
            frmMoveToUnIdentifiedInst.CashType = CashType;
            frmMoveToUnIdentifiedInst.OtherType = OtherType;
            frmMoveToUnIdentifiedInst.MonthlyBankRec = this;
            frmMoveToUnIdentifiedInst.Amount = decimal.Zero;
            frmMoveToUnIdentifiedInst.CheckDate = Convert.ToDateTime("01/01/1900");
            frmMoveToUnIdentifiedInst.Diff = decimal.Zero;
            frmMoveToUnIdentifiedInst.SmallAdjAmount = SmallAdjAmount;
            frmMoveToUnIdentifiedInst.Type = "";
            frmMoveToUnIdentifiedInst.ShowDialog();

            if (frmMoveToUnIdentifiedInst.DialogResult == DialogResult.OK)
            {
                btnShow.PerformClick();
            }
            frmMoveToUnIdentifiedInst.Close();
        }

        /// <summary>
        /// The Enter (13), line feed (10) and Backspace (8) key codes end grid editing. The int key
        /// value is compared as text, so only these three codes match.
        /// </summary>
        private void dgChecks_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyValue.ToString() == "10" || e.KeyValue.ToString() == "13" || e.KeyValue.ToString() == "8")
            {
                dgChecks.PerformAction(UltraGridAction.ExitEditMode);
            }
        }

        /// <summary>
        /// Sums the transaction, CM cleared, bank cleared and difference columns over every grid
        /// row and writes them as currency. The average difference counts only rows with a
        /// non-empty DIFF. For example, DIFF values 2.00, empty and 4.00 give a total of 6.00 and
        /// an average of 6.00 / 2 = 3.00, and with no DIFF values the average is zero rather than a
        /// division by zero.
        /// </summary>
        private void GetTotalAll()
        {
            bool bError = false;
            decimal decTotalCM = 0;
            decimal decTotalCMCleared = 0;
            decimal decTotalBankCleared = 0;
            decimal decTotalDiff = 0;
            int il = 0;
            decimal decAvgDiff = 0;

            int iRowCount = 0;
            string tempLocation;
            bool bChecked = false;

            try
            {
                iRowCount = dgChecks.Rows.Count;
                for (int i = 0; i < iRowCount; i++)
                {
                    // IID and Loc are filled before the sums are read; bChecked carries across
                    // rows and, once true, checks the Show IIDs box after the loop.
                    SetLocAndIID(ref bChecked, i);

                    tempLocation = dgChecks.Rows[i].Cells["TRXAMNT"].Value.ToString();
                    // A DBNull cell gives an empty string from ToString, so an empty amount counts
                    // as zero instead of failing to convert.
                    decTotalCM += ((string.IsNullOrEmpty(tempLocation) ? 0 : Convert.ToDecimal(tempLocation)));

                    tempLocation = dgChecks.Rows[i].Cells["CLRDAMT"].Value.ToString();
                    decTotalCMCleared += ((string.IsNullOrEmpty(tempLocation) ? 0 : Convert.ToDecimal(tempLocation)));

                    tempLocation = dgChecks.Rows[i].Cells["CHECK_CLEARED_AMOUNT"].Value.ToString();
                    decTotalBankCleared += ((string.IsNullOrEmpty(tempLocation) ? 0 : Convert.ToDecimal(tempLocation)));

                    tempLocation = dgChecks.Rows[i].Cells["DIFF"].Value.ToString();
                    if (!string.IsNullOrEmpty(tempLocation))
                    {
                        decTotalDiff += Convert.ToDecimal(tempLocation);
                        il++;
                    }
                }
                decAvgDiff = il > 0 ? decTotalDiff / il : decimal.Zero;

                txtAverageDiff.Text = decAvgDiff.ToString("C");
                txtBankCleared.Text = decTotalBankCleared.ToString("C");
                txtCMCleared.Text = decTotalCMCleared.ToString("C");
                txtTotalCM.Text = decTotalCM.ToString("C");
                txtTotalDiff.Text = decTotalDiff.ToString("C");

                chkShowIIDs.Checked = bChecked;

            }
            catch (System.FormatException)
            {
                bError = true;
                // Unparsable or unconvertible cell values still propagate to the caller. The flag
                // only makes the finally block blank all five totals, so no partial sums are left
                // on screen.
                throw;
            }
            catch (System.InvalidCastException)
            {
                bError = true;
                throw;
            }
            finally
            {
                if (bError)
                {
                    txtAverageDiff.Text = "";
                    txtBankCleared.Text = "";
                    txtCMCleared.Text = "";
                    txtTotalCM.Text = "";
                    txtTotalDiff.Text = "";
                }
            }
        }

        /// <summary>
        /// Copies an ID and location into the IID and Loc columns, preferring the CM ID and
        /// location when the CM ID is non-empty and using the plain ones otherwise. bChecked is
        /// only ever set true here, never reset, so after any row has an ID, each later row without
        /// one has IID and Loc set to empty strings.
        /// </summary>
        private void SetLocAndIID(ref bool bChecked, int i)
        {
            string tempID = "";
            string tempLoc = "";

            tempID = dgChecks.Rows[i].Cells["CM Merchant ID"].Value.ToString();
            if (tempID.Length > 0)
            {
                bChecked = true;
                tempLoc = dgChecks.Rows[i].Cells["CM Location"].Value.ToString();
            }
            else
            {
                tempID = dgChecks.Rows[i].Cells["Merchant ID"].Value.ToString();
                if (tempID.Length > 0)
                {
                    bChecked = true;
                    tempLoc = dgChecks.Rows[i].Cells["Location"].Value.ToString();
                }
            }
            if (bChecked)
            {
                dgChecks.Rows[i].Cells["IID"].Value = tempID;
                dgChecks.Rows[i].Cells["Loc"].Value = tempLoc;
            }
        }

        /// <summary>
        /// Makes the first row whose check number, or failing that CMTrxNum, equals the given
        /// number after trimming the active grid row, and stops there. If no row matches, a message
        /// reports it; the method reads ActiveRow.Index, so the grid needs an active row.
        /// </summary>
        private void FindCheck(string CheckNumber)
        {
            int iRowCount = 0;
            int iActiveRowIndex = 0;
            string sChkNum = "";
            string sCMTrxNum = "";
            bool checkFound = false;

            iRowCount = dgChecks.Rows.Count;
            iActiveRowIndex = dgChecks.ActiveRow.Index;
            for (int i = 0; i < iRowCount; i++)
            {
                sChkNum = dgChecks.Rows[i].Cells["CHECK_NUMBER"].Value.ToString();
                sChkNum = sChkNum == null ? "" : sChkNum;
                sCMTrxNum = dgChecks.Rows[i].Cells["CMTrxNum"].Value.ToString();
                sCMTrxNum = sCMTrxNum == null ? "" : sCMTrxNum;

                if (CheckNumber.Trim() == sChkNum.Trim())
                {
                    // When the matching row is already active and its index is above 1, the active
                    // row is moved to the previous row and back, so activation happens again
                    // instead of assigning the same row.
                    if (iActiveRowIndex == i && i > 1)
                    {
                        dgChecks.ActiveRow = dgChecks.Rows[i - 1];
                        dgChecks.ActiveRow = dgChecks.Rows[i];
                    }
                    else
                    {
                        dgChecks.ActiveRow = dgChecks.Rows[i];
                    }
                    checkFound = true;
                }
                else if (CheckNumber.Trim() == sCMTrxNum.Trim())
                {
                    dgChecks.ActiveRow = dgChecks.Rows[i];
                    if (iActiveRowIndex == i && i > 1)
                    {
                        dgChecks.ActiveRow = dgChecks.Rows[i - 1];
                        dgChecks.ActiveRow = dgChecks.Rows[i];
                    }
                    else
                    {
                        dgChecks.ActiveRow = dgChecks.Rows[i];
                    }
                    checkFound = true;
                }
                if (checkFound)
                {
                    break;
                }
            }

            // The message uses the trimmed number, so leading and trailing spaces in the search
            // text do not show.
            if (!checkFound)
            {
                System.Windows.Forms.MessageBox.Show("Check # " + CheckNumber.Trim() + " not found.", ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }
    }
}
