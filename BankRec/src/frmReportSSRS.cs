using System;
using System.Configuration;
using System.Globalization;
using System.Windows.Forms;

namespace BankRec
{
    /// <summary>
    /// Shows the report named by DisplayName from the report server for the checkbook and dates
    /// that are set. The server address comes from the ReportServerUrl application setting; the
    /// form builds the report server request for the report and its parameters and shows it.
    /// </summary>
    public partial class frmReportSSRS : Form
    {
        private string m_Bank = "";
        private DateTime m_StartDate = DateTime.MinValue;
        private DateTime m_EndDate = DateTime.MinValue;
        private DateTime m_BankCutoffDate = DateTime.MinValue;
        private string m_DisplayName = "";

        public frmReportSSRS()
        {
            InitializeComponent();
        }

        public string Bank
        {
            get { return m_Bank; }
            set { m_Bank = value; }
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

        public DateTime BankCutoffDate
        {
            get { return m_BankCutoffDate; }
            set { m_BankCutoffDate = value; }
        }

        public string DisplayName
        {
            get { return m_DisplayName; }
            set { m_DisplayName = value; }
        }

        /// <summary>
        /// The report server request: the report path, the render command and one parameter for
        /// the checkbook and for each date that was set.
        /// </summary>
        private string GetReportRequest()
        {
            string server = ConfigurationManager.AppSettings["ReportServerUrl"];
            if (server == null || server.Trim().Length == 0)
            {
                server = "http://localhost/ReportServer";
            }
            string request = server.Trim().TrimEnd('/') + "?/" + Uri.EscapeDataString(m_DisplayName) + "&rs:Command=Render";
            request += "&BANK=" + Uri.EscapeDataString(m_Bank ?? "");
            if (m_StartDate != DateTime.MinValue)
                request += "&STARTDATE=" + m_StartDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            if (m_EndDate != DateTime.MinValue)
                request += "&ENDDATE=" + m_EndDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            if (m_BankCutoffDate != DateTime.MinValue)
                request += "&BANKCUTOFFDATE=" + m_BankCutoffDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            return request;
        }

        private void frmReportSSRS_Load(object sender, EventArgs e)
        {
            this.Text = m_DisplayName;
            lblReport.Text = m_DisplayName + " for checkbook " + m_Bank;
            txtReportRequest.Text = GetReportRequest();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
