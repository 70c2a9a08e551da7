using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace BankRec
{
    /// <summary>
    /// Lists every GL account override. An override is added or changed in frmAccountOverride and
    /// removed here; the list is read again after each.
    /// </summary>
    public partial class frmAccountOverrides : Form
    {
        DatabaseInterface di = new DatabaseInterface();
        DataSet ds = new DataSet();

        public frmAccountOverrides()
        {
            InitializeComponent();
        }

        private void frmAccountOverrides_Load(object sender, EventArgs e)
        {
            RefreshData();
        }

        private void RefreshData()
        {
            di.GetAccountOverrides(ds);
            ugAccountOverrides.DataSource = ds;
            btnEdit.Enabled = btnDelete.Enabled = ugAccountOverrides.Rows.Count > 0;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // An empty checkbook and bank code leave both boxes open for input; -1 is no bank
            // statement line, which also hides the dialog's View All Overrides button.
            frmAccountOverride frm = new frmAccountOverride("", "", "", -1, "", "", "", "", 0);
            frm.ShowDialog();
            RefreshData();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            UltraGridRow row = ugAccountOverrides.ActiveRow;
            if (row == null)
            {
                return;
            }
            int cmTrxType;
            int.TryParse(row.Cells["CMTRXTYPE"].Value.ToString(), out cmTrxType);
            // The list carries no credit distribution reference, so the dialog opens with it
            // empty.
            frmAccountOverride frm = new frmAccountOverride(row.Cells["Checkbook ID"].Value.ToString().Trim(),
                row.Cells["Bank Code"].Value.ToString().Trim(), row.Cells["Key String"].Value.ToString(), -1,
                row.Cells["Paid To / Recevied From"].Value.ToString(), row.Cells["Descripton"].Value.ToString(),
                row.Cells["Debit Reference"].Value.ToString(), "", cmTrxType);
            frm.ShowDialog();
            RefreshData();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            UltraGridRow row = ugAccountOverrides.ActiveRow;
            if (row == null)
            {
                return;
            }
            DatabaseInterface.BANK_REC_UPDATE_ACCOUNT_OVERRIDES(-1, row.Cells["Checkbook ID"].Value.ToString(),
                row.Cells["Bank Code"].Value.ToString(), row.Cells["Key String"].Value.ToString(),
                -1, -1, "", "", "", "", 0, true);
            RefreshData();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
