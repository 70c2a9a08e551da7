/*
 * Handles events for the dgChecks grid and a few controls on the monthly bank reconciliation form.
 * Matching is done in two right-clicks that share form fields. The first, on an amount, document
 * number, merchant ID or location cell, saves the click point, the amount and the check number,
 * then shows a context menu. A later right-click on CHECK_NUMBER_USER_INPUT writes the saved check
 * number into that row once the user confirms. Other handlers track scrolling, filters and
 * sorting, show or hide the IID columns, check the start date, block edits to some rows, and open
 * a GP cash management transaction window filled from the selected row.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using BankRecStatementImport;

namespace BankRec
{
    public partial class MonthlyBankRec : System.Windows.Forms.Form, ISortOptions, iPrintOptions
    {
        /// <summary>
        /// Right-click only: the action depends on the upper-cased key of the column under the
        /// pointer. Left clicks, and clicks where CellFromPoint finds no cell, do nothing.
        /// </summary>
        private void dgChecks_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            UltraGridCell oCell = CellFromPoint(e.Location);
            if (null != oCell)
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    // Upper-casing lets the case labels match mixed-case grid keys, so "CMTrxNum"
                    // becomes "CMTRXNUM" and "CM Merchant ID" becomes "CM MERCHANT ID".
                    string cellKey = oCell.Column.Key.ToUpper();
                    switch (cellKey)
                    {
                        case "DESCRIPTION":
                            {
                                try
                                {
                                    // Only NotSupportedException is caught here. The dialog gets
                                    // the checkbook, the row's BANK_CODE, the description and
                                    // ID_KEY, with empty strings and zero for its remaining
                                    // arguments.
                                    string strDescription = oCell.Value.ToString();
                                    string strCheckBookID = GetCheckBookId();
                                    string strAcctCode = oCell.Row.Cells["BANK_CODE"].Value.ToString();
                                    // ID_KEY is converted through its string form, so a value of
                                    // 57 becomes "57" and then the int 57.
                                    int nIDKey = System.Convert.ToInt32(oCell.Row.Cells["ID_KEY"].Value.ToString());
                                    frmAccountOverride oDlg = new frmAccountOverride(strCheckBookID, strAcctCode, strDescription, nIDKey, "", "", "", "", 0);
                                    oDlg.ShowDialog();
                                }
                                catch (NotSupportedException)
                                {
                                }
                                break;
                            }
                        case "TRXAMNT":
                        case "CHECK_CLEARED_AMOUNT":
                        case "CMTRXNUM":
                        case "CM MERCHANT ID":
                        case "MERCHANT ID":
                        case "LOCATION":
                        case "CM LOCATION":
                            {
                                // The click point is kept because the menu item handlers run
                                // later. They find the cell again from this point, through
                                // FindPossibleMatches or GetCellCheckNumber.
                                rightClickPoint = e.Location;									// save the point in case user chooses a menu item
                                ctxMenu = new ContextMenu();									// create a new context menu
                                // The document number cell gets a menu with only the
                                // document-number item. The amount, merchant and location cells
                                // get the match items. Both menus end with Exit.
                                if (cellKey != "CMTRXNUM")
                                {
                                    if (cellKey == "TRXAMNT" || cellKey == "CHECK_CLEARED_AMOUNT")
                                    {
                                        try
                                        {
                                            // The amount is kept in dAmountToMatch so the
                                            // CHECK_NUMBER_USER_INPUT branch can compare it with
                                            // the cleared amount. If parsing fails, break leaves
                                            // the switch before Show, so no menu appears.
                                            dAmountToMatch = decimal.Parse(oCell.Row.Cells[cellKey].Value.ToString());
                                        }
                                        catch (FormatException)
                                        {
                                            break;
                                        }
                                        catch (InvalidCastException)
                                        {
                                            break;
                                        }
                                    }
                                    else if (cellKey == "MERCHANT ID" || cellKey == "CM MERCHANT ID")
                                    {
                                        try
                                        {
                                            strMerchantIDToMatch = oCell.Row.Cells[cellKey].Value.ToString();
                                            // An empty merchant ID leaves the switch at once, so
                                            // no menu is shown for that cell.
                                            if (strMerchantIDToMatch.Length == 0)
                                                break;
                                            // This item shares its handler with the location item
                                            // below. The handler passes true for matching on both
                                            // sides.
                                            ctxMenu.MenuItems.Add(new MenuItem("Show Records for IID " + strMerchantIDToMatch + " on Both Sides", new System.EventHandler(toolStripMenuItemMatchBothSides_Click)));
                                        }
                                        catch (FormatException)
                                        {
                                            break;
                                        }
                                    }
                                    else if (cellKey == "LOCATION" || cellKey == "CM LOCATION")
                                    {
                                        try
                                        {
                                            strLocationToMatch = oCell.Row.Cells[cellKey].Value.ToString();
                                            // As with merchant ID, an empty location shows no
                                            // menu.
                                            if (strLocationToMatch.Length == 0)
                                                break;
                                            ctxMenu.MenuItems.Add(new MenuItem("Show Records for Location " + strLocationToMatch + " on Both Sides", new System.EventHandler(toolStripMenuItemMatchBothSides_Click)));
                                        }
                                        catch (FormatException)
                                        {
                                            break;
                                        }
                                    }
                                    // These two items follow any both-sides item. They appear for
                                    // amount, merchant ID and location cells.
                                    ctxMenu.MenuItems.Add(new MenuItem("Show Possible Matches", new System.EventHandler(toolStripMenuItemMatch_Click)));
                                    ctxMenu.MenuItems.Add(new MenuItem("Show All Records", new System.EventHandler(toolStripMenuItemShowAll_Click)));
                                }
                                else
                                {
                                    string strDocNum = "";
                                    try
                                    {
                                        // The value is trimmed and then given one trailing space,
                                        // because the label literal continues straight into "for".
                                        // For example, "  1234" produces "Select Document Number
                                        // 1234 for Matching".
                                        strDocNum = oCell.Value.ToString();
                                        strDocNum = strDocNum.Trim() + " ";
                                        // The amount comes from the same row's TRXAMNT cell, not
                                        // from the clicked document number cell.
                                        dAmountToMatch = decimal.Parse(oCell.Row.Cells["TRXAMNT"].Value.ToString());
                                    }
                                    catch (FormatException)
                                    {
                                        break;
                                    }
                                    catch (InvalidCastException)
                                    {
                                        break;
                                    }
                                    ctxMenu.MenuItems.Add(new MenuItem("Select Document Number " + strDocNum + "for Matching", new System.EventHandler(toolStripMenuItemMatchDocumentNumber_Click)));
                                }
                                // This runs before the menu is shown (a chosen item's Click may run
                                // inside Show), so the check number and amount are captured for a
                                // later CHECK_NUMBER_USER_INPUT click, and "Select Document Number"
                                // then sets its own.
                                if (cellKey == "TRXAMNT")
                                {
                                    // The check number is cleared first, so the row's CMTrxNum is
                                    // only captured when it can be read. If the amount parse after
                                    // it fails, the number just read stays set, but break leaves
                                    // before any menu is shown.
                                    strCheckNumberToMatch = "";
                                    try
                                    {
                                        strCheckNumberToMatch = oCell.Row.Cells["CMTrxNum"].Value.ToString();
                                        dAmountToMatch = decimal.Parse(oCell.Row.Cells["TRXAMNT"].Value.ToString());
                                    }
                                    catch (FormatException)
                                    {
                                        break;
                                    }
                                    catch (InvalidCastException)
                                    {
                                        break;
                                    }
                                }
                                else
                                    strCheckNumberToMatch = "";
                                // Every menu that reaches this point ends with Exit, whose handler
                                // disposes the menu.
                                ctxMenu.MenuItems.Add(new MenuItem("Exit", new System.EventHandler(toolStripMenuItemExit_Click)));
                                // Show takes coordinates relative to dgChecks, and e.Location is
                                // already in grid coordinates.
                                ctxMenu.Show(dgChecks, e.Location);
                                break;
                            }
                        // Second half of matching. Nothing happens unless a check number was
                        // captured by an earlier TRXAMNT right-click or by the "Select Document
                        // Number" item.
                        case "CHECK_NUMBER_USER_INPUT":
                            {
                                if (strCheckNumberToMatch.Length > 0)
                                {
                                    string strExistingCheckNumberMatch = "";
                                    try
                                    {
                                        // see if user has entered a check number, but it is the same as the one being matched
                                        strExistingCheckNumberMatch = oCell.Row.Cells["CHECK_NUMBER_USER_INPUT"].Value.ToString();
                                    }
                                    catch (FormatException)
                                    {
                                    }
                                    catch (InvalidCastException)
                                    {
                                    }
                                    // If the row already holds a number, it is compared with the
                                    // captured one as trimmed text first, then as decimals. So
                                    // "00123" against "123" also counts as already matched.
                                    if (strExistingCheckNumberMatch.Length > 0)
                                    {
                                        if (strExistingCheckNumberMatch.Trim() == strCheckNumberToMatch.Trim())
                                        {
                                            MessageBox.Show("These items are already matched.", ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            break;
                                        }
                                        // If the existing value does not parse, nUserCmTrxNum
                                        // stays zero and no rematch prompt appears. For example,
                                        // an existing "ABC" goes straight on to the amount check.
                                        decimal nUserCmTrxNum = (decimal)0.00;
                                        decimal nOrigCmTrxNum = (decimal)0.00;
                                        try
                                        {
                                            nUserCmTrxNum = decimal.Parse(strExistingCheckNumberMatch);
                                            nOrigCmTrxNum = decimal.Parse(strCheckNumberToMatch);
                                            if (nUserCmTrxNum == nOrigCmTrxNum)
                                            {
                                                MessageBox.Show("These items are already matched.", ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                break;
                                            }
                                        }
                                        catch (FormatException)
                                        {
                                        }
                                        catch (InvalidCastException)
                                        {
                                        }

                                        // A parsed, different, non-zero number asks before it is
                                        // overwritten. Answering No leaves the row unchanged.
                                        if (nUserCmTrxNum != (decimal)0.00)
                                        {
                                            if (MessageBox.Show("This item is already matched with check number " + strExistingCheckNumberMatch + ".\r\n\nDo you want to rematch it with check number " + strCheckNumberToMatch + "?", ConfigValues.AppSignature, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                                                break;
                                        }
                                    }
                                    // verify amounts
                                    decimal dAmountToVerify = (decimal)0.00;
                                    try
                                    {
                                        // A blank or unparsable CHECK_CLEARED_AMOUNT leaves zero
                                        // here, and zero skips the amount comparison entirely.
                                        dAmountToVerify = decimal.Parse(oCell.Row.Cells["CHECK_CLEARED_AMOUNT"].Value.ToString());
                                    }
                                    catch (FormatException)
                                    {
                                    }
                                    catch (InvalidCastException)
                                    {
                                    }
                                    if (dAmountToVerify != (decimal)0.00)
                                    {
                                        // The amount compared is whatever the last TRXAMNT,
                                        // CHECK_CLEARED_AMOUNT or CMTRXNUM right-click stored. For
                                        // example, 100.00 against 99.50 asks for confirmation,
                                        // while equal amounts write without a prompt.
                                        if (dAmountToVerify != dAmountToMatch)
                                        {
                                            if (MessageBox.Show("The amounts of these items (" + dAmountToMatch.ToString("C") + " and " + dAmountToVerify.ToString("C") + ") are not equal.\r\n\nDo you still want to match them?", ConfigValues.AppSignature, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                                                break;
                                        }
                                    }

                                    // write the info to the field
                                    oCell.Row.Cells["CHECK_NUMBER_USER_INPUT"].Value = strCheckNumberToMatch;
                                }
                                break;
                            }
                    } // end switch
                }
            }
        }

        /// <summary>
        /// Records the index of the first row in view after each scroll.
        /// </summary>
        private void dgChecks_AfterRowRegionScroll(object sender, RowScrollRegionEventArgs e)
        {
            firstVisibleRowIndex = e.RowScrollRegion.FirstRow.Index;
        }

        private void dgChecks_AfterRowFilterChanged(object sender, Infragistics.Win.UltraWinGrid.AfterRowFilterChangedEventArgs e)
        {
            // Filtering changes which rows are visible, so the saved scroll position is reset to
            // the top.
            firstVisibleRowIndex = 0;
        }

        /// <summary>
        /// Scans forward from the row after nRow and returns the first row with a non-negative
        /// VisibleIndex, or -1 if none is found. For example, with rows 3 and 4 filtered out, nRow
        /// 2 returns 5, and nRow -1 starts the scan at row 0.
        /// </summary>
        private int GetNextUnfilteredRow(int nRow)
        {
            int nReturnRow = -1;
            nRow++;
            while (nReturnRow == -1 && nRow < dgChecks.Rows.Count)
            {
                if (dgChecks.Rows[nRow].VisibleIndex >= 0)
                {
                    nReturnRow = nRow;
                }
                nRow++;
            }
            return nReturnRow;
        }

        private void toolStripMenuItemMatchBothSides_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Passes true so FindPossibleMatches matches on both sides for the saved merchant ID
            // or location.
            FindPossibleMatches(rightClickPoint, true);
            this.Cursor = Cursors.Default;
        }

        private void toolStripMenuItemMatch_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Same as the both-sides item, but passes false.
            FindPossibleMatches(rightClickPoint, false);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Unhides every row and resets the match state: cellToMatch becomes null, matchOnBothSides
        /// false and lastRowClicked -1. It then calls UpdateData on the grid.
        /// </summary>
        private void toolStripMenuItemShowAll_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            for (int n = 0; n < dgChecks.Rows.Count; n++)
            {
                dgChecks.Rows[n].Hidden = false;
            }
            cellToMatch = null;
            matchOnBothSides = false;
            lastRowClicked = -1;
            dgChecks.UpdateData();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Runs from the CMTRXNUM menu, where the menu code had cleared strCheckNumberToMatch. It
        /// captures the clicked cell's text untrimmed, ready for a later CHECK_NUMBER_USER_INPUT
        /// click.
        /// </summary>
        private void toolStripMenuItemMatchDocumentNumber_Click(object sender, System.EventArgs e)
        {
            // set it to be matched at source
            strCheckNumberToMatch = GetCellCheckNumber(rightClickPoint);
        }

        /// <summary>
        /// Returns the text of the cell at pt. On a format or cast exception it returns an empty
        /// string.
        /// </summary>
        private string GetCellCheckNumber(System.Drawing.Point pt)
        {
            UltraGridCell cell = CellFromPoint(pt);
            string strCheckNumber = "";
            try
            {
                strCheckNumber = cell.Value.ToString();
            }
            catch (FormatException)
            {
            }
            catch (InvalidCastException)
            {
            }
            return strCheckNumber;
        }

        private void toolStripMenuItemExit_Click(object sender, System.EventArgs e)
        {
            // Disposes the menu. This item sets no state.
            ctxMenu.Dispose();
        }

        private void chkShowIIDs_CheckedChanged(object sender, System.EventArgs e)
        {
            // The IID-related columns are shown when the box is checked and hidden when it is not.
            bool hidden = !chkShowIIDs.Checked;
            // This could cause an invalid argument exception when called before the grid is filled
            try
            {
                // The catch swallows any exception. If a column is missing, that column and the
                // ones after it in this list keep their current state.
                dgChecks.DisplayLayout.Bands[0].Columns["CM Merchant ID"].Hidden = hidden;
                dgChecks.DisplayLayout.Bands[0].Columns["CM Location"].Hidden = hidden;
                dgChecks.DisplayLayout.Bands[0].Columns["Merchant ID"].Hidden = hidden;
                dgChecks.DisplayLayout.Bands[0].Columns["Location"].Hidden = hidden;
                dgChecks.DisplayLayout.Bands[0].Columns["Loc"].Hidden = hidden;
                dgChecks.DisplayLayout.Bands[0].Columns["IID"].Hidden = hidden;
            }
            catch
            {
            }
        }

        private void ClearGridFilters()
        {
            // Clears the column filters of band 0 only.
            ColumnFiltersCollection oFilters = dgChecks.DisplayLayout.Bands[0].ColumnFilters;
            oFilters.ClearAllFilters();
        }

        private void btnClearFilters_Click(object sender, System.EventArgs e)
        {
            ClearGridFilters();
        }

        private void dtStartDate_ValueChanged(object sender, System.EventArgs e)
        {
            // The start date may not be later than the CM cut-off date. Reverting sets the value
            // back, which raises this event again, and the first test then returns because the two
            // values are equal.
            if (dtStartDate.Value == m_LastBankRecDate)
                return;
            else if (dtStartDate.Value > dtCMCutOff.Value)
            {
                // revert to last valid date
                dtStartDate.Value = m_LastBankRecDate;
            }
            else
            {
                // save in member variable
                m_LastBankRecDate = dtStartDate.Value;
                // Set on every accepted change, including ones made by code, since this handler
                // cannot tell them apart.
                startDateChangedByHand = true;
            }
        }

        private void dgChecks_BeforeCellUpdate(object sender, Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventArgs e)
        {
            if (e.Cell.Column.Key == "CHECK_NUMBER_USER_INPUT")
            {
                // The check reads the cell's current value before the edit is applied. Any
                // existing value starting with "BU" cancels the update, whatever the new value is.
                if (e.Cell.Row.Cells["CHECK_NUMBER_USER_INPUT"].Value.ToString().StartsWith("BU"))
                {
                    MessageBox.Show("You cannot alter a split transaction", ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    e.Cancel = true;
                }
            }
        }

        private void RememberColumnHeaders()
        {
            // nBands holds the number of columns in band 0.
            int nBands = dgChecks.DisplayLayout.Bands[0].Columns.Count;
            if (columnHeaders == null)
            {
                // The header array is created only once, sized to the column count at that time.
                // Later calls reuse it, then hand it to CommonRoutines with sortedColumns under
                // the "MonthlyBankRec" key.
                columnHeaders = new Infragistics.Win.UltraWinGrid.ColumnHeader[nBands];
            }
            CommonRoutines.RememberColumnHeaders(columnHeaders, sortedColumns
                , "MonthlyBankRec", dgChecks, nBands);
        }

        private void dgChecks_AfterSortChange(object sender, Infragistics.Win.UltraWinGrid.BandEventArgs e)
        {
            // Sort changes made while the saved order is being restored are ignored, so they do
            // not overwrite the saved columns.
            if (bRestoringSortOrder)
                return;
            // Keeps the band's current sorted columns for RememberColumnHeaders.
            sortedColumns = e.Band.SortedColumns;
        }

        private void lblTotalDiff_Click(object sender, EventArgs e)
        {
            // Only the first selected row is used. Any exception from opening the GP window is
            // shown along with its message.
            SelectedRowsCollection rows = dgChecks.Selected.Rows;
            try
            {
                if (rows.Count > 0)
                {
                    OpenGPBankTransactionWindow(rows[0]);
                }
                else
                {
                    MessageBox.Show("Please select at least one row before clicking.");
                }
            }
            catch (Exception ex)
            {

                MessageBox.Show("Please select at least one row before clicking. Error Details: " + ex.Message);
            }
        }
        /// <summary>
        /// Opens the GP CM transaction entry window and fills it. SortDate is used for both the
        /// transaction and posting dates. The window also gets the checkbook, the row's CMTrxNum
        /// and the total difference as the amount.
        /// </summary>
        private void OpenGPBankTransactionWindow(UltraGridRow row)
        {
            GPAddIn.frmCMTransactionEntry.Open();

            string cmTrxNum = string.Empty;
            cmTrxNum = row.Cells["CMTrxNum"].Value.ToString();
            DateTime dt = DateTime.Parse(row.Cells["SortDate"].Value.ToString());

            GPAddIn.frmCMTransactionEntry.CmTransactionEntry.TrxDate.Value = dt;

            decimal curTrxAmount = default(decimal);
            if (txtTotalDiff.Text.Trim() != "")
            {
                // The parentheses are removed and then the first character is dropped. For
                // example, "($12.50)" becomes "$12.50" and then "12.50". The amount is therefore
                // always the size of the difference, and DiffAmnt decides its sign below.
                curTrxAmount = Convert.ToDecimal(txtTotalDiff.Text.ToString().Replace(")", "").Replace("(", "").Remove(0, 1));
            }

            GPAddIn.frmCMTransactionEntry.CmTransactionEntry.PostingDate.Value = dt;
            GPAddIn.frmCMTransactionEntry.CmTransactionEntry.CheckbookId.Value = this.GetCheckBookId();
            // The checkbook is validated straight after it is set, before the other fields are
            // filled.
            GPAddIn.frmCMTransactionEntry.CmTransactionEntry.CheckbookId.RunValidate();
            GPAddIn.frmCMTransactionEntry.CmTransactionEntry.CmTrxNumber.Value = cmTrxNum;

            GPAddIn.frmCMTransactionEntry.CmTransactionEntry.LocalTrxAmount.Value = curTrxAmount;

            string strDescription = row.Cells["Description"].Value.ToString();
            // If the browse procedure returns a row, its paid-to and description values replace
            // the grid's Description. On a SQL error a warning is shown, the grid description is
            // kept and the payee stays empty.
            ReconcileDataSet ds = new ReconcileDataSet();
            string strPaidTo = "";
            try
            {
                data.BANK_REC_CM20200_BROWSE_SP(this.GetCheckBookId(), cmTrxNum, ds);
                if (ds.BANK_REC_CM20200_BROWSE_SP.Rows.Count > 0)
                {
                    strPaidTo = ds.BANK_REC_CM20200_BROWSE_SP.Rows[0]["paidtorcvdfrom"].ToString();
                    strDescription = ds.BANK_REC_CM20200_BROWSE_SP.Rows[0]["DSCRIPTN"].ToString();
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                MessageBox.Show("Database error reading data:  " + ex.Message, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // The description is cut to its first 40 characters before it is assigned.
            if (strDescription.Length > 40) strDescription = strDescription.Substring(0, 40);
            GPAddIn.frmCMTransactionEntry.CmTransactionEntry.Description.Value = strDescription;

            // 3: Receipt
            // 4: Payment
            if (DiffAmnt> 0)
            {
                // A positive DiffAmnt selects type 3 and fills ReceivedFrom. Zero or a negative
                // value goes to the type 4 branch and fills PaidTo, hiding the other field in each
                // case.
                GPAddIn.frmCMTransactionEntry.CmTransactionEntry.LocalType.Value = (Int16)3;
                GPAddIn.frmCMTransactionEntry.CmTransactionEntry.PaidTo.Hide();
                GPAddIn.frmCMTransactionEntry.CmTransactionEntry.ReceivedFrom.Show();
                GPAddIn.frmCMTransactionEntry.CmTransactionEntry.ReceivedFrom.Value = strPaidTo;
                GPAddIn.frmCMTransactionEntry.CmTransactionEntry.ReceivedFrom.RunValidate();

            }
            else
            {
                GPAddIn.frmCMTransactionEntry.CmTransactionEntry.LocalType.Value = (Int16)4;
                GPAddIn.frmCMTransactionEntry.CmTransactionEntry.PaidTo.Show();
                GPAddIn.frmCMTransactionEntry.CmTransactionEntry.ReceivedFrom.Hide();
                GPAddIn.frmCMTransactionEntry.CmTransactionEntry.PaidTo.Value = strPaidTo;
                GPAddIn.frmCMTransactionEntry.CmTransactionEntry.PaidTo.RunValidate();

            }

            GPAddIn.frmCMTransactionEntry.CmTransactionEntry.LocalOption.Value = (Int16)1;

            // The amount is validated last, after the type and payee fields are set.
            GPAddIn.frmCMTransactionEntry.CmTransactionEntry.LocalTrxAmount.RunValidate();
        }
    }
}
