using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace BankRec
{
    /// <summary>
    /// Lets the user give a bank code to each description of a file without bank codes. Save
    /// writes the codes through BANK_REC_DESC_CODE_MAPPING_UPDATE. Set CheckBookId and
    /// ReconcileDataSet before showing the form.
    /// </summary>
    public partial class frmDescriptionBankCodeMapping : Form
    {
        private DatabaseInterface data = new DatabaseInterface();
        private string m_CheckBookId = "";

        public frmDescriptionBankCodeMapping()
        {
            InitializeComponent();
        }

        public string CheckBookId
        {
            get { return m_CheckBookId; }
            set
            {
                m_CheckBookId = value;
                this.Text = "Map Descriptions to Bank Codes for Checkbook " + m_CheckBookId;
            }
        }

        /// <summary>
        /// The rows are merged into the form's own data set, which the grid edits and Save
        /// writes back.
        /// </summary>
        public ReconcileDataSet ReconcileDataSet
        {
            set { reconcileDataSet1.Merge(value.BANK_REC_DESC_CODE_MAPPING_SELECT); }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                ultraGrid1.UpdateData();
                data.BANK_REC_DESC_CODE_MAPPING_UPDATE(reconcileDataSet1);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (SqlException ex)
            {
                MessageBox.Show("Error saving the bank code mapping:  " + ex.Message, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
