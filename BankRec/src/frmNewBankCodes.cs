using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace BankRec
{
    /// <summary>
    /// Lists the transactions of the imported statement whose bank codes are not set up yet.
    /// Continue completes the import of the statement with these codes (OK); Cancel leaves the
    /// statement unprocessed.
    /// </summary>
    public partial class frmNewBankCodes : Form
    {
        private DatabaseInterface data = new DatabaseInterface();

        public frmNewBankCodes()
        {
            InitializeComponent();
        }

        public void RefreshGrid()
        {
            ultraGrid1.DataSource = reconcileDataSet1;
            ultraGrid1.DataMember = "BANK_REC_CHECK_IF_NEW_BANKCODES_SP";
            ultraGrid1.DataBind();
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            try
            {
                if (reconcileDataSet1.BANK_REC_CHECK_IF_NEW_BANKCODES_SP.Rows.Count > 0)
                {
                    data.BANK_REC_STATEMENT_PROCESSED_INSERT_SP(reconcileDataSet1.BANK_REC_CHECK_IF_NEW_BANKCODES_SP.Rows[0]["BANK"].ToString().Trim(), "Y");
                }
                this.DialogResult = DialogResult.OK;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.DialogResult = DialogResult.Cancel;
            }
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
