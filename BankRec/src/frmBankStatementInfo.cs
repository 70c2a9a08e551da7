/*
 * Setting the five properties only stores values. Nothing is fetched until Load, which passes all
 * five to MonthlySummaryData to fill the dataset table bound to the grid. Values changed after the
 * form is shown therefore do not reload the grid.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace BankRec
{
    /// <summary>
    /// Shows the bank statement information of a checkbook for a period: statement and cut-off
    /// balances, cleared and outstanding totals, and the statement and bank tape variances. Set
    /// CheckBookID, StartDate, EndDate, StatementDate and Recond before showing the form.
    /// </summary>
    public partial class frmBankStatementInfo : Form
    {
        private MonthlySummaryData monthly = new MonthlySummaryData();

        /// <summary>
        /// Empty by default, so an unset checkbook leaves the title ending after "Checkbook".
        /// </summary>
        private string m_CheckBookID = "";
        private DateTime m_StartDate;
        private DateTime m_EndDate;
        private DateTime m_StatementDate;
        /// <summary>
        /// Zero unless set; it is passed unchanged to the statement query.
        /// </summary>
        private int m_Recond = 0;

        public frmBankStatementInfo()
        {
            InitializeComponent();
        }

        public string CheckBookID
        {
            get { return m_CheckBookID; }
            set { m_CheckBookID = value; }
        }

        public DateTime StartDate
        {
            get { return m_StartDate; }
            set { m_StartDate = value; }
        }

        public DateTime EndDate
        {
            get { return m_EndDate; }
            set { m_EndDate = value; }
        }

        public DateTime StatementDate
        {
            get { return m_StatementDate; }
            set { m_StatementDate = value; }
        }

        public int Recond
        {
            get { return m_Recond; }
            set { m_Recond = value; }
        }

        private void frmBankStatementInfo_Load(object sender, EventArgs e)
        {
            this.Text = "Bank Statement Information for Checkbook " + m_CheckBookID;
            try
            {
                // Clearing first keeps rows from any earlier fill out of the grid.
                monthlySummaryDataSet1.BANK_REC_GET_BANK_STATEMENT_INFO.Clear();
                monthly.BANK_REC_GET_BANK_STATEMENT_INFO(m_CheckBookID, m_StartDate, m_EndDate, m_StatementDate, m_Recond, monthlySummaryDataSet1);
            }
            catch (SqlException ex)
            {
                // Only SqlException is caught here; the form stays open and the grid shows
                // whatever the table holds.
                MessageBox.Show("Error loading bank statement info:  " + ex.Message, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
