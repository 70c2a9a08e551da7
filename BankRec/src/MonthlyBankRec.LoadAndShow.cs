/*
 * Runs the main reconciliation form's load, display and grid-button behaviour, with a data object
 * doing all database reads and writes. Loading fills the combos, shows the checkbook ID and reads
 * the difference limit, then derives the bank-rec dates. Deriving the dates validates the fiscal
 * period, which decides through EnableDisable which toolbar tools and grid button columns stay
 * usable. The Show button re-derives the dates and reloads the grid from the cutoff and combo
 * choices. Cell buttons and the user-input check-number column act on one grid row and write
 * changes back through the data object. Most methods read the checkbook ID from the toolbar text
 * box, so ShowCheckBookID must run before them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using BankRec.RegKey;
using System.Diagnostics;
using System.Data.SqlTypes;
using System.Security;
using System.Resources;
using System.Globalization;
using ProductRegister;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;

namespace BankRec
{
    /// <summary>
    /// MonthlyBankRec - Main form for BankRec Easy Recon
    /// </summary>
    public partial class MonthlyBankRec : System.Windows.Forms.Form, ISortOptions, iPrintOptions
    {
        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose; a finalizer call skips
            // them and goes straight to the base class.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Designer Convert Date

        /// <summary>
		/// Replaces sigle Ds with double and 
		/// single Ms with double, inserting that
		/// value into a string builder and returns
		/// that value as a string.
		/// </summary>
		/// <returns></returns>
		public static string GetDefaultDateFormat()
		{
			// Worked example: a short pattern of M/d/yyyy has neither MM nor dd, so both letters
			// are doubled and the result is MM/dd/yyyy. A pattern that already holds MM or dd
			// keeps that part unchanged, including patterns such as MMM.
			string dateFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
			System.Text.StringBuilder sb = new System.Text.StringBuilder(dateFormat);
			if(!dateFormat.Contains("MM"))
			{
				sb.Replace("M","MM");
			}
			if(!dateFormat.Contains("dd"))
			{
				sb.Replace("d","dd");
			}
			return sb.ToString();
		}

        #endregion

        /// <summary>
        /// Handles the MouseWheel event for the data grid.
        /// </summary>
        private void dgChecks_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Delta is positive for each wheel notch rolled up and negative for each notch down; a
            // zero delta leaves the grid size alone. Each event grows or shrinks both width and
            // height by 10 pixels.
            int val = e.Delta;
            if (val > 0)
            {
                //mouse wheel up
                this.dgChecks.Size = new Size(this.dgChecks.Width + 10, this.dgChecks.Height + 10);
            }
            else if (val < 0)
            {
                //mouse wheel down
                this.dgChecks.Size = new Size(this.dgChecks.Width - 10, this.dgChecks.Height - 10);
            }
        }

        /// <summary>
        /// Occurs before the form is displayed for the first time.
        /// </summary>
        private void MonthlyBankRec_Load(object sender, System.EventArgs e)
        {
            // loadingForm stays true for the whole load and is cleared in the finally block, so
            // other handlers can tell load-time changes from user changes even when a step throws.
            loadingForm = true;
            try
            {
                // All three date pickers share the two-digit month and day format from
                // GetDefaultDateFormat, so they match the format ValidateDate uses in its error
                // text.
                dtStartDate.CustomFormat = GetDefaultDateFormat();
                dtBankCutOff.CustomFormat = GetDefaultDateFormat();
                dtCMCutOff.CustomFormat = GetDefaultDateFormat();

                OpenGPBankRecWindow("new");
                this.Height = 544;
                this.Refresh();
                this.firstVisibleRowIndex = 0;

                // The combos are filled first because RefreshGridData later reads
                // cmbCheckOrDeposit and cmbMarked.
                populateCombos();
                // The checkbook ID must be in the toolbar before any step below, since
                // GetCheckBookId reads it back from that text box.
                ShowCheckBookID();

                // The settings key is built from the trimmed checkbook ID, e.g. a checkbook FIRST
                // gives SFIRSTMAXAMOUNT. A value that is not a whole number, or is too large for
                // an Int32, throws FormatException or OverflowException, which the catches below
                // report.
                m_diffAmnt = Convert.ToInt32(data.ReadDMaxLimitAmount("S" + GetCheckBookId().Trim() + "MAXAMOUNT"));
                // Needs the checkbook ID and sets the cutoff pickers, the start date and the
                // enabled state of the toolbar and grid columns.
                GetBankRecDates();
                CommonRoutines.RestoreScreenState("MonthlyBankRec", null, null, this.dgChecks, ref this.bRestoringSortOrder);
                ShowRenewalNotice();

                //Mouse Scroll out to zoom data grid
                this.dgChecks.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.dgChecks_MouseWheel);
            }
            catch (System.ArgumentException ex)
            {
                // Each of the three caught exception types shows the same warning and lets the
                // form open; any other exception type is not caught here and leaves the handler.
                System.Windows.Forms.MessageBox.Show("Error loading form:  " + ex.Message, ConfigValues.AppSignature, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
            catch (System.FormatException ex)
            {
                System.Windows.Forms.MessageBox.Show("Error loading form:  " + ex.Message, ConfigValues.AppSignature, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
            catch (System.OverflowException ex)
            {
                System.Windows.Forms.MessageBox.Show("Error loading form:  " + ex.Message, ConfigValues.AppSignature, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
            finally
            {
                // Runs on success and on failure, bringing the form forward and resetting the
                // cursor and the loading flag.
                this.Activate();
                this.Cursor = System.Windows.Forms.Cursors.Default;
                this.loadingForm = false;
            }

        }
        private void ShowRenewalNotice()
        {
            // Shows the notice only when GPAddIn.ShowNotice is set; the renewal date is formatted
            // as full month name, two-digit day and four-digit year.
            if (GPAddIn.ShowNotice == true)
            {
                TimeSpan diff = GPAddIn.RenewalDate - DateTime.Today;
                System.Windows.Forms.MessageBox.Show("Please register your product before renewal date: " + GPAddIn.RenewalDate.ToString("MMMM dd, yyyy"), ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// The order matters: ReadBankRecDate fills m_BankRecDate, ValidateDate then checks that
        /// date's fiscal period and re-reads it, and only then is the last reconciliation date
        /// fetched for the start date.
        /// </summary>
        private void GetBankRecDates()
        {
            this.ReadBankRecDate(NullDate);
            this.ValidateDate(this.m_BankRecDate);
            this.BANK_REC_GET_LAST_BANK_REC_DATE();
        }
        private void BANK_REC_GET_LAST_BANK_REC_DATE()
        {
            System.DateTime @LastBRDate = Convert.ToDateTime("01/01/1900");
            // The data layer's result replaces the 1900 starting value.
            @LastBRDate = data.BANK_REC_GET_LAST_BANK_REC_DATE(this.GetCheckBookId());
            m_LastBankRecDate = @LastBRDate;

            // While the user has not edited the start date, the picker follows the stored last
            // reconciliation date. After a hand edit, the picker is kept and m_LastBankRecDate
            // takes its value, so RefreshGridData filters from the user's date.
            if (!startDateChangedByHand)
            {
                dtStartDate.Value = @LastBRDate;
            }
            else
            {
                m_LastBankRecDate = dtStartDate.Value;
            }
        }

        /// <summary>
        /// Looks up the open bank-rec cutoff for the current checkbook near CMDate, then copies the
        /// result into both cutoff pickers.
        /// </summary>
        private void ReadBankRecDate(DateTime CMDate)
        {
            this.GetBankCutOffDate(this.GetCheckBookId(), CMDate);
            this.ShowBankRecDate();
        }

        private void ShowBankRecDate()
        {
            // Both pickers take the same value, so the CM and bank cutoffs start out equal after
            // each read.
            this.dtCMCutOff.Value = m_BankRecDate;
            this.dtBankCutOff.Value = m_BankRecDate;
        }

        /// <summary>
        /// Reads the ID from CurrentCheckBookId rather than from the database and puts it in the
        /// first toolbar's CheckBookID text box. The box is locked against typing but stays
        /// enabled, so it still shows as a normal field.
        /// </summary>
        public void ShowCheckBookID()
        {
            UltraToolbar ultratoolbar = ultraToolbarsManager1.Toolbars[0];
            ToolsCollection toolcollection = ultratoolbar.Tools;
            TextBoxTool textboxtool = (TextBoxTool)toolcollection["CheckBookID"];
            // Pulling from CurrentCheckBookId class instead of a Dynamics SQL query
            textboxtool.Text = CurrentCheckBookId.GetCheckBookId();
            textboxtool.Locked = true;
            textboxtool.SharedProps.Enabled = true;
        }

        /// <summary>
        /// Every database call in this form gets its checkbook ID here, trimmed of surrounding
        /// spaces, from the first toolbar's CheckBookID box.
        /// </summary>
        public string GetCheckBookId()
        {
            UltraToolbar ultratoolbar = ultraToolbarsManager1.Toolbars[0];
            ToolsCollection toolcollection = ultratoolbar.Tools;
            TextBoxTool textboxtool = (TextBoxTool)toolcollection["CheckBookID"];

            return textboxtool.Text.Trim();
        }

        private void populateCombos()
        {
            // Clearing first stops rows from an earlier fill from being duplicated when the three
            // populate calls add their tables again.
            comboDataSet1.Clear();
            try
            {
                //Pull from DatabaseInterface.cs
                data.PopulateCheckBooks(comboDataSet1);
                data.PopulateMarkUnmark(comboDataSet1);
                data.PopulateCheckDeposit(comboDataSet1);

                // Show reads both boxes; a box bound before its table was filled shows its first row.
                foreach (ComboBox combo in new ComboBox[] { cmbMarked, cmbCheckOrDeposit })
                    if (combo.SelectedIndex < 0 && combo.Items.Count > 0) combo.SelectedIndex = 0;
            }

            catch (System.Data.SqlClient.SqlException sqlException)
            {
                // Only SQL errors are caught here; other exceptions reach the caller, which during
                // load is MonthlyBankRec_Load and its own catches.
                System.Windows.Forms.MessageBox.Show("Database error populating combo boxes:  " + sqlException.Message, ConfigValues.AppSignature, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Handles every button cell in the grid and dispatches on the column key. Rows with no CM
        /// transaction number are ignored, except for the FourDots and underscore columns, which
        /// work off ID_KEY instead.
        /// </summary>
        private void dgChecks_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            bool bException = false;
            string @CMTrxNum = "";
            decimal @TRXAMNT;
            // new decimal(0, 0, 0, false, 2) is zero with a scale of two, i.e. 0.00; it is the
            // fallback when a cell can't be read as a number.
            @TRXAMNT = new decimal(0, 0, 0, false, 2);
            decimal @DIFF;
            @DIFF = new decimal(0, 0, 0, false, 2);
            string @DOCABREV;

            System.DateTime @CheckClearedDate = Convert.ToDateTime("01/01/1900");

            @CMTrxNum = e.Cell.Row.Cells["CMTrxNum"].Value.ToString();
            // Amount, difference and cleared date are read for every qualifying click, whatever
            // the column, before the switch chooses what to do with them.
            if (@CMTrxNum != "" || e.Cell.Column.Key == "FourDots" || e.Cell.Column.Key == "_")
            {
                try
                {
                    @TRXAMNT = Convert.ToDecimal(e.Cell.Row.Cells["TRXAMNT"].Value.ToString());
                }
                catch (System.FormatException)
                {
                    @bException = true;
                }
                catch (System.InvalidCastException)
                {
                    @bException = true;
                }
                finally
                {
                    // A cell that can't be parsed as a decimal falls back to 0.00 and the flag is
                    // reset, so the next parse starts with a clean flag.
                    if ((@bException == true))
                    {
                        @TRXAMNT = new decimal(0, 0, 0, false, 2);
                        @bException = false;
                    }
                }

                try
                {
                    // Falls back to 0.00 on a bad value; U, D and N then do nothing, since they
                    // need a nonzero difference.
                    @DIFF = Convert.ToDecimal(e.Cell.Row.Cells["DIFF"].Value.ToString());
                }
                catch (System.FormatException)
                {
                    @bException = true;
                }
                catch (System.InvalidCastException)
                {
                    @bException = true;
                }
                finally
                {
                    if ((@bException == true))
                    {
                        @DIFF = new decimal(0, 0, 0, false, 2);
                        @bException = false;
                    }
                }

                @DOCABREV = e.Cell.Row.Cells["DOCABREV"].Value.ToString();

                try
                {
                    // An unreadable cleared date falls back to 01/01/1900, which parses the same
                    // whichever way the culture orders day and month.
                    @CheckClearedDate = Convert.ToDateTime(e.Cell.Row.Cells["CHECK_CLEARED_DATE"].Value.ToString());
                }
                catch (System.FormatException)
                {
                    @bException = true;
                }
                catch (System.InvalidCastException)
                {
                    @bException = true;
                }
                finally
                {
                    if ((@bException == true))
                    {
                        @CheckClearedDate = Convert.ToDateTime("01/01/1900");
                        @bException = false;
                    }
                }

                switch (e.Cell.Column.Key)
                {
                    default:
                        break;

                        // Match the U, D, N, M document type cell here
                    case "U":
                        // U, D and N act only when the row's difference is nonzero and the string
                        // form of IsFunlCurr is not 1. U builds its two account keys with UNIDF,
                        // unlike D and N, which use the column key: checkbook FIRST gives
                        // UNIDFFIRSTCASH and UNIDFFIRSTOTHER.
                        IsFunlCurr = this.BANK_REC_FUNLCURR_IDENTIFY_SP();
                        if ((@DIFF != 0 & Convert.ToString(IsFunlCurr) != Convert.ToString(1)))
                        {
                            ProcessButtonActions(@CMTrxNum, @TRXAMNT, @CheckClearedDate, @DIFF, @DOCABREV, e.Cell.Column.Key, "Process " + e.Cell.Column.Key + " Button", 
                                "Process " + e.Cell.Column.Key + " Button", e.Cell.Column.Key + " Button Account",
                                "UNIDF" + GetCheckBookId() + "CASH", "UNIDF" + GetCheckBookId() + "OTHER",
                                Convert.ToDecimal(this.m_diffAmnt));
                        }
                        break;
                    case "D":
                        IsFunlCurr = this.BANK_REC_FUNLCURR_IDENTIFY_SP();
                        if ((@DIFF != 0 & Convert.ToString(IsFunlCurr) != Convert.ToString(1)))
                        {
                            // For column D and checkbook FIRST the account keys become DFIRSTCASH
                            // and DFIRSTOTHER.
                            ProcessButtonActions(@CMTrxNum, @TRXAMNT, @CheckClearedDate, @DIFF, @DOCABREV, e.Cell.Column.Key, "Process " + e.Cell.Column.Key + " Button", 
                                "Process " + e.Cell.Column.Key + " Button", e.Cell.Column.Key + " Button Account",
                                e.Cell.Column.Key + GetCheckBookId() + "CASH", e.Cell.Column.Key + GetCheckBookId() + "OTHER",
                                Convert.ToDecimal(this.m_diffAmnt));
                        }
                        break;
                    case "M":
                        // The transaction number is read again and trimmed, so a value of only
                        // spaces passes the non-empty check above but is stopped here.
                        @CMTrxNum = e.Cell.Row.Cells["CMTrxNum"].Value.ToString().Trim();
                        if (@CMTrxNum.Length > 0)
                        {
                            if (System.Windows.Forms.MessageBox.Show("Do you want to mark the selected check as reconciled?", ConfigValues.AppSignature,
                                System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                            {
                                // The document is marked with the CM cutoff date, and only after
                                // the user answers Yes.
                                BANK_REC_MARK_DOC_TO_RECONCILE_SP(this.GetCheckBookId(), @CMTrxNum, this.dtCMCutOff.Value, "");
                                System.Windows.Forms.MessageBox.Show("This check number is marked as reconciled.", ConfigValues.AppSignature, System.Windows.Forms.MessageBoxButtons.OK);
                            }
                        }
                        break;
                    case "N":
                        IsFunlCurr = this.BANK_REC_FUNLCURR_IDENTIFY_SP();
                        if ((@DIFF != 0 & Convert.ToString(IsFunlCurr) != Convert.ToString(1)))
                        {
                            ProcessButtonActions(@CMTrxNum, @TRXAMNT, @CheckClearedDate, @DIFF, @DOCABREV, e.Cell.Column.Key, "Process " + e.Cell.Column.Key + " Button", 
                                "Process " + e.Cell.Column.Key + " Button", e.Cell.Column.Key + " Button Account",
                                e.Cell.Column.Key + GetCheckBookId() + "CASH", e.Cell.Column.Key + GetCheckBookId() + "OTHER",
                                Convert.ToDecimal(this.m_diffAmnt));
                        }
                        break;
                    case "ThreeDots":
                        // ThreeDots needs no nonzero difference, and its first caption is Browse
                        // followed by the trimmed transaction number instead of a Process caption.
                        ProcessButtonActions(@CMTrxNum, @TRXAMNT, @CheckClearedDate, @DIFF, @DOCABREV, e.Cell.Column.Key, "Browse " + @CMTrxNum.Trim(), 
                            "Process " + e.Cell.Column.Key + " Button", e.Cell.Column.Key + " Button Account",
                            e.Cell.Column.Key + GetCheckBookId() + "CASH", e.Cell.Column.Key + GetCheckBookId() + "OTHER",
                            Convert.ToDecimal(this.m_diffAmnt));
                        break;
                    case "FourDots":
                        decimal amount = new decimal(0, 0, 0, false, 2);

                        try
                        {
                            // A cleared amount that can't be parsed leaves amount at 0.00, which
                            // counts as positive below.
                            amount = System.Decimal.Parse(e.Cell.Row.Cells["CHECK_CLEARED_AMOUNT"].Value.ToString());
                        }
                        catch (System.FormatException)
                        { 
                            //do nothing
                        }

                        frmTapeDetails frmDetails = new frmTapeDetails();
                        frmDetails.CHECK_NUMBER = e.Cell.Row.Cells["CHECK_NUMBER"].Value.ToString();
                        frmDetails.BANK = this.GetCheckBookId();
                        // ID_KEY and SortDate are parsed without a local catch, so a bad value in
                        // either throws out of this handler.
                        frmDetails.ID_KEY = System.Convert.ToInt32(e.Cell.Row.Cells["ID_KEY"].Value.ToString());
                        frmDetails.COUNT = e.Cell.Row.Cells["FourDots"].Value.ToString();
                        frmDetails.POST_DATE = System.DateTime.Parse(e.Cell.Row.Cells["SortDate"].Value.ToString());

                        // Zero counts as positive: only an amount below 0.00 sets AMOUNT_POSITIVE
                        // to false.
                        if (amount >= new decimal(0, 0, 0, false, 2))
                        {
                            frmDetails.AMOUNT_POSITIVE = true;
                        }
                        else
                        {
                            frmDetails.AMOUNT_POSITIVE = false;
                        }

                        frmDetails.ShowDialog();

                        // ShowDialog returns after the detail form closes, so this reads the value
                        // the user entered.
                        if (!string.IsNullOrEmpty(frmDetails.CHECK_NUMBER_USER_INPUT))
                        {
                            e.Cell.Row.Cells["CHECK_NUMBER_USER_INPUT"].Value = frmDetails.CHECK_NUMBER_USER_INPUT;
                        }

                        break;

                        // Clear doc number
                    case "_":
                        // Clears a row's document number and user-input number, adding the old
                        // document number to the description so it is not lost. The document
                        // number comes from the database by ID_KEY, not from the grid cell.
                        bool bClearUserEditedDesc = false;
                        int idKey = Convert.ToInt32(e.Cell.Row.Cells["ID_KEY"].Value.ToString());
                        string @sDocNo = DatabaseInterface.BANK_REC_GET_CHECK_NUMBER_FOR_ID_KEY(idKey);
                        string @sDocNoBRTChecking = sDocNo;
                        string @sUserNumber = e.Cell.Row.Cells["CHECK_NUMBER_USER_INPUT"].Value.ToString();
                        string @sDesc = e.Cell.Row.Cells["Description"].Value.ToString();
                        bool bClearCheckNumber = false;

                        // Document number in grid row and user number are both cleared.
                        if (@sDocNoBRTChecking == "0" && @sUserNumber == "0")
                        {
                            bClearCheckNumber = true;
                            bClearUserEditedDesc = true;
                        }

                        // From here the user-input number is the stored value for ID_KEY, not the
                        // grid cell value used just above.
                        sUserNumber = DatabaseInterface.BANK_REC_GET_CHECK_NUMBER_USER_INPUT_FOR_ID_KEY(idKey);
                        // A real document number clears without asking whenever the stored user
                        // number is empty, 0 or different from it; e.g. document 1234 with user
                        // number 1234 falls through to the next test.
                        if (@sDocNoBRTChecking.Length > 0 && @sDocNoBRTChecking != "0" &&
                            (sUserNumber.Length == 0 || sUserNumber == "0" || sUserNumber != @sDocNo))
                        {
                            bClearCheckNumber = true;
                        }
                        else if (@sDocNoBRTChecking.Length == 0 || @sDocNoBRTChecking == "0" && 
                            (sUserNumber.Length > 0 && sUserNumber != "0"))
                        {
                            DialogResult dialogResult = MessageBox.Show("Do you want to clear the document number / user input?", 
                                ConfigValues.AppSignature, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                            if (dialogResult == DialogResult.Yes)
                            {
                                bClearCheckNumber = true;
                            }
                        }
                        
                        if (bClearCheckNumber == true)
                        {
                            // Example: document 1234 and description Rent give Rent Document
                            // Number: 1234; an empty description gives just Document Number: 1234.
                            // A document number of 0 adds nothing.
                            if (@sDocNo.Length > 0 && @sDocNo != "0")
                            {
                                if (@sDesc.Length > 0)
                                {
                                    @sDesc = @sDesc + " ";
                                }
                                @sDesc = @sDesc + "Document Number: " + sDocNo;
                                e.Cell.Row.Cells["Description"].Value = @sDesc;
                            }
                            // The grid shows 0 in both number cells, while the database write gets
                            // 0 for the document number and an empty user-input number.
                            e.Cell.Row.Cells["CHECK_NUMBER_USER_INPUT"].Value = "0";
                            e.Cell.Row.Cells["CHECK_NUMBER"].Value = "0";

                            sDocNo = "0";
                            sUserNumber = "";
                            if (data.BANK_REC_UPDATE_CHECKNOS_AND_DESCRIPTION(GetCheckBookId(), idKey, sDocNo, sUserNumber, sDesc)
                                && bClearUserEditedDesc == true)
                            {
                                System.Windows.Forms.MessageBox.Show("Update complete.", ConfigValues.AppSignature, System.Windows.Forms.MessageBoxButtons.OK);
                            }
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Writes an edited user-input check number straight to the database for the row's ID_KEY.
        /// Edits to any other column are ignored here.
        /// </summary>
        private void dgChecks_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            bool bException = false;
            string sMessage = string.Empty;

            if (e.Cell.Column.Key == "CHECK_NUMBER_USER_INPUT")
            {
                int idKey = 0;

                try
                {
                    idKey = Convert.ToInt32(e.Cell.Row.Cells["ID_KEY"].Value.ToString());
                    // Only ID_KEY is parsed locally; the cell's new value is passed on as a
                    // string, unchecked.
                    data.BANK_REC_UPDATE_USER_INPUT_CHECK_NO(GetCheckBookId(), idKey, e.Cell.Value.ToString());
                }
                catch (System.ArgumentException ex)
                {
                    bException = true;
                    sMessage = ex.Message;
                }
                catch (System.FormatException ex)
                {
                    bException = true;
                    sMessage = ex.Message;
                }
                catch (System.InvalidCastException ex)
                {
                    bException = true;
                    sMessage = ex.Message;
                }
                catch (System.InvalidOperationException ex)
                {
                    bException = true;
                    sMessage = ex.Message;
                }
                catch (System.OverflowException ex)
                {
                    bException = true;
                    sMessage = ex.Message;
                }
                catch (System.Data.SqlClient.SqlException ex)
                {
                    bException = true;
                    sMessage = ex.Message;
                }
                finally
                {
                    // All six caught exception types end in the same warning, carrying the message
                    // of whichever one was caught. The grid keeps the edited value even when the
                    // write fails.
                    if (bException)
                    {
                        System.Windows.Forms.MessageBox.Show("Error updating user input check #:  " + sMessage, ConfigValues.AppSignature, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    }
                }
            }
        }

        private void btnShow_Click(object sender, System.EventArgs e)
        {
            
            // showClicked is true only while this handler runs, so code reached from here can tell
            // a Show reload from other refreshes.
            showClicked = true;
            DateTime originalLBDate = m_LastBankRecDate;
            // Re-derives the cutoff and start dates from the database, so edits to the cutoff are
            // revalidated before the grid reloads.
            GetBankRecDates();

            if (!startDateChangedByHand)
            {
                dtStartDate.Value = m_LastBankRecDate;
            }
            else if (dtCMCutOff.Value < dtStartDate.Value)
            {
                m_LastBankRecDate = data.BANK_REC_GET_LAST_BANK_REC_DATE(this.GetCheckBookId());
                dtStartDate.Value = m_LastBankRecDate;
                startDateChangedByHand = false;
            }
            this.RefreshGridData(m_sortOption, m_elimLessThan5, m_diffAmnt);
            // A cell chosen for matching before this reload has its possible matches searched
            // again against the new rows.
            if (cellToMatch != null)
            {
                FindPossibleMatches(cellToMatch, matchOnBothSides);
            }

            // Reapplies the saved grid layout, because the reload replaces the grid's rows.
            CommonRoutines.RestoreScreenState("MonthlyBankRec", null, null, this.dgChecks, ref this.bRestoringSortOrder);
            showClicked = false;
        }

        /// <summary>
        /// Type, PlusMinus and DIFF are passed straight through to the data layer with the sort
        /// option, the exclusion flag and the difference limit. The other filters come from the
        /// form: checkbook, CM cutoff, both combos and m_LastBankRecDate.
        /// </summary>
        private void RefreshGridData(int Type, bool PlusMinus, int DIFF)
        {
            ReconcileDataSet reconcileDataSet = new ReconcileDataSet();
            string @CheckBookID;
            System.DateTime @StartDate;
            System.DateTime @EndDate;
            string @sType = "";
            string @sPaymentNumber;
            int @iMarked;
            bool @bPlusMinus;
            bool @Exclude;
            bool @bException = false;
            string @sFive = "";
            try
            {

                this.Cursor = Cursors.WaitCursor;
                @CheckBookID = GetCheckBookId();
                @StartDate = dtCMCutOff.Value;
                @EndDate = dtCMCutOff.Value;
                // Both combos must have a selected value here; populateCombos selects the first
                // row of any combo it finds without a selection.
                @sType = cmbCheckOrDeposit.SelectedValue.ToString();
                @iMarked = Convert.ToInt32(this.cmbMarked.SelectedValue.ToString());
                @bPlusMinus = false;
                @Exclude = true;
                @sPaymentNumber = "";
                // The fixed values passed are a false plus/minus flag, true for exclude and an
                // empty payment number; the second plus/minus flag is the caller's PlusMinus.
                data.GetCheckDepositsForGivenMonth(Type, PlusMinus, @CheckBookID, @StartDate, @EndDate,
                    @sType, @sPaymentNumber, @iMarked, DIFF, @bPlusMinus, @Exclude, m_LastBankRecDate, reconcileDataSet);
                // Rows are fetched into a fresh dataset and only then copied into the bound
                // reconcileDataSet1, so a failed fetch leaves the rows already shown in place.
                reconcileDataSet1.Clear();
                reconcileDataSet1.Merge(reconcileDataSet);
                GetTotalAll();
                SetToolBarCaption();
            }

            catch (System.ArgumentException argException)
            {
                @bException = true;
                @sFive = argException.Message;
            }
            catch (System.FormatException formatException)
            {
                @bException = true;
                @sFive = formatException.Message;
            }
            catch (System.InvalidCastException invalidCastException)
            {
                @bException = true;
                @sFive = invalidCastException.Message;
            }
            catch (System.InvalidOperationException invalidOpException)
            {
                @bException = true;
                @sFive = invalidOpException.Message;
            }
            catch (System.OverflowException overflowException)
            {
                @bException = true;
                @sFive = overflowException.Message;
            }
            catch (System.Data.SqlClient.SqlException sqlException)
            {
                @bException = true;
                @sFive = sqlException.Message;
            }

            finally
            {
                if ((@bException == true))
                {
                    // Reports whichever of the six caught exception types occurred; the wait
                    // cursor is reset on every path.
                    System.Windows.Forms.MessageBox.Show("Error refreshing grid data: " + @sFive, ConfigValues.AppSignature, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
                this.Cursor = Cursors.Default;
            }

        }

        private void GetBankCutOffDate(string CheckBookID, System.DateTime CMCutOffDate)
        {
            // The data call returns a status string kept in m_WithinRange and writes the open
            // bank-rec date into m_BankRecDate through the ref argument. ValidateDate reads both.
            m_WithinRange = data.BANK_REC_GET_OPEN_BANK_REC_DATE(CheckBookID, CMCutOffDate, ref m_BankRecDate);
        }

        private void CheckIfMonthIsOpen(string CheckBookID, System.DateTime CMCutOffDate, string ODESCTN)
        {
            // m_MonthClosed gets the data layer's answer for the period holding CMCutOffDate;
            // ValidateDate treats N as open and any other value as closed.
            m_MonthClosed = data.BANK_REC_CHECK_IF_FISCAL_PERIOD_CLOSED(CheckBookID, CMCutOffDate, ODESCTN);
        }

        private void ValidateDate(DateTime CMDate)
        {
            bool @bException = false;
            string @sErrMsg = "";
            try
            {
                // The period check runs first; the bank-rec range is only looked at when the
                // period is open.
                this.CheckIfMonthIsOpen(GetCheckBookId(), CMDate, "Bank Transaction Entry");
                if (this.m_MonthClosed == "N")
                {
                    this.errorProvider1.SetError(this.dtBankCutOff, "");
                    // Re-reads the cutoff for CMDate, which also resets both cutoff pickers,
                    // before m_WithinRange is tested.
                    this.ReadBankRecDate(CMDate);
                    // Status N shows the open bank-rec cutoff date on the bank cutoff picker, B
                    // says no bank rec is open, and Y clears the error. Any other status leaves
                    // the enabled state and error text as they were.
                    if (this.m_WithinRange == "N")
                    {
                        this.EnableDisable(false);
                        this.errorProvider1.SetError(this.dtBankCutOff, "Bank Rec Cut off Date :" + this.m_BankRecDate.ToString(GetDefaultDateFormat()));
                        this.errorProvider1.BlinkStyle = ErrorBlinkStyle.BlinkIfDifferentError;
                    }
                    else if (this.m_WithinRange == "B")
                    {
                        this.EnableDisable(false);
                        this.errorProvider1.SetError(this.dtBankCutOff, "Bank Rec is not open in Great Plains.");
                    }
                    else if (this.m_WithinRange == "Y")
                    {
                        this.EnableDisable(true);
                        this.errorProvider1.SetError(this.dtBankCutOff, "");
                    }
                }
                else
                {
                    // The message gives the abbreviated month name and four-digit year of CMDate.
                    this.errorProvider1.SetError(this.dtBankCutOff, "Fiscal Period " + CMDate.ToString("MMM") + " " + CMDate.ToString("yyyy") + " is closed.");
                    this.EnableDisable(false);
                }
            }

            catch (System.Data.SqlClient.SqlException sqlException)
            {
                @bException = true;
                @sErrMsg = sqlException.Message;
            }
            catch (System.FormatException f)
            {
                @bException = true;
                @sErrMsg = f.Message;
            }
            finally
            {
                if ((@bException == true))
                {
                    // SQL and format errors from the checks are shown as a warning; the enabled
                    // state is then left as it was.
                    System.Windows.Forms.MessageBox.Show(@sErrMsg, ConfigValues.AppSignature, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
            }
        }
        private void dtCMCutOff_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Runs each time the CM cutoff picker loses focus; it never sets e.Cancel, so focus
            // always moves on even when the period is closed.
            this.ValidateDate(this.dtCMCutOff.Value);
        }

        /// <summary>
        /// Sets the toolbar tools and the grid button columns to match Status. Status can be turned
        /// to false inside the method when the currency check fails.
        /// </summary>
        private void EnableDisable(bool Status)
        {
            UltraToolbar ultratoolbar = ultraToolbarsManager1.Toolbars[0];
            ToolsCollection toolcollection = ultratoolbar.Tools;
            ToolBase buttontool = toolcollection["Tools"];
            //Always True
            buttontool.SharedProps.Enabled = true;
            if (Status == false)
            {
                // Status false shows a warning listing three possible causes; a registration
                // problem below replaces this text.
                lblerror.Visible = true;
                lblerror.Text = "WARNING! Actions Menu is greyed out due to 3 possible reasons:\n1.  Financial year is history \n2.  The period that the bank rec is in is closed for the financials series \n3.  There is no open bank rec for that month (Trx – Fin – Reconcile bank statement) should have two dates filled in)";
            }
            else
            {
                // When Status is true, the currency check gets the final say: a failed check
                // disables everything Status controls and shows the currency warning.
                if (true == data.ValidateCurrency())
                {
                    lblerror.Visible = false;
                }
                else
                {
                    Status = false;
                    lblerror.Visible = true;
                    lblerror.Text = "WARNING! Actions Menu is greyed out because :\nEasy e-Bank Rec requires to fill functional currency in Tools – Setup – Financial – Multicurrency (e.g. Z-US$)";
                }
            }

            // This runs last for the label, so the registration warning replaces either earlier
            // message.
            if (GPAddIn.Registered == false)
            {
                lblerror.Visible = true;
                lblerror.Text = "WARNING! Actions Menu is greyed out because :\nEasy e-Bank Rec renewal date is no longer valid.\nGo to About to Update Registration Key.";
            }

            buttontool = toolcollection["Actions"];
            buttontool.SharedProps.Enabled = Status;
            // This second assignment runs last, so the Actions tool ends up enabled exactly when
            // GPAddIn.Registered is true, whatever Status is.
            buttontool.SharedProps.Enabled = GPAddIn.Registered;

            buttontool = toolcollection["Search Options"];
            buttontool.SharedProps.Enabled = Status;

            buttontool = toolcollection["Reports"];
            buttontool.SharedProps.Enabled = Status;

            buttontool = toolcollection["Unidentified Transactions"];
            // Unidentified Transactions, like Tools, is enabled whatever Status is.
            buttontool.SharedProps.Enabled = true;

            // Each button column allows activation when Status is true and is set to NoEdit
            // otherwise, so its buttons follow the same state as the Search Options and Reports
            // tools.
            this.dgChecks.DisplayLayout.Bands[0].Columns["U"].AutoEdit = Status;
            this.dgChecks.DisplayLayout.Bands[0].Columns["U"].CellActivation = (Status ? Infragistics.Win.UltraWinGrid.Activation.ActivateOnly : Infragistics.Win.UltraWinGrid.Activation.NoEdit);

            this.dgChecks.DisplayLayout.Bands[0].Columns["D"].AutoEdit = Status;
            this.dgChecks.DisplayLayout.Bands[0].Columns["D"].CellActivation = (Status ? Infragistics.Win.UltraWinGrid.Activation.ActivateOnly : Infragistics.Win.UltraWinGrid.Activation.NoEdit);

            this.dgChecks.DisplayLayout.Bands[0].Columns["M"].AutoEdit = Status;
            this.dgChecks.DisplayLayout.Bands[0].Columns["M"].CellActivation = (Status ? Infragistics.Win.UltraWinGrid.Activation.ActivateOnly : Infragistics.Win.UltraWinGrid.Activation.NoEdit);

            this.dgChecks.DisplayLayout.Bands[0].Columns["N"].AutoEdit = Status;
            this.dgChecks.DisplayLayout.Bands[0].Columns["N"].CellActivation = (Status ? Infragistics.Win.UltraWinGrid.Activation.ActivateOnly : Infragistics.Win.UltraWinGrid.Activation.NoEdit);

            this.dgChecks.DisplayLayout.Bands[0].Columns["ThreeDots"].AutoEdit = Status;
            this.dgChecks.DisplayLayout.Bands[0].Columns["ThreeDots"].CellActivation = (Status ? Infragistics.Win.UltraWinGrid.Activation.ActivateOnly : Infragistics.Win.UltraWinGrid.Activation.NoEdit);

            this.dgChecks.DisplayLayout.Bands[0].Columns["FourDots"].AutoEdit = Status;
            this.dgChecks.DisplayLayout.Bands[0].Columns["FourDots"].CellActivation = (Status ? Infragistics.Win.UltraWinGrid.Activation.ActivateOnly : Infragistics.Win.UltraWinGrid.Activation.NoEdit);
        }
        private void SetToolBarCaption()
        {
            
        }

        private void CloseRelatedForms()
        {
            // Closes each child form that was created and not yet disposed; the IsDisposed check
            // avoids calling Close on a form that is already gone, which would throw
            // ObjectDisposedException.
            if (this.mfrmImportBankStatement != null && this.mfrmImportBankStatement.IsDisposed == false)
            {
                this.mfrmImportBankStatement.Close();
            }

            if (this.mfrmBankCodeMaintenance != null && this.mfrmBankCodeMaintenance.IsDisposed == false)
            {
                this.mfrmBankCodeMaintenance.Close();
            }

            if (this.mfrmUnidentifiedTrx != null && this.mfrmUnidentifiedTrx.IsDisposed == false)
            {
                this.mfrmUnidentifiedTrx.Close();
            }
        }
    }
}
