namespace BankRec
{
    partial class frmAccountOverride
    {
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txtDescriptionExcerpt;
        private System.Windows.Forms.TextBox txtBankCode;
        private System.Windows.Forms.TextBox txtCheckbookID;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblKeyString;
        private System.Windows.Forms.Label lblBankCode;
        private System.Windows.Forms.Label lblCheckbookID;
        private BankCodeDataSet bankCodeDataSet1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtDescriptionExcerptEcho;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnSaveAndAdd;
        private System.Windows.Forms.TextBox txtDebit;
        private System.Windows.Forms.TextBox txtCredit;
        private System.Windows.Forms.Label lblD;
        private System.Windows.Forms.Label lblC;
        private System.Windows.Forms.TextBox txtDesc;
        private System.Windows.Forms.TextBox txtPaidTo;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.TextBox txtCreditRef;
        private System.Windows.Forms.TextBox txtDebitRef;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmdTransactionType;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnGLAccountLookup;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnGLAccountLookup = new System.Windows.Forms.Button();
            this.bankCodeDataSet1 = new BankCodeDataSet();
            this.cmdTransactionType = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtCreditRef = new System.Windows.Forms.TextBox();
            this.txtDebitRef = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtDesc = new System.Windows.Forms.TextBox();
            this.txtPaidTo = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblC = new System.Windows.Forms.Label();
            this.lblD = new System.Windows.Forms.Label();
            this.txtCredit = new System.Windows.Forms.TextBox();
            this.txtDebit = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDescriptionExcerptEcho = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDescriptionExcerpt = new System.Windows.Forms.TextBox();
            this.txtBankCode = new System.Windows.Forms.TextBox();
            this.txtCheckbookID = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblKeyString = new System.Windows.Forms.Label();
            this.lblBankCode = new System.Windows.Forms.Label();
            this.lblCheckbookID = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSaveAndAdd = new System.Windows.Forms.Button();
            this.btnView = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bankCodeDataSet1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnGLAccountLookup);
            this.groupBox1.Controls.Add(this.cmdTransactionType);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.txtCreditRef);
            this.groupBox1.Controls.Add(this.txtDebitRef);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txtDesc);
            this.groupBox1.Controls.Add(this.txtPaidTo);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.lblC);
            this.groupBox1.Controls.Add(this.lblD);
            this.groupBox1.Controls.Add(this.txtCredit);
            this.groupBox1.Controls.Add(this.txtDebit);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtDescriptionExcerptEcho);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtDescriptionExcerpt);
            this.groupBox1.Controls.Add(this.txtBankCode);
            this.groupBox1.Controls.Add(this.txtCheckbookID);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.lblKeyString);
            this.groupBox1.Controls.Add(this.lblBankCode);
            this.groupBox1.Controls.Add(this.lblCheckbookID);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(757, 398);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // btnGLAccountLookup
            // 
            this.btnGLAccountLookup.Location = new System.Drawing.Point(452, 308);
            this.btnGLAccountLookup.Name = "btnGLAccountLookup";
            this.btnGLAccountLookup.Size = new System.Drawing.Size(27, 23);
            this.btnGLAccountLookup.TabIndex = 41;
            this.btnGLAccountLookup.Text = "...";
            this.btnGLAccountLookup.UseVisualStyleBackColor = true;
            this.btnGLAccountLookup.Click += new System.EventHandler(this.btnGLAccountLookup_Click);
            // 
            // bankCodeDataSet1
            // 
            this.bankCodeDataSet1.DataSetName = "BankCodeDataSet";
            this.bankCodeDataSet1.Locale = new System.Globalization.CultureInfo("en-US");
            this.bankCodeDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // cmdTransactionType
            // 
            this.cmdTransactionType.FormattingEnabled = true;
            this.cmdTransactionType.Location = new System.Drawing.Point(169, 255);
            this.cmdTransactionType.Name = "cmdTransactionType";
            this.cmdTransactionType.Size = new System.Drawing.Size(212, 21);
            this.cmdTransactionType.TabIndex = 39;
            this.cmdTransactionType.SelectedIndexChanged += new System.EventHandler(this.cmdTransactionType_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 255);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(90, 13);
            this.label8.TabIndex = 38;
            this.label8.Text = "Transaction Type";
            // 
            // txtCreditRef
            // 
            this.txtCreditRef.Location = new System.Drawing.Point(486, 354);
            this.txtCreditRef.MaxLength = 30;
            this.txtCreditRef.Name = "txtCreditRef";
            this.txtCreditRef.Size = new System.Drawing.Size(250, 20);
            this.txtCreditRef.TabIndex = 37;
            this.txtCreditRef.Visible = false;
            this.txtCreditRef.TextChanged += new System.EventHandler(this.txtCreditRef_TextChanged);
            // 
            // txtDebitRef
            // 
            this.txtDebitRef.Location = new System.Drawing.Point(169, 354);
            this.txtDebitRef.MaxLength = 30;
            this.txtDebitRef.Name = "txtDebitRef";
            this.txtDebitRef.Size = new System.Drawing.Size(277, 20);
            this.txtDebitRef.TabIndex = 36;
            this.txtDebitRef.TextChanged += new System.EventHandler(this.txtDebitRef_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(15, 361);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(115, 13);
            this.label7.TabIndex = 34;
            this.label7.Text = "Distribution Reference:";
            // 
            // txtDesc
            // 
            this.txtDesc.Location = new System.Drawing.Point(486, 282);
            this.txtDesc.MaxLength = 30;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new System.Drawing.Size(250, 20);
            this.txtDesc.TabIndex = 11;
            this.txtDesc.TextChanged += new System.EventHandler(this.txtDesc_TextChanged);
            // 
            // txtPaidTo
            // 
            this.txtPaidTo.Location = new System.Drawing.Point(169, 282);
            this.txtPaidTo.MaxLength = 30;
            this.txtPaidTo.Name = "txtPaidTo";
            this.txtPaidTo.Size = new System.Drawing.Size(212, 20);
            this.txtPaidTo.TabIndex = 10;
            this.txtPaidTo.TextChanged += new System.EventHandler(this.txtPaidTo_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(416, 285);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(63, 13);
            this.label6.TabIndex = 31;
            this.label6.Text = "Description:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 285);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(130, 13);
            this.label5.TabIndex = 30;
            this.label5.Text = "Paid To / Received From:";
            // 
            // lblC
            // 
            this.lblC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblC.Location = new System.Drawing.Point(486, 331);
            this.lblC.Name = "lblC";
            this.lblC.Size = new System.Drawing.Size(250, 20);
            this.lblC.TabIndex = 29;
            this.lblC.Visible = false;
            // 
            // lblD
            // 
            this.lblD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblD.Location = new System.Drawing.Point(169, 331);
            this.lblD.Name = "lblD";
            this.lblD.Size = new System.Drawing.Size(277, 20);
            this.lblD.TabIndex = 28;
            // 
            // txtCredit
            // 
            this.txtCredit.Location = new System.Drawing.Point(486, 308);
            this.txtCredit.Name = "txtCredit";
            this.txtCredit.Size = new System.Drawing.Size(250, 20);
            this.txtCredit.TabIndex = 14;
            this.txtCredit.Visible = false;
            this.txtCredit.TextChanged += new System.EventHandler(this.txtCredit_TextChanged);
            // 
            // txtDebit
            // 
            this.txtDebit.Location = new System.Drawing.Point(169, 308);
            this.txtDebit.Name = "txtDebit";
            this.txtDebit.Size = new System.Drawing.Size(277, 20);
            this.txtDebit.TabIndex = 13;
            this.txtDebit.TextChanged += new System.EventHandler(this.txtDebit_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 180);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(103, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "You Have Selected:";
            // 
            // txtDescriptionExcerptEcho
            // 
            this.txtDescriptionExcerptEcho.Location = new System.Drawing.Point(169, 177);
            this.txtDescriptionExcerptEcho.Multiline = true;
            this.txtDescriptionExcerptEcho.Name = "txtDescriptionExcerptEcho";
            this.txtDescriptionExcerptEcho.ReadOnly = true;
            this.txtDescriptionExcerptEcho.Size = new System.Drawing.Size(567, 68);
            this.txtDescriptionExcerptEcho.TabIndex = 7;
            this.txtDescriptionExcerptEcho.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(271, 292);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Debit";
            this.label2.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(588, 292);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Credit";
            this.label1.Visible = false;
            // 
            // txtDescriptionExcerpt
            // 
            this.txtDescriptionExcerpt.Location = new System.Drawing.Point(169, 103);
            this.txtDescriptionExcerpt.Multiline = true;
            this.txtDescriptionExcerpt.Name = "txtDescriptionExcerpt";
            this.txtDescriptionExcerpt.Size = new System.Drawing.Size(567, 68);
            this.txtDescriptionExcerpt.TabIndex = 5;
            this.txtDescriptionExcerpt.TextChanged += new System.EventHandler(this.txtDescriptionExcerpt_TextChanged);
            this.txtDescriptionExcerpt.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtDescriptionExcerpt_KeyUp);
            this.txtDescriptionExcerpt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtDescriptionExcerpt_MouseDown);
            this.txtDescriptionExcerpt.MouseMove += new System.Windows.Forms.MouseEventHandler(this.txtDescriptionExcerpt_MouseMove);
            this.txtDescriptionExcerpt.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtDescriptionExcerpt_MouseUp);
            // 
            // txtBankCode
            // 
            this.txtBankCode.Location = new System.Drawing.Point(169, 58);
            this.txtBankCode.Name = "txtBankCode";
            this.txtBankCode.ReadOnly = true;
            this.txtBankCode.Size = new System.Drawing.Size(100, 20);
            this.txtBankCode.TabIndex = 3;
            this.txtBankCode.TabStop = false;
            // 
            // txtCheckbookID
            // 
            this.txtCheckbookID.Location = new System.Drawing.Point(169, 17);
            this.txtCheckbookID.Name = "txtCheckbookID";
            this.txtCheckbookID.ReadOnly = true;
            this.txtCheckbookID.Size = new System.Drawing.Size(100, 20);
            this.txtCheckbookID.TabIndex = 1;
            this.txtCheckbookID.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 311);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(134, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Use GL Account Numbers:";
            // 
            // lblKeyString
            // 
            this.lblKeyString.AutoSize = true;
            this.lblKeyString.Location = new System.Drawing.Point(12, 106);
            this.lblKeyString.Name = "lblKeyString";
            this.lblKeyString.Size = new System.Drawing.Size(91, 13);
            this.lblKeyString.TabIndex = 4;
            this.lblKeyString.Text = "Select Key String:";
            // 
            // lblBankCode
            // 
            this.lblBankCode.AutoSize = true;
            this.lblBankCode.Location = new System.Drawing.Point(12, 61);
            this.lblBankCode.Name = "lblBankCode";
            this.lblBankCode.Size = new System.Drawing.Size(63, 13);
            this.lblBankCode.TabIndex = 2;
            this.lblBankCode.Text = "Bank Code:";
            // 
            // lblCheckbookID
            // 
            this.lblCheckbookID.AutoSize = true;
            this.lblCheckbookID.Location = new System.Drawing.Point(12, 24);
            this.lblCheckbookID.Name = "lblCheckbookID";
            this.lblCheckbookID.Size = new System.Drawing.Size(79, 13);
            this.lblCheckbookID.TabIndex = 0;
            this.lblCheckbookID.Text = "Checkbook ID:";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(167, 418);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(661, 418);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "&Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSaveAndAdd
            // 
            this.btnSaveAndAdd.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSaveAndAdd.Location = new System.Drawing.Point(264, 418);
            this.btnSaveAndAdd.Name = "btnSaveAndAdd";
            this.btnSaveAndAdd.Size = new System.Drawing.Size(130, 23);
            this.btnSaveAndAdd.TabIndex = 2;
            this.btnSaveAndAdd.Text = "Save and &Add Another";
            this.btnSaveAndAdd.UseVisualStyleBackColor = true;
            this.btnSaveAndAdd.Click += new System.EventHandler(this.btnSaveAndAdd_Click);
            // 
            // btnView
            // 
            this.btnView.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnView.Location = new System.Drawing.Point(416, 418);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(130, 23);
            this.btnView.TabIndex = 4;
            this.btnView.Text = "&View All Overrides";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // frmAccountOverride
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(757, 457);
            this.Controls.Add(this.btnView);
            this.Controls.Add(this.btnSaveAndAdd);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupBox1);
            this.Name = "frmAccountOverride";
            this.Text = "Override Default GL Account";
            this.Load += new System.EventHandler(this.frmAccountOverride_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bankCodeDataSet1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
