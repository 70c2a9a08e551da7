namespace BankRec
{
    partial class frmNewBankCodes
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
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("BANK_REC_CHECK_IF_NEW_BANKCODES_SP", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BANK");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ACCOUNT_NUMBER");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECK_CLEARED_DATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BANK_CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TRANSACTION_DESCRIPTION");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECK_CLEARED_AMOUNT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECK_NUMBER");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.reconcileDataSet1 = new BankRec.ReconcileDataSet();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnContinue = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reconcileDataSet1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGrid1
            // 
            this.ultraGrid1.Cursor = System.Windows.Forms.Cursors.Default;
            this.ultraGrid1.DataMember = "BANK_REC_CHECK_IF_NEW_BANKCODES_SP";
            this.ultraGrid1.DataSource = this.reconcileDataSet1;
            ultraGridColumn1.Header.Caption = "Checkbook ID";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 90;
            ultraGridColumn2.Header.Caption = "Account Number";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 110;
            ultraGridColumn3.Format = "MM/dd/yyyy";
            ultraGridColumn3.Header.Caption = "Date";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 75;
            ultraGridColumn4.Header.Caption = "Bank Code";
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Width = 70;
            ultraGridColumn5.Header.Caption = "Description";
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Width = 230;
            appearance1.TextHAlignAsString = "Right";
            ultraGridColumn6.CellAppearance = appearance1;
            ultraGridColumn6.Format = "$#,##0.00;($#,##0.00)";
            ultraGridColumn6.Header.Caption = "Amount";
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.Width = 90;
            ultraGridColumn7.Header.Caption = "Check #";
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.Width = 70;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7});
            this.ultraGrid1.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraGrid1.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraGrid1.Location = new System.Drawing.Point(12, 44);
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.Size = new System.Drawing.Size(760, 300);
            this.ultraGrid1.TabIndex = 1;
            // 
            // reconcileDataSet1
            // 
            this.reconcileDataSet1.DataSetName = "ReconcileDataSet";
            this.reconcileDataSet1.Locale = new System.Globalization.CultureInfo("en-US");
            this.reconcileDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(12, 9);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(760, 30);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.Text = "The imported file contains bank codes that are not set up yet. Continue to import " +
                "the statement with these codes, or Cancel the import.";
            // 
            // btnContinue
            // 
            this.btnContinue.Location = new System.Drawing.Point(586, 356);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(90, 27);
            this.btnContinue.TabIndex = 2;
            this.btnContinue.Text = "C&ontinue";
            this.btnContinue.UseVisualStyleBackColor = true;
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(682, 356);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 27);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmNewBankCodes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 395);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnContinue);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.ultraGrid1);
            this.Name = "frmNewBankCodes";
            this.Text = "New Bank Codes";
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reconcileDataSet1)).EndInit();
            this.ResumeLayout(false);
        }

        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
        public ReconcileDataSet reconcileDataSet1;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Button btnContinue;
        private System.Windows.Forms.Button btnCancel;
    }
}
