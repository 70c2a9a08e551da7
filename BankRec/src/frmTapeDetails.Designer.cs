using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;
using Infragistics.Win.UltraWinGrid;
using Microsoft.Win32;
using BankRec;

namespace BankRec
{
    public class frmTapeDetails : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private Infragistics.Win.UltraWinGrid.UltraGrid dgTapeDetails;
        private ReconcileDataSet reconcileDataSet1;
        private System.Windows.Forms.Button btnAuto;
        private System.Windows.Forms.TextBox txtSequence;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnHelp;

        public System.DateTime POST_DATE { get { return m_PostDateForGP; } set { m_PostDateForGP = value; } }
        public bool AMOUNT_POSITIVE { get { return m_IsPositive; } set { m_IsPositive = value; } }

        private string m_BANK = "";
        public string BANK { get { return m_BANK; } set { m_BANK = value; } }  

        private int m_ID_KEY = 0;
        public int ID_KEY { get { return m_ID_KEY; } set { m_ID_KEY = value; } }   
        
        private string m_CHECK_NUMBER = "";
        public string CHECK_NUMBER { get { return m_CHECK_NUMBER; } set { m_CHECK_NUMBER = value; } }   

        private string m_CHECK_NUMBER_USER_INPUT = "";
        public string CHECK_NUMBER_USER_INPUT { get { return m_CHECK_NUMBER_USER_INPUT; } set { m_CHECK_NUMBER_USER_INPUT = value; } }

        private System.DateTime m_PostDateForGP = DateTime.MinValue;
       
        private string m_Count = "";
        public string COUNT { get { return m_Count; } set { m_Count = value; } }   

        private DatabaseInterface data = new DatabaseInterface();
        private BankCodeData bcData = new BankCodeData();

        private int m_Debit = 0;
        public int Debit { get { return m_Debit; } set { m_Debit = value; } }   

        private int m_Credit = 0;
        public int Credit { get { return m_Credit; } set { m_Credit = value; } }

        private bool m_IsPositive = false;
        private BankCodeDataSet bankCodeDataSet1;
        private UltraGridCell m_LastActiveCell = null;
        private UltraDropDown cmbAccount;
        private System.ComponentModel.IContainer components = null;

        public frmTapeDetails()
        {
            InitializeComponent();
        }

        private void frmTapeDetails_Load(object sender, EventArgs e)
        {

            //Get transaction details from database
            if (COUNT == "...") 
                CHECK_NUMBER = "";
            else
                ID_KEY = 0;

            // Load data
            reconcileDataSet1.EnforceConstraints = false; 
            data.BANK_REC_GET_TAPE_DETAILS(BANK, ID_KEY, CHECK_NUMBER, reconcileDataSet1);

            if (dgTapeDetails.Rows.Count < 1)
            {
                txtSequence.Enabled = false;
                btnAuto.Enabled = false;
                btnSave.Enabled = false;
            }
            else
            {
                if (Credit != 0)
                {
                    dgTapeDetails.DisplayLayout.Bands[0].Columns["CreditAccount"].Hidden = false;
                    dgTapeDetails.Rows[0].Cells["CreditAccount"].Value = data.GetAccountNumber(Credit, "");
                }

                if (Debit != 0)
                {
                    dgTapeDetails.DisplayLayout.Bands[0].Columns["DebitAccount"].Hidden = false;
                    dgTapeDetails.Rows[0].Cells["DebitAccount"].Value = data.GetAccountNumber(Debit, "");
                }
            }

            this.Activate();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            bool bError = false;
            string strErrMessage = "";
            int debitAcctIndx = 0;
            int creditAcctIndx = 0;

            try
            {
                // Vary the approach based on whether it's an original transaction from the tape (both debit accounts, and user credit and debit) or a transaction created for a 'credit only' entry for checks (ID_KEY > 0)
                if ((Credit == 0) && (Debit == 0))
                {
                    // Update the original transaction with:
                    //   1) Document numbers from the tape (if any), or user input (if any)
                    //   2) The account numbers entered by the user for credit and debit
                    data.BANK_REC_UPDATE_TAPE_DETAILS(reconcileDataSet1);
                }

                else
                {
                    // ID_KEY > 0 don't have a valid debit account, so use the user input
                    if (Debit != 0)
                    {
                        if (dgTapeDetails.Rows[0].Cells["DebitAccount"].Value.ToString().Trim() != "")
                        {
                            // Get the index for the value entered by the user
                            debitAcctIndx = data.GetAccountIndex(dgTapeDetails.Rows[0].Cells["DebitAccount"].Value.ToString().Trim());
                            if (debitAcctIndx <= 0)
                            {
                                bError = true;
                                strErrMessage = "Please enter a valid account number.";
                            }
                        }
                    }

                    // ID_KEY > 0 don't have a valid credit account, so use the user input
                    if (Credit != 0)
                    {
                        if (dgTapeDetails.Rows[0].Cells["CreditAccount"].Value.ToString().Trim() != "")
                        {
                            // Get the index for the value entered by the user
                            creditAcctIndx = data.GetAccountIndex(dgTapeDetails.Rows[0].Cells["CreditAccount"].Value.ToString().Trim());
                            if (creditAcctIndx <= 0)
                            {
                                bError = true;
                                strErrMessage = "Please enter a valid account number.";
                            }


                        }
                    }


                    // Write the user input values back to the database
                    if (bError == false)
                    {
                        data.BANK_REC_UPDATE_USER_INPUT_ZBA_ACCT(BANK,
                                                        ID_KEY,
                                                        dgTapeDetails.Rows[0].Cells["CHECK_NUMBER_USER_INPUT"].Value.ToString(),
                                                        debitAcctIndx,
                                                        creditAcctIndx);
                    }

                }

            }


        catch (ArgumentNullException exc1)
            {
                bError = true;
                strErrMessage = exc1.Message;
            }
            catch (ArgumentException exc2)
            {
                bError = true;
                strErrMessage = exc2.Message;
            }
            catch (DBConcurrencyException exc3)
            {
                bError = true;
                strErrMessage = exc3.Message;
            }
            catch (FormatException exc4)
            {
                bError = true;
                strErrMessage = exc4.Message;
            }
            catch (InvalidCastException exc5)
            {
                bError = true;
                strErrMessage = exc5.Message;
            }
            catch (InvalidOperationException exc6)
            {
                bError = true;
                strErrMessage = exc6.Message;
            }
            catch (OverflowException exc7)
            {
                bError = true;
                strErrMessage = exc7.Message;
            }
            catch (System.Data.SqlClient.SqlException exc8)
            {
                bError = true;
                strErrMessage = exc8.Message;
            }

            finally
            {
                if (bError)
                {
                    MessageBox.Show("Update Failed. Please try again later.\r\n\n" +
                                    "Error:  " + strErrMessage, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                else
                {
                    this.Close();
                }
            }
        }

        private void btnAuto_Click(object sender, EventArgs e)
        {
            int val = 0;
            bool bEmpty = true;

            if (txtSequence.Text.Trim() != "")
            {
                try
                {
                    val = Convert.ToInt32(txtSequence.Text.Trim());
                    bEmpty = false;
                }
                catch (FormatException)
                {
                    MessageBox.Show("Please type in a Valid Number and try again.", ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            foreach (UltraGridRow r in dgTapeDetails.Rows)
            {
                if (bEmpty)
                {
                    r.Cells["CHECK_NUMBER_USER_INPUT"].Value = "0";
                }
                else
                {
                    r.Cells["CHECK_NUMBER_USER_INPUT"].Value = val.ToString();
                    val++;
                }
                r.Update();
            }
        }

        private void ShowHelp()
        {
            clsCommon.ShowHelp(this, "22");
        }

        private void frmTapeDetails_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHelp();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }

        private void load_combos()
        {
            bool bError = false;
            string strErrMessage = "";

            try
            {
                this.Cursor = Cursors.WaitCursor;
                bankCodeDataSet1.Clear();
                bcData.PopulateAccounts(bankCodeDataSet1);
            }
            catch (InvalidCastException exc)
            {
                bError = true;
                strErrMessage = exc.Message;
            }
            catch (System.Data.SqlClient.SqlException exc)
            {
                bError = true;
                strErrMessage = exc.Message;
            }
            catch (System.FormatException exc)
            {
                bError = true;
                strErrMessage = exc.Message;
            }
            finally
            {
                if (bError)
                {
                    MessageBox.Show("Error populating accounts:  " + strErrMessage, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                this.Cursor = Cursors.Default;
            }
        }

        // Open the GP Funds Transfer Window and populate: Transfer Date, Amount, and Description
        private void OpenGPBankTransferWindow(UltraGridRow row)
        {
            // Open the Transfer Window
            GPAddIn.frmCMTransferEntry.Open();

            DateTime tmpdate = DateTime.Parse(((UltraGridRow)dgTapeDetails.Rows[0]).Cells["CHECK_CLEARED_DATE"].Value.ToString());
            if (this.POST_DATE == DateTime.MinValue)
            {
                this.POST_DATE = tmpdate;
            }
            GPAddIn.frmCMTransferEntry.TransferEntry.LocalPostingDate.Value = this.POST_DATE;

            decimal amt = decimal.Parse(row.Cells["CHECK_CLEARED_AMOUNT"].Value.ToString());

            // Populate the fields with the PMT Data from the Tape Details row
            GPAddIn.frmCMTransferEntry.TransferEntry.LocalTransferDate.Value = tmpdate;
            string desc = row.Cells["TRANSACTION_DESCRIPTION"].Value.ToString();
            GPAddIn.frmCMTransferEntry.TransferEntry.LocalDescription.Value = desc;

            if (this.AMOUNT_POSITIVE)
            {
                GPAddIn.frmCMTransferEntry.TransferEntry.LocalToChekbookId.Value = this.BANK;
                GPAddIn.frmCMTransferEntry.TransferEntry.LocalToChekbookId.RunValidate();
            }
            else
            {
                GPAddIn.frmCMTransferEntry.TransferEntry.CheckbookId.Value = this.BANK;
                GPAddIn.frmCMTransferEntry.TransferEntry.CheckbookId.RunValidate();
            }

            GPAddIn.frmCMTransferEntry.TransferEntry.LocalToAmount.Value = amt;
            GPAddIn.frmCMTransferEntry.TransferEntry.LocalToAmount.RunValidate();


            GPAddIn.frmCMTransferEntry.TransferEntry.LocalFromAmount.Value = amt;
            GPAddIn.frmCMTransferEntry.TransferEntry.LocalFromAmount.RunValidate();

            // *****************************************************************************************
            // Set the Document # in the Tape Details Grid to the Check Number returned from GP Window
            row.Cells["CHECK_NUMBER_USER_INPUT"].Value = GPAddIn.frmCMTransferEntry.TransferEntry.LocalTransferNumber.Value.ToString();

        }

        // Open the GP Funds Transaction Window and populate: Transaction Date, Amount, and Description
        private void OpenGPBankTransactionWindow(UltraGridRow row)
        {
            // Open the Transaction Window
            GPAddIn.frmCMTransactionEntry.Open();

            DateTime tmpdate = DateTime.Parse(((UltraGridRow)dgTapeDetails.Rows[0]).Cells["CHECK_CLEARED_DATE"].Value.ToString());

            // Series Post Date
            string seriesdt = tmpdate.ToString("yyyyMMdd");

            // Populate the fields with the PMT Data from the Tape Details row
            GPAddIn.frmCMTransactionEntry.CmTransactionEntry.TrxDate.Value = tmpdate;

            // Post Date
            if (this.POST_DATE == DateTime.MinValue)
            {
                this.POST_DATE = tmpdate;
            }
            GPAddIn.frmCMTransactionEntry.CmTransactionEntry.PostingDate.Value = this.POST_DATE;

            // Checkbook ID
            GPAddIn.frmCMTransactionEntry.CmTransactionEntry.CheckbookId.Value = this.BANK;
            GPAddIn.frmCMTransactionEntry.CmTransactionEntry.CheckbookId.RunValidate();

            // Document Number
            string docnum = row.Cells["CHECK_NUMBER"].Value.ToString();

            string sCheckNumInput = row.Cells["CHECK_NUMBER_USER_INPUT"].Value.ToString();
            if (sCheckNumInput.Length > 0 && sCheckNumInput != "0")
            {
                docnum = sCheckNumInput;
            }

            if (docnum.Length == 0 || docnum == "0")
            {
                docnum = "EB" + row.Cells["BANK_CODE"].Value.ToString();
                docnum += seriesdt;
                int rowIdKey = Convert.ToInt32(row.Cells["ID_KEY"].Value);
                docnum += rowIdKey.ToString();

                this.CHECK_NUMBER_USER_INPUT = docnum;
                // Document number in the Tape Detail Grid is NULL or empty, so set it to one built from the bank code, date and primary key
                row.Cells["CHECK_NUMBER_USER_INPUT"].Value = docnum;
                data.BANK_REC_UPDATE_USER_INPUT_CHECK_NO(BANK, rowIdKey, row.Cells["CHECK_NUMBER_USER_INPUT"].Value.ToString());
            }

            GPAddIn.frmCMTransactionEntry.CmTransactionEntry.CmTrxNumber.Value = docnum;

            // Amount
            decimal amt = decimal.Parse(row.Cells["CHECK_CLEARED_AMOUNT"].Value.ToString());
            GPAddIn.frmCMTransactionEntry.CmTransactionEntry.LocalTrxAmount.Value = amt;


            // Description
            string desc = row.Cells["TRANSACTION_DESCRIPTION"].Value.ToString();
            string bACCT = "";
            string actnum = "";

            if (desc.Contains("FUNDS TRANSFER"))
            {
                string[] sRet;
                sRet = desc.Split(' ');
                bACCT = sRet[sRet.Length - 1];

                if (bACCT.Length > 0)
                {
                    actnum = DatabaseInterface.BANK_REC_GET_GLACCOUNT_FOR_CMACCOUNT(bACCT);
                }
            }


            if (desc.Length > 40)
            {
                desc = desc.Substring(0, 40);
            }

            GPAddIn.frmCMTransactionEntry.CmTransactionEntry.Description.Value = desc;

            if (this.AMOUNT_POSITIVE)
            {
                // Cash Receipt
                GPAddIn.frmCMTransactionEntry.CmTransactionEntry.LocalType.Value = 3;
                GPAddIn.frmCMTransactionEntry.CmTransactionEntry.PaidTo.Hide();

                GPAddIn.frmCMTransactionEntry.CmTransactionEntry.ReceivedFrom.Show();
                GPAddIn.frmCMTransactionEntry.CmTransactionEntry.ReceivedFrom.Value = actnum;
                GPAddIn.frmCMTransactionEntry.CmTransactionEntry.ReceivedFrom.RunValidate();
            }
            else
            {
                // Manual Check
                GPAddIn.frmCMTransactionEntry.CmTransactionEntry.LocalType.Value = 4;
                GPAddIn.frmCMTransactionEntry.CmTransactionEntry.PaidTo.Show();

                GPAddIn.frmCMTransactionEntry.CmTransactionEntry.ReceivedFrom.Hide();
                GPAddIn.frmCMTransactionEntry.CmTransactionEntry.PaidTo.Value = actnum;
                GPAddIn.frmCMTransactionEntry.CmTransactionEntry.PaidTo.RunValidate();
            }

            // Transaction Option
            GPAddIn.frmCMTransactionEntry.CmTransactionEntry.LocalOption.Value = 1;
            GPAddIn.frmCMTransactionEntry.CmTransactionEntry.LocalTrxAmount.RunValidate();
        }

        private void OpenGPManualPaymentWindow(UltraGridRow row)
        {

            if (this.AMOUNT_POSITIVE)
                return;

            // Open the Manual Payment Window
            GPAddIn.frmPMTransactionEntry.Open();

            DateTime tmpdate = DateTime.Parse(((UltraGridRow)dgTapeDetails.Rows[0]).Cells["CHECK_CLEARED_DATE"].Value.ToString());

            // Populate the fields with the PMT Data from the Tape Details row
            GPAddIn.frmPMTransactionEntry.PmManualPayments.DocumentDate.Value = tmpdate;


            // Document Number
            GPAddIn.frmPMTransactionEntry.PmManualPayments.DocumentNumber.Value = ((UltraGridRow)dgTapeDetails.Rows[0]).Cells["CHECK_NUMBER_USER_INPUT"].Value.ToString();

            string desc = row.Cells["TRANSACTION_DESCRIPTION"].Value.ToString();
            if (desc.Length > 40)
            {
                desc = desc.Substring(0, 40);
            }
            decimal amt = decimal.Parse(row.Cells["CHECK_CLEARED_AMOUNT"].Value.ToString());

            GPAddIn.frmPMTransactionEntry.PmManualPayments.TransactionDescription.Value = desc;
            GPAddIn.frmPMTransactionEntry.PmManualPayments.DocumentAmount.Value = amt;
            GPAddIn.frmPMTransactionEntry.PmManualPayments.CheckbookId.Value = this.BANK;
        }

        private void OpenGPCashReceiptWindow(UltraGridRow row)
        {
            if (! this.AMOUNT_POSITIVE)
                return;

            // Open the Cash Receipts Window
            GPAddIn.frmCashReceiptEntry.Open();

            DateTime tmpdate = DateTime.Parse(((UltraGridRow)dgTapeDetails.Rows[0]).Cells["CHECK_CLEARED_DATE"].Value.ToString());

            // Checkbook ID
            GPAddIn.frmCashReceiptEntry.RmCashReceipts.CheckbookId.Value = this.BANK;
            GPAddIn.frmCashReceiptEntry.RmCashReceipts.DocumentDate.Value = tmpdate;

            // Populate the fields with the PMT Data from the Tape Details row
            string desc = row.Cells["TRANSACTION_DESCRIPTION"].Value.ToString();
            if (desc.Length > 40)
            {
                desc = desc.Substring(0, 40);
            }
            GPAddIn.frmCashReceiptEntry.RmCashReceipts.TransactionDescription.Value = desc;

            decimal amt = decimal.Parse(row.Cells["CHECK_CLEARED_AMOUNT"].Value.ToString());
            GPAddIn.frmCashReceiptEntry.RmCashReceipts.OriginalTrxAmount.Value = amt;

            GPAddIn.frmCashReceiptEntry.RmCashReceipts.CheckNumber.Value = dgTapeDetails.Rows[0].Cells["CHECK_NUMBER_USER_INPUT"].Value.ToString();
        }

        // Handle the Click event for the buttons in the grid
        // based on row selected in the grid
        private void dgTapeDetails_ClickCellButton(object sender, CellEventArgs e)
        {
            if(e.Cell.Column.Key == "BR Entry")

            {
                OpenGPBankTransactionWindow(e.Cell.Row);
            }
            else if (e.Cell.Column.Key == "XFR")
            {
                OpenGPBankTransferWindow(e.Cell.Row);
            }
            else if (e.Cell.Column.Key == "PM")
            {
                OpenGPManualPaymentWindow(e.Cell.Row);
            }
            else if (e.Cell.Column.Key == "RM")
            {
                OpenGPCashReceiptWindow(e.Cell.Row);
            }

        }

        // Remember where we are in the grid
        private void dgTapeDetails_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            m_LastActiveCell = this.dgTapeDetails.ActiveCell;

        }

        // Restore active cell position in the grid after form is activated
        // This is done because the grid supports external modifications
        // to a cell (document number) via the GP Bank Transaction and
        // Funds Transfer windows


        private void frmTapeDetails_Activated(object sender, EventArgs e)
        {
           // Activate the last active cell
           if (m_LastActiveCell != null)
           {
               this.dgTapeDetails.ActiveCell = m_LastActiveCell;
               this.Cursor = Cursors.Default;
               this.dgTapeDetails.PerformAction(UltraGridAction.EnterEditMode);
           }
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("BANK_REC_GET_TAPE_DETAILS", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BANK");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BANK_NAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ACCOUNT_NUMBER");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ACCOUNT_NAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECK_CLEARED_DATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BANK_CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TRANSACTION_DESCRIPTION");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECK_CLEARED_AMOUNT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECK_NUMBER");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECK_NUMBER_USER_INPUT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DT_IMPORT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DT_PROCESSED");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DT_RECONCILED");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TX_SECTION");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID_KEY");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ADDITIONALINFO");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DebitAccount", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreditAccount", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BR Entry", 2);
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("XFR", 3);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PM", 4);
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RM", 5);
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("GL00105", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ACTINDX");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ACTNUMST");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ACTDESCR");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ACTFULLDESCR");
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnAuto = new System.Windows.Forms.Button();
            this.txtSequence = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dgTapeDetails = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.reconcileDataSet1 = new ReconcileDataSet();
            this.btnHelp = new System.Windows.Forms.Button();
            this.bankCodeDataSet1 = new BankCodeDataSet();
            this.cmbAccount = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            ((System.ComponentModel.ISupportInitialize)(this.dgTapeDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reconcileDataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bankCodeDataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAccount)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(975, 291);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(128, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "&Save && Close";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(1109, 291);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(110, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "&Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnAuto
            // 
            this.btnAuto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAuto.Location = new System.Drawing.Point(440, 291);
            this.btnAuto.Name = "btnAuto";
            this.btnAuto.Size = new System.Drawing.Size(128, 23);
            this.btnAuto.TabIndex = 5;
            this.btnAuto.Text = "&Auto Update";
            this.btnAuto.UseVisualStyleBackColor = true;
            this.btnAuto.Click += new System.EventHandler(this.btnAuto_Click);
            // 
            // txtSequence
            // 
            this.txtSequence.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtSequence.Location = new System.Drawing.Point(343, 293);
            this.txtSequence.Name = "txtSequence";
            this.txtSequence.Size = new System.Drawing.Size(91, 20);
            this.txtSequence.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(99, 296);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(229, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Type in Starting # or Leave Blank to make all 0";
            // 
            // dgTapeDetails
            // 
            this.dgTapeDetails.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dgTapeDetails.DataMember = "BANK_REC_GET_TAPE_DETAILS";
            this.dgTapeDetails.DataSource = this.reconcileDataSet1;
            ultraGridBand1.AutoPreviewEnabled = true;
            ultraGridBand1.AutoPreviewField = "TRANSACTION_DESCRIPTION";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn5.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn5.Header.Caption = "Cleared Date";
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Width = 71;
            ultraGridColumn6.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn6.Header.Caption = "Bank Code";
            ultraGridColumn6.Header.VisiblePosition = 15;
            ultraGridColumn6.Width = 63;
            ultraGridColumn7.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn7.Header.Caption = "Description";
            ultraGridColumn7.Header.VisiblePosition = 8;
            ultraGridColumn7.Width = 471;
            ultraGridColumn8.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn8.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn8.Header.Caption = "Amount";
            ultraGridColumn8.Header.VisiblePosition = 7;
            ultraGridColumn8.Width = 70;
            ultraGridColumn9.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn9.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn9.Header.Caption = "Document #";
            ultraGridColumn9.Header.VisiblePosition = 5;
            ultraGridColumn10.Header.Caption = "User Input";
            ultraGridColumn10.Header.VisiblePosition = 6;
            ultraGridColumn10.MaxLength = 20;
            ultraGridColumn10.Width = 105;
            ultraGridColumn11.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn11.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn11.Header.Caption = "Import Date";
            ultraGridColumn11.Header.VisiblePosition = 9;
            ultraGridColumn11.Width = 75;
            ultraGridColumn12.Header.VisiblePosition = 10;
            ultraGridColumn12.Hidden = true;
            ultraGridColumn13.Header.VisiblePosition = 11;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn14.Header.VisiblePosition = 12;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn15.Header.VisiblePosition = 13;
            ultraGridColumn15.Hidden = true;
            ultraGridColumn16.Header.VisiblePosition = 14;
            ultraGridColumn16.Hidden = true;
            ultraGridColumn17.Header.Caption = "Debit";
            ultraGridColumn17.Header.VisiblePosition = 16;
            ultraGridColumn17.Hidden = true;
            ultraGridColumn18.Header.Caption = "Credit";
            ultraGridColumn18.Header.VisiblePosition = 17;
            ultraGridColumn18.Hidden = true;
            ultraGridColumn19.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            appearance1.TextHAlignAsString = "Center";
            ultraGridColumn19.CellButtonAppearance = appearance1;
            ultraGridColumn19.Header.Caption = "BR";
            ultraGridColumn19.Header.VisiblePosition = 18;
            ultraGridColumn19.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridColumn19.Width = 50;
            ultraGridColumn20.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            appearance2.TextHAlignAsString = "Center";
            ultraGridColumn20.CellButtonAppearance = appearance2;
            ultraGridColumn20.Header.VisiblePosition = 19;
            ultraGridColumn20.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridColumn20.Width = 50;
            ultraGridColumn21.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            appearance3.TextHAlignAsString = "Center";
            ultraGridColumn21.CellButtonAppearance = appearance3;
            ultraGridColumn21.Header.VisiblePosition = 20;
            ultraGridColumn21.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridColumn21.Width = 50;
            ultraGridColumn22.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            appearance4.TextHAlignAsString = "Center";
            ultraGridColumn22.CellButtonAppearance = appearance4;
            ultraGridColumn22.Header.VisiblePosition = 21;
            ultraGridColumn22.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridColumn22.Width = 50;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22});
            this.dgTapeDetails.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.dgTapeDetails.Location = new System.Drawing.Point(0, 1);
            this.dgTapeDetails.Name = "dgTapeDetails";
            this.dgTapeDetails.Size = new System.Drawing.Size(1222, 284);
            this.dgTapeDetails.TabIndex = 0;
            this.dgTapeDetails.Text = "Type in User Input Field to update Document Numbers";
            this.dgTapeDetails.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgTapeDetails_ClickCellButton);
            this.dgTapeDetails.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.dgTapeDetails_BeforeCellDeactivate);
            // 
            // reconcileDataSet1
            // 
            this.reconcileDataSet1.DataSetName = "ReconcileDataSet";
            this.reconcileDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnHelp.Font = new System.Drawing.Font("Arial Black", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelp.ForeColor = System.Drawing.Color.RoyalBlue;
            this.btnHelp.Location = new System.Drawing.Point(7, 290);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(26, 24);
            this.btnHelp.TabIndex = 26;
            this.btnHelp.Text = "?";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // bankCodeDataSet1
            // 
            this.bankCodeDataSet1.DataSetName = "BankCodeDataSet";
            this.bankCodeDataSet1.Locale = new System.Globalization.CultureInfo("en-US");
            this.bankCodeDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // cmbAccount
            // 
            this.cmbAccount.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbAccount.DataMember = "GL00105";
            this.cmbAccount.DataSource = this.bankCodeDataSet1;
            ultraGridBand2.AddButtonCaption = "BANK_REC_POPULATE_POSORNEGDROPDOWN_SP";
            ultraGridColumn23.Header.VisiblePosition = 0;
            ultraGridColumn23.Hidden = true;
            ultraGridColumn24.Header.Caption = "Account#";
            ultraGridColumn24.Header.VisiblePosition = 1;
            ultraGridColumn24.Width = 132;
            ultraGridColumn25.Header.Caption = "Description";
            ultraGridColumn25.Header.VisiblePosition = 2;
            ultraGridColumn25.Width = 162;
            ultraGridColumn26.Header.VisiblePosition = 3;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26});
            this.cmbAccount.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.cmbAccount.DisplayMember = "ACTNUMST";
            this.cmbAccount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbAccount.Location = new System.Drawing.Point(388, 154);
            this.cmbAccount.Name = "cmbAccount";
            this.cmbAccount.Size = new System.Drawing.Size(323, 80);
            this.cmbAccount.TabIndex = 27;
            this.cmbAccount.ValueMember = "ACTINDX";
            this.cmbAccount.Visible = false;
            // 
            // frmTapeDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1223, 321);
            this.Controls.Add(this.cmbAccount);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtSequence);
            this.Controls.Add(this.btnAuto);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.dgTapeDetails);
            this.Controls.Add(this.btnSave);
            this.Name = "frmTapeDetails";
            this.Text = "Bank Transaction Details";
            this.Activated += new System.EventHandler(this.frmTapeDetails_Activated);
            this.Load += new System.EventHandler(this.frmTapeDetails_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmTapeDetails_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.dgTapeDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reconcileDataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bankCodeDataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAccount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
