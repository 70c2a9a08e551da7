/*
 * Lets a user view and edit the secondary account numbers tied to a checkbook, next to its
 * principal account. Loading a checkbook fills a DataSet that is bound to the grid and keeps a
 * copy of it as the last-saved state. Each edit is sent to the database as an old-value/new-value
 * pair, with the old value read from that copy at the same row index. Deletes are confirmed and
 * done in the database before the grid removes its rows. A flag set when editing starts decides
 * whether closing asks to save.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using BankRec;

namespace BankRec
{
    public partial class frmCheckbookAccountNumbers : Form
    {
        /// <summary>
        /// Checkbook that every database call works on; it is replaced whenever the checkbook ID
        /// box loses focus.
        /// </summary>
        private String strCheckbookID = "";
        private String strPrincipalAccount = "";
        private Selected sel;   // Used for deleting selected records from grid
        DatabaseInterface di = new DatabaseInterface();
        DataSet ds = new DataSet();
        /// <summary>
        /// Snapshot of the account rows as last saved; row N here must line up with grid row N for
        /// old values to be found.
        /// </summary>
        DataSet dsOriginal = new DataSet();
        /// <summary>
        /// Set when a grid cell enters edit mode and cleared after a save, so the close prompt only
        /// appears for unsaved edits.
        /// </summary>
        bool bChangesInProgress = false;

        public frmCheckbookAccountNumbers(string checkbookID)
        {
            InitializeComponent();
            LoadForm(checkbookID);
        }

        private void LoadForm(string checkbookID)
        {
            strCheckbookID = checkbookID;
            txtCheckbookID.Text = checkbookID;
            strPrincipalAccount = DatabaseInterface.BANK_REC_GET_ACCOUNT_FOR_CHECKBOOKID(checkbookID, "");
            txtPrincipalAccount.Text = strPrincipalAccount;
            ds = DatabaseInterface.BANK_REC_GET_SECONDARY_ACCOUNTS_FOR_CHECKBOOKID(checkbookID);
            ugAccountNumbers.DataSource = ds;
            // Copy duplicates both schema and data, so grid edits to ds do not reach this
            // snapshot.
            dsOriginal = ds.Copy();
        }

        /// <summary>
        /// Reloads everything for whatever ID was typed, in the same steps as LoadForm.
        /// </summary>
        private void txtCheckbookID_Leave(object sender, EventArgs e)
        {
            strCheckbookID = txtCheckbookID.Text;
            strPrincipalAccount = DatabaseInterface.BANK_REC_GET_ACCOUNT_FOR_CHECKBOOKID(strCheckbookID, "");
            txtPrincipalAccount.Text = strPrincipalAccount;
            ds = DatabaseInterface.BANK_REC_GET_SECONDARY_ACCOUNTS_FOR_CHECKBOOKID(strCheckbookID);
            ugAccountNumbers.DataSource = ds;
            dsOriginal = ds.Copy();
        }

        private void ugAccountNumbers_AfterCellUpdate(object sender, CellEventArgs e)
        {
            int rowIndex = e.Cell.Row.Index;
            // Both values are trimmed, so a change in surrounding spaces alone is not sent as an
            // update.
            string strNewValue = e.Cell.Value.ToString().Trim();
            // Example: the snapshot holds "123" and the cell becomes " 456 "; the update sends
            // ("123", "456") and the snapshot row becomes "456".
            string strOldValue = dsOriginal.Tables[0].Rows[rowIndex][0].ToString().Trim();
            if (strNewValue != strOldValue)
            {
                DatabaseInterface.BANK_REC_UPDATE_SECONDARY_ACCOUNT_FOR_CHECKBOOKID(strCheckbookID,
                    strOldValue, strNewValue);
                // Recording the new value means a later save or update on this row uses "456" as
                // its old value.
                dsOriginal.Tables[0].Rows[rowIndex][0] = strNewValue;
                btnUpdateAccount.Enabled = false;
                bChangesInProgress = false;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (bChangesInProgress)
            {
                DialogResult resp = MessageBox.Show("You have made changes that have not been saved." +
                    "Do you want to save them now?",
                    ConfigValues.AppSignature, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                // Yes saves and then closes, No closes without saving, and Cancel returns early so
                // the form stays open.
                if (resp == DialogResult.Yes)
                {
                    SaveChangedRows();
                }
                else if (resp == DialogResult.Cancel)
                {
                    return;
                }
            }

            Close();
        }

        /// <summary>
        /// Walks every grid row and writes only those whose trimmed first cell differs from the
        /// snapshot row at the same index.
        /// </summary>
        private void SaveChangedRows()
        {
            string strNewValue;
            string strOldValue;

            for (int rowIndex = 0; rowIndex < ugAccountNumbers.Rows.Count; rowIndex++)
            {
                strNewValue = ugAccountNumbers.Rows[rowIndex].Cells[0].Value.ToString().Trim();
                strOldValue = dsOriginal.Tables[0].Rows[rowIndex][0].ToString().Trim();
                if (strNewValue != strOldValue)
                {
                    DatabaseInterface.BANK_REC_UPDATE_SECONDARY_ACCOUNT_FOR_CHECKBOOKID(strCheckbookID,
                        strOldValue, strNewValue);
                }
            }            
        }

        private void btnAddAccount_Click(object sender, EventArgs e)
        {
            string strNewAccountNumber = txtNewAccount.Text;
            DatabaseInterface.BANK_REC_ADD_SECONDARY_ACCOUNT_FOR_CHECKBOOKID(strCheckbookID, strNewAccountNumber);

            ds = DatabaseInterface.BANK_REC_GET_SECONDARY_ACCOUNTS_FOR_CHECKBOOKID(strCheckbookID);
            ugAccountNumbers.DataSource = ds;
            dsOriginal = ds.Copy();
            txtNewAccount.Text = "";
        }

        /// <summary>
        /// Builds a comma-separated list of quoted account numbers from the selected rows, with any
        /// embedded single quote doubled. For example, selecting "100" and "2'5" gives "'100',
        /// '2''5'".
        /// </summary>
        private void ugAccountNumbers_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            sel = ugAccountNumbers.Selected;
            String strAccountNumbers = "";
            for (int i = 0; i < sel.Rows.Count; i++)
            {
                if (strAccountNumbers.Length > 0)
                {
                    strAccountNumbers += ", ";
                }
                strAccountNumbers += "'" + sel.Rows[i].Cells[0].Value.ToString().Trim().Replace("'", "''") + "'";
            }

            // With nothing selected, the list is empty, no database delete runs, and the grid's
            // own prompt is kept.
            if (strAccountNumbers.Length > 0)
            {
                // Asked here, before the database delete, instead of by the grid afterwards.
                e.DisplayPromptMsg = false;
                if (MessageBox.Show("Do you want to delete the selected account numbers?", ConfigValues.AppSignature,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    // Cancelling leaves the rows in both the grid and the database.
                    e.Cancel = true;
                    return;
                }
                DatabaseInterface.BANK_REC_DELETE_SECONDARY_ACCOUNTS_FOR_CHECKBOOKID(strCheckbookID, strAccountNumbers);
            }
        }

        private void txtNewAccount_TextChanged(object sender, EventArgs e)
        {
            // Adding is only allowed once the new-account box contains text.
            if (txtNewAccount.Text.Length > 0)
            {
                btnAddAccount.Enabled = true;
            }
            else
            {
                btnAddAccount.Enabled = false;
            }
        }

        private void btnUpdateAccount_Click(object sender, EventArgs e)
        {
            String strNewAccount = ugAccountNumbers.ActiveCell.Value.ToString().Trim();
            int activeRow = ugAccountNumbers.ActiveCell.Row.Index;
            String strOriginalAccount = dsOriginal.Tables[0].Rows[activeRow][0].ToString().Trim();
            int iRetVal = -1;

            // Update the account number
            iRetVal = DatabaseInterface.BANK_REC_UPDATE_SECONDARY_ACCOUNT_FOR_CHECKBOOKID(strCheckbookID,
                strOriginalAccount, strNewAccount);
            // Only a return value other than -1 counts as success; otherwise the button and flag
            // stay set, so the close prompt still appears.
            if (iRetVal != -1)
            {
                MessageBox.Show("Account number updated successfully.",
                    ConfigValues.AppSignature, MessageBoxButtons.OK);
                btnUpdateAccount.Enabled = false;
                bChangesInProgress = false;
            }
        }

        /// <summary>
        /// Entering edit mode counts as a pending change even if the value ends up unchanged.
        /// </summary>
        private void ugAccountNumbers_AfterEnterEditMode(object sender, EventArgs e)
        {
            btnUpdateAccount.Enabled = true;
            bChangesInProgress = true;
        }

        private void ugAccountNumbers_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            Selected sel = ugAccountNumbers.Selected;
            if (sel.Rows.Count > 0)
            {
                btnDeleteAccounts.Enabled = true;
            }
            else
            {
                btnDeleteAccounts.Enabled = false;
            }
        }

        private void btnDeleteAccounts_Click(object sender, EventArgs e)
        {
            // Triggers BeforeRowsDeleted, which asks for confirmation and deletes the accounts in
            // the database.
            ugAccountNumbers.PerformAction(UltraGridAction.DeleteRows);
            btnDeleteAccounts.Enabled = false;
        }
    }
}
