using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace BankRec
{
    /// <summary>
    /// Lists the GL accounts of the company for the user to pick one. After ShowDialog,
    /// GetGLAccountSelectedItem gives the chosen account number, or the value passed in when the
    /// lookup was cancelled or nothing was chosen.
    /// </summary>
    public partial class frmGLAccountLookup : Form
    {
        private BankCodeData bankCodeData = new BankCodeData();

        public frmGLAccountLookup()
        {
            InitializeComponent();
        }

        public string GetGLAccountSelectedItem(string current)
        {
            if (this.DialogResult != DialogResult.OK || ultraGrid1.ActiveRow == null)
            {
                return current;
            }
            return ultraGrid1.ActiveRow.Cells["ACTNUMST"].Value.ToString().Trim();
        }

        private void frmGLAccountLookup_Load(object sender, EventArgs e)
        {
            try
            {
                bankCodeDataSet1.GL00105.Clear();
                bankCodeData.PopulateAccounts(bankCodeDataSet1);
            }
            catch (SqlException ex)
            {
                MessageBox.Show("Error loading GL accounts:  " + ex.Message, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
