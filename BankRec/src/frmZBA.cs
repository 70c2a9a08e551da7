/*
 * Shows the bank-file rows found for one checkbook and posts them through eConnect, one company at
 * a time. The public fields are read by every load and post, so they must be set before the form
 * loads. Load, Refresh and closing the notes dialog all reload the grid through
 * BANK_REC_CHECKS_BANKED_NOT_BOOKED_SELECT_SP, which also enables the process button only when
 * rows exist. Posting re-runs the same query into its own table, imports and records each row,
 * marks each session processed, then reloads the grid.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace BankRec
{
    public partial class frmZBA : Form, iPrintOptions
    {
        public frmZBA()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passed unchanged to each select query; m_LastBankRecDate also goes to the transfer call
        /// in BANK_REC_TRANSFER_ZBA_TO_GP_SP.
        /// </summary>
        public System.DateTime m_CMDate;
        public string m_CheckBookID = "";
        public string m_User = "";
        public DateTime m_LastBankRecDate = DateTime.MinValue;
        public DateTime m_BKDate;

        /// <summary>
        /// One data-access object shared by every load, import-status update and session update on
        /// this form.
        /// </summary>
        DatabaseInterface data = new DatabaseInterface();

        #region iPrintOptions Members
        /// <summary>
        /// Returns the grid instance itself, so frmPrint receives the same control and rows shown
        /// here.
        /// </summary>
        public Infragistics.Win.UltraWinGrid.UltraGrid PrintGrid
        {
            get
            {
                return this.ultraGridBankData;
            }

            set
            {
                this.ultraGridBankData = value;
            }
        }
        #endregion


        /// <summary>
        /// Hides rather than closes, so the instance and its field values survive and the form can
        /// be shown again.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Hide();
        }
        private void btnZBA_Click(object sender, EventArgs e)
        {
            bool ERR_FLAG = false;
            string ERR_MESSAGE = "";
            eConnectManager eConn = new eConnectManager();

            // Stops before the confirmation prompt or any query when the eConnect service check
            // fails.
            if (!eConn.CheckeConnectService())
            {
                MessageBox.Show("Please verify that Microsoft Dynamics GP eConnect services is installed and it is running.");
                return;
            }

            try
            {
                if ((MessageBox.Show("Do you want to record ZBA/SWEEP transactions?",
                    ConfigValues.AppSignature, System.Windows.Forms.MessageBoxButtons.YesNo,
                    System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes))
                {

                    DataTable ds = new DataTable();
                    // Posting uses this fresh result in a local table, not the rows bound to the
                    // grid, so rows added since the last refresh are posted too.
                    var isDataRetrieved = data.BANK_REC_TRANSFER_ZBA_TO_GP_SELECT_SP(
                        m_CheckBookID,
                        m_LastBankRecDate,
                        m_CMDate,
                        m_User,
                        chkInterCompany.Checked,
                        true,
                        ref ds);

                    if (isDataRetrieved)
                    {
                        
                        // The bar appears only when there is at least one row to post.
                        progressBar1.Visible = ds.Rows.Count > 0;
                        // Groups by Company so each company's rows go to one
                        // BankTransactionImport; every group has at least one row, so
                        // CopyToDataTable never gets an empty sequence.
                        foreach (var bankData in ds.AsEnumerable().GroupBy((row) => row.Field<string>("Company")).Select((grp) => new { Company = grp.Key }))
                        {
                            var postingRow = ds.AsEnumerable().Where((r) => r.Field<string>("Company") == bankData.Company);
                            DataTable postingData = postingRow.CopyToDataTable();
                            BankTransactionImport bankTransactionImport = new BankTransactionImport(bankData.Company, postingData);

                            for (int i = 0, j = postingData.Rows.Count; i < j; i++)
                            {
                                // The percentage restarts for each company; with j = 4 it reads
                                // 25, 50, 75 and then 100.
                                progressBar1.Value = Convert.ToInt32(((i + 1.0D) / j) * 100);

                                DataRow row = postingData.Rows[i];
                                // After the import, the row supplies SessionID, EntryNo,
                                // eConnectStatus and eConnectError for the per-entry update; a
                                // non-numeric EntryNo or status makes int.Parse throw
                                // FormatException, which the catch below reports.
                                bankTransactionImport.ImportBRBankTransaction(ref row);

                                data.ELSALIO_UPDATE_BTPBANKRECECONNECTPROCESSED(row["SessionID"].ToString(), 
                                    int.Parse(row["EntryNo"].ToString()),
                                    int.Parse(row["eConnectStatus"].ToString()),
                                    row["eConnectError"].ToString());
                            }
                        }

                        //Update the "Processed status"
                        foreach (var item in ds.AsEnumerable().GroupBy((x) => x.Field<string>("SessionID"))
                                                   .Select((grp) => new { SessionID = grp.Key }))
                        {
                            // Runs once per distinct SessionID, after every company's rows have
                            // been imported.
                            data.ELSALIO_UPDATE_GPCBANKRECSTATEMENTPROCESSED(item.SessionID);
                        }

                        //Refresh the grid
                        progressBar1.Visible = false;
                        // Passing false means that, once no rows remain, the user sees "Process
                        // completed successfully." instead of the no-transactions text.
                        BANK_REC_CHECKS_BANKED_NOT_BOOKED_SELECT_SP(showReloadMessage: false);
                    }
                }
            }
            catch (System.InvalidCastException message)
            {
                // Only these three exception types are caught; the first one stops all remaining
                // rows and sessions, and the finally block shows its message.
                ERR_FLAG = true;
                ERR_MESSAGE = message.Message;
            }
            catch (System.Data.SqlClient.SqlException message)
            {
                ERR_FLAG = true;
                ERR_MESSAGE = message.Message;
            }
            catch (System.FormatException message)
            {
                ERR_FLAG = true;
                ERR_MESSAGE = message.Message;
            }
            finally
            {
                if (ERR_FLAG == true)
                {
                    System.Windows.Forms.MessageBox.Show("An error occurred while processing ZBA/SWEEP. Please try again.  " + ERR_MESSAGE,
                        ConfigValues.AppSignature, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                }
            }
        }    
        
        /// <summary>
        /// Reloads the grid and sets the process button; when nothing is left, it asks whether bank
        /// codes are set up so it can choose the message to show.
        /// </summary>
        public void BANK_REC_CHECKS_BANKED_NOT_BOOKED_SELECT_SP(bool showReloadMessage)
        {
            reconcileDataSet1.Clear();
            // Clearing first stops old rows from lingering, and turning constraints off lets rows
            // that break the typed dataset's constraints still load.
            reconcileDataSet1.EnforceConstraints = false;

            if (!data.BANK_REC_TRANSFER_ZBA_TO_GP_SELECT_SP(m_CheckBookID,
            m_LastBankRecDate,
            m_CMDate, //cash management cutoff date
            m_User,
            chkInterCompany.Checked,
            true,
            reconcileDataSet1))
            {
                //error have already been reported, don't do anything.
                return;
            }

            // Rebinds so the grid rows match the refilled table before they are counted.
            ultraGridBankData.DataBind();

            //If there are no records, disable the "ZBA" button if no records are present
            btnZBA.Enabled = ultraGridBankData.Rows.Count > 0;

            if (!btnZBA.Enabled)
            {
                // Starts at -1, so a failed check falls into the error branch and shows the SQL
                // message.
                int returnValue = -1;
                string returnMessage = "";

                MessageBoxIcon messageBoxIcon = MessageBoxIcon.Asterisk;
                try
                {
                    data.BANK_REC_CHECK_IF_ZBA_SWEEP_CODES_ARE_SETUP(m_CheckBookID, ref returnValue);                   
                }
                catch (SqlException sqlEx)
                {
                    returnMessage = sqlEx.Message;
                    returnValue = -1;
                    messageBoxIcon = MessageBoxIcon.Exclamation;
                }

                // 0 warns that codes must be set up; -1 shows the error text, or an empty box if
                // none was set; any other value is informational, with the text chosen by
                // showReloadMessage.
                if (returnValue == 0)
                {
                    returnMessage = "There are no automated bank code transactions in the bank file to process.\r\n" +
                        "\nPlease make sure you have setup automated bank codes to post to proper accounts using Setup Automated Bank Tape Transactions screen.\r\n" +
                        "\nThis screen is available from the Maintenance-->Setup Options screen.";
                    messageBoxIcon = MessageBoxIcon.Exclamation;
                }
                else if (returnValue == -1)
                {
                    //error
                }
                else
                {
                    //success
                    if (showReloadMessage)
                    {
                        returnMessage = "There are no automated bank code transactions in the bank file to process.";
                    }
                    else
                    {
                        returnMessage = "Process completed successfully.";
                    }
                }

                //show the message
                MessageBox.Show(returnMessage, ConfigValues.AppSignature, MessageBoxButtons.OK, messageBoxIcon);
            }
        }

        /// <summary>
        /// Shows the wait cursor while the transfer procedure runs, using the form's
        /// m_LastBankRecDate rather than a parameter for that date.
        /// </summary>
        private void BANK_REC_TRANSFER_ZBA_TO_GP_SP(string BANK, System.DateTime CMCutoffDate, string USER, bool CompanyA, bool CompanyB)
        {
            this.Cursor = Cursors.WaitCursor;
                     
            data.BANK_REC_TRANSFER_ZBA_TO_GP_SP(BANK, m_LastBankRecDate, CMCutoffDate, USER, CompanyA, CompanyB);

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Shows the trimmed checkbook, loads the grid with the no-transactions message allowed,
        /// then hides the progress bar until posting starts.
        /// </summary>
        private void frmZBA_Load(object sender, System.EventArgs e)
        {
            txtCheckBookID.Text = m_CheckBookID.Trim();
            BANK_REC_CHECKS_BANKED_NOT_BOOKED_SELECT_SP(showReloadMessage: true);
            this.Activate();
         
            progressBar1.Visible = false;
        }

        private void btnRefresh_Click(object sender, System.EventArgs e)
        {
            BANK_REC_CHECKS_BANKED_NOT_BOOKED_SELECT_SP(showReloadMessage: true);
        }

        private void chkInterCompany_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Hands the live grid to the print dialog and blocks until that dialog closes.
        /// </summary>
        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            var frmPrint = new BankRec.frmPrint();

            frmPrint.PrintGrid = this.PrintGrid;

            frmPrint.ShowDialog();
        }

        private void ShowHelp()
        {
            // The form's help request and the ? button both open this same topic.
            clsCommon.ShowHelp(this, "8");
        }

        private void frmZBA_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHelp();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }

        /// <summary>
        /// Opens the notes dialog for the clicked row, then reloads the grid, since the dialog may
        /// have changed the data.
        /// </summary>
        private void ultraGridBankData_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {            
            var frmTapeDetails = new frmTapeDetails();

            frmTapeDetails.CHECK_NUMBER = e.Cell.Row.Cells["CHECK_NUMBER"].Value.ToString();
            frmTapeDetails.BANK = txtCheckBookID.Text;
            frmTapeDetails.ID_KEY = Convert.ToInt32(e.Cell.Row.Cells["ID_KEY"].Value.ToString());
            frmTapeDetails.COUNT = "...";


            // The sign is compared as text: "-1" passes the from-company debit index and any other
            // value passes the credit index, so only one of Debit or Credit is set.
            if (e.Cell.Row.Cells["POSITIVE_OR_NEGATIVE"].Value.ToString() == "-1")
            {
                frmTapeDetails.Debit = Convert.ToInt32(e.Cell.Row.Cells["ACCOUNT_INDEX_FROM_COMP_DEBIT"].Value.ToString());
            }
            else
            {
                frmTapeDetails.Credit = Convert.ToInt32(e.Cell.Row.Cells["ACCOUNT_INDEX_FROM_COMP_CREDIT"].Value.ToString());

            }
            frmTapeDetails.ShowDialog();

            // Runs after the modal dialog closes, with showReloadMessage true, so an empty result
            // shows the no-transactions text.
            BANK_REC_CHECKS_BANKED_NOT_BOOKED_SELECT_SP(showReloadMessage: true);
        }
    }
}
