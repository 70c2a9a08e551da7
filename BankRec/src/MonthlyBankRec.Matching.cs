/*
 * Handles the check-matching grid dgChecks. When a row loads, it is colored and given a tooltip
 * and SortDate from its amounts and dates. When the selection changes, the totals of the selected
 * rows are shown. Split writes processed-statement records for the selected rows in one SQL
 * transaction, and the match actions hide every row that does not fit a clicked amount, merchant
 * ID or location. For a split, ProcessSelectedAmounts resets the shared fields
 * strCheckNumberUserInput, dtCheckCleared and ID_KEY_TOP. It then runs ProcessClearedAmount on
 * every selected row before any ProcessTrxAmount call, because the second pass reuses the values
 * the first pass leaves in those fields. FindPossibleMatches(Point) stores matchOnBothSides and
 * cellToMatch, then sends the clicked cell's column key to one of the Match methods.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Globalization;

using Microsoft;
using Microsoft.Dexterity.Bridge;
using Microsoft.Dexterity.Applications;

using Infragistics.Documents.Excel;
using Microsoft.Win32;

namespace BankRec
{
    public partial class MonthlyBankRec : Form, ISortOptions, iPrintOptions
    {
        /// <summary>
        /// Finds a check by number on the given side of the grid and returns its amount
        /// </summary>
        /// <param name="Side">"B" for the bank side, "C" for the check book side</param>
        /// <param name="CheckNumber">the check number to look for</param>
        /// <param name="TrxAmnt">the amount of the check found, zero if none was found</param>
        public void FindCheck(string Side, string CheckNumber, ref decimal TrxAmnt)
        {
            // bError is set by either catch so the finally block can force the returned amount to
            // zero after a failed conversion.
            bool bError = false;
            int nRowCount = 0;
            int nRowNumber = 0;
            string strCheckNumber = "";
            string strCMCheckNumber = "";
            bool bRowFound = false;

            try
            {
                nRowCount = dgChecks.Rows.Count;
                nRowNumber = dgChecks.ActiveRow.Index;

                // Rows are scanned in grid order and the loop breaks on the first hit, so with
                // duplicate check numbers the earliest row's amount is returned. Side "B" compares
                // CHECK_NUMBER and returns CHECK_CLEARED_AMOUNT, side "C" compares CMTrxNum and
                // returns TRXAMNT, and any other Side value never matches and yields zero.
                for (int r = 0; r < nRowCount; r++)
                {
                    strCheckNumber = dgChecks.Rows[r].Cells["CHECK_NUMBER"].Value.ToString();
                    strCheckNumber = strCheckNumber == null ? "" : strCheckNumber;

                    strCMCheckNumber = dgChecks.Rows[r].Cells["CMTrxNum"].Value.ToString();
                    strCMCheckNumber = strCMCheckNumber == null ? "" : strCMCheckNumber;

                    // Both values are trimmed before the exact, case-sensitive comparison, so "
                    // 1001 " matches "1001" but "A1" does not match "a1".
                    if (CheckNumber.Trim() == strCheckNumber.Trim() && Side == "B")
                    {
                        TrxAmnt = Convert.ToDecimal(dgChecks.Rows[r].Cells["CHECK_CLEARED_AMOUNT"].Value.ToString());
                        bRowFound = true;
                    }
                    else if (CheckNumber.Trim() == strCMCheckNumber.Trim() && Side == "C")
                    {
                        TrxAmnt = Convert.ToDecimal(dgChecks.Rows[r].Cells["TRXAMNT"].Value.ToString());
                        bRowFound = true;
                    }

                    if (bRowFound)
                        break;
                }

                // Zero is written explicitly so a caller's earlier value never survives a search
                // that found nothing.
                if (!bRowFound)
                {
                    TrxAmnt = 0;
                }
            }
            catch (FormatException fe)
            {
                // A FormatException or InvalidCastException from the amount conversion stops the
                // search, and finally then sets the amount to zero; other exception types are not
                // caught here and propagate.
                bError = true;
            }
            catch (System.InvalidCastException ice)
            {
                bError = true;
            }
            finally
            {
                if (bError)
                    TrxAmnt = 0;
            }
        }

        // enable the search button as the text box changes
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // Search stays disabled for whitespace-only text or when the grid has no rows to
            // search.
            btnSearch.Enabled = txtSearch.Text.Trim() != "" && dgChecks.Rows.Count > 0;
        }

        // perform the search routine on the search text entered in the text box
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // This calls the one-argument FindCheck overload with the trimmed text, not the
            // Side/amount version above.
            FindCheck(txtSearch.Text.Trim());
        }

        // close the related forms
        private void MonthlyBankRec_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            CloseRelatedForms();
        }

        // check for error conditions as the grid initializes - color the rows as needed and display error info
        private void dgChecks_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            bool bError = false;
            int argb = 0;

            // CheckErrorConditions runs first, so the row's color, "_" marker, tooltip and
            // SortDate are in place before the ThreeDots button is styled.
            CheckErrorConditions(e);

            try
            {
                // An ARGB value that fails to convert, whether as a bad argument, bad format or
                // out of Int32 range, falls back to 0 in finally, which means no highlight.
                argb = Convert.ToInt32(e.Row.Cells["ARGB"].Value.ToString());
            }
            catch (ArgumentException ae)
            {
                bError = true;
            }
            catch (FormatException fe)
            {
                bError = true;
            }
            catch (OverflowException oe)
            {
                bError = true;
            }
            finally
            {
                if (bError)
                {
                    argb = 0;
                }
            }

            // Only whether ARGB is nonzero matters here; any nonzero value gets the same bold red
            // button, and the color it encodes is not applied.
            if ( argb != 0)
            {
                e.Row.Cells["ThreeDots"].ButtonAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                e.Row.Cells["ThreeDots"].ButtonAppearance.BackColor = Color.Red;
                e.Row.Cells["ThreeDots"].ButtonAppearance.BackColor2 = Color.Red;
            }

            bool bDoNotDisplayErrorMessage = false; 
            // The flag starts false for each row; its value after SetLocAndIID is not used by this
            // handler.
            SetLocAndIID(ref bDoNotDisplayErrorMessage, e.Row.Index);
        }

        /// <summary>
        /// Classifies one row from three amounts and two dates. Each is parsed on its own, and a
        /// failed parse becomes 0 or DateTime.MinValue, which the tests below treat as absent. The
        /// branches are tested in priority order and the first that fits wins, so a row with
        /// mismatched amounts is never checked for missing dates.
        /// </summary>
        private void CheckErrorConditions(Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            bool bError = false;

            decimal CM_Amount = 0.00m;
            decimal BR_Amount = 0.00m;
            decimal Bank_Amount = 0.00m;

            DateTime dtCM_Date = DateTime.MinValue;
            DateTime dtBank_Date = DateTime.MinValue;

            // set to default values - so that only rows with errors will be visible
            e.Row.Cells["_"].Value = "Z";
            
            // Each parse has its own try and resets bError in finally, so one bad cell zeroes only
            // its own value and not the others.
            try
            {
                CM_Amount = Convert.ToDecimal(e.Row.Cells["TRXAMNT"].Value.ToString());
            }
            catch (FormatException)
            {
                bError = true;
            }
            catch (InvalidCastException)
            {
                bError = true;
            }
            finally
            {
                if (bError)
                {
                    CM_Amount = 0.00m;
                    bError = false;
                }
            }

            try
            {
                BR_Amount = Convert.ToDecimal(e.Row.Cells["CLRDAMT"].Value.ToString());
            }
            catch (FormatException)
            {
                bError = true;
            }
            catch (InvalidCastException)
            {
                bError = true;
            }
            finally
            {
                if (bError)
                {
                    BR_Amount = 0.00m;
                    bError = false;
                }
            }

            try
            {
                Bank_Amount = Convert.ToDecimal(e.Row.Cells["CHECK_CLEARED_AMOUNT"].Value.ToString());
            }
            catch (FormatException)
            {
                bError = true;
            }
            catch (InvalidCastException)
            {
                bError = true;
            }
            finally
            {
                if (bError)
                {
                    Bank_Amount = 0.00m;
                    bError = false;
                }
            }

            try
            {
                dtCM_Date = Convert.ToDateTime(e.Row.Cells["TRXDATE"].Value.ToString());
            }
            catch (FormatException)
            {
                bError = true;
            }
            catch (InvalidCastException)
            {
                bError = true;
            }
            finally
            {
                if (bError)
                {
                    dtCM_Date = DateTime.MinValue;
                    bError = false;
                }
            }

            try
            {
                dtBank_Date = Convert.ToDateTime(e.Row.Cells["CHECK_CLEARED_DATE"].Value.ToString());
            }
            catch (FormatException)
            {
                bError = true;
            }
            catch (InvalidCastException)
            {
                bError = true;
            }
            finally
            {
                if (bError)
                {
                    dtBank_Date = DateTime.MinValue;
                    bError = false;
                }
            }

            // Both the GL transaction amount and the CM cleared amount must be present and differ.
            // For example, TRXAMNT 100.00 and CLRDAMT 95.00 turns the row orange, while 100.00
            // against 0 skips this branch.
            if (CM_Amount != 0.00m && BR_Amount != 0.00m && CM_Amount != BR_Amount)
            {
                e.Row.Appearance.BackColor = Color.Orange;

                // Cell access is wrapped so that an ArgumentException, such as from a missing
                // column key, is ignored after the row color has already been set.
                try
                {
                    e.Row.Cells["_"].ToolTipText = "Transaction amount and cleared amount do not match.";
                    // SortDate takes the later of the two dates; if one is MinValue, the other one
                    // wins.
                    e.Row.Cells["SortDate"].Value = ((dtCM_Date >= dtBank_Date) ? dtCM_Date : dtBank_Date);
                }
                catch (System.ArgumentException ae)
                {
                }
            }
            else if (Bank_Amount != 0.00m && CM_Amount != 0.00m && CM_Amount != Bank_Amount)
            {
                // Reached only when the first test failed. For example, TRXAMNT 100.00, CLRDAMT 0
                // and CHECK_CLEARED_AMOUNT 90.00 turns the row orange-red.
                e.Row.Appearance.BackColor = Color.OrangeRed;

                try
                {
                    e.Row.Cells["_"].ToolTipText = "Transaction amount and bank cleared amount do not match.";
                    e.Row.Cells["SortDate"].Value = ((dtCM_Date >= dtBank_Date) ? dtCM_Date : dtBank_Date);
                }
                catch (System.ArgumentException ae)
                {
                }
            }
            else if (dtCM_Date != DateTime.MinValue && dtBank_Date == DateTime.MinValue)
            {
                // A GL date without a bank date, when no amount mismatch applied, marks the row
                // yellow. The invariant "d" format writes the date as MM/dd/yyyy whatever the
                // user's culture.
                e.Row.Appearance.BackColor = Color.Yellow;

                try
                {
                    e.Row.Cells["_"].ToolTipText = "Transaction posted to GL on " + dtCM_Date.ToString("d", CultureInfo.InvariantCulture) + " but has not cleared the bank.";
                    e.Row.Cells["SortDate"].Value = dtCM_Date;
                }
                catch (System.ArgumentException ae)
                {
                }
            }
            else if ( dtCM_Date == DateTime.MinValue && dtBank_Date != DateTime.MinValue)
            {
                // The reverse case, a bank date without a GL date, marks the row aqua with the
                // same invariant date format.
                e.Row.Appearance.BackColor = Color.Aqua;

                try
                {
                    e.Row.Cells["_"].ToolTipText = "Transaction cleared the bank on " + dtBank_Date.ToString("d", CultureInfo.InvariantCulture) + " but has not posted to GL.";
                    e.Row.Cells["SortDate"].Value = dtBank_Date;
                }
                catch (System.ArgumentException ae)
                {
                }
            }
            else if (dtCM_Date != DateTime.MinValue && dtBank_Date != DateTime.MinValue)
            {
                // Both dates are present and the amounts raised no flag, so the row gets no color
                // or tooltip. SortDate takes the earlier date here, unlike the mismatch branches,
                // which take the later. With both dates missing, SortDate is not set at all.
                if (dtCM_Date <= dtBank_Date)
                {
                    e.Row.Cells["SortDate"].Value = dtCM_Date;
                }
                else
                {
                    e.Row.Cells["SortDate"].Value = dtBank_Date;
                }
            }
        }

        // refresh the grid options
        private void btnRefreshGridOptions_Click(object sender, EventArgs e)
        {
            RefreshGridOptions();
        }

        private void grpTotals_Enter(object sender, EventArgs e)
        {

        }

        // opens the Microsoft Dynamics GP bank reconcile window for the selected check book
        private void OpenGPBankRecWindow(string source)
        {
            // With source "new", neither the warning nor the window opening happens; any other
            // source needs a non-empty check book.
            string strCheckBook = GetCheckBookId();

            if ((strCheckBook == "" || strCheckBook == null) && source != "new")
            {
                MessageBox.Show("Please select a check book to reconcile before opening Bank Reconcile window.",

                                    ConfigValues.AppSignature,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
            }
            else
            {
                if (source != "new")
                {
                    // The steps run in order: open the window, set the checkbook field, run its
                    // validation as if the user had entered it, then move focus to the statement
                    // balance field.
                    GPAddIn.frmRecon.Open();
                    GPAddIn.frmRecon.CmReconcile.CheckbookId.Value = strCheckBook;
                    GPAddIn.frmRecon.CmReconcile.CheckbookId.RunValidate();
                    GPAddIn.frmRecon.CmReconcile.BankStatementBalance.Focus();
                }
            }
        }

        // shows the online help for the application
        private void ShowHelp()
        {
            clsCommon.ShowHelp(this, "1");
        }

        private void MonthlyBankRec_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHelp();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }

        // split the selected transactions when the check book and bank amounts match
        private void btnSplit_Click(object sender, EventArgs e)
        {
            // The split proceeds only when the summed TRXAMNT equals the summed
            // CHECK_CLEARED_AMOUNT of the selected rows; the CLRDAMT total is computed but is not
            // part of the test. For example, GL rows of 60.00 and 40.00 with one bank row of
            // 100.00 pass.
            Infragistics.Win.UltraWinGrid.Selected sel = dgChecks.Selected;

            decimal dTrxAmount = 0.00m;
            decimal dCMClearedAmount = 0.00m;
            decimal dBankClearedAmount = 0.00m;

            GetTotalSelectedAmounts(sel, ref dTrxAmount, ref dCMClearedAmount, ref dBankClearedAmount);

            if (dTrxAmount != dBankClearedAmount)
            {
                MessageBox.Show("Check book and bank statement amounts do not match.",

                    ConfigValues.AppSignature,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                return;
            }
            else
                ProcessSelectedAmounts(sel);
        }

        /// <summary>
        /// Adds to the ref totals without resetting them, so callers pass zeros in. A cell that
        /// fails to convert contributes nothing to its own total, and the other two columns of that
        /// row still count.
        /// </summary>
        private void GetTotalSelectedAmounts(Infragistics.Win.UltraWinGrid.Selected sel, ref decimal dTrxAmount, ref decimal dCMClearedAmount, ref decimal dBankClearedAmount)
        {
            for (int i = 0; i < sel.Rows.Count; i++)
            {
                try
                {
                    dTrxAmount += Convert.ToDecimal(sel.Rows[i].Cells["TRXAMNT"].Value.ToString());
                }
                catch (FormatException)
                {
                }
                catch (InvalidCastException)
                {
                }

                try
                {
                    dCMClearedAmount += Convert.ToDecimal(sel.Rows[i].Cells["CLRDAMT"].Value.ToString());
                }
                catch (FormatException)
                {
                }
                catch (InvalidCastException)
                {
                }

                try
                {
                    dBankClearedAmount += Convert.ToDecimal(sel.Rows[i].Cells["CHECK_CLEARED_AMOUNT"].Value.ToString());
                }
                catch (FormatException)
                {
                }
                catch (InvalidCastException)
                {
                }
            }
        }

        private void ProcessSelectedAmounts(Infragistics.Win.UltraWinGrid.Selected sel)
        {
            string strErrorMessage = "";

            // These shared fields are cleared so the first row of this split sets them: an empty
            // check number triggers a generated one, MinValue triggers a fresh cleared date, and
            // -1 means no top key has been chosen yet.
            strCheckNumberUserInput = "";
            dtCheckCleared = DateTime.MinValue;
            ID_KEY_TOP = -1;

            SqlConnection cn = null;
            SqlTransaction trx = null;

            bool bError = false;

            try
            {
                // One connection and one transaction cover both passes, so every record of the
                // split is committed together or rolled back together.
                cn = DatabaseInterface.GetGPCompanyConnection();
                trx = cn.BeginTransaction();

                // The first pass handles each row's bank cleared amount and stops at the first row
                // that returns false.
                for (int i = 0; !bError && i < sel.Rows.Count; i++)
                {
                    if (!ProcessClearedAmount(cn, trx, sel, i, ref strErrorMessage))
                        bError = true;
                }

                // The first pass's message is dropped here. If that pass failed, the second loop
                // does not run and the generic text below is what gets shown.
                strErrorMessage = "";

                // The second pass runs only after every row passed the first, because it relies on
                // the strCheckNumberUserInput, ID_KEY_TOP and dtCheckCleared values the first pass
                // left behind.
                for (int i = 0; !bError && i < sel.Rows.Count; i++)
                {
                    if (!ProcessTrxAmount(cn, trx, sel, i, ref strErrorMessage))
                        bError = true;
                }
            }
            catch (SqlException se)
            {
                // A SqlException is handled here instead of propagating: it marks failure, so
                // finally rolls back and shows its message.
                strErrorMessage = se.Message;
                bError = true;
            }
            catch (Exception ex)
            {
                strErrorMessage = ex.Message;
                bError = true;
                throw;
            }
            finally
            {
                // Commit or roll back in finally so the transaction is always ended before the
                // connection closes. Other exceptions roll back the transaction and close the
                // connection, then propagate.
                if (trx != null)
                {
                    if (!bError)
                        trx.Commit();
                    else
                        trx.Rollback();
                }

                if (cn != null)
                {
                    cn.Close();
                }

                if (bError)
                {
                    // This generic text is used when the failing step supplied no message of its
                    // own.
                    if (strErrorMessage.Trim() == "")
                    {
                        strErrorMessage = "Please verify that valid check information exisits.";
                    }
    
                    MessageBox.Show("Unable to perform action:  " + strErrorMessage,

                        ConfigValues.AppSignature,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
                else
                {
                    if (MessageBox.Show("Split completed successfully.\r\n\nDo you want to refresh the grid?",

                        ConfigValues.AppSignature,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Answering Yes re-runs the Show button's handler to reload the grid.
                        btnShow.PerformClick();
                    }
                }
            }
        }

        /// <summary>
        /// Writes the bank-side record for one selected row and returns false on any failure, which
        /// stops the caller's loop. Only the exception types caught below are turned into a false
        /// result; any other exception escapes to ProcessSelectedAmounts.
        /// </summary>
        private bool ProcessClearedAmount(SqlConnection cn, SqlTransaction trx, Infragistics.Win.UltraWinGrid.Selected sel, int i, ref string strErrorMessage)
        {
            bool bError = false;
            strErrorMessage = "";
            bool bReturnValue = true;

            decimal BankClearedAmount = 0.00m;
            string ProcessedType = "";

            try
            {
                try
                {
                    // Only FormatException is absorbed here; other conversion errors reach the
                    // outer catches and fail the row.
                    BankClearedAmount = Convert.ToDecimal(sel.Rows[i].Cells["CHECK_CLEARED_AMOUNT"].Value.ToString());
                }
                catch (FormatException)
                {
                    BankClearedAmount = 0.00m;
                }

                // The sign selects the processed type code, and the amount is then stored as an
                // absolute value. A zero amount leaves the type empty, and the row is skipped
                // below. ProcessTrxAmount maps the signs to the same two codes the other way
                // round.
                if (BankClearedAmount > 0.00m)
                {
                    ProcessedType = "969";
                }
                else if (BankClearedAmount < 0.00m)
                {
                    ProcessedType = "968";
                }

                BankClearedAmount = Math.Abs(BankClearedAmount);

                if (BankClearedAmount != 0.00m)
                {
                    // The generated number is "BU" followed by the sortable timestamp with '-',
                    // 'T' and ':' removed, giving the form BUyyyyMMddHHmmss. It is built once per
                    // split, so every row in the split shares it.
                    if (strCheckNumberUserInput.Length == 0)
                    {
                        StringBuilder sb = new StringBuilder("BU" + DateTime.Now.ToString("s"));
                        sb.Replace("-", "");
                        sb.Replace("T", "");
                        sb.Replace(":", "");
                        strCheckNumberUserInput = sb.ToString();
                    }

                    if (dtCheckCleared == DateTime.MinValue)
                    {
                        // Only the first nonzero row's CHECK_CLEARED_DATE is read; later rows in
                        // the split reuse that date.
                        dtCheckCleared = Convert.ToDateTime(sel.Rows[i].Cells["CHECK_CLEARED_DATE"].Value.ToString());
                    }

                    // A cleared date earlier than the start date picker's value is clamped to that
                    // start date.
                    int nRetval2 = DateTime.Compare(dtCheckCleared, dtStartDate.Value);

                    if ( nRetval2 < 0)
                    {
                        // Clear date is out of bounds - replace with the beginning date
                        dtCheckCleared = dtStartDate.Value;
                    }

                    // ID_KEY is overwritten for each row, while ID_KEY_TOP keeps the first
                    // processed row's key so every record of this split points to the same top
                    // key.
                    ID_KEY = Convert.ToInt32(sel.Rows[i].Cells["ID_KEY"].Value.ToString());

                    if (ID_KEY_TOP == -1)
                    {
                        ID_KEY_TOP = ID_KEY;
                    }

                    // store the user input check number on the row
                    bReturnValue = data.BANK_REC_UPDATE_USER_INPUT_CHECK_NO(
                        cn,
                        trx,
                        GetCheckBookId(),
                        ID_KEY,
                        strCheckNumberUserInput);

                    if (bReturnValue)
                    {
                        // A record is added only if the check-number update succeeded; a nonzero
                        // return from AddStatementProcessedRecord counts as failure. The bank
                        // check number comes before the generated number here, while
                        // ProcessTrxAmount passes the generated number first and the CM number
                        // second.
                        string bankCheckNumber = sel.Rows[i].Cells["CHECK_NUMBER"].Value.ToString();

                        if (data.AddStatementProcessedRecord(
                                cn,
                                trx,
                                ID_KEY_TOP,
                                ID_KEY,
                                GetCheckBookId(),
                                ProcessedType,
                                BankClearedAmount,
                                dtCheckCleared,
                                bankCheckNumber,
                                strCheckNumberUserInput) != 0)
                        {
                            bReturnValue = false;
                        }
                    }
                }
            }
            catch (ArgumentNullException ae)
            {
                // ArgumentNullException and ArgumentOutOfRangeException must be caught before
                // ArgumentException because they derive from it. Each caught type records its
                // message and forces a false result.
                bError = true;
                strErrorMessage = ae.Message;
            }
            catch (ArgumentOutOfRangeException ae)
            {
                bError = true;
                strErrorMessage = ae.Message;
            }
            
            catch (ArgumentException ae)
            {
                bError = true;
                strErrorMessage = ae.Message;
            }
            catch (FormatException fe)
            {
                bError = true;
                strErrorMessage = fe.Message;
            }
            catch (InvalidCastException ice)
            {
                bError = true;
                strErrorMessage = ice.Message;
            }
            catch (OverflowException ofe)
            {
                bError = true;
                strErrorMessage = ofe.Message;
            }
            finally
            {
                if (bError)
                    bReturnValue = false;
            }

            return bReturnValue;
        }

        /// <summary>
        /// Writes the GL-side record for one selected row, using the shared check number, top key
        /// and cleared date left by the first pass. It returns false on any caught failure.
        /// </summary>
        private bool ProcessTrxAmount(SqlConnection cn, SqlTransaction trx, Infragistics.Win.UltraWinGrid.Selected sel, int i, ref string strErrorMessage)
        {
            bool bError = false;
            strErrorMessage = "";
            bool bReturnValue = true;

            decimal CMAmount = 0.00m;
            string ProcessedType = "";
            string CMCheckNumber = "";
            DateTime TrxDate = DateTime.MinValue;

            try
            {
                try
                {
                    // An unparsable TRXDATE becomes MinValue, which the comparison below treats as
                    // earlier than the start date.
                    TrxDate = Convert.ToDateTime(sel.Rows[i].Cells["TRXDATE"].Value.ToString());
                }
                catch (FormatException)
                {
                    bError = true;
                }
                catch (InvalidCastException)
                {
                    bError = true;
                }
                finally
                {
                    if (bError)
                    {
                        TrxDate = DateTime.MinValue;
                        bError = false;
                    }
                }

                try
                {
                    CMAmount = Convert.ToDecimal(sel.Rows[i].Cells["TRXAMNT"].Value.ToString());
                }
                catch (FormatException)
                {
                    CMAmount = 0.00m;
                }

                // The sign-to-code mapping is the reverse of the bank side's, so a positive GL
                // amount gets the code a negative bank amount gets.
                if (CMAmount > 0.00m)
                {
                    ProcessedType = "968";
                }
                else if (CMAmount < 0.00m)
                {
                    ProcessedType = "969";
                }

                // make sure number is an absolute value
                CMAmount = Math.Abs(CMAmount);

                // ID_KEY is read before the zero-amount test, so an unconvertible key fails the
                // row even when its amount is zero.
                ID_KEY = Convert.ToInt32(sel.Rows[i].Cells["ID_KEY"].Value.ToString());

                if (CMAmount != 0.00m)
                {
                    CMCheckNumber = sel.Rows[i].Cells["CMTrxNum"].Value.ToString();

                    if (dtCheckCleared == DateTime.MinValue)
                    {
                        dtCheckCleared = TrxDate;
                    }

                    // After this step the date used is the later of TrxDate and the start date.
                    // For example, a TrxDate before the start date, or a MinValue TrxDate, becomes
                    // the start date.
                    int nRetval2 = DateTime.Compare(TrxDate, dtStartDate.Value);

                    if (nRetval2 < 0)
                    {
                        // Clear date is out of bounds - replace with the beginning date
                        dtCheckCleared = dtStartDate.Value;
                    }
                    else
                    {
                        dtCheckCleared = TrxDate;
                    }

                    // store the row
                    if (data.AddStatementProcessedRecord    (
                            cn,
                            trx,
                            ID_KEY_TOP,
                            ID_KEY,
                            GetCheckBookId(),
                            ProcessedType,
                            CMAmount,
                            dtCheckCleared == DateTime.MinValue ? TrxDate : dtCheckCleared,
                            strCheckNumberUserInput,
                            CMCheckNumber) != 0)
                    {
                        bReturnValue = false;
                    }
                }
            }
            catch (ArgumentException ae)
            {
                bError = true;
                strErrorMessage = ae.Message;
            }
            catch (FormatException fe)
            {
                bError = true;
                strErrorMessage = fe.Message;
            }
            catch (InvalidCastException ice)
            {
                bError = true;
                strErrorMessage = ice.Message;
            }
            catch (OverflowException ofe)
            {
                bError = true;
                strErrorMessage = ofe.Message;
            }
            finally
            {
                if (bError)
                    bReturnValue = false;
            }

            return bReturnValue;
        }

        // update the total numbers when the selected cells change in the grid
        private void dgChecks_AfterSelectChange(object sender, Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
        {
            bool bError = false;
            bool bProcessAll = true;

            Infragistics.Win.UltraWinGrid.Selected sel = dgChecks.Selected;

            try
            {
                // With nothing selected, the boxes fall back to GetTotalAll instead of showing
                // zeros.
                if (sel.Rows.Count > 0)
                {
                    decimal dTrxAmount = 0.00m;
                    decimal dBankClearedAmount = 0.00m;
                    decimal dCMClearedAmount = 0.00m;

                    GetTotalSelectedAmounts(sel, ref dTrxAmount, ref dCMClearedAmount, ref dBankClearedAmount);

                    txtTotalCM.Text = dTrxAmount.ToString("C");
                    txtCMCleared.Text = dCMClearedAmount.ToString("C");
                    txtBankCleared.Text = dBankClearedAmount.ToString("C");
                    // The difference is the GL total minus the bank cleared total, the same pair
                    // Split requires to be equal. For example, 100.00 and 90.00 show 10.00 in the
                    // current culture's currency format.
                    txtTotalDiff.Text = (dTrxAmount - dBankClearedAmount).ToString("C");
                }
                else
                    GetTotalAll();
            }
            catch (InvalidCastException)
            {
                bError = true;
            }
            catch (FormatException fe)
            {
                bError = true;
            }
            finally
            {
                // bProcessAll is never set to false in this method, so only a caught conversion
                // error blanks the four boxes.
                if (bError || !bProcessAll)
                {
                    txtTotalCM.Text = "";
                    txtCMCleared.Text = "";
                    txtBankCleared.Text = "";
                    txtTotalDiff.Text = "";
                }
            }
        }

        private void btnUndepositedReceipts_Click(object sender, EventArgs e)
        {
            // Each click opens a new, non-modal instance.
            frmUndepositedReceipts frm = new frmUndepositedReceipts();
            frm.Show();
        }

        private void FindPossibleMatches(Point pt, bool bBothSides)
        {
            Infragistics.Win.UltraWinGrid.UltraGridCell cell = CellFromPoint(pt);

            // The both-sides flag and the clicked cell are kept in fields so other members can
            // reuse them after this call.
            matchOnBothSides = bBothSides;
            cellToMatch = cell;
            FindPossibleMatches(cell, bBothSides);
        }

        /// <summary>
        /// Search for possible matches in the result grid
        /// </summary>
        /// <param name="cell">the active cell in the popup context menu</param>
        /// <param name="bBothSides">specifies whether or not the match should happen on both sides of the results - normal for the scenario for returned transactions mistakenly posted to GP</param>
        private void FindPossibleMatches(Infragistics.Win.UltraWinGrid.UltraGridCell cell, bool bBothSides)
        {
            int nRow = cell.Row.Index;
            bool remembered = false;

            // When the cell's row reports index -1, the last clicked row is used instead and
            // flagged as remembered; otherwise its index is saved for the next call.
            if (nRow == -1)
            {
                nRow = lastRowClicked;
                remembered = true;
            }
            else
            {
                lastRowClicked = nRow;
            }

            // The key is upper-cased so either case matches the cases; a click in any other column
            // leaves the grid unchanged.
            switch (cell.Column.Key.ToUpper())
            {
                case "TRXAMNT":
                case "CHECK_CLEARED_AMOUNT":
                    MatchAmounts(cell, nRow);
                    break;
                case "CM MERCHANT ID":
                case "MERCHANT ID":
                    if (bBothSides)
                    {
                        MatchMerchantIDOnBothSides(cell, nRow, remembered);
                    }
                    else
                    {
                        MatchMerchantIDs(cell, nRow);
                    }
                    break;
                case "CM LOCATION":
                case "LOCATION":
                    if (bBothSides)
                    {
                        MatchLocationOnBothSides(cell, nRow, remembered);
                    }
                    else
                    {
                        MatchLocations(cell, nRow);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The clicked row always stays visible. Every other row stays visible only if its
        /// opposite-side amount equals the clicked amount. For example, clicking TRXAMNT 125.50
        /// leaves rows whose CHECK_CLEARED_AMOUNT is 125.50. A row whose value fails to parse stays
        /// hidden.
        /// </summary>
        private void MatchAmounts(Infragistics.Win.UltraWinGrid.UltraGridCell cell, int nClickedRow)
        {
            decimal CMAmount = 0.00m, BankAmount = 0.00m;
            bool bHide = true;

            for (int i = 0; i < dgChecks.Rows.Count; i++)
            {
                bHide = true;

                if (i == nClickedRow)
                {
                    bHide = false;
                }
                else
                {
                    try
                    {
                        if (cell.Column.Key == "TRXAMNT")
                        {
                            CMAmount = decimal.Parse(cell.Value.ToString());
                            BankAmount = decimal.Parse(dgChecks.Rows[i].Cells["CHECK_CLEARED_AMOUNT"].Value.ToString());
                        }
                        else if (cell.Column.Key == "CHECK_CLEARED_AMOUNT")
                        {
                            BankAmount = decimal.Parse(cell.Value.ToString());
                            CMAmount = decimal.Parse(dgChecks.Rows[i].Cells["TRXAMNT"].Value.ToString());
                        }

                        // Decimal equality ignores trailing zeros, so 125.5 and 125.50 match.
                        if (CMAmount == BankAmount)
                        {
                            bHide = false;
                        }
                    }
                    catch (InvalidCastException)
                    {
                    }
                    catch (FormatException)
                    {
                    }
                }

                dgChecks.Rows[i].Hidden = bHide;
            }

            // The wait cursor is shown only while UpdateData runs, after all rows have had their
            // Hidden state set.
            dgChecks.Cursor = Cursors.WaitCursor;
            dgChecks.UpdateData();
            dgChecks.Cursor = Cursors.Default;
        }

        private void MatchMerchantIDOnBothSides(Infragistics.Win.UltraWinGrid.UltraGridCell cell, int nClickedRow, bool bRowRemembered)
        {
            string strCMMerchantID = "";
            string strBankMerchantID = "";
            bool bHide = true;

            for (int i = 0; i < dgChecks.Rows.Count; i++)
            {
                bHide = true;

                // The clicked row is kept unconditionally only when its index came from the click
                // itself. A remembered row must match like any other row.
                if ((i == nClickedRow) && (bRowRemembered == false))
                {
                    bHide = false;
                }
                else
                {
                    try
                    {
                        strCMMerchantID = dgChecks.Rows[i].Cells["CM MERCHANT ID"].Value.ToString();
                        strBankMerchantID = dgChecks.Rows[i].Cells["MERCHANT ID"].Value.ToString();

                        strBankMerchantID = strBankMerchantID.ToUpper();
                        strCMMerchantID = strCMMerchantID.ToUpper();

                        // This compares against strMerchantIDToMatch, which is set outside this
                        // method, not against the clicked cell. All three are compared upper-cased.
                        if (    (strBankMerchantID == strMerchantIDToMatch.ToUpper()) ||
                                (strCMMerchantID == strMerchantIDToMatch.ToUpper()))
                        {
                            bHide = false;
                        }
                    }
                    catch (FormatException fe)
                    {
                    }
                }

                dgChecks.Rows[i].Hidden = bHide;
            }

            dgChecks.Cursor = Cursors.WaitCursor;
            dgChecks.UpdateData();
            dgChecks.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Compares the clicked merchant ID with the opposite column of every other row,
        /// upper-cased. For example, clicking CM MERCHANT ID "ab12" leaves the rows whose MERCHANT
        /// ID is "AB12".
        /// </summary>
        private void MatchMerchantIDs(Infragistics.Win.UltraWinGrid.UltraGridCell cell, int nClickedRow)
        {
            string strCMMerchantID = "";
            string strBankMerchantID = "";
            bool bHide = true;

            for (int i = 0; i < dgChecks.Rows.Count; i++)
            {
                bHide = true;

                if (i == nClickedRow)
                {
                    bHide = false;
                }
                else
                {
                    try
                    {
                        if (cell.Column.Key.ToUpper() == "CM MERCHANT ID")
                        {
                            strCMMerchantID = cell.Value.ToString();
                            strBankMerchantID = dgChecks.Rows[i].Cells["MERCHANT ID"].Value.ToString();
                        }
                        else if (cell.Column.Key.ToUpper() == "MERCHANT ID")
                        {
                            strBankMerchantID = cell.Value.ToString();
                            strCMMerchantID = dgChecks.Rows[i].Cells["CM Merchant ID"].Value.ToString();
                        }

                        strBankMerchantID = strBankMerchantID.ToUpper();
                        strCMMerchantID = strCMMerchantID.ToUpper();

                        // An empty bank-side ID never matches, so blank IDs on both sides do not
                        // reveal rows.
                        if (    (strBankMerchantID.Length > 0) &&
                                (strBankMerchantID == strCMMerchantID))
                        {
                            bHide = false;
                        }
                    }
                    catch (FormatException fe)
                    {
                    }
                }

                dgChecks.Rows[i].Hidden = bHide;
            }

            dgChecks.Cursor = Cursors.WaitCursor;
            dgChecks.UpdateData();
            dgChecks.Cursor = Cursors.Default;
        }

        private void MatchLocationOnBothSides(Infragistics.Win.UltraWinGrid.UltraGridCell cell, int nClickedRow, bool bRowRemembered)
        {
            string strCMLocation = "";
            string strBankLocation = "";
            bool bHide = true;

            for (int i = 0; i < dgChecks.Rows.Count; i++)
            {
                bHide = true;

                // As with merchant IDs, the clicked row is kept unconditionally only when it was
                // not taken from lastRowClicked.
                if ((i == nClickedRow) && (bRowRemembered == false))
                {
                    bHide = false;
                }
                else
                {
                    try
                    {
                        strCMLocation = dgChecks.Rows[i].Cells["CM LOCATION"].Value.ToString();
                        strBankLocation = dgChecks.Rows[i].Cells["LOCATION"].Value.ToString();

                        strBankLocation = strBankLocation.ToUpper();
                        strCMLocation = strCMLocation.ToUpper();

                        // This compares against strLocationToMatch, which is set outside this
                        // method, upper-cased like both locations, and matches on either side.
                        // Unlike MatchLocations, an empty location is not excluded here.
                        if ((strBankLocation == strLocationToMatch.ToUpper()) ||
                                (strCMLocation == strLocationToMatch.ToUpper()))
                        {
                            bHide = false;
                        }
                    }
                    catch (FormatException fe)
                    {
                    }
                }

                dgChecks.Rows[i].Hidden = bHide;
            }

            dgChecks.Cursor = Cursors.WaitCursor;
            dgChecks.UpdateData();
            dgChecks.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Same pattern as MatchMerchantIDs, applied to the location columns. The clicked row stays
        /// visible, and other rows are shown only when their opposite-side location equals the
        /// clicked one, case-insensitively.
        /// </summary>
        private void MatchLocations(Infragistics.Win.UltraWinGrid.UltraGridCell cell, int nClickedRow)
        {
            string strCMLocation = "";
            string strBankLocation = "";
            bool bHide = true;

            for (int i = 0; i < dgChecks.Rows.Count; i++)
            {
                bHide = true;

                if (i == nClickedRow)
                {
                    bHide = false;
                }
                else
                {
                    try
                    {
                        if (cell.Column.Key.ToUpper() == "CM LOCATION")
                        {
                            strCMLocation = cell.Value.ToString();
                            strBankLocation = dgChecks.Rows[i].Cells["LOCATION"].Value.ToString();
                        }
                        else if (cell.Column.Key.ToUpper() == "LOCATION")
                        {
                            strBankLocation = cell.Value.ToString();
                            strCMLocation = dgChecks.Rows[i].Cells["CM LOCATION"].Value.ToString();
                        }

                        strBankLocation = strBankLocation.ToUpper();
                        strCMLocation = strCMLocation.ToUpper();

                        // Requiring a non-empty bank location keeps rows with two blank locations
                        // hidden.
                        if ((strBankLocation.Length > 0) && (strBankLocation == strCMLocation))
                        {
                            bHide = false;
                        }
                    }
                    catch (FormatException fe)
                    {
                    }
                }

                dgChecks.Rows[i].Hidden = bHide;
            }

            dgChecks.Cursor = Cursors.WaitCursor;
            dgChecks.UpdateData();
            dgChecks.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Returns null when no UI element lies under the point or when the element found is not
        /// part of a cell, such as a header.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGridCell CellFromPoint(Point pt)
        {
            Infragistics.Win.UltraWinGrid.UltraGridCell cell = null;
            Infragistics.Win.UIElement elem;

            // The point is expected in the grid's client coordinates, since it is resolved against
            // the grid layout's root element.
            elem = dgChecks.DisplayLayout.UIElement.ElementFromPoint(pt);

            if (elem != null)
            {
                cell = elem.GetContext(
                        typeof(Infragistics.Win.UltraWinGrid.UltraGridCell))
                        as Infragistics.Win.UltraWinGrid.UltraGridCell;
            }

            return cell;
        }
    }
}
