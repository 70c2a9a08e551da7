/*
 * Loading clears the exclusion table, fills it from the database and accepts the rows, so only
 * later grid edits count as changes. Save sends just those changed rows, then reloads the list.
 * Closing the form commits any open cell edit and offers to save first.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace BankRec
{
    /// <summary>
    /// Maintains the ranges of document numbers, per checkbook, that the update from unidentified
    /// transactions leaves alone. Ranges are added, changed and deleted in the grid, and Save
    /// sends the changed rows to the database.
    /// </summary>
    public partial class frmDocumentUpdateExclusion : Form
    {
        DatabaseInterface di = new DatabaseInterface();

        public frmDocumentUpdateExclusion()
        {
            InitializeComponent();
        }

        private void frmDocumentUpdateExclusion_Load(object sender, EventArgs e)
        {
            RefreshData();
        }

        private void RefreshData()
        {
            reconcileDataSet1.BANK_REC_DOCUMENT_UPDATE_EXCLUSION_SP.Clear();
            di.BANK_REC_DOCUMENT_UPDATE_EXCLUSION_LIST(reconcileDataSet1);
            // Marks the loaded rows unchanged, so HasChanges and GetChanges see only the user's
            // edits.
            reconcileDataSet1.BANK_REC_DOCUMENT_UPDATE_EXCLUSION_SP.AcceptChanges();
        }

        private void SaveData()
        {
            try
            {
                // Pushes the cell being edited into the data set; otherwise that edit would be
                // missed by HasChanges.
                ultraGrid1.UpdateData();

                if (reconcileDataSet1.HasChanges())
                {
                    di.BANK_REC_DOCUMENT_UPDATE_EXCLUSION_LIST_UPDATE((ReconcileDataSet)reconcileDataSet1.GetChanges());
                    // The list is read again so new ranges show the row IDs the database gave
                    // them.
                    RefreshData();
                }
            }
            catch (SqlException ex)
            {
                // Undoes every edit since the last load, so the grid shows the last loaded rows
                // again.
                reconcileDataSet1.RejectChanges();
                MessageBox.Show(ex.Message, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            ultraGrid1.UpdateData();
            DataRow row = reconcileDataSet1.BANK_REC_DOCUMENT_UPDATE_EXCLUSION_SP.NewRow();
            // Each shown column gets a non-null default: empty strings, both money flags off, type
            // 0.
            row["CHECKBOOKID"] = "";
            row["STARTING_DOC_NUMBER"] = "";
            row["ENDING_DOC_NUMBER"] = "";
            row["MONEY_IN"] = false;
            row["MONEY_OUT"] = false;
            row["TRANSACTIONTYPE"] = 0;
            reconcileDataSet1.BANK_REC_DOCUMENT_UPDATE_EXCLUSION_SP.Rows.Add(row);
            // Makes the grid's last row active so the user can type into it.
            ultraGrid1.ActiveRow = ultraGrid1.Rows[ultraGrid1.Rows.Count - 1];
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Deleted rows stay in the data set as deletions until Save sends them.
            ultraGrid1.PerformAction(UltraGridAction.DeleteRows);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveData();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmDocumentUpdateExclusion_FormClosing(object sender, FormClosingEventArgs e)
        {
            ultraGrid1.UpdateData();
            if (reconcileDataSet1.HasChanges())
            {
                if (MessageBox.Show("Do you wish to save changes before exiting?", ConfigValues.AppSignature, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The form still closes after this, even if saving fails and the edits are
                    // rejected.
                    SaveData();
                }
            }
        }
    }
}
