using System;
using System.Windows.Forms;

namespace BankRec
{
    /// <summary>
    /// Lists the transactions of the imported file that were imported before for the checkbook.
    /// Set CheckBookId and ReconcileDataSet before showing the form.
    /// </summary>
    public partial class frmDuplicateBankFileTrx : Form
    {
        private string m_CheckBookId = "";

        public frmDuplicateBankFileTrx()
        {
            InitializeComponent();
        }

        public string CheckBookId
        {
            get { return m_CheckBookId; }
            set
            {
                m_CheckBookId = value;
                this.Text = "Transactions Already Imported for Checkbook " + m_CheckBookId;
            }
        }

        /// <summary>
        /// The rows are merged into the form's own data set, which the grid is bound to.
        /// </summary>
        public ReconcileDataSet ReconcileDataSet
        {
            set { reconcileDataSet1.Merge(value.BANK_REC_STATEMENT_WORK_ALREADY_IMPORTED_SELECT); }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
