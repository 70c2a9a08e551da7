using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace BankRec
{
    /// <summary>
    /// Maintains the master list of bank transaction codes: codes are viewed, added, changed and
    /// deleted in the grid, and Save sends the changed rows to the database.
    /// </summary>
    public partial class frmBankCodeMasterListMaintenance : Form
    {
        DatabaseInterface di = new DatabaseInterface();

        public frmBankCodeMasterListMaintenance()
        {
            InitializeComponent();
        }

        private void frmBankCodeMasterListMaintenance_Load(object sender, EventArgs e)
        {
            RefreshData();
        }

        private void RefreshData()
        {
            // The list is filled into the adapter's mapped table, the one its update writes back.
            reconcileDataSet1.BANK_REC_TRANS_CODES_MASTER_LIST.Clear();
            di.BANK_REC_TRANS_CODES_MASTER_LIST(reconcileDataSet1);
            reconcileDataSet1.BANK_REC_TRANS_CODES_MASTER_LIST.AcceptChanges();
        }

        private void SaveData()
        {
            try
            {
                ultraGrid1.UpdateData();

                // Only the changed rows are sent; AcceptChanges runs only after the update
                // returns without throwing.
                if (reconcileDataSet1.HasChanges())
                {
                    di.BANK_REC_TRANS_CODES_MASTER_LIST_UPDATE((ReconcileDataSet)reconcileDataSet1.GetChanges());
                    reconcileDataSet1.AcceptChanges();
                }
            }
            catch (SqlException ex)
            {
                reconcileDataSet1.RejectChanges();
                MessageBox.Show(ex.Message, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            ultraGrid1.UpdateData();
            DataRow row = reconcileDataSet1.BANK_REC_TRANS_CODES_MASTER_LIST.NewRow();
            row["BANK_CODE"] = "";
            row["TYPE"] = "";
            row["DBCR"] = "";
            row["BANK_DESCRIPTION"] = "";
            row["POSITIVE_OR_NEGATIVE"] = 1;
            row["MOVE_TO_PNI"] = "N";
            reconcileDataSet1.BANK_REC_TRANS_CODES_MASTER_LIST.Rows.Add(row);
            ultraGrid1.ActiveRow = ultraGrid1.Rows[ultraGrid1.Rows.Count - 1];
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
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

        private void frmBankCodeMasterListMaintenance_FormClosing(object sender, FormClosingEventArgs e)
        {
            ultraGrid1.UpdateData();
            if (reconcileDataSet1.HasChanges())
            {
                if (MessageBox.Show("Do you wish to save changes before exiting?", ConfigValues.AppSignature, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    SaveData();
                }
                else
                {
                    // The same form is shown again by the AMEX code window, so unsaved edits are
                    // dropped rather than kept for the next time.
                    reconcileDataSet1.RejectChanges();
                }
            }
        }
    }
}
