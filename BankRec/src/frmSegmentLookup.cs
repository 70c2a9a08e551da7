using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace BankRec
{
    /// <summary>
    /// Lists the segments of the company's GL account format for the user to pick one. After
    /// ShowDialog, GetSegmentSelectedItem gives the chosen segment number, or the value passed in
    /// when the lookup was cancelled or nothing was chosen.
    /// </summary>
    public partial class frmSegmentLookup : Form
    {
        private DataTable dtSegments = new DataTable("SY00300");

        public frmSegmentLookup()
        {
            InitializeComponent();
        }

        public string GetSegmentSelectedItem(string current)
        {
            if (this.DialogResult != DialogResult.OK || ultraGrid1.ActiveRow == null)
            {
                return current;
            }
            return ultraGrid1.ActiveRow.Cells["SGMTNUMB"].Value.ToString().Trim();
        }

        private void frmSegmentLookup_Load(object sender, EventArgs e)
        {
            SqlConnection conn = null;
            try
            {
                conn = DatabaseInterface.GetGPCompanyConnection();
                SqlCommand cmd = new SqlCommand("SELECT SGMTNUMB, SGMTNAME FROM SY00300 ORDER BY SGMTNUMB", conn);
                SqlDataAdapter sda = new SqlDataAdapter(cmd);
                dtSegments.Clear();
                sda.Fill(dtSegments);
                ultraGrid1.DataSource = dtSegments;
            }
            catch (SqlException ex)
            {
                MessageBox.Show("Error loading account segments:  " + ex.Message, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                if (conn != null)
                    conn.Close();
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
