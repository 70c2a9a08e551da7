using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace BankRec
{
    /// <summary>
    /// Lists the documents behind one line of the CM/GL comparison of the Reconciliation Summary:
    /// the CM and GL document numbers and amounts of the checkbook for the line's type and period,
    /// with their difference. The GL document button opens its journal entries in frmGLLookup.
    /// Set BANK, Type, StartDate and EndDate before showing the form.
    /// </summary>
    public partial class frmErrorDrillDown : Form
    {
        private MonthlySummaryData monthly = new MonthlySummaryData();

        private string m_BANK = "";
        private int m_Type = 0;
        private DateTime m_StartDate;
        private DateTime m_EndDate;

        public frmErrorDrillDown()
        {
            InitializeComponent();
        }

        public string BANK
        {
            get { return m_BANK; }
            set { m_BANK = value; }
        }

        public int Type
        {
            get { return m_Type; }
            set { m_Type = value; }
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

        private void frmErrorDrillDown_Load(object sender, EventArgs e)
        {
            this.Text = "Differences for Checkbook " + m_BANK + " from " + m_StartDate.ToShortDateString() + " to " + m_EndDate.ToShortDateString();
            try
            {
                monthlySummaryDataSet1.BANK_REC_ERROR_DRILLDOWN_SP.Clear();
                monthly.BANK_REC_ERROR_DRILLDOWN_SP(m_BANK, m_StartDate, m_EndDate, m_Type, monthlySummaryDataSet1);
            }
            catch (SqlException ex)
            {
                MessageBox.Show("Error loading the differences:  " + ex.Message, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void ultraGrid1_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            if (e.Cell.Column.Key == "DOCNO_GL" && e.Cell.Value.ToString().Trim().Length > 0)
            {
                frmGLLookup lookup = new frmGLLookup();
                lookup.BANK = m_BANK;
                lookup.Type = m_Type;
                lookup.StartDate = m_StartDate;
                lookup.EndDate = m_EndDate;
                lookup.DocNo = e.Cell.Value.ToString().Trim();
                lookup.Show();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
