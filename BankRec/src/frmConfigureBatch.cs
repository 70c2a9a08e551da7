/*
 * Dialog that chooses which field of a sample record a batch description is cut from, plus the
 * 1-based start character and length of the cut. The caller passes five sample field values and
 * the current settings. Each change to the combo or either box re-parses the inputs and shows the
 * resulting substring as a preview. Positions are held 0-based in startPosition and shown 1-based,
 * and the caller reads the final choice back through the three properties after the dialog closes.
 * bInitializing keeps the Load handler's own control updates from triggering the preview and its
 * validation messages.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace BankRec
{
    public class frmConfigureBatch : System.Windows.Forms.Form
    {
        // we get these from caller
        string strAuditTrail;
        string strReceiptNumber;
        string strReceivedFrom;
        string strSourceDocNumber;
        string strDescription;

        /// <summary>
        /// These fields are what the Description properties return; startPosition holds a 0-based
        /// index.
        /// </summary>
        int requestedLength;
        int startPosition;
        /// <summary>
        /// Display text of the chosen source, matching a combo item; a leading '&lt;' marks the
        /// by-hand entry.
        /// </summary>
        string strSourceField;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbBatchDescriptionSource;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtStartPosition;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtNumberOfCharacters;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtExample;

        private bool bInitializing = false;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public frmConfigureBatch(string auditTrail, string receiptNumber, string receivedFrom,
            string sourceDocNumber, string description, string sourceField, int startPosition, int requestedLength)
        {

            InitializeComponent();

            this.strAuditTrail = auditTrail;
            this.strReceiptNumber = receiptNumber;
            this.strReceivedFrom = receivedFrom;
            this.strSourceDocNumber = sourceDocNumber;
            this.strDescription = description;

            this.startPosition = startPosition;
            this.requestedLength = requestedLength;

            // An empty field name maps to the by-hand entry; its lowercase 'h' still selects the
            // '<Enter by Hand>' item because FindString ignores case.
            if (sourceField.Length == 0)
                strSourceField = "<Enter by hand>";
            else
                strSourceField = sourceField;
        }

        public string DescriptionSourceField
        {
            get
            {
                string strReturn;

                // Returns an empty string for the by-hand entry, the same value a caller passes in
                // for no source.
                if (strSourceField[0] == '<')
                    strReturn = "";
                else
                    strReturn = strSourceField;

                return strReturn;
            }
        }

        public int DescriptionStartPosition
        {
            get
            {
                return startPosition;
            }
        }

        public int DescriptionLength
        {
            get
            {
                return requestedLength;
            }
        }

        private void frmConfigureBatch_Load(object sender, System.EventArgs e)
        {
            // While the flag is set, the TextChanged and SelectedIndexChanged handlers return at
            // once, so no preview or message appears until the user's first change.
            bInitializing = true;

            txtNumberOfCharacters.Text = requestedLength.ToString();
            // Shown 1-based: a stored index of 0 displays as 1.
            txtStartPosition.Text = (startPosition + 1).ToString();
            cmbBatchDescriptionSource.SelectedIndex =
                cmbBatchDescriptionSource.FindString(this.strSourceField);

            bInitializing = false;
        }

        private void cmbBatchDescriptionSource_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ShowExampleDescription();
        }


        /// <summary>
        /// Re-reads all three inputs into the fields and renders the preview. Each parse failure
        /// shows its own message, so both boxes can complain in one pass, and the preview is
        /// refreshed only when every check passes. Because this runs on each keystroke, an emptied
        /// box fails int.Parse and raises the numeric-format message.
        /// </summary>
        private void ShowExampleDescription()
        {
            if (bInitializing)
                return;

            if (cmbBatchDescriptionSource.SelectedItem != null)
                strSourceField = cmbBatchDescriptionSource.SelectedItem.ToString();

            bool bValidated = true;

            try
            {
                 requestedLength = int.Parse(txtNumberOfCharacters.Text);
            }
            catch (OverflowException)
            {
                MessageBox.Show("Number of characters is too large",
                    ConfigValues.AppSignature,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                bValidated = false;
            }
            catch (FormatException)
            {
                MessageBox.Show("Number of characters must be numeric",
                    ConfigValues.AppSignature,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                bValidated = false;
            }

            try
            {
                startPosition = int.Parse(txtStartPosition.Text);
            }
            catch (OverflowException)
            {
                MessageBox.Show("Start position is too large",
                    ConfigValues.AppSignature,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                bValidated = false;
            }
            catch (FormatException)
            {
                MessageBox.Show("Start position must be numeric",
                    ConfigValues.AppSignature,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                bValidated = false;
            }

            // Converts the typed 1-based position to the 0-based index, e.g. 3 becomes 2; typing 0
            // gives -1, which the next check rejects.
            startPosition--;

            if (startPosition < 0)
            {
                MessageBox.Show("Start position cannot be less than 1",
                    ConfigValues.AppSignature,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                bValidated = false;
            }

            if (!bValidated)
                return;

            // Case labels must match the combo item text exactly; the by-hand item falls to
            // default and clears the preview.
            switch (strSourceField)
            {
                case "Receipt Number":
                    txtExample.Text = ExtractPart(strReceiptNumber, startPosition, requestedLength);
                    break;

                case "Audit Trail":
                    txtExample.Text = ExtractPart(strAuditTrail, startPosition, requestedLength);
                    break;

                case "Received From":
                    txtExample.Text = ExtractPart(strReceivedFrom, startPosition, requestedLength);
                    break;

                case "Source Document Number":
                    txtExample.Text = ExtractPart(strSourceDocNumber, startPosition, requestedLength);
                    break;

                case "Description":
                    txtExample.Text = ExtractPart(strDescription, startPosition, requestedLength);
                    break;

                default:
                    txtExample.Text = "";
                    break;
            }
        }

        /// <summary>
        /// Returns up to length characters from start, clipped at the end of source, e.g. "ABCDEFG"
        /// with start 4 and length 5 takes min(3, 5) = 3 characters, "EFG". A null source, a start
        /// at or past the end, or a non-positive length gives an empty string.
        /// </summary>
        private static string ExtractPart(string source, int start, int length)
        {
            if (source == null || start >= source.Length || length <= 0)
                return "";

            int nLength = Math.Min(source.Length - start, length);
            return source.Substring(start, nLength);
        }

        private void txtStartPosition_TextChanged(object sender, System.EventArgs e)
        {
            ShowExampleDescription();
        }

        /// <summary>
        /// Fires on every keystroke, not only when the box loses focus.
        /// </summary>
        private void txtNumberOfCharacters_TextChanged(object sender, System.EventArgs e)
        {
            ShowExampleDescription();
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
            this.label1 = new System.Windows.Forms.Label();
            this.cmbBatchDescriptionSource = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtStartPosition = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtNumberOfCharacters = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtExample = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(158, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Generate batch description from";
            // 
            // cmbBatchDescriptionSource
            // 
            this.cmbBatchDescriptionSource.FormattingEnabled = true;
            this.cmbBatchDescriptionSource.Items.AddRange(new object[] {
            "<Enter by Hand>",
            "Audit Trail",
            "Receipt Number",
            "Received From",
            "Source Document Number",
            "Description"});
            this.cmbBatchDescriptionSource.Location = new System.Drawing.Point(198, 15);
            this.cmbBatchDescriptionSource.Name = "cmbBatchDescriptionSource";
            this.cmbBatchDescriptionSource.Size = new System.Drawing.Size(121, 21);
            this.cmbBatchDescriptionSource.TabIndex = 1;
            this.cmbBatchDescriptionSource.SelectedIndexChanged += new System.EventHandler(this.cmbBatchDescriptionSource_SelectedIndexChanged);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(231, 221);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(101, 22);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(369, 221);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(101, 22);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(141, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Starting at character number";
            // 
            // txtStartPosition
            // 
            this.txtStartPosition.Location = new System.Drawing.Point(198, 40);
            this.txtStartPosition.Name = "txtStartPosition";
            this.txtStartPosition.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtStartPosition.Size = new System.Drawing.Size(56, 20);
            this.txtStartPosition.TabIndex = 5;
            this.txtStartPosition.TextChanged += new System.EventHandler(this.txtStartPosition_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(109, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Number of characters";
            // 
            // txtNumberOfCharacters
            // 
            this.txtNumberOfCharacters.Location = new System.Drawing.Point(198, 65);
            this.txtNumberOfCharacters.Name = "txtNumberOfCharacters";
            this.txtNumberOfCharacters.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtNumberOfCharacters.Size = new System.Drawing.Size(56, 20);
            this.txtNumberOfCharacters.TabIndex = 7;
            this.txtNumberOfCharacters.TextChanged += new System.EventHandler(this.txtNumberOfCharacters_TextChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtNumberOfCharacters);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtStartPosition);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cmbBatchDescriptionSource);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(52, 32);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(347, 106);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtExample);
            this.groupBox2.Location = new System.Drawing.Point(404, 32);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(192, 106);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            // 
            // txtExample
            // 
            this.txtExample.Location = new System.Drawing.Point(13, 39);
            this.txtExample.Name = "txtExample";
            this.txtExample.ReadOnly = true;
            this.txtExample.Size = new System.Drawing.Size(167, 20);
            this.txtExample.TabIndex = 0;
            // 
            // frmConfigureBatch
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(701, 273);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConfigureBatch";
            this.Text = "Configure Batch";
            this.Load += new System.EventHandler(this.frmConfigureBatch_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
