/*
 * Imports bank statement files into staging tables for a checkbook, either interactively (the user
 * picks checkbook, format and files) or unattended through PerformAutomatedImport, which walks
 * every configured checkbook and reads its source folder. Both paths set the shared FileNames
 * array and then call ImportFileWithBankCode or ImportFileWOBankCode, chosen by the format's
 * FILE_HAS_CODE flag. Each of these loops over the files through the shared Import object and then
 * runs follow-up checks: new bank codes, duplicates and, for files without codes, description
 * mapping. The statement is marked processed when the new-codes check finds no new codes.
 * Unattended runs also re-import accounts found in a file into their own checkbooks, confirm
 * deposits and checks, transfer ZBA rows and move the read files to a PROCESSED folder unless a
 * failure was recorded. Status lines go to frmAutomatedImportStatus only while a menu-started run
 * has it open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Globalization;
using BankRecStatementImport;
using System.Collections.Generic;

namespace BankRec
{
	/// <summary>
	/// Summary description for frmImportBankStatement.
	/// </summary>
	public class frmImportBankStatement: System.Windows.Forms.Form
	{
		private Container components = null;
        /// <summary>
        /// Statement import engine shared by every import path; created on load and created again
        /// before an import if it is still null.
        /// </summary>
        private BankRecStatementImport.BankRecStatementImport Import = null;
		private OpenFileDialog openFileDialog1;
        private DatabaseInterface data = new DatabaseInterface ();
		/// <summary>
		/// Full paths of the files to import, set by the file dialog or by the automated run; the
		/// import methods and ImportAdditionalAccounts read it by index, so it must be set before
		/// any of them runs.
		/// </summary>
		private string [] FileNames;
        /// <summary>
        /// Passed by ref into each library import call; when it is true after the checks pass, the
        /// import methods ask the database to merge the description fields for the checkbook.
        /// </summary>
        private bool mergeDescriptionFields = false;
        /// <summary>
        /// Cut-off dates handed to the deposit and check update procedures and to the ZBA transfer;
        /// nothing in this class assigns them, so the caller must set them before an automated
        /// import.
        /// </summary>
        public DateTime dtCMCutOff;
        public DateTime dtBankCutOff;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Button btnSelectFile;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnCancel;
        private ReconcileDataSet comboDataSet1;
        private System.Windows.Forms.ComboBox cmbCheckBook;
        private System.Windows.Forms.Label lblCheckBook;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ComboBox cmbFileFormat;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtLastClearedDate;
        private System.Windows.Forms.TextBox txtWorkBookName;
        private System.Windows.Forms.Label lblWorkBookName;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.CheckBox chkReimport;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        /// <summary>
        /// Non-null only between the start and end of a PerformAutomatedImport call made with
        /// "Menu"; every status write checks it for null, so runs started any other way log
        /// nothing.
        /// </summary>
        private frmAutomatedImportStatus frmAutomatedImportStatus = null;
        // Set when an unattended import fails, so that its files stay in the import folder.
        private bool bAutomatedImportFailed = false;

        //===============================================================

        private void AutomatedImportForCheckbook(string strCheckBookId)
        {
            // Local instance that shadows the data field; the format save and the update
            // procedures below go through it.
            DatabaseInterface data = new DatabaseInterface();
            string strImportDirectory = "";
            string strImportDirectoryProcessed;
            // Fills strImportDirectory by ref and returns null when there is no import setup, no
            // directory, or a missing directory, so a non-null result also means the directory
            // string is not empty.
            string[] strImportFiles = GetImportFileInfo(strCheckBookId, ref strImportDirectory);
            bool bProcessZBATransactions;
            bool bProcessUnmappedDepositDescriptions;
            bool bProcessUngroupedChecks;
            bool bProcessUngroupedDeposits;

            // Nothing to import for this checkbook, so none of the later steps, including the
            // deposit, check and ZBA steps, run.
            if (strImportFiles == null)
            {
                return;
            }

            // The directory is known to be non-empty here, so Substring can read the last
            // character; a separator is appended when the path does not already end with one.
            if (strImportDirectory.Substring(strImportDirectory.Length - 1, 1) != "\\"){
                strImportDirectory += "\\\\";
            }
            // For a source of D:\Bank\ this gives D:\Bank\PROCESSED, and the line after the try
            // adds the trailing backslash.
            strImportDirectoryProcessed = strImportDirectory + "PROCESSED";

            try
            {
                // CreateDirectory makes no change when the folder already exists, so it is safe to
                // call on every run.
                System.IO.Directory.CreateDirectory(strImportDirectoryProcessed);
            }
            catch (Exception ex) {
                string strErr = ex.Message;
            }
            strImportDirectoryProcessed += "\\";

            List<string> importedCheckbooks = new List<string>();

            // Reads the FILEFORMAT value saved for this checkbook; when nothing is saved the value
            // is empty and PerformBatchImport returns at once.
            string strImportFileFormat = GetDefaultImportFileFormat(strCheckBookId); 

            bProcessZBATransactions = false;
            bProcessUnmappedDepositDescriptions = false;
            bProcessUngroupedChecks = false;
            bProcessUngroupedDeposits = false;
            // The four flags are cleared first so that any flag the procedure does not set stays
            // off.
            DatabaseInterface.BANK_REC_GET_AUTOMATED_IMPORT_PARAMS(strCheckBookId,
                ref bProcessUnmappedDepositDescriptions, ref bProcessUngroupedDeposits, ref bProcessUngroupedChecks, ref bProcessZBATransactions);

            if (strImportFiles != null)
            {
                FileNames = strImportFiles; 
                // Cleared for each checkbook so a failure in an earlier checkbook does not keep
                // this checkbook's files from being moved.
                bAutomatedImportFailed = false;


                // Collects the extra account and transit numbers that the unattended import found
                // in the files, in matching order.
                List<string> accountNumbers = new List<string>();
                List<string> transitNumbers = new List<string>();
                PerformBatchImport(strCheckBookId, strImportFileFormat, accountNumbers, transitNumbers);

                //First, save the name of the import format for all checkbooks imported
                string cbid;
                // The two lists are read by the same index, so transitNumbers must hold an entry
                // for each account number.
                for (int k = 0; k < accountNumbers.Count; k++)
                {
                    cbid = DatabaseInterface.BANK_REC_GET_CHECKBOOKID_FOR_ACCOUNT(accountNumbers[k], transitNumbers[k]);
                    // Accounts with no matching checkbook are skipped; for the others the format
                    // name is saved so the checkbook remembers it, and IndexOf keeps the checkbook
                    // from being listed twice.
                    if (cbid.Length > 0)
                    {
                        if (importedCheckbooks.IndexOf(cbid) < 0)
                        {
                            importedCheckbooks.Add(cbid);
                        }
                        data.SaveAppParameter("FILEFORMAT" + cbid, strImportFileFormat);
                    }
                }

                // Sorting makes the steps below handle the extra checkbooks in alphabetical order.
                importedCheckbooks.Sort();

                //Second, if the user wants it, auto-confirm all deposits based on description mappings and the import cutoff date
                if (bProcessUngroupedDeposits)
                {
                    // Deposits ("D") are updated for the main checkbook first and then for each
                    // extra checkbook that received data.
                    data.BANK_REC_UPDATE_DEPOSITNO_SP(strCheckBookId, dtCMCutOff, dtBankCutOff, "D", false, true, false, 0M);
                    if (this.frmAutomatedImportStatus != null)
                    {
                        this.frmAutomatedImportStatus.lbStatusMessages.Items.Add("---------");
                        this.frmAutomatedImportStatus.lbStatusMessages.Items.Add("Deposits updated for checkbook " + strCheckBookId);
                        this.frmAutomatedImportStatus.lbStatusMessages.SetSelected(this.frmAutomatedImportStatus.lbStatusMessages.Items.Count - 1, true);
                    }
                    for (int k = 0; k < importedCheckbooks.Count; k++)
                    {
                        // Entries are non-empty here, because only checkbook ids with a length
                        // above zero were added.
                        if (importedCheckbooks[k].Length > 0)
                        {
                            data.BANK_REC_UPDATE_DEPOSITNO_SP(importedCheckbooks[k], dtCMCutOff, dtBankCutOff, "D", false, true, false, 0M);
                            if (this.frmAutomatedImportStatus != null)
                            {
                                this.frmAutomatedImportStatus.lbStatusMessages.Items.Add("Deposits updated for checkbook " + importedCheckbooks[k]);
                                this.frmAutomatedImportStatus.lbStatusMessages.SetSelected(this.frmAutomatedImportStatus.lbStatusMessages.Items.Count - 1, true);
                            }
                        }
                    }
                }

                //Third, if the user wants it, auto-confirm all checks based on description mappings and the import cutoff date
                if (bProcessUngroupedChecks)
                {
                    // Same pass as for deposits but with the "C" type for checks, again main
                    // checkbook first.
                    data.BANK_REC_UPDATE_DEPOSITNO_SP(strCheckBookId, dtCMCutOff, dtBankCutOff, "C", false, true, false, 0M);
                    if (this.frmAutomatedImportStatus != null)
                    {
                        this.frmAutomatedImportStatus.lbStatusMessages.Items.Add("---------");
                        this.frmAutomatedImportStatus.lbStatusMessages.Items.Add("Checks updated for checkbook " + strCheckBookId);
                        this.frmAutomatedImportStatus.lbStatusMessages.SetSelected(this.frmAutomatedImportStatus.lbStatusMessages.Items.Count - 1, true);
                    }
                    for (int k = 0; k < importedCheckbooks.Count; k++)
                    {
                        if (importedCheckbooks[k].Length > 0)
                        {
                            data.BANK_REC_UPDATE_DEPOSITNO_SP(importedCheckbooks[k], dtCMCutOff, dtBankCutOff, "C", false, true, false, 0M);
                            if (this.frmAutomatedImportStatus != null)
                            {
                                this.frmAutomatedImportStatus.lbStatusMessages.Items.Add("Checks updated for checkbook " + importedCheckbooks[k]);
                                this.frmAutomatedImportStatus.lbStatusMessages.SetSelected(this.frmAutomatedImportStatus.lbStatusMessages.Items.Count - 1, true);
                            }
                        }
                    }
                }

                //Fourth, if the user wants it, auto-transfer ZBA transactions into GP  
                if (bProcessZBATransactions)
                {
                    // Passes DateTime.MinValue and dtCMCutOff as the two dates; the same call is
                    // repeated for each extra checkbook.
                    data.BANK_REC_TRANSFER_ZBA_TO_GP_SP(strCheckBookId, DateTime.MinValue, dtCMCutOff, "", true, true);
                    if (this.frmAutomatedImportStatus != null)
                    {
                        this.frmAutomatedImportStatus.lbStatusMessages.Items.Add("---------");
                        this.frmAutomatedImportStatus.lbStatusMessages.Items.Add("Automated bank tape transactions processed for checkbook " + strCheckBookId);
                        this.frmAutomatedImportStatus.lbStatusMessages.SetSelected(this.frmAutomatedImportStatus.lbStatusMessages.Items.Count - 1, true);
                    }
                    for (int k = 0; k < importedCheckbooks.Count; k++)
                    {
                        if (importedCheckbooks[k].Length > 0)
                        {
                            data.BANK_REC_TRANSFER_ZBA_TO_GP_SP(importedCheckbooks[k], DateTime.MinValue, dtCMCutOff, "", true, true);
                            if (this.frmAutomatedImportStatus != null)
                            {
                                this.frmAutomatedImportStatus.lbStatusMessages.Items.Add("Automated bank tape transactions processed for checkbook " + importedCheckbooks[k]);
                                this.frmAutomatedImportStatus.lbStatusMessages.SetSelected(this.frmAutomatedImportStatus.lbStatusMessages.Items.Count - 1, true);
                            }
                        }
                    }
                }

                //Fifth, move the files that were imported to the PROCESSED folder; after a failed
                //import they stay where they are and are read again on the next run
                if (bAutomatedImportFailed)
                {
                    return;
                }
                string[] strImportFileParts;
                string strImportFileName;
                if (this.frmAutomatedImportStatus != null)
                {
                    this.frmAutomatedImportStatus.lbStatusMessages.Items.Add("---------");
                }
                for (int k = 0; k < strImportFiles.Length; k++)
                {
                    // Only the part after the last backslash is kept, so C:\In\stmt1.csv becomes
                    // PROCESSED\stmt1.csv under the import folder.
                    strImportFileParts = strImportFiles[k].Split('\\');
                    strImportFileName = strImportDirectoryProcessed + strImportFileParts[strImportFileParts.Length - 1];
                    try
                    {
                        // Every listed file is moved once the import succeeded.
                        // File.Move throws if the target name already exists in PROCESSED; that
                        // exception is ignored here, so such a file stays in the import folder and
                        // is read again on the next run.
                        File.Move(strImportFiles[k], strImportFileName);
                        if (this.frmAutomatedImportStatus != null)
                        {
                            this.frmAutomatedImportStatus.lbStatusMessages.Items.Add("Input file " + strImportFiles[k] + " has been backed up to " + strImportFileName);
                            this.frmAutomatedImportStatus.lbStatusMessages.SetSelected(this.frmAutomatedImportStatus.lbStatusMessages.Items.Count - 1, true);
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Runs the unattended import for every configured checkbook. "Menu" opens a status window,
        /// logs start and end lines and closes this form when done; any other value runs with no
        /// window and leaves the form open.
        /// </summary>
        public void PerformAutomatedImport(string howCalled)
        {
            if (howCalled == "Menu")
            {
                this.frmAutomatedImportStatus = new frmAutomatedImportStatus();
                this.frmAutomatedImportStatus.Show();
                this.frmAutomatedImportStatus.lbStatusMessages.Items.Add("***** BEGINNING AUTOMATED IMPORT AT " + DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToShortTimeString() + " *****");
                this.frmAutomatedImportStatus.Update();
                this.frmAutomatedImportStatus.Focus();
            }

            DataSet dsCheckbooks = new DataSet();
            // Each row's CHECKBOOKID is handled in turn, and each checkbook reads its own folder
            // and uses its own saved format.
            DatabaseInterface.BANK_REC_GET_AUTOMATED_IMPORT_CHECKBOOKS(dsCheckbooks);
            for (int j = 0;j < dsCheckbooks.Tables[0].Rows.Count; j++)
            {
                AutomatedImportForCheckbook(dsCheckbooks.Tables[0].Rows[j]["CHECKBOOKID"].ToString());
            }

            if (howCalled == "Menu")
            {
                this.frmAutomatedImportStatus.lbStatusMessages.Items.Add("---------");
                this.frmAutomatedImportStatus.lbStatusMessages.Items.Add("***** AUTOMATED IMPORT COMPLETED AT " + DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToShortTimeString() + " *****");
                this.frmAutomatedImportStatus.lbStatusMessages.SetSelected(this.frmAutomatedImportStatus.lbStatusMessages.Items.Count - 1, true);
                // Cleared before closing so any later import through this instance logs nothing to
                // the old window.
                this.frmAutomatedImportStatus = null;
                // The form reports OK whatever happened in the individual checkbooks; failures
                // show only in the status window.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
        }

        //===============================================================

		public frmImportBankStatement()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        private void InitializeComponent()
        {
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.btnSelectFile = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.comboDataSet1 = new BankRec.ReconcileDataSet();
            this.cmbCheckBook = new System.Windows.Forms.ComboBox();
            this.lblCheckBook = new System.Windows.Forms.Label();
            this.cmbFileFormat = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txtLastClearedDate = new System.Windows.Forms.TextBox();
            this.txtWorkBookName = new System.Windows.Forms.TextBox();
            this.lblWorkBookName = new System.Windows.Forms.Label();
            this.btnHelp = new System.Windows.Forms.Button();
            this.chkReimport = new System.Windows.Forms.CheckBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.comboDataSet1)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(11, 112);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 19);
            this.label1.TabIndex = 7;
            this.label1.Text = "Select Files";
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(112, 112);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(392, 20);
            this.txtFileName.TabIndex = 8;
            // 
            // btnSelectFile
            // 
            this.btnSelectFile.Location = new System.Drawing.Point(506, 112);
            this.btnSelectFile.Name = "btnSelectFile";
            this.btnSelectFile.Size = new System.Drawing.Size(30, 23);
            this.btnSelectFile.TabIndex = 9;
            this.btnSelectFile.Text = "...";
            this.btnSelectFile.Click += new System.EventHandler(this.btnSelectFile_Click);
            // 
            // btnImport
            // 
            this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImport.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnImport.Enabled = false;
            this.btnImport.Location = new System.Drawing.Point(384, 225);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(75, 23);
            this.btnImport.TabIndex = 13;
            this.btnImport.Text = "&Import";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(464, 225);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // comboDataSet1
            // 
            this.comboDataSet1.DataSetName = "ReconcileDataSet";
            this.comboDataSet1.Locale = new System.Globalization.CultureInfo("en-US");
            this.comboDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // cmbCheckBook
            // 
            this.cmbCheckBook.DataSource = this.comboDataSet1.BANK_REC_POPULATE_CHECKBOOK_SP;
            this.cmbCheckBook.DisplayMember = "CHEKBKID";
            this.cmbCheckBook.Enabled = false;
            this.cmbCheckBook.Location = new System.Drawing.Point(112, 16);
            this.cmbCheckBook.Name = "cmbCheckBook";
            this.cmbCheckBook.Size = new System.Drawing.Size(311, 21);
            this.cmbCheckBook.TabIndex = 1;
            this.cmbCheckBook.ValueMember = "CHEKBKID";
            this.cmbCheckBook.SelectedIndexChanged += new System.EventHandler(this.cmbCheckBook_SelectedIndexChanged);
            // 
            // lblCheckBook
            // 
            this.lblCheckBook.Location = new System.Drawing.Point(11, 16);
            this.lblCheckBook.Name = "lblCheckBook";
            this.lblCheckBook.Size = new System.Drawing.Size(85, 16);
            this.lblCheckBook.TabIndex = 0;
            this.lblCheckBook.Text = "Check Book ID";
            // 
            // cmbFileFormat
            // 
            this.cmbFileFormat.DataSource = this.comboDataSet1.BANK_REC_IMPORT_FILE_DEF_SELECT;
            this.cmbFileFormat.DisplayMember = "FILE_DESC";
            this.cmbFileFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFileFormat.Location = new System.Drawing.Point(112, 88);
            this.cmbFileFormat.Name = "cmbFileFormat";
            this.cmbFileFormat.Size = new System.Drawing.Size(304, 21);
            this.cmbFileFormat.TabIndex = 5;
            this.cmbFileFormat.ValueMember = "FILE_SHORTNAME";
            this.cmbFileFormat.SelectedIndexChanged += new System.EventHandler(this.cmbFileFormat_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(11, 88);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 16);
            this.label2.TabIndex = 4;
            this.label2.Text = "Select File Format";
            // 
            // btnSave
            // 
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(422, 88);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "&Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(11, 41);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 16);
            this.label3.TabIndex = 2;
            this.label3.Text = "Last Cleared Date";
            // 
            // txtLastClearedDate
            // 
            this.txtLastClearedDate.BackColor = System.Drawing.SystemColors.Menu;
            this.txtLastClearedDate.Location = new System.Drawing.Point(113, 41);
            this.txtLastClearedDate.Name = "txtLastClearedDate";
            this.txtLastClearedDate.ReadOnly = true;
            this.txtLastClearedDate.Size = new System.Drawing.Size(100, 20);
            this.txtLastClearedDate.TabIndex = 3;
            // 
            // txtWorkBookName
            // 
            this.txtWorkBookName.Location = new System.Drawing.Point(113, 137);
            this.txtWorkBookName.MaxLength = 100;
            this.txtWorkBookName.Name = "txtWorkBookName";
            this.txtWorkBookName.Size = new System.Drawing.Size(305, 20);
            this.txtWorkBookName.TabIndex = 11;
            // 
            // lblWorkBookName
            // 
            this.lblWorkBookName.Location = new System.Drawing.Point(11, 139);
            this.lblWorkBookName.Name = "lblWorkBookName";
            this.lblWorkBookName.Size = new System.Drawing.Size(95, 16);
            this.lblWorkBookName.TabIndex = 10;
            this.lblWorkBookName.Text = "Work Book Name";
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnHelp.Font = new System.Drawing.Font("Arial Black", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelp.ForeColor = System.Drawing.Color.RoyalBlue;
            this.btnHelp.Location = new System.Drawing.Point(14, 224);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(26, 24);
            this.btnHelp.TabIndex = 15;
            this.btnHelp.Text = "?";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // chkReimport
            // 
            this.chkReimport.AutoSize = true;
            this.chkReimport.Location = new System.Drawing.Point(113, 181);
            this.chkReimport.Name = "chkReimport";
            this.chkReimport.Size = new System.Drawing.Size(206, 17);
            this.chkReimport.TabIndex = 12;
            this.chkReimport.Text = "Reimport Previously Imported Records";
            this.chkReimport.UseVisualStyleBackColor = true;
            this.chkReimport.Visible = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBar1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 262);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(544, 22);
            this.statusStrip1.TabIndex = 16;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.ForeColor = System.Drawing.Color.Red;
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(500, 16);
            this.toolStripProgressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // frmImportBankStatement
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(544, 284);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.chkReimport);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.txtWorkBookName);
            this.Controls.Add(this.lblWorkBookName);
            this.Controls.Add(this.txtLastClearedDate);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbFileFormat);
            this.Controls.Add(this.cmbCheckBook);
            this.Controls.Add(this.lblCheckBook);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnSelectFile);
            this.Controls.Add(this.label1);
            this.HelpButton = true;
            this.Name = "frmImportBankStatement";
            this.Text = "Import Bank Statement";
            this.Load += new System.EventHandler(this.frmImportBankStatement_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmImportBankStatement_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.comboDataSet1)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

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

		/// <summary>
		/// Builds the dialog filter from the selected format's FILE_EXTENSION column and, after a
		/// selection, stores the chosen paths in FileNames for the import.
		/// </summary>
		private void btnSelectFile_Click(object sender, System.EventArgs e)
		{
            String filter = "";

            try
            {
                if (cmbFileFormat.SelectedItem != null)
                {
                    // The column value is used as stored as the OpenFileDialog filter; with no
                    // format selected the filter is empty.
                    filter = (string)((DataRowView)cmbFileFormat.SelectedItem)["FILE_EXTENSION"].ToString();
                }
                else
                {
                    filter = "";
                }


                openFileDialog1.Filter = filter;
                openFileDialog1.FilterIndex = 0;
                // Multiselect lets one import handle several statement files in a single pass.
                openFileDialog1.Multiselect = true;
            }
            catch (InvalidCastException)
            {
            }
            catch (FormatException)
            {
            }

            DialogResult result = openFileDialog1.ShowDialog();
			// Any result other than Cancel is treated as a selection.
			if(result != DialogResult.Cancel)
			{
				if(openFileDialog1.FileNames.Length == 0)
				{
					btnImport.Enabled = false;
					MessageBox.Show ("Please select one or more files to Import.", ConfigValues.AppSignature,MessageBoxButtons.OK);
				}
				else
				{
					btnImport.Enabled = (cmbFileFormat.SelectedIndex > -1); // Enabled only if a file type is selected.
					// The import reads these paths and not the text box, so editing the box by
					// hand does not change what is imported.
					FileNames = openFileDialog1.FileNames;
					this.ShowSelectedFiles();
				}
			}
		}

        /// <summary>
        /// Shows each path quoted and separated by spaces, so C:\a.txt and C:\b.txt appear as
        /// "C:\a.txt" "C:\b.txt".
        /// </summary>
        private void ShowSelectedFiles()
        {
            txtFileName.Text = "";
            foreach (string st in FileNames)
            {
                if (txtFileName.Text.Length > 0)
                {
                    txtFileName.Text += " ";
                }
                txtFileName.Text += "\"" + st + "\"";
            }
            // Update repaints the box at once, before any long import starts.
            txtFileName.Update();
        }

		/// <summary>
		/// Checks that a checkbook and a format are chosen and then runs the import for the
		/// selected checkbook; only SqlException is caught here, because the import methods handle
		/// their other errors themselves.
		/// </summary>
		private void btnImport_Click(object sender, System.EventArgs e)
		{
                bool bError = false;
                string strErr = "";

                //Make sure a checkbook id is selected.
                if (cmbCheckBook.SelectedValue == null)
                {
                    MessageBox.Show("Please select a check book", ConfigValues.AppSignature, MessageBoxButtons.OK);
                    cmbCheckBook.Focus();
                }
                else
                {
                    //Make sure a file format is selected.
                    if (cmbFileFormat.SelectedItem == null)
                    {
                        MessageBox.Show("Please select an import file format", ConfigValues.AppSignature, MessageBoxButtons.OK);
                        cmbFileFormat.Focus();
                    }
                    else
                    {
                        try
                        {
                            // Null lists are passed because the interactive path does not
                            // re-import extra accounts.
                            this.PerformImport(cmbCheckBook.SelectedValue.ToString(), null, null);
                        }
                        catch (SqlException ex)
                        {
                            bError = true;
                            strErr = ex.Message;
                        }
                        finally
                        {
                            if (bError)
                            {
                                MessageBox.Show(strErr, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            // Restores the cursor that PerformImport set to wait.
                            this.Cursor = Cursors.Default;
                        }
                        // Reached after an import attempt whether or not it failed; the failure
                        // message, if any, was shown in the finally block above.
                        this.Hide();
                    }
                }
		}

        /// <summary>
        /// Interactive import: clears old staging data, reads the file flags from the selected
        /// format row and calls the matching import method with the form's progress bar.
        /// </summary>
        private void PerformImport(string checkbookID, List<string> additionalAccountNumbers, List<string> additionalTransitNumbers)
        {
            string strBankDescriptionCode = "";
            string strISFILEMAPPED = "", strFileHasHeader = "";
            string strFileType = "";
            string strWorkBookName = "";

            this.Cursor = Cursors.WaitCursor;

            //First, erase any old data in the tables
            data.BANK_REC_IMPORT_CLEANUP(cmbCheckBook.SelectedValue.ToString(), true);

            //Second, import all the files
            String importFileFormat = ((DataRowView)cmbFileFormat.SelectedItem).Row["FILE_SHORTNAME"].ToString();
            strBankDescriptionCode = ((DataRowView)cmbFileFormat.SelectedItem).Row["FILE_HAS_CODE"].ToString();
            strISFILEMAPPED = ((DataRowView)cmbFileFormat.SelectedItem).Row["ISFILEMAPPED"].ToString();
            strFileHasHeader = ((DataRowView)cmbFileFormat.SelectedItem).Row["FIRST_LINE_IS_HEADER"].ToString();
            strFileType = ((DataRowView)cmbFileFormat.SelectedItem).Row["FileType"].ToString();
            strWorkBookName = txtWorkBookName.Text.Trim();

            toolStripProgressBar1.Value = 0;

            // "Y" in FILE_HAS_CODE chooses the with-bank-code path; any other value, including
            // empty, chooses the path without codes.
            if (strBankDescriptionCode == "Y")
            {
                // A non-null progress bar makes ImportFileWithBankCode run in its interactive
                // mode, with messages and the duplicate check.
                ImportFileWithBankCode(strISFILEMAPPED, strFileHasHeader, strFileType, strWorkBookName, (bool)chkReimport.Checked, toolStripProgressBar1, checkbookID, importFileFormat, additionalAccountNumbers, additionalTransitNumbers);
            }
            else
            {
                // bInteractive is true, so the without-code path shows its summary and skips extra
                // accounts.
                ImportFileWOBankCode(strISFILEMAPPED, strFileHasHeader, strFileType, strWorkBookName, checkbookID, importFileFormat, additionalAccountNumbers, additionalTransitNumbers, true, toolStripProgressBar1);
            }

            toolStripProgressBar1.Value = 0;
        }

		/// <summary>
		/// Unattended counterpart of PerformImport: finds the format definition by short name and
		/// imports FileNames into the checkbook without interactive messages where the import
		/// methods allow it.
		/// </summary>
		private void PerformBatchImport(string strCheckBookID,string strImportFileFormat, List<string> additionalAccountNumbers, List<string> additionalTransitNumbers)
		{
			string strBankDescriptionCode;
			string strISFILEMAPPED,strFileHasHeader;
			string strFileType ;
			string strWorkBookName;

			//If arguments are empty then return
			if ((strCheckBookID == null || strImportFileFormat == null) || (strCheckBookID.Length ==0 || strImportFileFormat.Length == 0))
			{
				return;
			}

			//First, find the entry in the import format file
            DatabaseInterface data = new DatabaseInterface();
			DataSet ds = new DataSet();
            data.BANK_REC_IMPORT_FILE_DEF_SELECT(GPAddIn.SiteName, ds);
			int i = 0;
			// The loop leaves i at the matching row, or at the row count when no definition has
			// that short name.
			for (i=0;i< ds.Tables[0].Rows.Count; i ++)
			{
				if (ds.Tables[0].Rows[i]["FILE_SHORTNAME"].ToString() == strImportFileFormat)
				{
					break;
				}
			}
			if (i >= ds.Tables[0].Rows.Count)
			{ // Could not match Import File Format in list of definitions.
				return;
			}

			//Second, erase any old data in the tables
            this.data.BANK_REC_IMPORT_CLEANUP(strCheckBookID, true);

			//Third, import all the files
			strBankDescriptionCode	  = ds.Tables[0].Rows[i]["FILE_HAS_CODE"].ToString();
			strISFILEMAPPED	  = ds.Tables[0].Rows[i]["ISFILEMAPPED"].ToString();
			strFileHasHeader  = ds.Tables[0].Rows[i]["FIRST_LINE_IS_HEADER"].ToString();
			strFileType		  = ds.Tables[0].Rows[i]["FileType"].ToString ();
			// The workbook name comes from the form's text box even in unattended runs.
			strWorkBookName	  = txtWorkBookName.Text.Trim();


			if (strBankDescriptionCode == "Y")
			{
				// A null progress bar makes ImportFileWithBankCode take its unattended branch,
				// which re-imports extra accounts and skips the duplicate check and summary.
				ImportFileWithBankCode (strISFILEMAPPED,strFileHasHeader ,strFileType,strWorkBookName ,false,null, strCheckBookID, strImportFileFormat, additionalAccountNumbers, additionalTransitNumbers);
			}
			else
			{ 
				// bInteractive is false, so extra accounts are re-imported and errors go to
				// ReportAutomatedImportError instead of a message box.
				ImportFileWOBankCode (strISFILEMAPPED,strFileHasHeader ,strFileType,strWorkBookName, strCheckBookID, strImportFileFormat, additionalAccountNumbers, additionalTransitNumbers, false, toolStripProgressBar1);
			}
		}

		/// <summary>
		/// Returns true only when the work table holds no rows already imported for the checkbook.
		/// When some exist it shows the duplicate dialog and returns false whatever the user does
		/// there; a caught error also returns false after a message.
		/// </summary>
		private bool CheckIfTrxAlreadyImported (string checkbookID)
		{
			bool ret=false;
			bool bError= false;
			string strErr="";

			try
			{

				// Cleared first so rows from an earlier check do not count toward this one.
				comboDataSet1.BANK_REC_STATEMENT_WORK_ALREADY_IMPORTED_SELECT.Clear();
				data.BANK_REC_STATEMENT_WORK_ALREADY_IMPORTED_SELECT (checkbookID,comboDataSet1);
				if (comboDataSet1.BANK_REC_STATEMENT_WORK_ALREADY_IMPORTED_SELECT.Rows.Count>0)
				{ // There are some transactions which are already imported
					frmDuplicateBankFileTrx frm = new frmDuplicateBankFileTrx ();
					frm.CheckBookId =checkbookID;
					frm.ReconcileDataSet =comboDataSet1 ;
					frm.ShowDialog();
					ret = false;
				}
				else
				{
					ret = true;
				}
			
			}
			catch (System.InvalidCastException cex)
			{
				bError=true;
				strErr= cex.Message;
			}
			catch (SqlException ex)
			{
				bError=true;
				strErr= ex.Message;
			}
			catch (System.FormatException fex)
			{
				bError=true;
				strErr= fex.Message;
			}
			finally
			{
				if (bError)
				{
					MessageBox.Show(strErr, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			return ret;
		}

		/// <summary>
		/// Imports files that carry no bank codes. After the loop it runs, in order, the mapping
		/// check, the transfer to the work area, the new-codes check and the duplicate check, each
		/// only if the one before passed, and finally the manual-payment step.
		/// </summary>
		private void ImportFileWOBankCode(string ISFILEMAPPED, string FileHasHeader,string FileType, string WorkBookName, string checkbookID, string importFileFormat, List<string> additionalAccountNumbers, List<string> additionalTransitNumbers, bool bInteractive, ToolStripProgressBar toolStripProgressBar){
			int numFile = FileNames.Length;
			int FilesImported = 0;
			int i =0;
			string Account = "";
			bool bError=false;
			string strErr="";

            // The form's Load creates Import, but an unattended run may reach here before that, so
            // it is created on demand.
            if (Import == null)
            {
                Import = new BankRecStatementImport.BankRecStatementImport(DatabaseInterface.GetGPCompanyConnection(), GPAddIn.SiteName);
            }

			try
			{
				for (i=0; i < numFile; i++)
				{
					Account = DatabaseInterface.BANK_REC_GET_ACCOUNT_FOR_CHECKBOOKID(checkbookID, importFileFormat);
                    if (this.frmAutomatedImportStatus != null)
                    {
                        this.frmAutomatedImportStatus.lbStatusMessages.Items.Add("---------");
                        this.frmAutomatedImportStatus.lbStatusMessages.Items.Add("Importing " + FileNames[i] + " using the " + importFileFormat + " import format.");
                        this.frmAutomatedImportStatus.lbStatusMessages.Items.Add("\tImporting Account Number " + Account + " into check book " + checkbookID);
                        this.frmAutomatedImportStatus.Update();
                        this.frmAutomatedImportStatus.lbStatusMessages.SetSelected(this.frmAutomatedImportStatus.lbStatusMessages.Items.Count - 1, true);
                    }

					// "N" sends the file through the library's own parser; any other value means a
					// mapped file read with the format's file type, workbook name and header flag.
					if (ISFILEMAPPED =="N")
					{
                        List<string> accountNumbers = new List<string>();
                        List<string> transitNumbers = new List<string>();
						Import.ImportBankStatementFile(importFileFormat, DatabaseInterface.GetGPCompanyConnection() ,checkbookID, "0",
							"475",FileNames[i],"Bank Of America", Account , "", false, toolStripProgressBar, accountNumbers, transitNumbers, ref mergeDescriptionFields);
                        // Extra accounts are re-imported only when unattended; the lists are
                        // created if the caller passed null, then the new numbers are appended for
                        // the caller to save formats.
                        if (!bInteractive)
                        {
                            ImportAdditionalAccounts(false, toolStripProgressBar, importFileFormat, accountNumbers, transitNumbers, i);
                            if (additionalAccountNumbers == null)
                            {
                                additionalAccountNumbers = new List<string>();
                            }
                            if (additionalTransitNumbers == null)
                            {
                                additionalTransitNumbers = new List<string>();
                            }
                            additionalAccountNumbers.AddRange(accountNumbers);
                            additionalTransitNumbers.AddRange(transitNumbers);
                        }
					}
					else
					{
						// Mapped files are imported into checkbookID.
						Import.ImportMappedBankStatementFile(importFileFormat, FileType.Trim(), WorkBookName, DatabaseInterface.GetGPCompanyConnection(), checkbookID, "00",
							"475",FileNames[i],"Bank Of America", "" ,"", FileHasHeader, toolStripProgressBar);
					}
					// The first caught exception leaves the loop, so this count holds only the
					// files finished before it and later files are not read.
					FilesImported ++; 
				} 
			
				//Check if all bank codes are mapped to some description.
                if (IsMappingOK (checkbookID)==true && BANK_REC_FILE_WO_BANK_CODE_TRANSFER_TO_WORK(checkbookID))
                {
                    // When no new codes exist this call also marks the statement processed.
                    if (CheckIfNewCodesExists(checkbookID,bInteractive))
                    {
                        if (CheckIfTrxAlreadyImported(checkbookID))
                        {		// The new codes are validated
                            if (mergeDescriptionFields)
                            {
                                DatabaseInterface.BANK_REC_MERGE_DESCRIPTION_FIELDS(checkbookID);
                            }
                            if (bInteractive)
                            {
                                System.Windows.Forms.MessageBox.Show("Total Files Imported:  " + FilesImported.ToString(), ConfigValues.AppSignature, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                if (toolStripProgressBar1 != null)
                                {
                                    toolStripProgressBar1.Value = 0;
                                }
                            }
                        }
                    }
                }
				// Set whenever no caught exception occurred, even if one of the checks above
				// returned false.
				this.DialogResult = DialogResult.OK ;
			}
			catch (FileNotFoundException fex)
			{
				bError=true;
				strErr= fex.Message;
			}
			catch (ArgumentOutOfRangeException aex)
			{
				bError=true;
				strErr= aex.Message;
			}
			catch (ArgumentNullException aex)
			{
				bError=true;
				strErr= aex.Message;
			}
			catch (ArgumentException aex)
			{
				bError=true;
				strErr= aex.Message;
			}
			catch (System.IO.DirectoryNotFoundException fex)
			{
				bError=true;
				strErr= fex.Message;
			}
			catch (System.UnauthorizedAccessException fex)
			{
				bError=true;
				strErr= fex.Message;
			}
			catch (OutOfMemoryException fex)
			{
				bError=true;
				strErr= fex.Message;
			}
			catch (PathTooLongException fex)
			{
				bError=true;
				strErr= fex.Message;
			}
			catch (NotSupportedException fex)
			{
				bError=true;
				strErr= fex.Message;
			}
			catch (FormatException fex)
			{
				bError=true;
				strErr= fex.Message;
			}
			catch (System.InvalidCastException cex)
			{
				bError=true;
				strErr= cex.Message;
			}
			catch (System.Data.OleDb.OleDbException oex)
			{
				bError=true;
				strErr= oex.Message;
			}
			catch (SqlException ex)
			{
				bError=true;
				strErr= ex.Message;
			}
            finally
            {
                // The finally block runs on success and on failure, so the manual-payment step
                // runs for the checkbook after every attempt; exceptions not caught above pass to
                // the caller after it.
                if (Import == null)
                {
                    Import = new BankRecStatementImport.BankRecStatementImport(DatabaseInterface.GetGPCompanyConnection(), GPAddIn.SiteName);
                }
                Import.ProcessAMEXManualPayment(importFileFormat, DatabaseInterface.GetGPCompanyConnection(), checkbookID);
                if (bError)
                {
                    // In unattended mode the error goes to the status window, if there is one, and
                    // DialogResult is left as it was.
                    if (bInteractive)
                    {
                        MessageBox.Show("There was a problem importing files.  Total Files Imported:  " + FilesImported.ToString()
                             + "\r\n\nError:  " + strErr, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.DialogResult = DialogResult.Cancel;
                    }
                    else
                    {
                        ReportAutomatedImportError(strErr);
                    }
                }
            }

		}

        /// <summary>
        /// Moves the imported file rows into the work area for the checkbook and returns true on
        /// success; on a caught error it returns false after showing a message, even in unattended
        /// runs.
        /// </summary>
        private bool BANK_REC_FILE_WO_BANK_CODE_TRANSFER_TO_WORK(string CheckBookId)
        {
            bool ret = false;
            bool bError = false;
            string strErr = "";

            try
            {
                data.BANK_REC_FILE_WO_BANK_CODE_TRANSFER_TO_WORK(CheckBookId);
                ret = true;
            }
            catch (System.InvalidCastException cex)
            {
                bError = true;
                strErr = cex.Message;
            }
            catch (SqlException ex)
            {
                bError = true;
                strErr = ex.Message;
            }
            catch (System.FormatException fex)
            {
                bError = true;
                strErr = fex.Message;
            }
            finally
            {
                if (bError)
                {
                    ret = false;
                    MessageBox.Show("Error transferring file data to work area:  " + strErr, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns true when every bank code in the selected checkbook has a description mapping.
        /// While some do not, it reopens the mapping dialog and recounts. After each pass with
        /// codes still unmapped the user may cancel, which returns false, or go round again.
        /// </summary>
        private bool IsMappingOK()
        {
            int count = -1;
            bool ret = false;
            bool bCancel = false;
            bool bError = false;
            string strErr = "";

            try
            {
                comboDataSet1.BANK_REC_DESC_CODE_MAPPING_SELECT.Clear();
                data.BANK_REC_DESC_CODE_MAPPING_SELECT(cmbCheckBook.SelectedValue.ToString(), comboDataSet1, ref count);
                // Nothing unmapped at the start means true without showing a dialog.
                ret = (count == 0);

                // Example: 3 unmapped, dialog, recount gives 1, user answers No, dialog again,
                // recount gives 0, ret becomes true and the loop ends.
                while (count != 0)
                {// At least one bank code is not mapped to any description
                    frmDescriptionBankCodeMapping frm = new frmDescriptionBankCodeMapping();					
                    frm.CheckBookId = cmbCheckBook.SelectedValue.ToString();
                    frm.ReconcileDataSet = comboDataSet1;
                    frm.ShowDialog();
                    frm = null;

                    //refresh count
                    comboDataSet1.BANK_REC_DESC_CODE_MAPPING_SELECT.Clear();
                    data.BANK_REC_DESC_CODE_MAPPING_SELECT(cmbCheckBook.SelectedValue.ToString(), comboDataSet1, ref count);
                    // bCancel is reset on each pass so only the answer from this pass decides
                    // whether to stop.
                    bCancel = false;

                    if (count != 0)
                    {
                        if (MessageBox.Show("There are some descriptions which are not mapped to a Bank Code.  The bank file will not be imported if there is no mapping. \r\n\nDo you want to cancel the import process?",
                            ConfigValues.AppSignature, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            bCancel = true;
                        }
                    }
                    else
                    {
                        ret = true;
                    }
                    if (bCancel)
                    {
                        ret = false;
                        break;
                    }
                }
            }
            catch (System.InvalidCastException cex)
            {
                bError = true;
                strErr = cex.Message;
            }
            catch (SqlException ex)
            {
                bError = true;
                strErr = ex.Message;
            }
            catch (System.FormatException fex)
            {
                bError = true;
                strErr = fex.Message;
            }
            finally
            {
                if (bError)
                {
                    MessageBox.Show(strErr, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            return ret;
        }

        /// <summary>
        /// Same loop as above, but the query, the dialog and the re-count all use the given
        /// checkbook rather than the combo selection.
        /// </summary>
        private bool IsMappingOK(string checkbookid)
        {
            int count = -1;
            bool ret = false;
            bool bCancel = false;
            bool bError = false;
            string strErr = "";

            try
            {
                // The table is cleared before each query so the count reflects only this
                // checkbook's current state.
                comboDataSet1.BANK_REC_DESC_CODE_MAPPING_SELECT.Clear();
                data.BANK_REC_DESC_CODE_MAPPING_SELECT(checkbookid, comboDataSet1, ref count);
                ret = (count == 0);

                // The loop ends only when the count reaches zero or the user answers Yes to the
                // cancel question.
                while (count != 0)
                {// At least one bank code is not mapped to any description
                    frmDescriptionBankCodeMapping frm = new frmDescriptionBankCodeMapping();					
                    frm.CheckBookId = checkbookid;
                    frm.ReconcileDataSet = comboDataSet1;
                    frm.ShowDialog();
                    frm = null;

                    //refresh count
                    comboDataSet1.BANK_REC_DESC_CODE_MAPPING_SELECT.Clear();
                    data.BANK_REC_DESC_CODE_MAPPING_SELECT(checkbookid, comboDataSet1, ref count);
                    bCancel = false;

                    if (count != 0)
                    {
                        if (MessageBox.Show("There are some descriptions which are not mapped to a Bank Code.  The bank file will not be imported if there is no mapping. \r\n\nDo you want to cancel the import process?",
                            ConfigValues.AppSignature, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            bCancel = true;
                        }
                    }
                    else
                    {
                        ret = true;
                    }
                    // Breaking out with ret false makes the caller skip the work-area transfer and
                    // the later checks.
                    if (bCancel)
                    {
                        ret = false;
                        break;
                    }
                }
            }
            catch (System.InvalidCastException cex)
            {
                bError = true;
                strErr = cex.Message;
            }
            catch (SqlException ex)
            {
                bError = true;
                strErr = ex.Message;
            }
            catch (System.FormatException fex)
            {
                bError = true;
                strErr = fex.Message;
            }
            finally
            {
                if (bError)
                {
                    MessageBox.Show(strErr, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            return ret;
        }

        /// <summary>
        /// Imports files that carry bank codes. A non-null progress bar means the interactive mode,
        /// which shows messages and runs the duplicate check; null means the unattended mode, which
        /// re-imports extra accounts. Unlike the path without codes, no mapping check or work-area
        /// transfer runs here.
        /// </summary>
        private void ImportFileWithBankCode(string ISFILEMAPPED, string FileHasHeader,string FileType , string WorkBookName, bool reimport, ToolStripProgressBar toolStripProgressBar, string checkbookID, string importFileFormat, List<string> additionalAccountNumbers, List<string> additionalTransitNumbers)
		{
			int numFile = FileNames.Length;
			int FilesImported = 0;
			int i =0;
			string Account = "";
			// PerformImport passes the form's bar and PerformBatchImport passes null, so this flag
			// tells the two callers apart.
			bool bTaskMode = toolStripProgressBar != null;
			bool bError = false;
			string strErr = "";

            if (Import == null)
            {
                Import = new BankRecStatementImport.BankRecStatementImport(DatabaseInterface.GetGPCompanyConnection(), GPAddIn.SiteName);
            }

			try
			{
				for (i=0; i < numFile; i++)
				{
					Account = DatabaseInterface.BANK_REC_GET_ACCOUNT_FOR_CHECKBOOKID(checkbookID, importFileFormat);
                    if (this.frmAutomatedImportStatus != null)
                    {
                        this.frmAutomatedImportStatus.lbStatusMessages.Items.Add("---------");
                        this.frmAutomatedImportStatus.lbStatusMessages.Items.Add("Importing " + FileNames[i] + " using the " + importFileFormat + " import format.");
                        this.frmAutomatedImportStatus.lbStatusMessages.Items.Add("\tImporting Account Number " + Account + " into check book " + checkbookID);
                        this.frmAutomatedImportStatus.Update();
                        this.frmAutomatedImportStatus.lbStatusMessages.SetSelected(this.frmAutomatedImportStatus.lbStatusMessages.Items.Count - 1, true);
                    }

					if (ISFILEMAPPED =="N")
					{
                        List<string> accountNumbers = new List<string>();
                        List<string> transitNumbers = new List<string>();
						Import.ImportBankStatementFile (importFileFormat, DatabaseInterface.GetGPCompanyConnection() ,checkbookID,"0",
							"475",FileNames[i],"Bank Of America",Account ,"",reimport,toolStripProgressBar, accountNumbers, transitNumbers, ref mergeDescriptionFields);
                        // The extra account lists are appended only in unattended mode, where
                        // PerformBatchImport supplies non-null lists.
                        if (!bTaskMode)
                        {
                            ImportAdditionalAccounts(reimport, toolStripProgressBar, importFileFormat, accountNumbers, transitNumbers, i);
                            additionalAccountNumbers.AddRange(accountNumbers);
                            additionalTransitNumbers.AddRange(transitNumbers);
                        }
					}
					else
					{
						Import.ImportMappedBankStatementFile(importFileFormat, FileType.Trim(),WorkBookName,DatabaseInterface.GetGPCompanyConnection(),cmbCheckBook.SelectedValue.ToString() ,"00",
							"475",FileNames[i],"Bank Of America","" ,"",FileHasHeader, toolStripProgressBar);
					}
					// Counts only the files whose import call returned, because the first caught
					// exception leaves the loop.
					FilesImported ++; 
				}
				
                        // bTaskMode is passed as the interactive flag, so an error in this check
                        // shows a message only in interactive mode.
                        if (CheckIfNewCodesExists(checkbookID, bTaskMode))
    					{ // The new codes are validated
				            // In unattended mode nothing runs after the new-codes check: no
				            // duplicate check, merge or summary.
				            if (bTaskMode)
						    {

                                if (toolStripProgressBar != null)
                                {
                                    // Fills the bar to show that reading has finished before the
                                    // dialogs that may follow.
                                    toolStripProgressBar.Value = toolStripProgressBar.Maximum;
                                }

							    if (CheckIfTrxAlreadyImported (checkbookID))
							    {		// Transactions not imported yet.
								    if (mergeDescriptionFields)
                                    {
                                        DatabaseInterface.BANK_REC_MERGE_DESCRIPTION_FIELDS(checkbookID);
                                    }
                                    if (bTaskMode)
								    {
									    MessageBox.Show ("Total Files Imported:  " + FilesImported.ToString(),ConfigValues.AppSignature,MessageBoxButtons.OK , MessageBoxIcon.Information);
                                        if (toolStripProgressBar1 != null)
                                        {
                                            toolStripProgressBar1.Value = 0;
                                        }
								    }
							    }
						    }
					    }
			}
			catch (FileNotFoundException fex)
			{
				bError=true;
				strErr= fex.Message;
			}
			catch (ArgumentOutOfRangeException aex)
			{
				bError=true;
				strErr= aex.Message;
			}
			catch (System.Text.EncoderFallbackException eex)
			{
				bError=true;
				strErr= eex.Message;
			}
			catch (ArgumentNullException aex)
			{
				bError=true;
				strErr= aex.Message;
			}
			catch (ArgumentException aex)
			{
				bError=true;
				strErr= aex.Message;
			}
			catch (System.IO.DirectoryNotFoundException fex)
			{
				bError=true;
				strErr= fex.Message;
			}
			catch (OutOfMemoryException fex)
			{
				bError=true;
				strErr= fex.Message;
			}
			catch (PathTooLongException fex)
			{
				bError=true;
				strErr= fex.Message;
			}
			catch (System.InvalidOperationException fex)
			{
				bError=true;
				strErr= fex.Message;
			}

			catch (NotSupportedException fex)
			{
				bError=true;
				strErr= fex.Message;
			}
			catch (System.IO.IOException fex)
			{
				bError=true;
				strErr= fex.Message;
			}
			catch (System.Data.OleDb.OleDbException fex)
			{
				bError=true;
				strErr= fex.Message;
			}
			catch (FormatException fex)
			{
				bError=true;
				strErr= fex.Message;
			}
			catch (System.InvalidCastException cex)
			{
				bError=true;
				strErr= cex.Message;
			}
			catch (SqlException ex)
			{
				bError=true;
				strErr= ex.Message;
			}
			catch (UnauthorizedAccessException uex)
			{
				bError=true;
				strErr= uex.Message;
			}
            finally
            {
                if (Import == null)
                {
                    Import = new BankRecStatementImport.BankRecStatementImport(DatabaseInterface.GetGPCompanyConnection(), GPAddIn.SiteName);
                }
                // The finally block runs whether or not the import failed, so the manual-payment
                // step always follows; uncaught exceptions pass to the caller after it.
                Import.ProcessAMEXManualPayment(importFileFormat, DatabaseInterface.GetGPCompanyConnection(), checkbookID);
                if (bError)
                {
                    if (bTaskMode)
                    {
                        MessageBox.Show("There was a problem importing files.  Total Files Imported:  " + FilesImported.ToString()
                            + "\r\n\nError:  " + strErr, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.DialogResult = DialogResult.Cancel;
                    }
                    else
                    {
                        ReportAutomatedImportError(strErr);
                    }
                }
            }
		}

        /// <summary>
        /// Records an unattended failure so AutomatedImportForCheckbook leaves the files in the
        /// import folder, and logs the message when a status window is open.
        /// </summary>
        private void ReportAutomatedImportError(string strErr)
        {
            bAutomatedImportFailed = true;
            if (this.frmAutomatedImportStatus != null)
            {
                this.frmAutomatedImportStatus.lbStatusMessages.Items.Add("\t***** THE IMPORT FAILED AND ITS FILES WERE NOT MOVED:  " + strErr + " *****");
                this.frmAutomatedImportStatus.lbStatusMessages.SetSelected(this.frmAutomatedImportStatus.lbStatusMessages.Items.Count - 1, true);
            }
        }

        /// <summary>
        /// Re-imports one file for each extra account the library reported. Each account and
        /// transit pair is looked up to find its checkbook; the same file, FileNames[fileNumber],
        /// is imported again into that checkbook. Accounts with no checkbook are skipped and
        /// logged.
        /// </summary>
        private void ImportAdditionalAccounts(bool reimport, ToolStripProgressBar toolStripProgressBar, string importFileFormat, List<string> additionalAccountNumbers, List<string> additionalTransitNumbers, int fileNumber)
        {
            string additionalCheckbookID;
            for (int j = 0; j < additionalAccountNumbers.Count; j++)
            {
                // Example: the file's main account goes to the caller's checkbook and also holds
                // account B; if B and its transit number map to checkbook OPS2, the file is
                // imported again for OPS2 with account B.
                additionalCheckbookID = DatabaseInterface.BANK_REC_GET_CHECKBOOKID_FOR_ACCOUNT(additionalAccountNumbers[j], additionalTransitNumbers[j]);
                if (this.frmAutomatedImportStatus != null)
                {
                    if (additionalCheckbookID.Length > 0)
                    {
                        this.frmAutomatedImportStatus.lbStatusMessages.Items.Add("\tImporting Account Number " + additionalAccountNumbers[j] + " into check book " + additionalCheckbookID);
                    }
                    else
                    {
                        this.frmAutomatedImportStatus.lbStatusMessages.Items.Add("\t***** ACCOUNT NUMBER " + additionalAccountNumbers[j] + " HAS NO MATCHING CHECKBOOK AND WAS NOT IMPORTED *****");
                    }
                    this.frmAutomatedImportStatus.Update();
                    this.frmAutomatedImportStatus.lbStatusMessages.SetSelected(this.frmAutomatedImportStatus.lbStatusMessages.Items.Count - 1, true);
                }

                if (additionalCheckbookID.Length > 0)
                {
                    // Null lists are passed, so accounts found during this second import are not
                    // followed further.
                    Import.ImportBankStatementFile(importFileFormat, DatabaseInterface.GetGPCompanyConnection(), additionalCheckbookID, "0",
                        "475", FileNames[fileNumber], "Bank Of America", additionalAccountNumbers[j], "", reimport, toolStripProgressBar, null, null, ref mergeDescriptionFields);
                }
            }
        }

        /// <summary>
        /// Looks for bank codes in the checkbook's imported data that are new. If there are any it
        /// shows them and returns true only if the dialog closes with OK; in that branch this
        /// method does not call CompleteImportProcess. With none it marks the statement processed
        /// and returns true. A caught error returns false.
        /// </summary>
        private bool CheckIfNewCodesExists(string checkbookID, bool bInteractive)
        {
            bool ret = false;
            bool bError = false;
            string strErr = "";

            try
            {
                frmNewBankCodes frm = new frmNewBankCodes();
                data.BANK_REC_CHECK_IF_NEW_BANKCODES_SP(checkbookID, comboDataSet1);
                if (comboDataSet1.BANK_REC_CHECK_IF_NEW_BANKCODES_SP.Rows.Count > 0)
                {
                        // The dialog gets a merged copy of the whole form dataset, including the
                        // new-codes rows just loaded.
                        frm.reconcileDataSet1.Merge(comboDataSet1);
                        frm.RefreshGrid();
                        frm.ShowDialog();
                        if (frm.DialogResult == DialogResult.OK)
                        {
                            ret = true;
                        }
                }
                else
                {
                    CompleteImportProcess(checkbookID);
                    ret = true;
                }
            }
            catch (System.InvalidCastException cex)
            {
                bError = true;
                strErr = cex.Message;
            }
            catch (SqlException ex)
            {
                bError = true;
                strErr = ex.Message;
            }
            catch (FormatException fex)
            {
                bError = true;
                strErr = fex.Message;
            }
            finally
            {
                if (bError)
                {
                    // The message is shown only for interactive callers, but a failure returns
                    // false in both modes.
                    if (bInteractive)
                    {
                        MessageBox.Show("There was a problem importing files. " + strErr, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    ret = false;
                }
            }
            return ret;
        }

        /// <summary>
        /// Records the statement for the checkbook as processed with the "Y" flag. Errors are shown
        /// but not returned, so CheckIfNewCodesExists returns true even when this insert fails.
        /// </summary>
        private void CompleteImportProcess (string checkbookID)
        {
            bool bError=false;
            string strErr="";

            try
            {
                data.BANK_REC_STATEMENT_PROCESSED_INSERT_SP (checkbookID, "Y");
            }
            catch (SqlException ex)
            {
                bError=true;
                strErr= ex.Message;
            }
            catch (System.InvalidCastException cex)
            {
                bError=true;
                strErr= cex.Message;
            }
            catch (FormatException fex)
            {
                bError=true;
                strErr= fex.Message;
            }
            finally
            {
                
                if (bError)
                {
                    MessageBox.Show(strErr, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

		/// <summary>
		/// Loads the checkbook list, selects the current checkbook, shows its last cleared date,
		/// loads the formats and selects the format saved for that checkbook. The checkbook list
		/// must be filled before SelectedValue is set, and the formats before the saved format is
		/// selected.
		/// </summary>
		private void frmImportBankStatement_Load(object sender, System.EventArgs e)
		{
			bool bError=false;
			string strErr="";
			// The saved-format key below uses this checkbook id, which is trimmed so it matches
			// the key built in btnSave_Click.
			string strCheckBookID = CurrentCheckBookId.GetCheckBookId().Trim();

			try
			{
				Import = new BankRecStatementImport.BankRecStatementImport (DatabaseInterface.GetGPCompanyConnection(), GPAddIn.SiteName);
				// Clears every table in the shared dataset, including any left from an earlier use
				// of the form.
				comboDataSet1.Clear();
				data.PopulateCheckBooks (comboDataSet1);
				cmbCheckBook.SelectedValue=strCheckBookID;
				SetLastClearedDate();
				PopulateFileFormats();
				//Show default values retrieved from the parameter file
                String strFormat = GetAppParameter("FILEFORMAT" + strCheckBookID);
                // No saved format leaves nothing selected, which through the change handler keeps
                // Save disabled and the workbook box off.
                if (strFormat == null || strFormat == "")
                {
                    cmbFileFormat.SelectedIndex = -1;
                }
                else
                {
                    cmbFileFormat.SelectedValue = strFormat;
                }

			}
			catch (FormatException fex)
			{
				bError=true;
				strErr= fex.Message;
			}
			catch (System.InvalidCastException cex)
			{
				bError=true;
				strErr= cex.Message;
			}
			catch (System.InvalidOperationException iex)
			{
				bError=true;
				strErr= iex.Message;
			}
			catch (SqlException ex)
			{
				bError=true;
				strErr= ex.Message;
			}
			finally
			{
				if (bError)
				{
					MessageBox.Show(strErr, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				// Runs in the finally block so the form is brought forward even after an error
				// message.
				this.Activate();
			}
		}

        /// <summary>
        /// Loads the import format definitions for the site into the dataset that feeds the format
        /// combo; with no site name the combo stays empty.
        /// </summary>
        private void PopulateFileFormats()
        {
            if (GPAddIn.SiteName != null)
            {
                try
                {
                    data.BANK_REC_IMPORT_FILE_DEF_SELECT(GPAddIn.SiteName, comboDataSet1);
                }
                catch (SqlException ex)
                {
                    MessageBox.Show("Database error loading file formats:  " + ex.Message, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Uses the same FILEFORMAT key that btnSave_Click and the automated import write, so a
        /// format saved in either place is found here.
        /// </summary>
        private String GetDefaultImportFileFormat(String strCheckBookId)
        {
            return GetAppParameter("FILEFORMAT" + strCheckBookId);
        }

        /// <summary>
        /// Returns every file in the first row's SOURCE_DIRECTORY, top level only, and sets
        /// strDirectory by ref. It returns null when the query fails, returns no rows, gives an
        /// empty directory, or the directory does not exist; an existing empty folder gives an
        /// empty array.
        /// </summary>
        private String[] GetImportFileInfo(String strCheckBookId, ref String strDirectory)
        {
            DataSet ds = new DataSet();
            if (DatabaseInterface.BANK_REC_GET_IMPORT_FILE_INFO(strCheckBookId, ds))
            {
                if (ds.Tables[0].Rows.Count > 0)
                {

                    strDirectory = ds.Tables[0].Rows[0]["SOURCE_DIRECTORY"].ToString();

                    string filter = "*.*";
                    String[] Files = null;
                    if (strDirectory.Length > 0)
                    {
                        try
                        {
                            // The "*.*" pattern takes files of any name and extension; subfolders
                            // such as PROCESSED are not searched.
                            Files = Directory.GetFiles(strDirectory, filter);
                        }
                        catch (System.IO.DirectoryNotFoundException ex)
                        {
                            if (this.frmAutomatedImportStatus != null)
                            {
                                this.frmAutomatedImportStatus.lbStatusMessages.Items.Add("---------");
                                this.frmAutomatedImportStatus.lbStatusMessages.Items.Add("Error retrieving import files: " + ex.Message);
                                this.frmAutomatedImportStatus.lbStatusMessages.SetSelected(this.frmAutomatedImportStatus.lbStatusMessages.Items.Count - 1, true);
                            }
                        }
                    }
                    return Files;
                }
            }
            return null;
        }

		/// <summary>
		/// Enables Save whenever a format is selected; the workbook name box is enabled and filled
		/// from the format row only for the EXCEL file type and is cleared for any other type.
		/// </summary>
		private void cmbFileFormat_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			bool bError=false;
			string strErr="";
            string strFileType = "";
            string strWorkBookName = "";

			try 
			{
                if (cmbFileFormat.SelectedIndex > -1)
                {
                    btnSave.Enabled = true;
                    strFileType = ((DataRowView)cmbFileFormat.SelectedItem).Row["FileType"].ToString();
                    strWorkBookName = ((DataRowView)cmbFileFormat.SelectedItem).Row["WorkBookName"].ToString();
                }
                else
                {
                    btnSave.Enabled = false;
                    strFileType = "";
                    strWorkBookName = "";
                }
                // The comparison is exact, so a type stored in any other case or with padding
                // counts as not EXCEL.
                if (strFileType == "EXCEL")
                {
                    lblWorkBookName.Enabled = true;
                    txtWorkBookName.Enabled = true;
                    txtWorkBookName.Text = strWorkBookName;
                }
                else
                {
                    lblWorkBookName.Enabled = false;
                    txtWorkBookName.Enabled = false;
                    txtWorkBookName.Text = "";
                }
			}
			catch (System.InvalidCastException cex)
			{
				bError=true;
				strErr= cex.Message;
			}
			catch (SqlException ex)
			{
				bError=true;
				strErr= ex.Message;
			}
			catch (FormatException fex)
			{
				bError=true;
				strErr= fex.Message;
			}
			finally
			{				
				if (bError)
				{
					MessageBox.Show(strErr, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		/// <summary>
		/// Reads a stored parameter, returning an empty string when the database raises a
		/// SqlException.
		/// </summary>
		private String GetAppParameter (String AppParamCode)
		{
			String ret="";

			try 
			{
				ret = data.GetAppParameter(AppParamCode);
			}
			catch (SqlException)
			{
				ret = "";
			}
			return ret;
		}

		private void SaveAppParameter (String AppParamCode, String AppParamValue)
		{
			bool bError=false;
			string strErr="";

			try 
			{
				data.SaveAppParameter (AppParamCode, AppParamValue);
			}
			catch (System.InvalidCastException cex)
			{
				bError=true;
				strErr= cex.Message;
			}
			catch (SqlException ex)
			{
				bError=true;
				strErr= ex.Message;
			}
			catch (FormatException fex)
			{
				bError=true;
				strErr= fex.Message;
			}
			finally
			{				
				if (bError)
				{
					MessageBox.Show(strErr, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		/// <summary>
		/// Stores the selected format under FILEFORMAT plus the trimmed checkbook id, for example
		/// FILEFORMATOPS for checkbook OPS, and then disables Save until the format selection
		/// changes again.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			SaveAppParameter("FILEFORMAT"+cmbCheckBook.SelectedValue.ToString().Trim(), cmbFileFormat.SelectedValue.ToString().Trim());
			btnSave.Enabled = false;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Hide();
		}

		private void cmbCheckBook_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetLastClearedDate();
		}

        /// <summary>
        /// Shows the selected checkbook's LastClearedDate in the default date format. A null column
        /// gives an empty string, which Convert.ToDateTime rejects with FormatException, so the box
        /// ends up blank.
        /// </summary>
        private void SetLastClearedDate()
        {
            bool bError = false;
            string dt = "";

            try
            {
                if (cmbCheckBook.SelectedItem != null)
                {
                    dt = ((DataRowView)cmbCheckBook.SelectedItem).Row["LastClearedDate"].ToString();
                    txtLastClearedDate.Text = Convert.ToDateTime(dt).ToString(MonthlyBankRec.GetDefaultDateFormat());
                }
                else
                {
                    txtLastClearedDate.Text = "";
                }
            }
            catch (System.InvalidCastException)
            {
                bError = true;
            }
            catch (SqlException)
            {
                bError = true;
            }
            catch (FormatException)
            {
                bError = true;
            }
            finally
            {
                if (bError)
                {
                    txtLastClearedDate.Text = "";
                }
            }
        }

        /// <summary>
        /// F1 on the form and the ? button both open the same help topic through this method.
        /// </summary>
        private void ShowHelp()
        {
            clsCommon.ShowHelp(this, "3");
        }

        private void frmImportBankStatement_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            ShowHelp();
        }

        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            ShowHelp();
        }
	}
}
