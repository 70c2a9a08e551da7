using System;
using System.Windows.Forms;

namespace BankRec
{
    /// <summary>
    /// Status window of the automated import. The import adds one line per step to
    /// lbStatusMessages; the window stays open after the run for the user to read.
    /// </summary>
    public partial class frmAutomatedImportStatus : Form
    {
        public frmAutomatedImportStatus()
        {
            InitializeComponent();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
