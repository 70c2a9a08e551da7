namespace BankRec
{
    partial class frmCheckbookAccountNumbers
    {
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
            this.ugAccountNumbers = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.lblCheckbook = new System.Windows.Forms.Label();
            this.txtCheckbookID = new System.Windows.Forms.TextBox();
            this.txtPrincipalAccount = new System.Windows.Forms.TextBox();
            this.lblMainAccount = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnAddAccount = new System.Windows.Forms.Button();
            this.btnDeleteAccounts = new System.Windows.Forms.Button();
            this.txtNewAccount = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnUpdateAccount = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.ugAccountNumbers)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // ugAccountNumbers
            // 
            this.ugAccountNumbers.Cursor = System.Windows.Forms.Cursors.Default;
            this.ugAccountNumbers.Location = new System.Drawing.Point(60, 118);
            this.ugAccountNumbers.Name = "ugAccountNumbers";
            this.ugAccountNumbers.Size = new System.Drawing.Size(176, 296);
            this.ugAccountNumbers.TabIndex = 1;
            this.ugAccountNumbers.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ugAccountNumbers_AfterSelectChange);
            this.ugAccountNumbers.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.ugAccountNumbers_BeforeRowsDeleted);
            this.ugAccountNumbers.AfterEnterEditMode += new System.EventHandler(this.ugAccountNumbers_AfterEnterEditMode);
            this.ugAccountNumbers.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugAccountNumbers_AfterCellUpdate);
            // 
            // lblCheckbook
            // 
            this.lblCheckbook.AutoSize = true;
            this.lblCheckbook.Location = new System.Drawing.Point(9, 16);
            this.lblCheckbook.Name = "lblCheckbook";
            this.lblCheckbook.Size = new System.Drawing.Size(62, 13);
            this.lblCheckbook.TabIndex = 0;
            this.lblCheckbook.Text = "Checkbook";
            // 
            // txtCheckbookID
            // 
            this.txtCheckbookID.Location = new System.Drawing.Point(106, 15);
            this.txtCheckbookID.Name = "txtCheckbookID";
            this.txtCheckbookID.Size = new System.Drawing.Size(131, 20);
            this.txtCheckbookID.TabIndex = 1;
            this.txtCheckbookID.Leave += new System.EventHandler(this.txtCheckbookID_Leave);
            // 
            // txtPrincipalAccount
            // 
            this.txtPrincipalAccount.Enabled = false;
            this.txtPrincipalAccount.Location = new System.Drawing.Point(106, 51);
            this.txtPrincipalAccount.Name = "txtPrincipalAccount";
            this.txtPrincipalAccount.ReadOnly = true;
            this.txtPrincipalAccount.Size = new System.Drawing.Size(131, 20);
            this.txtPrincipalAccount.TabIndex = 3;
            this.txtPrincipalAccount.TabStop = false;
            // 
            // lblMainAccount
            // 
            this.lblMainAccount.AutoSize = true;
            this.lblMainAccount.Location = new System.Drawing.Point(9, 52);
            this.lblMainAccount.Name = "lblMainAccount";
            this.lblMainAccount.Size = new System.Drawing.Size(90, 13);
            this.lblMainAccount.TabIndex = 2;
            this.lblMainAccount.Text = "Principal Account";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(158, 438);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 27);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnAddAccount
            // 
            this.btnAddAccount.Enabled = false;
            this.btnAddAccount.Location = new System.Drawing.Point(12, 41);
            this.btnAddAccount.Name = "btnAddAccount";
            this.btnAddAccount.Size = new System.Drawing.Size(131, 23);
            this.btnAddAccount.TabIndex = 1;
            this.btnAddAccount.Text = "&Add Account";
            this.btnAddAccount.UseVisualStyleBackColor = true;
            this.btnAddAccount.Click += new System.EventHandler(this.btnAddAccount_Click);
            // 
            // btnDeleteAccounts
            // 
            this.btnDeleteAccounts.Enabled = false;
            this.btnDeleteAccounts.Location = new System.Drawing.Point(21, 15);
            this.btnDeleteAccounts.Name = "btnDeleteAccounts";
            this.btnDeleteAccounts.Size = new System.Drawing.Size(107, 36);
            this.btnDeleteAccounts.TabIndex = 0;
            this.btnDeleteAccounts.Text = "&Delete Selected Accounts";
            this.btnDeleteAccounts.UseVisualStyleBackColor = true;
            this.btnDeleteAccounts.Click += new System.EventHandler(this.btnDeleteAccounts_Click);
            // 
            // txtNewAccount
            // 
            this.txtNewAccount.Location = new System.Drawing.Point(12, 15);
            this.txtNewAccount.Name = "txtNewAccount";
            this.txtNewAccount.Size = new System.Drawing.Size(131, 20);
            this.txtNewAccount.TabIndex = 0;
            this.txtNewAccount.TextChanged += new System.EventHandler(this.txtNewAccount_TextChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtNewAccount);
            this.groupBox1.Controls.Add(this.btnAddAccount);
            this.groupBox1.Location = new System.Drawing.Point(252, 145);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(151, 84);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtPrincipalAccount);
            this.groupBox2.Controls.Add(this.lblMainAccount);
            this.groupBox2.Controls.Add(this.txtCheckbookID);
            this.groupBox2.Controls.Add(this.lblCheckbook);
            this.groupBox2.Location = new System.Drawing.Point(60, 29);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(247, 87);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            // 
            // btnUpdateAccount
            // 
            this.btnUpdateAccount.Enabled = false;
            this.btnUpdateAccount.Location = new System.Drawing.Point(21, 71);
            this.btnUpdateAccount.Name = "btnUpdateAccount";
            this.btnUpdateAccount.Size = new System.Drawing.Size(107, 36);
            this.btnUpdateAccount.TabIndex = 1;
            this.btnUpdateAccount.Text = "&Update Selected Account";
            this.btnUpdateAccount.UseVisualStyleBackColor = true;
            this.btnUpdateAccount.Click += new System.EventHandler(this.btnUpdateAccount_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnUpdateAccount);
            this.groupBox3.Controls.Add(this.btnDeleteAccounts);
            this.groupBox3.Location = new System.Drawing.Point(252, 241);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(151, 119);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            // 
            // frmCheckbookAccountNumbers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(407, 488);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.ugAccountNumbers);
            this.Name = "frmCheckbookAccountNumbers";
            this.Text = "Link Checkbooks and Account Numbers";
            ((System.ComponentModel.ISupportInitialize)(this.ugAccountNumbers)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Infragistics.Win.UltraWinGrid.UltraGrid ugAccountNumbers;
        private System.Windows.Forms.Label lblCheckbook;
        private System.Windows.Forms.TextBox txtCheckbookID;
        private System.Windows.Forms.TextBox txtPrincipalAccount;
        private System.Windows.Forms.Label lblMainAccount;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnAddAccount;
        private System.Windows.Forms.Button btnDeleteAccounts;
        private System.Windows.Forms.TextBox txtNewAccount;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnUpdateAccount;
        private System.Windows.Forms.GroupBox groupBox3;
    }
}
