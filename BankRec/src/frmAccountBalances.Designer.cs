namespace BankRec
{
    partial class frmAccountBalances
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
            this.lblAsOf = new System.Windows.Forms.Label();
            this.dtAsOf = new System.Windows.Forms.DateTimePicker();
            this.lblCheckbook = new System.Windows.Forms.Label();
            this.txtCheckbookID = new System.Windows.Forms.TextBox();
            this.btnShow = new System.Windows.Forms.Button();
            this.ugBalancesByAccount = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ugBalancesByBankCode = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ugDetails = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ugBalancesByAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugBalancesByBankCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugDetails)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAsOf
            // 
            this.lblAsOf.AutoSize = true;
            this.lblAsOf.Location = new System.Drawing.Point(12, 15);
            this.lblAsOf.Name = "lblAsOf";
            this.lblAsOf.Size = new System.Drawing.Size(35, 13);
            this.lblAsOf.TabIndex = 0;
            this.lblAsOf.Text = "As of";
            // 
            // dtAsOf
            // 
            this.dtAsOf.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtAsOf.Location = new System.Drawing.Point(56, 12);
            this.dtAsOf.Name = "dtAsOf";
            this.dtAsOf.Size = new System.Drawing.Size(100, 20);
            this.dtAsOf.TabIndex = 1;
            // 
            // lblCheckbook
            // 
            this.lblCheckbook.AutoSize = true;
            this.lblCheckbook.Location = new System.Drawing.Point(176, 15);
            this.lblCheckbook.Name = "lblCheckbook";
            this.lblCheckbook.Size = new System.Drawing.Size(76, 13);
            this.lblCheckbook.TabIndex = 2;
            this.lblCheckbook.Text = "Checkbook ID";
            // 
            // txtCheckbookID
            // 
            this.txtCheckbookID.Location = new System.Drawing.Point(258, 12);
            this.txtCheckbookID.MaxLength = 15;
            this.txtCheckbookID.Name = "txtCheckbookID";
            this.txtCheckbookID.Size = new System.Drawing.Size(120, 20);
            this.txtCheckbookID.TabIndex = 3;
            // 
            // btnShow
            // 
            this.btnShow.Location = new System.Drawing.Point(394, 9);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(75, 25);
            this.btnShow.TabIndex = 4;
            this.btnShow.Text = "S&how";
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // ugBalancesByAccount
            // 
            this.ugBalancesByAccount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ugBalancesByAccount.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugBalancesByAccount.Location = new System.Drawing.Point(12, 44);
            this.ugBalancesByAccount.Name = "ugBalancesByAccount";
            this.ugBalancesByAccount.Size = new System.Drawing.Size(760, 140);
            this.ugBalancesByAccount.TabIndex = 5;
            this.ugBalancesByAccount.Text = "Balances by Account";
            this.ugBalancesByAccount.AfterRowActivate += new System.EventHandler(this.ugBalancesByAccount_AfterRowActivate);
            // 
            // ugBalancesByBankCode
            // 
            this.ugBalancesByBankCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ugBalancesByBankCode.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugBalancesByBankCode.Location = new System.Drawing.Point(12, 192);
            this.ugBalancesByBankCode.Name = "ugBalancesByBankCode";
            this.ugBalancesByBankCode.Size = new System.Drawing.Size(760, 140);
            this.ugBalancesByBankCode.TabIndex = 6;
            this.ugBalancesByBankCode.Text = "Balances by Bank Code";
            this.ugBalancesByBankCode.AfterRowActivate += new System.EventHandler(this.ugBalancesByBankCode_AfterRowActivate);
            // 
            // ugDetails
            // 
            this.ugDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ugDetails.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugDetails.Location = new System.Drawing.Point(12, 340);
            this.ugDetails.Name = "ugDetails";
            this.ugDetails.Size = new System.Drawing.Size(760, 170);
            this.ugDetails.TabIndex = 7;
            this.ugDetails.Text = "Details";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(682, 520);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 27);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmAccountBalances
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 559);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.ugDetails);
            this.Controls.Add(this.ugBalancesByBankCode);
            this.Controls.Add(this.ugBalancesByAccount);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.txtCheckbookID);
            this.Controls.Add(this.lblCheckbook);
            this.Controls.Add(this.dtAsOf);
            this.Controls.Add(this.lblAsOf);
            this.Name = "frmAccountBalances";
            this.Text = "Account Balances";
            this.Load += new System.EventHandler(this.frmAccountBalances_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ugBalancesByAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugBalancesByBankCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugDetails)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblAsOf;
        private System.Windows.Forms.DateTimePicker dtAsOf;
        private System.Windows.Forms.Label lblCheckbook;
        private System.Windows.Forms.TextBox txtCheckbookID;
        private System.Windows.Forms.Button btnShow;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugBalancesByAccount;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugBalancesByBankCode;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugDetails;
        private System.Windows.Forms.Button btnClose;
    }
}
