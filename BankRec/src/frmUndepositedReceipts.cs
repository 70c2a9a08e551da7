/*
 * Lists undeposited receipts for a date range in an UltraGrid and lets the user narrow them by
 * receipt type and by grid column filters. It keeps totals for the displayed rows and for the
 * selected rows, and turns the chosen rows into one deposit. Loading queries the receipts, hides
 * rows whose type is missing from a space-separated filter string, and fills the totals; selection
 * changes and the Select All box refill one shared set of selected counts and amounts. Create
 * Deposit starts a worker thread that reads those counts and the grid through the form, writes a
 * deposit header and updates each receipt inside one SQL transaction, posting control changes back
 * with BeginInvoke. While the worker runs, the Close button acts as Cancel: it sets a flag the
 * worker checks before each item and then joins the thread.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using BankRec;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace BankRec
{
    /// <summary>
    /// Form that owns both the receipt grid and the deposit worker. The worker reaches this
    /// instance's controls, its database interface and its selected totals through the object
    /// handed to Thread.Start.
    /// </summary>
    public class frmUndepositedReceipts : Form
    {
        /// <summary>
        /// Static, so layout and sort order remembered on close are restored the next time this
        /// screen opens in the same process.
        /// </summary>
        private static Infragistics.Win.UltraWinGrid.ColumnHeader[] columnHeaders = null;
        /// <summary>
        /// Set by AfterSortChange from the top band's sorted columns. It is passed to
        /// RestoreScreenState on load and to the shared RememberColumnHeaders routine on close, so
        /// a sort chosen in one opening can come back in the next.
        /// </summary>
        private static SortedColumnsCollection sortedColumns = null;

        /// <summary>
        /// Created in the constructor and used for the receipt query, the checkbook ID, the
        /// application parameters, the ledger period check and the deposit writes. The worker
        /// thread reaches it through the form instance.
        /// </summary>
        private DatabaseInterface di;
        /// <summary>
        /// Name of the grid column that GenerateBatchDescription cuts its prefix from. While it is
        /// empty, no batch description is built. It is loaded from the DescriptionSourceField
        /// parameter in Load and replaced by the Configure Batch dialog.
        /// </summary>
        private String strDescriptionSourceField = "";
        /// <summary>
        /// Zero-based character offset into the source column's value where the description prefix
        /// starts. A value at or past the end of the source text gives an empty description.
        /// </summary>
        private int nDescriptionStartPosition = 0;
        /// <summary>
        /// Largest number of characters taken from the source value. Fewer are taken when the value
        /// ends sooner, as the trace in GenerateBatchDescription shows.
        /// </summary>
        private int nDescriptionLength = 5;
        /// <summary>
        /// A space-terminated list of receipt type names. A row shows only when its type followed
        /// by a space appears here. For example, "Cash" looks for "Cash ", which this initial value
        /// lacks.
        /// </summary>
        private String strFilter = "Check Credit Card EFT ";   // Display all except Cash
        /// <summary>
        /// True while the Select All loop runs, so AfterSelectChange does not recompute over it.
        /// </summary>
        private bool bInSelectAll = false;
        /// <summary>
        /// The selected totals are filled by CalculateSelected or the Select All loop and read by
        /// the worker for the deposit header.
        /// </summary>
        private decimal dSelectedAmount;
        private decimal dSelectedCashAmount;
        private decimal dSelectedCheckAmount;
        private decimal dSelectedCreditCardAmount;
        /// <summary>
        /// Counts every included row whatever its type, so it can exceed the sum of the three
        /// per-type counts when a row's type matches none of them. The worker compares its
        /// processed count against this field to tell when the last item has been written.
        /// </summary>
        private int nSelectedItemCount;
        private int nSelectedCashCount;
        private int nSelectedCheckCount;
        private int nSelectedCreditCardCount;
        /// <summary>
        /// Passed by ref to RestoreScreenState. While true, AfterSortChange leaves the saved
        /// sortedColumns alone.
        /// </summary>
        private bool bRestoringSortOrder = false;
        /// <summary>
        /// Worker started by btnCreateDeposit_Click. A cancel from btnClose_Click joins it and then
        /// sets this field back to null.
        /// </summary>
        private Thread thCreateDeposit = null;
        /// <summary>
        /// Set by the Close button while its caption is "&amp;Cancel" and checked by the worker
        /// before each item.
        /// </summary>
        private bool bCancelCreateDeposit = false;

        /// <summary>
        /// Builds the controls before the database interface exists. No query runs until the Load
        /// event.
        /// </summary>
        public frmUndepositedReceipts()
        {
            InitializeComponent();
            di = new DatabaseInterface(); 
        }

        /// <summary>
        /// Runs once when the form loads. It queries the receipts, resets the displayed totals,
        /// restores the saved layout, reads the batch description parameters and finally turns on
        /// All receipt types, in that order.
        /// </summary>
        private void frmUndepositedReceipts_Load(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The end date must be set before RefreshGridData, which queries dtStartDate to
                // dtEndDate. The start date's designer value is 1900-01-01.
                dtEndDate.Value = DateTime.Now;  // Initialize to today's date.
                RefreshGridData();
                // The deposit date is blanked here. CalculateSelected fills it in from the
                // selected rows.
                dtDepositDate.Text = "";
                // Hidden from view, but the deposit process still reads it to identify each
                // receipt.
                dgDeposits.DisplayLayout.Bands[0].Columns["DEX_ROW_ID"].Hidden = true;
                txtAmountSelected.Text = "$0.00";
                txtNumberItemsSelected.Text = "0";
                // These overwrite the per-type totals that CalculateTotals wrote during
                // RefreshGridData above. Checking All at the end of Load fires the row filter
                // handler, which recomputes them for the rows actually loaded.
                txtCashReceipts.Text = "$0.00";
                txtNumberOfCashReceipts.Text = "0";
                txtCheckReceipts.Text = "$0.00";
                txtNumberOfCheckReceipts.Text = "0";
                txtCreditCardReceipts.Text = "$0.00";
                txtNumberOfCreditCardReceipts.Text = "0";
                // Only displayed here. The worker fetches the checkbook ID again itself instead of
                // reading this box.
                txtCheckbookID.Text = di.GetCheckBookId();

                // Restore user's preferences.
                CommonRoutines.RestoreScreenState("frmUndepositedReceipts", columnHeaders,
                                        sortedColumns, dgDeposits, ref bRestoringSortOrder);
                // An empty value leaves batch descriptions empty until Configure Batch supplies a
                // source field.
                strDescriptionSourceField = di.GetAppParameter("DescriptionSourceField");

                try
                {
                    // A non-numeric stored value falls back to 5, the field's initial value.
                    nDescriptionLength = Int32.Parse(di.GetAppParameter("DescriptionLength"));
                }
                catch (FormatException)
                {
                    nDescriptionLength = 5;
                }

                try
                {
                    // A non-numeric stored value falls back to 0.
                    nDescriptionStartPosition = Int32.Parse(di.GetAppParameter("DescriptionStartPosition"));
                }
                catch (FormatException)
                {
                    nDescriptionStartPosition = 0;
                }

                // Set last because it fires chkReceiptTypeAll_CheckedChanged. That refilters the
                // grid and rebuilds the batch description with the parameters just loaded. During
                // RefreshGridData above, strDescriptionSourceField was still empty, so the
                // description came out empty.
                chkReceiptTypeAll.Checked = true;
            }
            finally
            {
                // In finally so the form is activated and the cursor restored even if loading
                // throws.
                Activate();
                this.Cursor = Cursors.Default;
            }
        }

        // Show or hide rows that match the receipt type filter criteria.
        private void HideFilteredRecords()
        {
            String txtType;
            int nDisplayCount = 0;
            // Index of the last row kept visible, or -1 while no row has matched the filter.
            int nRowWithData = -1;

            // Walks every top-level row. For example, with strFilter "Check Cash ", a "Credit
            // Card" row looks for "Credit Card ", finds nothing and is hidden, while a "Cash" row
            // finds "Cash " and stays visible.
            for (int i = 0; i < this.dgDeposits.Rows.Count; i++)
            {
                // The cell text must match a name in the filter exactly, including its case,
                // because Contains compares ordinally.
                txtType = dgDeposits.Rows[i].Cells["Receipt Type"].Value.ToString();
                // The type is matched with a trailing space, the same form the checkbox handlers
                // add and remove.
                if (!strFilter.Contains(txtType + " "))
                {
                    dgDeposits.Rows[i].Hidden = true;
                }
                else
                {
                    // Ends as the last visible row, which supplies the batch description.
                    nRowWithData = i;
                    dgDeposits.Rows[i].Hidden = false;
                    nDisplayCount++;
                }
            }

            // Refresh the grid data.
            dgDeposits.Refresh();

            // Determine whether to enable the Select All checkbox.
            if (nDisplayCount > 0)
            {
                // Select All can be used only while at least one row is visible.
                this.chkSelectAll.Enabled = true;
                if (nRowWithData >= 0)
                    txtBatchDescription.Text = GenerateBatchDescription(dgDeposits.Rows[nRowWithData]);
                else
                    txtBatchDescription.Text = "";                
            }
            else
            {
                this.chkSelectAll.Enabled = false;
                txtBatchDescription.Text = "";                
            }
        }

        /// <summary>
        /// Runs on every change to the grid selection. Unchecking Select All here fires its
        /// handler, which zeroes the selected totals before CalculateSelected refills them below.
        /// </summary>
        private void dgDeposits_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            // The user is selecting rows manually.  Set the Select All checkbox to false
            // to avoid possible unintended results in the edit control.
            chkSelectAll.Checked = false;
            // Enabled by the raw selection count, which can include rows that CalculateSelected
            // later skips because they are not displayed.
            if (dgDeposits.Selected.Rows.Count > 0)
            {
                this.btnCreateDeposit.Enabled = true;
            }
            else
            {
                this.btnCreateDeposit.Enabled = false;
            }

            // The Select All loop tallies its own totals.
            if (!bInSelectAll)
            {
                CalculateSelected();
            }
        }

        /// <summary>
        /// Raised by the grid when a column filter changes. It is also called directly, with null
        /// arguments, after the receipt type filter changes.
        /// </summary>
        private void dgDeposits_AfterRowFilterChanged(object sender, AfterRowFilterChangedEventArgs e)
        {
            // RefreshGridData binds only a DataSet.
            CalculateTotals((DataSet)dgDeposits.DataSource);
            // Selection totals are recomputed too, because a filter change can hide rows that stay
            // selected.
            CalculateSelected();
        }

        /// <summary>
        /// Totals cover rows neither hidden by the type filter nor filtered out by grid column
        /// filters. Amounts and types are read from grid row i itself.
        /// </summary>
        private void CalculateTotals(DataSet ds)
        {
            decimal dTotalAmount = 0;
            decimal dAmount = 0;
            int nRecordCount = 0;
            int nCashCount = 0;
            decimal dCashAmount = 0;
            int nCheckCount = 0;
            decimal dCheckAmount = 0;
            int nCreditCardCount = 0;
            decimal dCreditCardAmount = 0;
            String txtType;

            // The loop runs to the DataSet's row count but reads grid rows by the same index. That
            // relies on the grid having one top-level row per table row, in the same order.
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                // Hidden comes from the receipt type filter, and IsFilteredOut comes from the
                // grid's own column filters, which hide filtered-out rows.
                if (!dgDeposits.Rows[i].Hidden && !dgDeposits.Rows[i].IsFilteredOut)
                {
                    nRecordCount++;
                    // Decimal.Parse uses the current culture. An amount that does not parse throws
                    // out of this method to its caller.
                    dAmount = Decimal.Parse(dgDeposits.Rows[i].Cells["Receipt Amount"].Value.ToString());
                    dTotalAmount += dAmount;
                    txtType = dgDeposits.Rows[i].Cells["Receipt Type"].Value.ToString();
                    // Trimmed and upper-cased, so "check" still counts. Types matching none of the
                    // cases count only in the overall total.
                    switch (txtType.Trim().ToUpper())
                    {
                        case "CHECK":
                            dCheckAmount += dAmount;
                            nCheckCount++;
                            break;
                        case "CASH":
                            dCashAmount += dAmount;
                            nCashCount++;
                            break;
                        case "CREDIT CARD":
                            dCreditCardAmount += dAmount;
                            nCreditCardCount++;
                            break;
                    }
                }
            }

            // For example, two displayed rows of 10.00 Cash and 25.50 Check give a total of
            // $35.50, cash $10.00, check $25.50, one item of each type and two items overall,
            // shown here in a US English culture.
            txtTotalReceipts.Text = dTotalAmount.ToString("C");
            txtCashReceipts.Text = dCashAmount.ToString("C");
            txtCheckReceipts.Text = dCheckAmount.ToString("C");
            txtCreditCardReceipts.Text = dCreditCardAmount.ToString("C");
            txtNumberOfCashReceipts.Text = nCashCount.ToString("N0");
            txtNumberOfCheckReceipts.Text = nCheckCount.ToString("N0");
            txtNumberOfCreditCardReceipts.Text = nCreditCardCount.ToString("N0");
            txtNumberOfItems.Text = nRecordCount.ToString("N0");
        }

        /// <summary>
        /// Recomputes the selected totals from the grid selection, skipping rows not displayed, and
        /// sets the deposit date to the latest GL Post Date among them.
        /// </summary>
        private void CalculateSelected()
        {
            // A live view of the grid's current selection, read row by row below.
            Selected selectedItems = dgDeposits.Selected;
            DateTime dtReceiptDate;
            // MinValue stands for "no post date found" in the deposit date step at the end.
            DateTime dtMaxReceiptDate = DateTime.MinValue;
            decimal dThisAmount;
            String strReceiptType;
            // True until the first displayed selected row is reached. That row supplies the batch
            // description.
            bool bRestoringForState = true;

            // Zeroes the shared totals, so each call is a full recount and not an increment.
            InitializeSelectionCounts();

            for (int i = 0; i < selectedItems.Rows.Count; i++)
            {
                // Looks up the same row in dgDeposits.Rows to check its visibility.
                int nRowIndex = selectedItems.Rows[i].Index;

                if (dgDeposits.Rows[nRowIndex].Hidden || dgDeposits.Rows[nRowIndex].IsFilteredOut)
                    continue;   // Do not include rows that are not currently being displayed.

                // A conversion failure abandons only this row, and the loop goes on to the next
                // selected row.
                try
                {
                    if (bRestoringForState)
                    {
                        if (strDescriptionSourceField.Length > 0)
                        {
                            txtBatchDescription.Text = GenerateBatchDescription(selectedItems.Rows[i]);
                        }
                        bRestoringForState = false;
                    }

                    dThisAmount = Convert.ToDecimal(selectedItems.Rows[i].Cells["Receipt Amount"].Value.ToString());
                    dSelectedAmount += dThisAmount;

                    dtReceiptDate = Convert.ToDateTime(selectedItems.Rows[i].Cells["GL Post Date"].Value.ToString());
                    // Keeps the latest post date seen so far. A later row with the same date
                    // leaves it unchanged.
                    if (dtReceiptDate > dtMaxReceiptDate)
                    {
                        dtMaxReceiptDate = dtReceiptDate;
                    }

                    nSelectedItemCount++;
                    strReceiptType = selectedItems.Rows[i].Cells["Receipt Type"].Value.ToString();
                    // Adds to the per-type totals only when the trimmed, upper-cased type is CASH,
                    // CHECK or CREDIT CARD.
                    CalculateSelectionDetails(dThisAmount, strReceiptType);

                    // Caps the count at 32,767 (Int16.MaxValue), the same limit applied when the
                    // count is passed to CreateDepositRecord.
                    if (nSelectedItemCount >= System.Int16.MaxValue)
                    {
                        MessageBox.Show("You can only select up to " +
                                        System.Int16.MaxValue.ToString("N0") + " items at a time.\r\n\n" +
                                        "You can continue to create a deposit with the items that have been selected.",
                                        ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // Rows after the cap are left out of the totals even though they stay
                        // selected in the grid.
                        break;
                    }
                }
                catch (OverflowException)
                {
                }
                catch (FormatException)
                {
                }
                catch (ArgumentNullException)
                {
                }
            }

            // Writes the recounted fields to the selected-total boxes.
            DisplaySelectionCounts();

            // Set the deposit date to the latest GL Posting Date among the selected elements.
            if (dtMaxReceiptDate != DateTime.MinValue)
            {
                // Reached only when at least one displayed selected row had a post date that
                // converted.
                dtDepositDate.Value = dtMaxReceiptDate;
            }
            else
            {
                // No displayed selected row supplied a post date, so the date box is blanked.
                dtDepositDate.Text = "";
            }
        }

        /// <summary>
        /// Writes the eight shared selected fields to their boxes. It only reads the fields, so
        /// callers must fill them first.
        /// </summary>
        private void DisplaySelectionCounts()
        {
            this.txtAmountSelected.Text = dSelectedAmount.ToString("C");
            this.txtNumberItemsSelected.Text = nSelectedItemCount.ToString("N0");
            txtSelectedCashAmount.Text = dSelectedCashAmount.ToString("C");
            txtSelectedCashItems.Text = nSelectedCashCount.ToString("N0");
            txtSelectedCheckAmount.Text = dSelectedCheckAmount.ToString("C");
            txtSelectedChecks.Text = nSelectedCheckCount.ToString("N0");
            txtSelectedCreditCardAmount.Text = dSelectedCreditCardAmount.ToString("C");
            txtSelectedCreditCards.Text = nSelectedCreditCardCount.ToString("N0");
        }

        /// <summary>
        /// Resets all eight shared selected fields. CalculateSelected and the Select All handler
        /// both call it before recounting.
        /// </summary>
        private void InitializeSelectionCounts()
        {
            dSelectedAmount = 0.0M;
            dSelectedCashAmount = 0.0M;
            dSelectedCheckAmount = 0.0M;
            dSelectedCreditCardAmount = 0.0M;
            nSelectedItemCount = 0;
            nSelectedCashCount = 0;
            nSelectedCheckCount = 0;
            nSelectedCreditCardCount = 0;
        }

        /// <summary>
        /// Types are compared after Trim and ToUpper, so " cash" and "Cash" both count as cash. Any
        /// other type adds nothing here, and its amount shows up only in the overall fields the
        /// caller updates.
        /// </summary>
        private void CalculateSelectionDetails(decimal dThisAmount, String strReceiptType)
        {
            switch (strReceiptType.Trim().ToUpper())
            {
                case "CASH":
                    nSelectedCashCount++;
                    dSelectedCashAmount += dThisAmount;
                    break;
                case "CHECK":
                    nSelectedCheckCount++;
                    dSelectedCheckAmount += dThisAmount;
                    break;
                case "CREDIT CARD":
                    nSelectedCreditCardCount++;
                    dSelectedCreditCardAmount += dThisAmount;
                    break;
            }
        }

        /// <summary>
        /// Checking tallies every displayed row without selecting it in the grid.
        /// ProcessCreateDeposit then walks all grid rows instead of the selection. Unchecking
        /// clears the totals.
        /// </summary>
        private void chkSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            // Set by either catch, so the finally block can show a single message.
            bool bDisplayConversionError = false;
            String txtErrorDescription = "";

            // Clear any prior information when switching states.
            InitializeSelectionCounts();

            bool bCheckBoxValue = chkSelectAll.Checked;
            // The first counted row supplies the batch description, the same rule as in
            // CalculateSelected.
            bool bRestoringForState = true;
            if (!bCheckBoxValue)
            {
                DisplaySelectionCounts();
                // nSelectedItemCount was just reset to 0, so unchecking always disables Create
                // Deposit here. When unchecked from AfterSelectChange, that handler re-enables the
                // button and then recalculates the totals.
                if (nSelectedItemCount == 0)
                {
                    btnCreateDeposit.Enabled = false;
                }
                lblSelectAllPrompt.Visible = false;
            }
            else
            {
                lblSelectAllPrompt.Visible = true;
                this.btnCreateDeposit.Enabled = true;
                bInSelectAll = true;

                // Unhook event handlers while processing.
                dgDeposits.AfterSelectChange -= new AfterSelectChangeEventHandler(dgDeposits_AfterSelectChange);
                dgDeposits.AfterRowFilterChanged -= new AfterRowFilterChangedEventHandler(dgDeposits_AfterRowFilterChanged);

                try
                {
                    this.Cursor = Cursors.WaitCursor;

                    // Walks every grid row, not the selection. Hidden and filtered-out rows are
                    // passed over.
                    for (int i = 0; i < this.dgDeposits.Rows.Count; i++)
                    {
                        String strThisType;
                        decimal dThisAmount = 0.0M;

                        if (!dgDeposits.Rows[i].Hidden && !dgDeposits.Rows[i].IsFilteredOut)
                        {
                            // Perform calculations.
                            dThisAmount = Convert.ToDecimal(this.dgDeposits.Rows[i].Cells["Receipt Amount"].Value.ToString());
                            dSelectedAmount += dThisAmount;
                            nSelectedItemCount++;
                            strThisType = this.dgDeposits.Rows[i].Cells["Receipt Type"].Value.ToString();
                            CalculateSelectionDetails(dThisAmount, strThisType);
                            // Same 32,767-item cap as CalculateSelected. Rows after the break stay
                            // out of the totals.
                            if (nSelectedItemCount >= System.Int16.MaxValue)
                            {
                                MessageBox.Show("You can only select up to " +
                                                System.Int16.MaxValue.ToString("N0") + " items at a time.\r\n\n" +
                                                "You can continue to create a deposit with the items that have been selected.",
                                                ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            }

                            // The first counted row supplies the batch description.
                            if (bRestoringForState)
                            {
                                if (strDescriptionSourceField.Length>0)
                                    txtBatchDescription.Text = GenerateBatchDescription(this.dgDeposits.Rows[i]);
                                bRestoringForState = false;
                            }
                        }

                        // Update the displayed counts every 1,000 rows encountered.
                        if ((i % 1000) == 1)
                        {
                            this.txtAmountSelected.Text = dSelectedAmount.ToString("C");
                            this.txtNumberItemsSelected.Text = nSelectedItemCount.ToString("N0");
                        }

                    }

                    // Update the selected metrics.
                    DisplaySelectionCounts();
                }
                catch (InvalidCastException ex)
                {
                    bDisplayConversionError = true;
                    txtErrorDescription = ex.Message;
                }
                catch (FormatException fe)
                {
                    bDisplayConversionError = true;
                    txtErrorDescription = fe.Message;
                }
                finally
                {
                    // Totals accumulated before the row that failed conversion stay displayed.
                    if (bDisplayConversionError)
                    {
                        MessageBox.Show("Error converting receipt amount to numeric format:  " +
                                        txtErrorDescription, ConfigValues.AppSignature,
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

                // Runs after the finally block, so the flag is cleared and the handlers are hooked
                // back even after a conversion error.
                bInSelectAll = false;
                this.Cursor = Cursors.Default;
                dgDeposits.AfterSelectChange += new AfterSelectChangeEventHandler(dgDeposits_AfterSelectChange);
                dgDeposits.AfterRowFilterChanged += new AfterRowFilterChangedEventHandler(dgDeposits_AfterRowFilterChanged);
            }
        }

        /// <summary>
        /// Only the checked state does any work. Unchecking All leaves strFilter and the three type
        /// boxes as they are.
        /// </summary>
        private void chkReceiptTypeAll_CheckedChanged(object sender, EventArgs e)
        {
            bool bCheckBoxValue = chkReceiptTypeAll.Checked;

            if (bCheckBoxValue)
            {
                // With All checked, these set off ReceiptType_Changed, which skips filtering while
                // All is checked. The filter is set once below instead.
                chkReceiptTypeChecks.Checked = bCheckBoxValue;
                chkReceiptTypeCash.Checked = bCheckBoxValue;
                chkReceiptTypeCreditCard.Checked = bCheckBoxValue;
                // The full list is assigned instead of appended, so checking All again cannot
                // duplicate an entry.
                strFilter = "Cash Check Credit Card ";
                HideFilteredRecords();
                // The handler ignores its arguments.
                dgDeposits_AfterRowFilterChanged(null, null);
                if (dgDeposits.Rows.Count > 0)
                {
                    // Replaces the description that HideFilteredRecords built from the last
                    // visible row.
                    txtBatchDescription.Text = GenerateBatchDescription(dgDeposits.Rows[0]);
                }
                else
                {
                    txtBatchDescription.Text = "";
                }
            }
        }

        /// <summary>
        /// Removes every column filter on the top band.
        /// </summary>
        private void ClearGridFilters()
        {
            ColumnFiltersCollection filters = dgDeposits.DisplayLayout.Bands[0].ColumnFilters;

            filters.ClearAllFilters();
        }

        /// <summary>
        /// Unchecking any type while All is checked clears All first, and All's handler does
        /// nothing on uncheck. For example, with All checked, unchecking Cash turns "Cash Check
        /// Credit Card " into "Check Credit Card ". Checking a type while All is checked changes
        /// nothing.
        /// </summary>
        private void ReceiptType_Changed(CheckBox chkBox, String strFilterText)
        {
            bool bCheckBoxValue = chkBox.Checked;

            if (this.chkReceiptTypeAll.Checked && !bCheckBoxValue)
            {
                this.chkReceiptTypeAll.Checked = false;
            }

            if (!this.chkReceiptTypeAll.Checked)
            {
                if (bCheckBoxValue)
                {
                    // Add the entry to the search string.
                    if (!strFilter.Contains(strFilterText))
                    {
                        strFilter += strFilterText;
                    }
                }
                else
                {
                    // Remove the entry from the search string.
                    if (strFilter.Contains(strFilterText))
                    {
                        // Replace removes every occurrence, so "Check " is dropped in one step
                        // wherever it sits in the list.
                        strFilter = strFilter.Replace(strFilterText, "");
                    }
                }

                // Runs after strFilter changes, so row visibility matches the new list.
                HideFilteredRecords();

                // Reset the Select All total metrics.
                dgDeposits_AfterRowFilterChanged(null, null);
            }
        }

        /// <summary>
        /// Each type box passes its name with a trailing space, the form HideFilteredRecords
        /// searches for.
        /// </summary>
        private void chkReceiptTypeChecks_CheckedChanged(object sender, EventArgs e)
        {
            ReceiptType_Changed(chkReceiptTypeChecks, "Check ");
        }

        private void chkReceiptTypeCash_CheckedChanged(object sender, EventArgs e)
        {
            ReceiptType_Changed(chkReceiptTypeCash, "Cash ");
        }

        private void chkReceiptTypeCreditCard_CheckedChanged(object sender, EventArgs e)
        {
            ReceiptType_Changed(chkReceiptTypeCreditCard, "Credit Card ");
        }

        /// <summary>
        /// Queries again with whatever start and end dates the pickers hold now.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RefreshGridData();
        }

        /// <summary>
        /// Queries receipts between the two picker dates into a new DataSet, binds it, reapplies
        /// the type filter and recalculates totals. It is called on load, by Refresh and, through
        /// BeginInvoke, after a committed deposit.
        /// </summary>
        private void RefreshGridData()
        {
            DataSet ds = new DataSet();

            try
            {
                this.Cursor = Cursors.WaitCursor;
                // GetUndepositedReceipts fills ds in place. Tables[0] is read next, so the call
                // must add at least one table.
                di.GetUndepositedReceipts(dtStartDate.Value, dtEndDate.Value, ds);
                // Every column after the first becomes read-only. Column 0 stays editable, since
                // the grid allows updates.
                for (int i = 1; i < ds.Tables[0].Columns.Count; i++)
                {
                    ds.Tables[0].Columns[i].ReadOnly = true;
                }
                dgDeposits.DataSource = ds;
                // Hiding must come before CalculateTotals, which skips hidden rows.
                HideFilteredRecords();
                CalculateTotals(ds);
                // Only the item count is zeroed here. The other selected fields keep their values
                // until the next recount.
                nSelectedItemCount = 0;
                // The new binding drops any earlier selection, so Create Deposit waits for a new
                // selection or Select All.
                this.btnCreateDeposit.Enabled = false;
                // Clears the progress left by an earlier deposit.
                this.toolStripProgressBar1.Value = 0;
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                // Only SqlException is reported here. The finally block restores the cursor for
                // any exception.
                MessageBox.Show("Database error retrieving undeposited receipts:  " + e.Message,
                    ConfigValues.AppSignature, 
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        // Determine if the GL period is open for the deposit date specified.  Return false
        // if there is a problem checking the setting.
        private bool CheckGLPeriodForDepositDate(DateTime dt)
        {
            bool bErrorCheckingLedgerDate = false;
            String strErrorMessage = "";
            // Starts true, so an open period that raised no error returns true.
            bool bOKToProceed = true;

            try
            {
                // A closed period is reported and blocks the deposit. Exceptions other than the
                // two caught below propagate.
                if (di.IsDatePeriodClosed(dt))
                {
                    MessageBox.Show("The General Ledger period for the deposit date you have entered " +
                                    "is closed.", ConfigValues.AppSignature,
                        MessageBoxButtons.OK);
                    bOKToProceed = false;
                }
            }
            catch (InvalidCastException ex)
            {
                bErrorCheckingLedgerDate = true;
                strErrorMessage = ex.Message;
            }
            catch (SqlException ex)
            {
                bErrorCheckingLedgerDate = true;
                strErrorMessage = ex.Message;
            }
            finally
            {
                if (bErrorCheckingLedgerDate)
                {
                    MessageBox.Show("Unable to determine if the General Ledger period for the deposit " +
                                    "date you have entered is open because of a database error.\r\n\n" +
                                    strErrorMessage, ConfigValues.AppSignature,
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    bOKToProceed = false;  // Be conservative.
                }
            }

            return bOKToProceed;
        }

        // Create a deposit/batch in Dynamics GP and in this MINOZO.
        private void btnCreateDeposit_Click(object sender, EventArgs e)
        {
            // Both buttons stay disabled while the worker runs so a second deposit cannot start
            // over the first.
            this.btnCreateDeposit.Enabled = false;
            this.btnRefresh.Enabled = false;
            // ProcessCreateDeposit matches ParameterizedThreadStart, so the argument to Start
            // arrives as thisPtr.
            thCreateDeposit = new Thread(ProcessCreateDeposit);
            this.btnClose.Text = "&Cancel";
            // The form is passed as thisPtr, and the worker reads controls and totals through it.
            thCreateDeposit.Start(this);
            // Sleep(0) gives up the rest of the UI thread's time slice so the worker can begin.
            System.Threading.Thread.Sleep(0);
        }

        /// <summary>
        /// Runs on the worker thread. It checks the ledger period, opens a connection and
        /// transaction, writes the deposit header from the selected totals, then updates each
        /// receipt under the returned deposit number. It commits only if every update returns 0.
        /// </summary>
        private void ProcessCreateDeposit(object thisPtr)
        {
            bool bErrorCreatingDeposit = false;
            String strErrorMessage = "";
            // Starts at -1, so the rollback branch is taken unless the item loop runs and every
            // update succeeds.
            int nDepositError = -1;
            String strCheckbookId = di.GetCheckBookId();   // Only 1 checkbook is allowed here, so this works.
            // The deposit date is read before the period check so both use the same value.
            DateTime dtEffectiveDate = ((frmUndepositedReceipts)thisPtr).dtDepositDate.Value;
            String strDescription;
            String strNarration;
            int nItemCount;
            // Counts successful item updates. It drives the progress bar, the stop test and the
            // count in the success message.
            int nProcessedCount = 0;

            // The period check runs before any connection is opened, so a closed period creates
            // nothing.
            if (!CheckGLPeriodForDepositDate(dtEffectiveDate))
            {
                // Control changes go through UpdateWindow because this code runs on the worker
                // thread. Create Deposit stays disabled.
                UpdateWindow(delegate
                {
                    ((frmUndepositedReceipts)thisPtr).btnRefresh.Enabled = true;
                    ((frmUndepositedReceipts)thisPtr).btnClose.Text = "&Close";
                });
                return;
            }

            // Create a new connection that we commit or rollback at the end of the process.
            SqlConnection conn = null;
            SqlTransaction trans = null;

            try
            {
                // BeginTransaction needs an open connection, so this call must return one that is
                // already open.
                conn = DatabaseInterface.GetGPCompanyConnection();
                // Every write below passes this connection and transaction, so the header and the
                // item updates commit or roll back together.
                trans = conn.BeginTransaction();

                Selected selectedItems = null;
                // The Select All box picks the source. Unchecked, the loop uses the grid
                // selection; checked, it uses every grid row and skips hidden and filtered ones
                // later.
                if (!((frmUndepositedReceipts)thisPtr).chkSelectAll.Checked)
                {
                    selectedItems = ((frmUndepositedReceipts)thisPtr).dgDeposits.Selected;
                    nItemCount = selectedItems.Rows.Count;
                    System.Diagnostics.Debug.Assert(nItemCount == ((frmUndepositedReceipts)thisPtr).nSelectedItemCount);
                }
                else
                {
                    // Counts all grid rows, displayed or not, so the loop bound can exceed the
                    // number of items written.
                    nItemCount = ((frmUndepositedReceipts)thisPtr).dgDeposits.Rows.Count;
                }

                // The return still passes through the finally block, which closes the connection.
                // The transaction opened above is never committed.
                if (nItemCount == 0)
                {
                    MessageBox.Show("There are no undeposited receipts available for processing",
                                    ConfigValues.AppSignature,
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // The bar's maximum is the loop bound, so under Select All it can exceed the
                // number of items actually written.
                UpdateWindow(delegate
                {
                    ((frmUndepositedReceipts)thisPtr).toolStripProgressBar1.Maximum = nItemCount;
                    ((frmUndepositedReceipts)thisPtr).toolStripProgressBar1.Value = 0;
                });

                // GL Deposit #, deposit date, bank account #, description, #, coll info
                System.Diagnostics.Debug.Assert(((frmUndepositedReceipts)thisPtr).nSelectedItemCount <= Int16.MaxValue);
                // The header totals come from the counts the UI computed, not from the rows this
                // loop processes. The item count is clamped to Int16.MaxValue.
                strDescription = ((frmUndepositedReceipts)thisPtr).di.CreateDepositRecord(conn, trans,
                            ((frmUndepositedReceipts)thisPtr).dSelectedAmount, dtEffectiveDate,
                            Math.Min(((frmUndepositedReceipts)thisPtr).nSelectedItemCount, Int16.MaxValue),
                            ((frmUndepositedReceipts)thisPtr).nSelectedCashCount,
                            ((frmUndepositedReceipts)thisPtr).dSelectedCashAmount,
                            ((frmUndepositedReceipts)thisPtr).nSelectedCheckCount,
                            ((frmUndepositedReceipts)thisPtr).dSelectedCheckAmount,
                            ((frmUndepositedReceipts)thisPtr).nSelectedCreditCardCount,
                            ((frmUndepositedReceipts)thisPtr).dSelectedCreditCardAmount,
                            ((frmUndepositedReceipts)thisPtr).txtBatchDescription.Text,
                            strCheckbookId);
                // An empty string from CreateDepositRecord counts as failure and is rolled back.
                // Otherwise it is used as the deposit number for every item update and in the
                // success message.
                if (strDescription.Length > 0)
                {
                    nDepositError = 0;
                    int nOriginRecord;
                    int i;
                    // Keeps going only while every update so far has returned 0.
                    for (i = 0; i < nItemCount && nDepositError == 0; i++)
                    {
                        // Cancellation is checked before each item. The -1 leads to rollback, and
                        // the "cancelled" message is chosen because btnClose_Click clears
                        // bCancelCreateDeposit only after Join returns.
                        if (bCancelCreateDeposit)
                        {
                            nDepositError = -1;
                            break;
                        }
                        bool bIncludeThisItem = false;
                        UltraGridRow itemRow;
                        // In selection mode, every selected row is included and i indexes
                        // Selected.Rows. In Select All mode, i indexes all grid rows, and rows not
                        // displayed get -1 and are skipped.
                        if (!((frmUndepositedReceipts)thisPtr).chkSelectAll.Checked)
                        {
                            bIncludeThisItem = true;
                            itemRow = selectedItems.Rows[i];
                            // Int32.Parse of DEX_ROW_ID. A FormatException or OverflowException
                            // goes to the catches below, and the finally block rolls the
                            // transaction back.
                            nOriginRecord = Int32.Parse(selectedItems.Rows[i].Cells["DEX_ROW_ID"].Value.ToString());
                        }
                        else
                        {
                            itemRow = ((frmUndepositedReceipts)thisPtr).dgDeposits.Rows[i];
                            // Only include rows that are showing in the display.  The others are filtered out.
                            if (!((frmUndepositedReceipts)thisPtr).dgDeposits.Rows[i].Hidden && 
                                !((frmUndepositedReceipts)thisPtr).dgDeposits.Rows[i].IsFilteredOut)
                            {
                                bIncludeThisItem = true;
                                nOriginRecord = Int32.Parse(((frmUndepositedReceipts)thisPtr).dgDeposits.Rows[i].Cells["DEX_ROW_ID"].Value.ToString());
                            }
                            else
                            {
                                bIncludeThisItem = false;
                                nOriginRecord = -1;
                            }
                        }
                        if (bIncludeThisItem)
                        {
                            // Narration and payer name come from itemRow, the same row whose
                            // DEX_ROW_ID was read.
                            strNarration = itemRow.Cells["Description"].Value.ToString();
                            // An empty receipt description falls back to the batch description
                            // text.
                            if (strNarration.Length==0)
                            {
                                strNarration = txtBatchDescription.Text;
                            }
                            String strPayerName = itemRow.Cells["Received From"].Value.ToString();
                            // A result of 0 means success. Any other value stops the loop and
                            // causes a rollback.
                            nDepositError = ((frmUndepositedReceipts)thisPtr).di.UpdateIndividualDepositRecord(conn, trans, strDescription, nOriginRecord, strNarration, strPayerName);
                            if (nDepositError == 0)
                            {
                                nProcessedCount++;
                                // We need to do this every once in a while to enable the Cancel button an opportunity to gain control.
                                if ((nProcessedCount % 100) == 0)
                                {
                                    // Every 100th success updates the bar. For example, 250 items
                                    // post updates at 100 and 200, and the final value of 250
                                    // comes from the stop branch below.
                                    UpdateWindow(delegate { ((frmUndepositedReceipts)thisPtr).toolStripProgressBar1.Value = nProcessedCount; });
                                    System.Threading.Thread.Sleep(0);
                                }
                            }
                            // The loop ends after a failed update, after 32,767 (Int16.MaxValue)
                            // items, or once the processed count equals nSelectedItemCount. For
                            // example, with 250 items selected it breaks right after the 250th
                            // successful update. Under Select All, nSelectedItemCount counts the
                            // displayed rows, so the break comes after the last displayed row.
                            if (!(nDepositError == 0 && nProcessedCount != System.Int16.MaxValue) || nProcessedCount == ((frmUndepositedReceipts)thisPtr).nSelectedItemCount)
                            {
                                // We are done when we processed the last item.  The Deposit # is valid, so finish up.  Otherwise, 
                                // we hit the limit before we processed the last one so we need to commit what we have so the rest can be done.
                                UpdateWindow(delegate { ((frmUndepositedReceipts)thisPtr).toolStripProgressBar1.Value = nProcessedCount; });
                                break;
                            }
                        }
                    }
                }
                else
                {
                    nDepositError = -1;
                }

                if (nDepositError != 0)
                {
                    // Rollback our transaction.
                    trans.Rollback();
                    // Cleared so the finally block does not roll back a second time.
                    trans = null;

                    // The message depends on the flag at this moment. A -1 from an empty deposit
                    // number or from an item update shows the failure text unless Cancel was also
                    // pressed.
                    if (!((frmUndepositedReceipts)thisPtr).bCancelCreateDeposit)
                    {
                        MessageBox.Show("Unable to create deposit", ConfigValues.AppSignature,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        MessageBox.Show("Deposit creation cancelled.", ConfigValues.AppSignature,
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    // Commit our transaction.
                    try
                    {
                        // If Commit fails, the message is shown and the screen still resets below.
                        trans.Commit();
                        MessageBox.Show("Deposit number " + strDescription + " successfully created.\r\n\n" +
                                        "Number of items included:  " + nProcessedCount,
                                        ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    catch (SqlException se)
                    {
                        MessageBox.Show("Unable to create deposit:  " + se.Message, 
                                ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    // Null after a commit, successful or not, so the outer finally block never
                    // tries to roll it back.
                    trans = null;

                    // Checking All resets the type filter, and unchecking Select All zeroes the
                    // selected totals. Both changes run later, on the UI thread.
                    UpdateWindow(delegate
                    {
                        ((frmUndepositedReceipts)thisPtr).chkReceiptTypeAll.Checked = true;  // Resets the receipt type filter; the grid is reloaded below.
                        ((frmUndepositedReceipts)thisPtr).chkSelectAll.Checked = false;
                    });
                    // Queued after the checkbox changes, and BeginInvoke runs posted calls in
                    // order, so the reload comes after them.
                    UpdateWindow(((frmUndepositedReceipts)thisPtr).RefreshGridData);
                }
            }
            catch (ArgumentNullException ex)
            {
                // Each exception type listed here is reported in the finally block, which also
                // rolls back the transaction if it has not already ended.
                bErrorCreatingDeposit = true;
                strErrorMessage = ex.Message;
            }
            catch (ArgumentException ex)
            {
                bErrorCreatingDeposit = true;
                strErrorMessage = ex.Message;
            }
            catch (FormatException ex)
            {
                bErrorCreatingDeposit = true;
                strErrorMessage = ex.Message;
            }
            catch (InvalidOperationException ex)
            {
                bErrorCreatingDeposit = true;
                strErrorMessage = ex.Message;
            }
            catch (OverflowException ex)
            {
                bErrorCreatingDeposit = true;
                strErrorMessage = ex.Message;
            }
            catch (SqlException ex)
            {
                bErrorCreatingDeposit = true;
                strErrorMessage = ex.Message;
            }
            catch (NotSupportedException ex)
            {
                bErrorCreatingDeposit = true;
                strErrorMessage = ex.Message;
            }
            finally
            {
                if (bErrorCreatingDeposit)
                {
                    MessageBox.Show("An error occurred creating the deposit:  " + strErrorMessage,
                        ConfigValues.AppSignature, 
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // A null transaction means it has already been committed or rolled back.
                    if (trans != null)
                    {
                        trans.Rollback();
                    }
                }

                // Closes the connection on every exit after it was opened, including the early
                // return for zero items.
                if (conn != null)
                {
                    conn.Close();
                }

                // Restores Refresh and the Close caption on every exit. Create Deposit stays
                // disabled until a new selection or Select All enables it again.
                UpdateWindow(delegate
                {
                    ((frmUndepositedReceipts)thisPtr).btnRefresh.Enabled = true;
                    ((frmUndepositedReceipts)thisPtr).btnClose.Text = "&Close";
                });
            }
        }

        /// <summary>
        /// Hands a change of the window's controls from the deposit worker to the window's own
        /// thread. Nothing is changed once the window is closed.
        /// </summary>
        private void UpdateWindow(MethodInvoker update)
        {
            // BeginInvoke needs a window handle to post to, which is why IsHandleCreated is
            // checked first.
            if (IsHandleCreated)
            {
                BeginInvoke(update);
            }
        }

        /// <summary>
        /// One button with two jobs: Cancel while a deposit runs, otherwise save the layout and
        /// close the form.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // The button caption is the state flag. btnCreateDeposit_Click sets it to "&Cancel"
            // and the worker's finally block sets it back.
            if (btnClose.Text != "&Close" && thCreateDeposit != null)
            {                
                // The worker sees this flag only at its next item, so Join blocks the UI thread
                // until that item finishes and the rollback has run.
                bCancelCreateDeposit = true;
                this.Cursor = Cursors.WaitCursor;
                thCreateDeposit.Join();
                this.Cursor = Cursors.Default;
                // The flag is reset after Join so the next deposit does not start out cancelled.
                bCancelCreateDeposit = false;
                thCreateDeposit = null;
                btnClose.Text = "&Close";
            }
            else
            {
                // Captured before Close so the layout is kept for the next opening.
                RememberColumnHeaders();
                Close();
            }
        }

        /// <summary>
        /// The array is allocated once per process, sized to the column count at that time.
        /// </summary>
        private void RememberColumnHeaders()
        {
            int nColumnCount = dgDeposits.DisplayLayout.Bands[0].Columns.Count;

            if (columnHeaders == null)
            {
                columnHeaders = new Infragistics.Win.UltraWinGrid.ColumnHeader[nColumnCount];
            }

            // Hands the static array, the last recorded sort and the grid to the shared routine
            // under this form's name, the same key RestoreScreenState uses on load.
            CommonRoutines.RememberColumnHeaders(columnHeaders, sortedColumns, 
                "frmUndepositedReceipts", dgDeposits, nColumnCount);
        }

        /// <summary>
        /// Skipped while restoring so events raised by the restore itself do not replace the saved
        /// order.
        /// </summary>
        private void dgDeposits_AfterSortChange(object sender, BandEventArgs e)
        {
            if (bRestoringSortOrder)
            {
                // We are restoring saved sort order, so don't need to overwrite.
            }
            else
                sortedColumns = e.Band.SortedColumns;
        }

        /// <summary>
        /// Samples come from the first selected row, or else the first grid row, and are empty if
        /// the grid is empty. On OK the settings are saved as application parameters and the
        /// description is rebuilt.
        /// </summary>
        private void btnConfigureBatch_Click(object sender, EventArgs e)
        {
            // Get values for sample batch description.
            Selected selectedItems = dgDeposits.Selected;
            // The samples stay empty strings when the grid has no rows.
            String txtSampleAuditTrail="", txtSampleReceiptNumber="", txtSampleReceivedFrom="";
            String txtSampleSourceDocumentNumber="", txtSampleDescription="";

            // The first selected row is preferred, even when it is hidden or filtered out.
            if (selectedItems.Rows.Count > 0)
            {
                txtSampleAuditTrail = selectedItems.Rows[0].Cells["Audit Trail"].Value.ToString();
                txtSampleReceiptNumber = selectedItems.Rows[0].Cells["Receipt Number"].Value.ToString();
                txtSampleReceivedFrom = selectedItems.Rows[0].Cells["Received From"].Value.ToString();
                txtSampleSourceDocumentNumber = selectedItems.Rows[0].Cells["Source Document Number"].Value.ToString();
                txtSampleDescription = selectedItems.Rows[0].Cells["Description"].Value.ToString();
            }
            else if (dgDeposits.Rows.Count > 0)
            {
                txtSampleAuditTrail = dgDeposits.Rows[0].Cells["Audit Trail"].Value.ToString();
                txtSampleReceiptNumber = dgDeposits.Rows[0].Cells["Receipt Number"].Value.ToString();
                txtSampleReceivedFrom = dgDeposits.Rows[0].Cells["Received From"].Value.ToString();
                txtSampleSourceDocumentNumber = dgDeposits.Rows[0].Cells["Source Document Number"].Value.ToString();
                txtSampleDescription = dgDeposits.Rows[0].Cells["Description"].Value.ToString();
            }

            // The dialog receives the current settings and the samples. Its three properties are
            // read back only on OK.
            frmConfigureBatch batchDialog = new frmConfigureBatch(
                txtSampleAuditTrail, txtSampleReceiptNumber, txtSampleReceivedFrom,
                txtSampleSourceDocumentNumber, txtSampleDescription,
                strDescriptionSourceField, nDescriptionStartPosition, nDescriptionLength);

            DialogResult result = batchDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                strDescriptionSourceField = batchDialog.DescriptionSourceField;
                nDescriptionStartPosition = batchDialog.DescriptionStartPosition;
                nDescriptionLength = batchDialog.DescriptionLength;

                // Saved as text. Load parses the two numbers back and falls back to their defaults
                // if they no longer parse.
                di.SaveAppParameter("DescriptionSourceField", strDescriptionSourceField);
                di.SaveAppParameter("DescriptionStartPosition", nDescriptionStartPosition.ToString());
                di.SaveAppParameter("DescriptionLength", nDescriptionLength.ToString());

                // Chosen the same way as the sample row above.
                UltraGridRow row=null;
                if (selectedItems.Rows.Count > 0)
                {
                    row = selectedItems.Rows[0];
                }
                else if (dgDeposits.Rows.Count > 0)
                {
                    row = dgDeposits.Rows[0];
                }
                // A null row gives an empty description.
                txtBatchDescription.Text = GenerateBatchDescription(row);
            }
        }

        /// <summary>
        /// For example, a source value "ABCDEFG" with start 0 and length 5 gives "ABCDE-". Check or
        /// Cash adds "CA". Credit Card adds "VM" for Visa or MC and "AX" for American Express or
        /// AX. Any other card name leaves "ABCDE-". A shorter source value uses the characters it
        /// has, and one no longer than start gives an empty description.
        /// </summary>
        private String GenerateBatchDescription(UltraGridRow row)
        {
            String strReceiptType = "";
            String strCreditCardName = "";
            String strDescription = "";

            if (row !=null && strDescriptionSourceField.Length>0)
            {
                // The cell is looked up by the configured column name, so that name must match a
                // grid column.
                String strSourceValue = row.Cells[strDescriptionSourceField].Value.ToString();
                // Trace: the value "AB" with start 0 and length 5 takes Min(5, 2) = 2 characters,
                // giving "AB-".
                if (strSourceValue.Length > nDescriptionStartPosition)
                    strDescription = strSourceValue.Substring(nDescriptionStartPosition,
                                Math.Min(nDescriptionLength, strSourceValue.Length - nDescriptionStartPosition)) + "-";
                // Type and card name are read even when no prefix was built, but they are used
                // only when one was.
                strReceiptType = row.Cells["Receipt Type"].Value.ToString();
                strCreditCardName = row.Cells["Credit Card Type"].Value.ToString();
                if (strDescription.Length > 0)
                {
                    // Matched exactly and case-sensitively, unlike the trimmed, upper-cased
                    // switches used for the totals.
                    switch (strReceiptType)
                    {
                        // Check shares the "CA" suffix with Cash.
                        case "Check":
                        case "Cash":
                            strDescription += "CA";
                            break;
                        case "Credit Card":
                            switch (strCreditCardName)
                            {
                                case "Visa":
                                case "MC":
                                    strDescription += "VM";
                                    break;
                                case "American Express":
                                case "AX":
                                    strDescription += "AX";
                                    break;
                            }
                            break;
                    }
                }
            }

            return strDescription;
        }

        /// <summary>
        /// Disposes the designer's components container. The base Form disposes the grid and the
        /// other controls through its control collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. It creates the controls, places them in group boxes and wires the
        /// grid, checkbox and button events to the handlers above. The grid allows multi-column
        /// sorting, updates, and row filtering that hides filtered-out rows, but no adding or
        /// deleting of rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgDeposits = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.txtCheckbookID = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblSelectAllPrompt = new System.Windows.Forms.Label();
            this.chkSelectAll = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkReceiptTypeCreditCard = new System.Windows.Forms.CheckBox();
            this.chkReceiptTypeCash = new System.Windows.Forms.CheckBox();
            this.chkReceiptTypeChecks = new System.Windows.Forms.CheckBox();
            this.chkReceiptTypeAll = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dtDepositDate = new System.Windows.Forms.DateTimePicker();
            this.lblDepositDate = new System.Windows.Forms.Label();
            this.txtNumberOfCashReceipts = new System.Windows.Forms.TextBox();
            this.txtCashReceipts = new System.Windows.Forms.TextBox();
            this.txtAmountSelected = new System.Windows.Forms.TextBox();
            this.lblAmountSelected = new System.Windows.Forms.Label();
            this.txtTotalReceipts = new System.Windows.Forms.TextBox();
            this.lblTotalReceipts = new System.Windows.Forms.Label();
            this.txtNumberItemsSelected = new System.Windows.Forms.TextBox();
            this.lblNumberOfSelectedItems = new System.Windows.Forms.Label();
            this.txtNumberOfItems = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.dtEndDate = new System.Windows.Forms.DateTimePicker();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.dtStartDate = new System.Windows.Forms.DateTimePicker();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.btnCreateDeposit = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.grpTotals = new System.Windows.Forms.GroupBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtSelectedCashAmount = new System.Windows.Forms.TextBox();
            this.txtSelectedCashItems = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtSelectedCheckAmount = new System.Windows.Forms.TextBox();
            this.txtSelectedChecks = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtNumberOfCheckReceipts = new System.Windows.Forms.TextBox();
            this.txtCheckReceipts = new System.Windows.Forms.TextBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtSelectedCreditCardAmount = new System.Windows.Forms.TextBox();
            this.txtSelectedCreditCards = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtNumberOfCreditCardReceipts = new System.Windows.Forms.TextBox();
            this.txtCreditCardReceipts = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtBatchDescription = new System.Windows.Forms.TextBox();
            this.btnConfigureBatch = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgDeposits)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.grpTotals.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgDeposits
            // 
            this.dgDeposits.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                                    | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dgDeposits.Cursor = System.Windows.Forms.Cursors.Default;
            this.dgDeposits.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.dgDeposits.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.dgDeposits.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.dgDeposits.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.dgDeposits.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dgDeposits.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.HideFilteredOutRows;
            this.dgDeposits.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.SiblingRowsOnly;
            this.dgDeposits.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dgDeposits.DisplayLayout.UseFixedHeaders = true;
            this.dgDeposits.Location = new System.Drawing.Point(26, 219);
            this.dgDeposits.Name = "dgDeposits";
            this.dgDeposits.Size = new System.Drawing.Size(978, 497);
            this.dgDeposits.TabIndex = 5;
            this.dgDeposits.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.dgDeposits_AfterSelectChange);
            this.dgDeposits.AfterSortChange += new Infragistics.Win.UltraWinGrid.BandEventHandler(this.dgDeposits_AfterSortChange);
            this.dgDeposits.AfterRowFilterChanged += new Infragistics.Win.UltraWinGrid.AfterRowFilterChangedEventHandler(this.dgDeposits_AfterRowFilterChanged);
            // 
            // txtCheckbookID
            // 
            this.txtCheckbookID.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                                        | System.Windows.Forms.AnchorStyles.Right;
            this.txtCheckbookID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCheckbookID.Location = new System.Drawing.Point(408, 0);
            this.txtCheckbookID.Name = "txtCheckbookID";
            this.txtCheckbookID.ReadOnly = true;
            this.txtCheckbookID.Size = new System.Drawing.Size(200, 20);
            this.txtCheckbookID.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.Location = new System.Drawing.Point(23, 50);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(91, 23);
            this.btnClose.TabIndex = 12;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblSelectAllPrompt);
            this.groupBox1.Controls.Add(this.chkSelectAll);
            this.groupBox1.Location = new System.Drawing.Point(26, 160);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(278, 53);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // lblSelectAllPrompt
            // 
            this.lblSelectAllPrompt.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSelectAllPrompt.ForeColor = System.Drawing.Color.Crimson;
            this.lblSelectAllPrompt.Location = new System.Drawing.Point(96, 8);
            this.lblSelectAllPrompt.Name = "lblSelectAllPrompt";
            this.lblSelectAllPrompt.Size = new System.Drawing.Size(152, 42);
            this.lblSelectAllPrompt.TabIndex = 1;
            this.lblSelectAllPrompt.Text = "All items in the grid will be included when you create a deposit.";
            this.lblSelectAllPrompt.Visible = false;
            // 
            // chkSelectAll
            // 
            this.chkSelectAll.AutoSize = true;
            this.chkSelectAll.Location = new System.Drawing.Point(20, 21);
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.Size = new System.Drawing.Size(70, 17);
            this.chkSelectAll.TabIndex = 0;
            this.chkSelectAll.Text = "&Select All";
            this.chkSelectAll.UseVisualStyleBackColor = true;
            this.chkSelectAll.CheckedChanged += new System.EventHandler(this.chkSelectAll_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chkReceiptTypeCreditCard);
            this.groupBox2.Controls.Add(this.chkReceiptTypeCash);
            this.groupBox2.Controls.Add(this.chkReceiptTypeChecks);
            this.groupBox2.Controls.Add(this.chkReceiptTypeAll);
            this.groupBox2.Location = new System.Drawing.Point(310, 160);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(297, 53);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Include Receipt Types";
            // 
            // chkReceiptTypeCreditCard
            // 
            this.chkReceiptTypeCreditCard.AutoSize = true;
            this.chkReceiptTypeCreditCard.Location = new System.Drawing.Point(210, 21);
            this.chkReceiptTypeCreditCard.Name = "chkReceiptTypeCreditCard";
            this.chkReceiptTypeCreditCard.Size = new System.Drawing.Size(78, 17);
            this.chkReceiptTypeCreditCard.TabIndex = 3;
            this.chkReceiptTypeCreditCard.Text = "Credi&t Card";
            this.chkReceiptTypeCreditCard.UseVisualStyleBackColor = true;
            this.chkReceiptTypeCreditCard.CheckedChanged += new System.EventHandler(this.chkReceiptTypeCreditCard_CheckedChanged);
            // 
            // chkReceiptTypeCash
            // 
            this.chkReceiptTypeCash.AutoSize = true;
            this.chkReceiptTypeCash.Location = new System.Drawing.Point(150, 21);
            this.chkReceiptTypeCash.Name = "chkReceiptTypeCash";
            this.chkReceiptTypeCash.Size = new System.Drawing.Size(50, 17);
            this.chkReceiptTypeCash.TabIndex = 2;
            this.chkReceiptTypeCash.Text = "Ca&sh";
            this.chkReceiptTypeCash.UseVisualStyleBackColor = true;
            this.chkReceiptTypeCash.CheckedChanged += new System.EventHandler(this.chkReceiptTypeCash_CheckedChanged);
            // 
            // chkReceiptTypeChecks
            // 
            this.chkReceiptTypeChecks.AutoSize = true;
            this.chkReceiptTypeChecks.Location = new System.Drawing.Point(78, 21);
            this.chkReceiptTypeChecks.Name = "chkReceiptTypeChecks";
            this.chkReceiptTypeChecks.Size = new System.Drawing.Size(62, 17);
            this.chkReceiptTypeChecks.TabIndex = 1;
            this.chkReceiptTypeChecks.Text = "C&hecks";
            this.chkReceiptTypeChecks.UseVisualStyleBackColor = true;
            this.chkReceiptTypeChecks.CheckedChanged += new System.EventHandler(this.chkReceiptTypeChecks_CheckedChanged);
            // 
            // chkReceiptTypeAll
            // 
            this.chkReceiptTypeAll.AutoSize = true;
            this.chkReceiptTypeAll.Location = new System.Drawing.Point(20, 21);
            this.chkReceiptTypeAll.Name = "chkReceiptTypeAll";
            this.chkReceiptTypeAll.Size = new System.Drawing.Size(37, 17);
            this.chkReceiptTypeAll.TabIndex = 0;
            this.chkReceiptTypeAll.Text = "&All";
            this.chkReceiptTypeAll.UseVisualStyleBackColor = true;
            this.chkReceiptTypeAll.CheckedChanged += new System.EventHandler(this.chkReceiptTypeAll_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                                   | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox3.Controls.Add(this.btnConfigureBatch);
            this.groupBox3.Controls.Add(this.txtBatchDescription);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.dtDepositDate);
            this.groupBox3.Controls.Add(this.lblDepositDate);
            this.groupBox3.Location = new System.Drawing.Point(26, 19);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(847, 141);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            // 
            // dtDepositDate
            // 
            this.dtDepositDate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.dtDepositDate.CustomFormat = "MM/dd/yyyy";
            this.dtDepositDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtDepositDate.Location = new System.Drawing.Point(727, 74);
            this.dtDepositDate.MaxDate = new System.DateTime(2200, 12, 31, 0, 0, 0, 0);
            this.dtDepositDate.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtDepositDate.Name = "dtDepositDate";
            this.dtDepositDate.Size = new System.Drawing.Size(112, 20);
            this.dtDepositDate.TabIndex = 6;
            this.dtDepositDate.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            // 
            // lblDepositDate
            // 
            this.lblDepositDate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDepositDate.Location = new System.Drawing.Point(724, 59);
            this.lblDepositDate.Name = "lblDepositDate";
            this.lblDepositDate.Size = new System.Drawing.Size(82, 18);
            this.lblDepositDate.TabIndex = 5;
            this.lblDepositDate.Text = "Deposit Date";
            // 
            // txtNumberOfCashReceipts
            // 
            this.txtNumberOfCashReceipts.Location = new System.Drawing.Point(111, 19);
            this.txtNumberOfCashReceipts.Name = "txtNumberOfCashReceipts";
            this.txtNumberOfCashReceipts.ReadOnly = true;
            this.txtNumberOfCashReceipts.Size = new System.Drawing.Size(51, 20);
            this.txtNumberOfCashReceipts.TabIndex = 16;
            this.txtNumberOfCashReceipts.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtCashReceipts
            // 
            this.txtCashReceipts.Location = new System.Drawing.Point(71, 47);
            this.txtCashReceipts.Name = "txtCashReceipts";
            this.txtCashReceipts.ReadOnly = true;
            this.txtCashReceipts.Size = new System.Drawing.Size(91, 20);
            this.txtCashReceipts.TabIndex = 11;
            this.txtCashReceipts.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtAmountSelected
            // 
            this.txtAmountSelected.Location = new System.Drawing.Point(71, 105);
            this.txtAmountSelected.Name = "txtAmountSelected";
            this.txtAmountSelected.ReadOnly = true;
            this.txtAmountSelected.Size = new System.Drawing.Size(91, 20);
            this.txtAmountSelected.TabIndex = 7;
            this.txtAmountSelected.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblAmountSelected
            // 
            this.lblAmountSelected.AutoSize = true;
            this.lblAmountSelected.Location = new System.Drawing.Point(13, 104);
            this.lblAmountSelected.Name = "lblAmountSelected";
            this.lblAmountSelected.Size = new System.Drawing.Size(43, 13);
            this.lblAmountSelected.TabIndex = 6;
            this.lblAmountSelected.Text = "Amount";
            // 
            // txtTotalReceipts
            // 
            this.txtTotalReceipts.Location = new System.Drawing.Point(71, 47);
            this.txtTotalReceipts.Name = "txtTotalReceipts";
            this.txtTotalReceipts.ReadOnly = true;
            this.txtTotalReceipts.Size = new System.Drawing.Size(91, 20);
            this.txtTotalReceipts.TabIndex = 9;
            this.txtTotalReceipts.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTotalReceipts
            // 
            this.lblTotalReceipts.AutoSize = true;
            this.lblTotalReceipts.Location = new System.Drawing.Point(13, 46);
            this.lblTotalReceipts.Name = "lblTotalReceipts";
            this.lblTotalReceipts.Size = new System.Drawing.Size(43, 13);
            this.lblTotalReceipts.TabIndex = 8;
            this.lblTotalReceipts.Text = "Amount";
            // 
            // txtNumberItemsSelected
            // 
            this.txtNumberItemsSelected.Location = new System.Drawing.Point(112, 75);
            this.txtNumberItemsSelected.Name = "txtNumberItemsSelected";
            this.txtNumberItemsSelected.ReadOnly = true;
            this.txtNumberItemsSelected.Size = new System.Drawing.Size(50, 20);
            this.txtNumberItemsSelected.TabIndex = 3;
            this.txtNumberItemsSelected.Text = "0";
            this.txtNumberItemsSelected.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblNumberOfSelectedItems
            // 
            this.lblNumberOfSelectedItems.AutoSize = true;
            this.lblNumberOfSelectedItems.Location = new System.Drawing.Point(13, 78);
            this.lblNumberOfSelectedItems.Name = "lblNumberOfSelectedItems";
            this.lblNumberOfSelectedItems.Size = new System.Drawing.Size(99, 13);
            this.lblNumberOfSelectedItems.TabIndex = 2;
            this.lblNumberOfSelectedItems.Text = "# of Selected Items";
            // 
            // txtNumberOfItems
            // 
            this.txtNumberOfItems.Location = new System.Drawing.Point(111, 19);
            this.txtNumberOfItems.Name = "txtNumberOfItems";
            this.txtNumberOfItems.ReadOnly = true;
            this.txtNumberOfItems.Size = new System.Drawing.Size(51, 20);
            this.txtNumberOfItems.TabIndex = 5;
            this.txtNumberOfItems.Text = "0";
            this.txtNumberOfItems.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "# of Items";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btnRefresh);
            this.groupBox4.Controls.Add(this.dtEndDate);
            this.groupBox4.Controls.Add(this.lblEndDate);
            this.groupBox4.Controls.Add(this.dtStartDate);
            this.groupBox4.Controls.Add(this.lblStartDate);
            this.groupBox4.Location = new System.Drawing.Point(613, 160);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(390, 53);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Date Range";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(296, 17);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 4;
            this.btnRefresh.Text = "&Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // dtEndDate
            // 
            this.dtEndDate.CustomFormat = "MM/dd/yyyy";
            this.dtEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEndDate.Location = new System.Drawing.Point(195, 18);
            this.dtEndDate.MaxDate = new System.DateTime(2200, 12, 31, 0, 0, 0, 0);
            this.dtEndDate.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtEndDate.Name = "dtEndDate";
            this.dtEndDate.Size = new System.Drawing.Size(88, 20);
            this.dtEndDate.TabIndex = 3;
            // 
            // lblEndDate
            // 
            this.lblEndDate.Location = new System.Drawing.Point(160, 20);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(34, 16);
            this.lblEndDate.TabIndex = 2;
            this.lblEndDate.Text = "End";
            // 
            // dtStartDate
            // 
            this.dtStartDate.CustomFormat = "MM/dd/yyyy";
            this.dtStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStartDate.Location = new System.Drawing.Point(59, 18);
            this.dtStartDate.MaxDate = new System.DateTime(2200, 12, 31, 0, 0, 0, 0);
            this.dtStartDate.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtStartDate.Name = "dtStartDate";
            this.dtStartDate.Size = new System.Drawing.Size(88, 20);
            this.dtStartDate.TabIndex = 1;
            this.dtStartDate.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            // 
            // lblStartDate
            // 
            this.lblStartDate.Location = new System.Drawing.Point(18, 20);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(38, 16);
            this.lblStartDate.TabIndex = 0;
            this.lblStartDate.Text = "Start";
            // 
            // btnCreateDeposit
            // 
            this.btnCreateDeposit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnCreateDeposit.Enabled = false;
            this.btnCreateDeposit.Location = new System.Drawing.Point(23, 13);
            this.btnCreateDeposit.Name = "btnCreateDeposit";
            this.btnCreateDeposit.Size = new System.Drawing.Size(91, 22);
            this.btnCreateDeposit.TabIndex = 11;
            this.btnCreateDeposit.Text = "Create &Deposit";
            this.btnCreateDeposit.UseVisualStyleBackColor = true;
            this.btnCreateDeposit.Click += new System.EventHandler(this.btnCreateDeposit_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox5.Controls.Add(this.btnCreateDeposit);
            this.groupBox5.Controls.Add(this.btnClose);
            this.groupBox5.Location = new System.Drawing.Point(870, 19);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(133, 141);
            this.groupBox5.TabIndex = 1;
            this.groupBox5.TabStop = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBar1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 719);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1016, 22);
            this.statusStrip1.TabIndex = 6;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.ForeColor = System.Drawing.Color.Crimson;
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(500, 16);
            this.toolStripProgressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // grpTotals
            // 
            this.grpTotals.Controls.Add(this.txtNumberItemsSelected);
            this.grpTotals.Controls.Add(this.lblTotalReceipts);
            this.grpTotals.Controls.Add(this.lblNumberOfSelectedItems);
            this.grpTotals.Controls.Add(this.label1);
            this.grpTotals.Controls.Add(this.txtAmountSelected);
            this.grpTotals.Controls.Add(this.lblAmountSelected);
            this.grpTotals.Controls.Add(this.txtNumberOfItems);
            this.grpTotals.Controls.Add(this.txtTotalReceipts);
            this.grpTotals.Location = new System.Drawing.Point(26, 19);
            this.grpTotals.Name = "grpTotals";
            this.grpTotals.Size = new System.Drawing.Size(174, 141);
            this.grpTotals.TabIndex = 19;
            this.grpTotals.TabStop = false;
            this.grpTotals.Text = "Total Receipts";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label5);
            this.groupBox6.Controls.Add(this.txtSelectedCashAmount);
            this.groupBox6.Controls.Add(this.txtSelectedCashItems);
            this.groupBox6.Controls.Add(this.label4);
            this.groupBox6.Controls.Add(this.label3);
            this.groupBox6.Controls.Add(this.label2);
            this.groupBox6.Controls.Add(this.txtNumberOfCashReceipts);
            this.groupBox6.Controls.Add(this.txtCashReceipts);
            this.groupBox6.Location = new System.Drawing.Point(199, 19);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(174, 141);
            this.groupBox6.TabIndex = 20;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Cash Receipts";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 104);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(43, 13);
            this.label5.TabIndex = 18;
            this.label5.Text = "Amount";
            // 
            // txtSelectedCashAmount
            // 
            this.txtSelectedCashAmount.Location = new System.Drawing.Point(71, 105);
            this.txtSelectedCashAmount.Name = "txtSelectedCashAmount";
            this.txtSelectedCashAmount.ReadOnly = true;
            this.txtSelectedCashAmount.Size = new System.Drawing.Size(91, 20);
            this.txtSelectedCashAmount.TabIndex = 19;
            this.txtSelectedCashAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtSelectedCashItems
            // 
            this.txtSelectedCashItems.Location = new System.Drawing.Point(112, 75);
            this.txtSelectedCashItems.Name = "txtSelectedCashItems";
            this.txtSelectedCashItems.ReadOnly = true;
            this.txtSelectedCashItems.Size = new System.Drawing.Size(50, 20);
            this.txtSelectedCashItems.TabIndex = 17;
            this.txtSelectedCashItems.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 78);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(99, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "# of Selected Items";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 46);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(43, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Amount";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "# of Items";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.label6);
            this.groupBox7.Controls.Add(this.txtSelectedCheckAmount);
            this.groupBox7.Controls.Add(this.txtSelectedChecks);
            this.groupBox7.Controls.Add(this.label7);
            this.groupBox7.Controls.Add(this.label8);
            this.groupBox7.Controls.Add(this.label9);
            this.groupBox7.Controls.Add(this.txtNumberOfCheckReceipts);
            this.groupBox7.Controls.Add(this.txtCheckReceipts);
            this.groupBox7.Location = new System.Drawing.Point(372, 19);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(174, 141);
            this.groupBox7.TabIndex = 21;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Checks";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(13, 104);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(43, 13);
            this.label6.TabIndex = 18;
            this.label6.Text = "Amount";
            // 
            // txtSelectedCheckAmount
            // 
            this.txtSelectedCheckAmount.Location = new System.Drawing.Point(71, 105);
            this.txtSelectedCheckAmount.Name = "txtSelectedCheckAmount";
            this.txtSelectedCheckAmount.ReadOnly = true;
            this.txtSelectedCheckAmount.Size = new System.Drawing.Size(91, 20);
            this.txtSelectedCheckAmount.TabIndex = 19;
            this.txtSelectedCheckAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtSelectedChecks
            // 
            this.txtSelectedChecks.Location = new System.Drawing.Point(112, 75);
            this.txtSelectedChecks.Name = "txtSelectedChecks";
            this.txtSelectedChecks.ReadOnly = true;
            this.txtSelectedChecks.Size = new System.Drawing.Size(50, 20);
            this.txtSelectedChecks.TabIndex = 17;
            this.txtSelectedChecks.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(13, 78);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(99, 13);
            this.label7.TabIndex = 10;
            this.label7.Text = "# of Selected Items";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(13, 46);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(43, 13);
            this.label8.TabIndex = 10;
            this.label8.Text = "Amount";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(13, 20);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(54, 13);
            this.label9.TabIndex = 10;
            this.label9.Text = "# of Items";
            // 
            // txtNumberOfCheckReceipts
            // 
            this.txtNumberOfCheckReceipts.Location = new System.Drawing.Point(111, 19);
            this.txtNumberOfCheckReceipts.Name = "txtNumberOfCheckReceipts";
            this.txtNumberOfCheckReceipts.ReadOnly = true;
            this.txtNumberOfCheckReceipts.Size = new System.Drawing.Size(51, 20);
            this.txtNumberOfCheckReceipts.TabIndex = 16;
            this.txtNumberOfCheckReceipts.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtCheckReceipts
            // 
            this.txtCheckReceipts.Location = new System.Drawing.Point(71, 47);
            this.txtCheckReceipts.Name = "txtCheckReceipts";
            this.txtCheckReceipts.ReadOnly = true;
            this.txtCheckReceipts.Size = new System.Drawing.Size(91, 20);
            this.txtCheckReceipts.TabIndex = 11;
            this.txtCheckReceipts.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.label10);
            this.groupBox8.Controls.Add(this.txtSelectedCreditCardAmount);
            this.groupBox8.Controls.Add(this.txtSelectedCreditCards);
            this.groupBox8.Controls.Add(this.label11);
            this.groupBox8.Controls.Add(this.label12);
            this.groupBox8.Controls.Add(this.label13);
            this.groupBox8.Controls.Add(this.txtNumberOfCreditCardReceipts);
            this.groupBox8.Controls.Add(this.txtCreditCardReceipts);
            this.groupBox8.Location = new System.Drawing.Point(545, 19);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(174, 141);
            this.groupBox8.TabIndex = 22;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Credit Card Payments";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(13, 104);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(43, 13);
            this.label10.TabIndex = 18;
            this.label10.Text = "Amount";
            // 
            // txtSelectedCreditCardAmount
            // 
            this.txtSelectedCreditCardAmount.Location = new System.Drawing.Point(71, 105);
            this.txtSelectedCreditCardAmount.Name = "txtSelectedCreditCardAmount";
            this.txtSelectedCreditCardAmount.ReadOnly = true;
            this.txtSelectedCreditCardAmount.Size = new System.Drawing.Size(91, 20);
            this.txtSelectedCreditCardAmount.TabIndex = 19;
            this.txtSelectedCreditCardAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtSelectedCreditCards
            // 
            this.txtSelectedCreditCards.Location = new System.Drawing.Point(112, 75);
            this.txtSelectedCreditCards.Name = "txtSelectedCreditCards";
            this.txtSelectedCreditCards.ReadOnly = true;
            this.txtSelectedCreditCards.Size = new System.Drawing.Size(50, 20);
            this.txtSelectedCreditCards.TabIndex = 17;
            this.txtSelectedCreditCards.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(13, 78);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(99, 13);
            this.label11.TabIndex = 10;
            this.label11.Text = "# of Selected Items";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(13, 46);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(43, 13);
            this.label12.TabIndex = 10;
            this.label12.Text = "Amount";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(13, 20);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(54, 13);
            this.label13.TabIndex = 10;
            this.label13.Text = "# of Items";
            // 
            // txtNumberOfCreditCardReceipts
            // 
            this.txtNumberOfCreditCardReceipts.Location = new System.Drawing.Point(111, 19);
            this.txtNumberOfCreditCardReceipts.Name = "txtNumberOfCreditCardReceipts";
            this.txtNumberOfCreditCardReceipts.ReadOnly = true;
            this.txtNumberOfCreditCardReceipts.Size = new System.Drawing.Size(51, 20);
            this.txtNumberOfCreditCardReceipts.TabIndex = 16;
            this.txtNumberOfCreditCardReceipts.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtCreditCardReceipts
            // 
            this.txtCreditCardReceipts.Location = new System.Drawing.Point(71, 47);
            this.txtCreditCardReceipts.Name = "txtCreditCardReceipts";
            this.txtCreditCardReceipts.ReadOnly = true;
            this.txtCreditCardReceipts.Size = new System.Drawing.Size(91, 20);
            this.txtCreditCardReceipts.TabIndex = 11;
            this.txtCreditCardReceipts.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label14
            // 
            this.label14.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(727, 17);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(91, 13);
            this.label14.TabIndex = 7;
            this.label14.Text = "Batch Description";
            // 
            // txtBatchDescription
            // 
            this.txtBatchDescription.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.txtBatchDescription.Location = new System.Drawing.Point(727, 32);
            this.txtBatchDescription.Name = "txtBatchDescription";
            this.txtBatchDescription.Size = new System.Drawing.Size(100, 20);
            this.txtBatchDescription.TabIndex = 8;
            // 
            // btnConfigureBatch
            // 
            this.btnConfigureBatch.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnConfigureBatch.Location = new System.Drawing.Point(727, 110);
            this.btnConfigureBatch.Name = "btnConfigureBatch";
            this.btnConfigureBatch.Size = new System.Drawing.Size(111, 23);
            this.btnConfigureBatch.TabIndex = 9;
            this.btnConfigureBatch.Text = "Configure Batch...";
            this.btnConfigureBatch.UseVisualStyleBackColor = true;
            this.btnConfigureBatch.Click += new System.EventHandler(this.btnConfigureBatch_Click);
            // 
            // frmUndepositedReceipts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 741);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.grpTotals);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.dgDeposits);
            this.Controls.Add(this.txtCheckbookID);
            this.Name = "frmUndepositedReceipts";
            this.Text = "Undeposited Receipts";
            this.Load += new System.EventHandler(this.frmUndepositedReceipts_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgDeposits)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.grpTotals.ResumeLayout(false);
            this.grpTotals.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Stays null because InitializeComponent adds nothing to it, so Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The receipt grid. Its first band shows the first table of the bound DataSet, and its
        /// columns are looked up by header names such as "Receipt Amount" and "DEX_ROW_ID".
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid dgDeposits;
        /// <summary>
        /// Read-only display of the checkbook ID loaded in Load.
        /// </summary>
        private System.Windows.Forms.TextBox txtCheckbookID;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Read by the worker to choose between the selection and all grid rows.
        /// </summary>
        private System.Windows.Forms.CheckBox chkSelectAll;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Each type box adds or removes its name in strFilter through ReceiptType_Changed.
        /// </summary>
        private System.Windows.Forms.CheckBox chkReceiptTypeChecks;
        /// <summary>
        /// Checking it sets all three type boxes and the full filter. It is cleared when any type
        /// box is unchecked.
        /// </summary>
        private System.Windows.Forms.CheckBox chkReceiptTypeAll;
        private System.Windows.Forms.CheckBox chkReceiptTypeCash;
        private System.Windows.Forms.CheckBox chkReceiptTypeCreditCard;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtAmountSelected;
        private System.Windows.Forms.Label lblAmountSelected;
        private System.Windows.Forms.TextBox txtTotalReceipts;
        private System.Windows.Forms.Label lblTotalReceipts;
        private System.Windows.Forms.TextBox txtNumberItemsSelected;
        private System.Windows.Forms.Label lblNumberOfSelectedItems;
        private System.Windows.Forms.TextBox txtNumberOfItems;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.DateTimePicker dtEndDate;
        private System.Windows.Forms.Label lblEndDate;
        /// <summary>
        /// Start and end of the receipt query range that RefreshGridData reads.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtStartDate;
        private System.Windows.Forms.Label lblStartDate;
        /// <summary>
        /// Enabled by a selection or by Select All, and disabled while a deposit runs.
        /// </summary>
        private System.Windows.Forms.Button btnCreateDeposit;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.GroupBox groupBox5;
        /// <summary>
        /// Deposit date for the header and the period check. CalculateSelected sets it to the
        /// latest selected post date.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtDepositDate;
        private System.Windows.Forms.Label lblDepositDate;
        /// <summary>
        /// Visible only while Select All is checked.
        /// </summary>
        private System.Windows.Forms.Label lblSelectAllPrompt;
        private System.Windows.Forms.StatusStrip statusStrip1;
        /// <summary>
        /// Shows the deposit loop's progress, updated from the worker through UpdateWindow.
        /// </summary>
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.TextBox txtCashReceipts;
        private System.Windows.Forms.TextBox txtNumberOfCashReceipts;
        private System.Windows.Forms.GroupBox grpTotals;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtSelectedCashAmount;
        private System.Windows.Forms.TextBox txtSelectedCashItems;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtSelectedCheckAmount;
        private System.Windows.Forms.TextBox txtSelectedChecks;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtNumberOfCheckReceipts;
        private System.Windows.Forms.TextBox txtCheckReceipts;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtSelectedCreditCardAmount;
        private System.Windows.Forms.TextBox txtSelectedCreditCards;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtNumberOfCreditCardReceipts;
        private System.Windows.Forms.TextBox txtCreditCardReceipts;
        /// <summary>
        /// Editable, so whatever the user types is what CreateDepositRecord receives. It is also
        /// the fallback narration for items without a description.
        /// </summary>
        private System.Windows.Forms.TextBox txtBatchDescription;
        private System.Windows.Forms.Label label14;
        /// <summary>
        /// Opens the dialog that sets the description's source field, start position and length.
        /// </summary>
        private System.Windows.Forms.Button btnConfigureBatch;
    }
}
