/*
 * Lets the user pick a checkbook and edit its automated-import settings: an import file format, a
 * directory to read files from, and four on/off step flags. On load it fills the checkbook list
 * and binds the format list, then selects the first checkbook, which pulls that checkbook's stored
 * directory, flags and format into the controls. Every edit re-runs one shared check that enables
 * Save only when a directory is typed and a format is chosen. Save and Delete both write through
 * the same database call, and Delete sends all four flags off. The bConfigurationExists field
 * carries whether the selected checkbook has stored settings into each write and drives the Delete
 * button.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace BankRec
{
    public class frmConfigureAutomatedImport : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblCheckbookID;
        private System.Windows.Forms.ComboBox cboCheckbookIDs;
        private System.Windows.Forms.GroupBox grpMain;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ComboBox cboImportFileFormat;
        private System.Windows.Forms.Label lblImportFileFormat;
        private System.Windows.Forms.Label lblImportFileDirectory;
        private System.Windows.Forms.TextBox txtImportFileDirectory;
        private System.Windows.Forms.Button btnSelectDirectory;
        private System.Windows.Forms.GroupBox grpSteps;
        private System.Windows.Forms.CheckBox chkStep4;
        private System.Windows.Forms.CheckBox chkStep3;
        private System.Windows.Forms.CheckBox chkStep2;
        private System.Windows.Forms.CheckBox chkStep1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;

        /// <summary>
        /// Instance used for the checkbook, format and parameter calls; reading the stored import
        /// settings goes through a static member of the same type instead.
        /// </summary>
        private DatabaseInterface di = new DatabaseInterface(); 
        /// <summary>
        /// True when the selected checkbook has a stored import directory; set on each checkbook
        /// change and after each successful save or delete, and passed into every write call.
        /// </summary>
        private bool bConfigurationExists = false;

        private System.Data.DataSet dsImportFileFormats = new DataSet();
        /// <summary>
        /// Binding source for the format combo; each entry pairs a display description with the
        /// short name saved per checkbook.
        /// </summary>
        private List<ImportFileFormat> formatList = new List<ImportFileFormat>();

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public frmConfigureAutomatedImport()
        {
            InitializeComponent();
        }

        private void frmConfigureAutomatedImport_Load(object sender, System.EventArgs e)
        {
            // Fill the checkbook combobox
            DataSet dsCheckbooks = new DataSet();
            di.PopulateCheckBooks(dsCheckbooks);

            for (int j = 0; j < dsCheckbooks.Tables[0].Rows.Count; j++)
            {
                // Only the ID column is kept, so the combo items are plain strings that later
                // handlers read back with SelectedItem.ToString().
                cboCheckbookIDs.Items.Add(dsCheckbooks.Tables[0].Rows[j]["CHEKBKID"].ToString());
            }


            // Fill the import file formats
            di.BANK_REC_IMPORT_FILE_DEF_SELECT(GPAddIn.SiteName, dsImportFileFormats);
            for (int j = 0; j < dsImportFileFormats.Tables[0].Rows.Count; j++)
            {
                formatList.Add(new ImportFileFormat(dsImportFileFormats.Tables[0].Rows[j]["FILE_DESC"].ToString(),
                    dsImportFileFormats.Tables[0].Rows[j]["FILE_SHORTNAME"].ToString()));
            }

            // DisplayMember and ValueMember name the ImportFileFormat properties by string, so
            // SelectedValue yields the short name; renaming those properties breaks the binding
            // without a compile error.
            cboImportFileFormat.DataSource = formatList;
            cboImportFileFormat.DisplayMember = "Description";
            cboImportFileFormat.ValueMember = "ShortName";

            // Default file format none, just so it doesn't do a checkbook selection event
            cboImportFileFormat.SelectedIndex = -1;

            // Default, this will trigger an event
            cboCheckbookIDs.SelectedIndex = 0;
        }

        /// <summary>
        /// Reloads every setting for the newly selected checkbook; the step flags start true before
        /// the call fills them by reference, and an empty directory string is taken to mean the
        /// checkbook has no stored configuration.
        /// </summary>
        private void cboCheckbookIDs_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Get the values
            bool bStep1 = true, bStep2 = true, bStep3 = true, bStep4 = true;
            string checkbook = cboCheckbookIDs.SelectedItem.ToString();
            string importFileDir = DatabaseInterface.BANK_REC_GET_AUTOMATED_IMPORT_PARAMS(checkbook, ref bStep1, ref bStep2, ref bStep3, ref bStep4);

            txtImportFileDirectory.Text = importFileDir;
            chkStep1.Checked = bStep1;
            chkStep2.Checked = bStep2;
            chkStep3.Checked = bStep3;
            chkStep4.Checked = bStep4;

            if (importFileDir.Length == 0)
            {
                this.bConfigurationExists = false;
            }
            else
            {
                this.bConfigurationExists = true;
            }

            this.btnDelete.Enabled = this.bConfigurationExists;

            // get the file format parameter for that checkbook
            string strFileFormatShortName = di.GetAppParameter("FILEFORMAT" + checkbook);
            if (strFileFormatShortName == null || strFileFormatShortName == "")
            {
                cboImportFileFormat.SelectedIndex = -1;
            }
            else
            {
                // Matched against ShortName through the ValueMember binding.
                cboImportFileFormat.SelectedValue = strFileFormatShortName;
            }

            // Setting the directory, check boxes and format above raises change events that can
            // enable Save through EnableDisableSaveButton; disabling it last means a freshly
            // loaded checkbook shows Save off until the user edits something.
            this.btnSave.Enabled = false;
        }

        private void btnSelectDirectory_Click(object sender, System.EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            DialogResult result = dlg.ShowDialog(this);

            if (result == DialogResult.OK)
            {
                this.txtImportFileDirectory.Text = dlg.SelectedPath;
            }
        }

        /// <summary>
        /// Validates, then writes all settings for the selected checkbook. The directory must exist
        /// on disk at save time, a stricter test than the non-empty check that enables the button.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            // File format validation
            if (cboImportFileFormat.SelectedIndex == -1)
            {
                MessageBox.Show("You must select an import file format.",
                    ConfigValues.AppSignature,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                cboImportFileFormat.Focus();
                return;
            }

            // Directory validation
            if (!System.IO.Directory.Exists(txtImportFileDirectory.Text))
            {
                MessageBox.Show("Import file directory is not valid.",
                    ConfigValues.AppSignature,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtImportFileDirectory.Focus();
                txtImportFileDirectory.SelectAll();
                return;
            }

            string strCheckbook = cboCheckbookIDs.SelectedItem.ToString();
            string strImportFileFormat = cboImportFileFormat.SelectedValue.ToString();

            if (di.BANK_REC_SET_AUTOMATED_IMPORT_PARAMS(
                strCheckbook,
                strImportFileFormat,
                txtImportFileDirectory.Text,
                chkStep1.Checked,
                chkStep2.Checked,
                chkStep3.Checked,
                chkStep4.Checked,
                this.bConfigurationExists))
            {
                this.bConfigurationExists = true;

                // Saving with no step checked is treated as a delete: the directory box is cleared
                // and the configuration flag reset, the same end state btnDelete_Click produces.
                bool bStepsChecked = chkStep1.Checked | chkStep2.Checked | chkStep3.Checked | chkStep4.Checked;

                if (!bStepsChecked)
                {
                    // delete the configuration
                    txtImportFileDirectory.Text = "";
                    this.bConfigurationExists = false;
                    System.Windows.Forms.MessageBox.Show("Configuration has been deleted.", 
                        ConfigValues.AppSignature, MessageBoxButtons.OK);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Configuration saved successfully.",
                        ConfigValues.AppSignature, 
                        MessageBoxButtons.OK);
                }

                if (bConfigurationExists == true)
                {
                    btnDelete.Enabled = true;
                }
                else
                {
                    btnDelete.Enabled = false;
                }

                // The stored values now match the controls, so Save waits for another edit.
                this.btnSave.Enabled = false;
            }
        }

        private void cboImportFileFormat_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            EnableDisableSaveButton();
        }

        private void txtImportFileDirectory_TextChanged(object sender, System.EventArgs e)
        {
            EnableDisableSaveButton();
        }

        /// <summary>
        /// Removes the configuration by writing the current format and directory with all four
        /// steps off. Convert.ToString turns a null SelectedValue into an empty string, so a
        /// missing format selection does not stop the call.
        /// </summary>
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            string strCheckbook = cboCheckbookIDs.SelectedItem.ToString();
            string strImportFileFormat = Convert.ToString(cboImportFileFormat.SelectedValue);

            if (di.BANK_REC_SET_AUTOMATED_IMPORT_PARAMS(
                strCheckbook,
                strImportFileFormat,
                txtImportFileDirectory.Text,
                false, false, false, false,
                this.bConfigurationExists))
            {
                this.bConfigurationExists = false;
                // Clearing the directory raises TextChanged, which turns Save off because the text
                // is now empty.
                txtImportFileDirectory.Text = "";
                System.Windows.Forms.MessageBox.Show("Configuration has been deleted.",
                    ConfigValues.AppSignature, 
                    MessageBoxButtons.OK);
                btnDelete.Enabled = false;
            }
        }

        /// <summary>
        /// Shared target for the four step check boxes, so any flag change re-evaluates Save.
        /// </summary>
        private void AllSteps_CheckedChanged()
        {
            EnableDisableSaveButton();
        }
        private void chkStep1_CheckedChanged(object sender, System.EventArgs e)
        {
            AllSteps_CheckedChanged();
        }

        private void chkStep2_CheckedChanged(object sender, System.EventArgs e)
        {
            AllSteps_CheckedChanged();
        }

        private void chkStep3_CheckedChanged(object sender, System.EventArgs e)
        {
            AllSteps_CheckedChanged();
        }

        private void chkStep4_CheckedChanged(object sender, System.EventArgs e)
        {
            AllSteps_CheckedChanged();
        }

        /// <summary>
        /// Enables Save only when the directory box is non-empty and a format is selected; the step
        /// flags are not looked at here, so unchecking all of them still allows a save, which then
        /// acts as a delete.
        /// </summary>
        private void EnableDisableSaveButton()
        {
            // File format validation
            if (txtImportFileDirectory.Text.Length > 0 && cboImportFileFormat.SelectedIndex != -1)
            {
                btnSave.Enabled = true;
            }
            else
            {
                btnSave.Enabled = false;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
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
            this.lblCheckbookID = new System.Windows.Forms.Label();
            this.cboCheckbookIDs = new System.Windows.Forms.ComboBox();
            this.grpMain = new System.Windows.Forms.GroupBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.grpSteps = new System.Windows.Forms.GroupBox();
            this.chkStep4 = new System.Windows.Forms.CheckBox();
            this.chkStep3 = new System.Windows.Forms.CheckBox();
            this.chkStep2 = new System.Windows.Forms.CheckBox();
            this.chkStep1 = new System.Windows.Forms.CheckBox();
            this.btnSelectDirectory = new System.Windows.Forms.Button();
            this.txtImportFileDirectory = new System.Windows.Forms.TextBox();
            this.lblImportFileDirectory = new System.Windows.Forms.Label();
            this.cboImportFileFormat = new System.Windows.Forms.ComboBox();
            this.lblImportFileFormat = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpMain.SuspendLayout();
            this.grpSteps.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCheckbookID
            // 
            this.lblCheckbookID.AutoSize = true;
            this.lblCheckbookID.Location = new System.Drawing.Point(37, 24);
            this.lblCheckbookID.Name = "lblCheckbookID";
            this.lblCheckbookID.Size = new System.Drawing.Size(76, 13);
            this.lblCheckbookID.TabIndex = 0;
            this.lblCheckbookID.Text = "Checkbook ID";
            // 
            // cboCheckbookIDs
            // 
            this.cboCheckbookIDs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCheckbookIDs.FormattingEnabled = true;
            this.cboCheckbookIDs.Location = new System.Drawing.Point(191, 21);
            this.cboCheckbookIDs.Name = "cboCheckbookIDs";
            this.cboCheckbookIDs.Size = new System.Drawing.Size(265, 21);
            this.cboCheckbookIDs.TabIndex = 1;
            this.cboCheckbookIDs.SelectedIndexChanged += new System.EventHandler(this.cboCheckbookIDs_SelectedIndexChanged);
            // 
            // grpMain
            // 
            this.grpMain.Controls.Add(this.btnDelete);
            this.grpMain.Controls.Add(this.btnSave);
            this.grpMain.Controls.Add(this.grpSteps);
            this.grpMain.Controls.Add(this.btnSelectDirectory);
            this.grpMain.Controls.Add(this.txtImportFileDirectory);
            this.grpMain.Controls.Add(this.lblImportFileDirectory);
            this.grpMain.Controls.Add(this.cboImportFileFormat);
            this.grpMain.Controls.Add(this.lblImportFileFormat);
            this.grpMain.Controls.Add(this.btnClose);
            this.grpMain.Controls.Add(this.cboCheckbookIDs);
            this.grpMain.Controls.Add(this.lblCheckbookID);
            this.grpMain.Location = new System.Drawing.Point(48, 14);
            this.grpMain.Name = "grpMain";
            this.grpMain.Size = new System.Drawing.Size(765, 390);
            this.grpMain.TabIndex = 2;
            this.grpMain.TabStop = false;
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Enabled = false;
            this.btnDelete.Location = new System.Drawing.Point(328, 330);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(115, 23);
            this.btnDelete.TabIndex = 10;
            this.btnDelete.Text = "&Delete Configuration";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(200, 330);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(115, 23);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "&Save Configuration";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // grpSteps
            // 
            this.grpSteps.Controls.Add(this.chkStep4);
            this.grpSteps.Controls.Add(this.chkStep3);
            this.grpSteps.Controls.Add(this.chkStep2);
            this.grpSteps.Controls.Add(this.chkStep1);
            this.grpSteps.Location = new System.Drawing.Point(37, 152);
            this.grpSteps.Name = "grpSteps";
            this.grpSteps.Size = new System.Drawing.Size(683, 141);
            this.grpSteps.TabIndex = 8;
            this.grpSteps.TabStop = false;
            this.grpSteps.Text = "Steps to Automate";
            // 
            // chkStep4
            // 
            this.chkStep4.AutoSize = true;
            this.chkStep4.Location = new System.Drawing.Point(55, 96);
            this.chkStep4.Name = "chkStep4";
            this.chkStep4.Size = new System.Drawing.Size(275, 17);
            this.chkStep4.TabIndex = 3;
            this.chkStep4.Text = "Step 4: Process Automated Bank Tape Transactions";
            this.chkStep4.UseVisualStyleBackColor = true;
            this.chkStep4.CheckedChanged += new System.EventHandler(this.chkStep4_CheckedChanged);
            // 
            // chkStep3
            // 
            this.chkStep3.AutoSize = true;
            this.chkStep3.Location = new System.Drawing.Point(55, 73);
            this.chkStep3.Name = "chkStep3";
            this.chkStep3.Size = new System.Drawing.Size(137, 17);
            this.chkStep3.TabIndex = 2;
            this.chkStep3.Text = "Step 3: Update Checks";
            this.chkStep3.UseVisualStyleBackColor = true;
            this.chkStep3.CheckedChanged += new System.EventHandler(this.chkStep3_CheckedChanged);
            // 
            // chkStep2
            // 
            this.chkStep2.AutoSize = true;
            this.chkStep2.Location = new System.Drawing.Point(55, 50);
            this.chkStep2.Name = "chkStep2";
            this.chkStep2.Size = new System.Drawing.Size(142, 17);
            this.chkStep2.TabIndex = 1;
            this.chkStep2.Text = "Step 2: Update Deposits";
            this.chkStep2.UseVisualStyleBackColor = true;
            this.chkStep2.CheckedChanged += new System.EventHandler(this.chkStep2_CheckedChanged);
            // 
            // chkStep1
            // 
            this.chkStep1.AutoSize = true;
            this.chkStep1.Location = new System.Drawing.Point(55, 27);
            this.chkStep1.Name = "chkStep1";
            this.chkStep1.Size = new System.Drawing.Size(130, 17);
            this.chkStep1.TabIndex = 0;
            this.chkStep1.Text = "Step 1: Import All Files";
            this.chkStep1.UseVisualStyleBackColor = true;
            this.chkStep1.CheckedChanged += new System.EventHandler(this.chkStep1_CheckedChanged);
            // 
            // btnSelectDirectory
            // 
            this.btnSelectDirectory.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectDirectory.Location = new System.Drawing.Point(686, 99);
            this.btnSelectDirectory.Name = "btnSelectDirectory";
            this.btnSelectDirectory.Size = new System.Drawing.Size(34, 23);
            this.btnSelectDirectory.TabIndex = 7;
            this.btnSelectDirectory.Text = "...";
            this.btnSelectDirectory.UseVisualStyleBackColor = true;
            this.btnSelectDirectory.Click += new System.EventHandler(this.btnSelectDirectory_Click);
            // 
            // txtImportFileDirectory
            // 
            this.txtImportFileDirectory.Location = new System.Drawing.Point(191, 101);
            this.txtImportFileDirectory.Name = "txtImportFileDirectory";
            this.txtImportFileDirectory.Size = new System.Drawing.Size(489, 20);
            this.txtImportFileDirectory.TabIndex = 6;
            this.txtImportFileDirectory.TextChanged += new System.EventHandler(this.txtImportFileDirectory_TextChanged);
            // 
            // lblImportFileDirectory
            // 
            this.lblImportFileDirectory.AutoSize = true;
            this.lblImportFileDirectory.Location = new System.Drawing.Point(37, 104);
            this.lblImportFileDirectory.Name = "lblImportFileDirectory";
            this.lblImportFileDirectory.Size = new System.Drawing.Size(101, 13);
            this.lblImportFileDirectory.TabIndex = 5;
            this.lblImportFileDirectory.Text = "Import FIle Directory";
            // 
            // cboImportFileFormat
            // 
            this.cboImportFileFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboImportFileFormat.FormattingEnabled = true;
            this.cboImportFileFormat.Location = new System.Drawing.Point(191, 61);
            this.cboImportFileFormat.Name = "cboImportFileFormat";
            this.cboImportFileFormat.Size = new System.Drawing.Size(265, 21);
            this.cboImportFileFormat.TabIndex = 4;
            this.cboImportFileFormat.SelectedIndexChanged += new System.EventHandler(this.cboImportFileFormat_SelectedIndexChanged);
            // 
            // lblImportFileFormat
            // 
            this.lblImportFileFormat.AutoSize = true;
            this.lblImportFileFormat.Location = new System.Drawing.Point(37, 64);
            this.lblImportFileFormat.Name = "lblImportFileFormat";
            this.lblImportFileFormat.Size = new System.Drawing.Size(91, 13);
            this.lblImportFileFormat.TabIndex = 3;
            this.lblImportFileFormat.Text = "Import FIle Format";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(449, 330);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(115, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // frmConfigureAutomatedImport
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(865, 437);
            this.Controls.Add(this.grpMain);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConfigureAutomatedImport";
            this.Text = "Configure Automated Import";
            this.Load += new System.EventHandler(this.frmConfigureAutomatedImport_Load);
            this.grpMain.ResumeLayout(false);
            this.grpMain.PerformLayout();
            this.grpSteps.ResumeLayout(false);
            this.grpSteps.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }

    /// <summary>
    /// Immutable description and short-name pair bound to the format combo; its two properties are
    /// the names used by DisplayMember and ValueMember.
    /// </summary>
    public class ImportFileFormat
    {
        private string description;
        private string shortName;

        public ImportFileFormat(string description, string shortName)
        {
            this.description = description;
            this.shortName = shortName;
        }

        public string Description { get { return this.description; } }
        public string ShortName { get { return this.shortName; } }
    }
}
