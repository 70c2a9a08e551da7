namespace BankRec
{
    partial class frmBankStatementInfo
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
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("BANK_REC_GET_BANK_STATEMENT_INFO", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHEKBKID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StmntDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LastStmntBal");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StmntBal");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ClrdPay");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ClrePayAmt");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ClrdDep");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ClrdDepAmt");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OUTPAYTOT");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OUTDEPTOT");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CUTOFFBAL");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StatementVariance");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BankTapeTotal");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BankTapeVariance");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Reconcile_Messages");
            this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.monthlySummaryDataSet1 = new BankRec.MonthlySummaryDataSet();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.monthlySummaryDataSet1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGrid1
            // 
            this.ultraGrid1.Cursor = System.Windows.Forms.Cursors.Default;
            this.ultraGrid1.DataMember = "BANK_REC_GET_BANK_STATEMENT_INFO";
            this.ultraGrid1.DataSource = this.monthlySummaryDataSet1;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn1.Header.Caption = "Checkbook ID";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 90;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn2.Format = "MM/dd/yyyy";
            ultraGridColumn2.Header.Caption = "Statement Date";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 90;
            appearance1.TextHAlignAsString = "Right";
            ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn3.CellAppearance = appearance1;
            ultraGridColumn3.Format = "$#,##0.00;($#,##0.00)";
            ultraGridColumn3.Header.Caption = "Last Statement Balance";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 110;
            appearance2.TextHAlignAsString = "Right";
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn4.CellAppearance = appearance2;
            ultraGridColumn4.Format = "$#,##0.00;($#,##0.00)";
            ultraGridColumn4.Header.Caption = "Statement Balance";
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Width = 110;
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn5.Header.Caption = "Cleared Payments";
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Width = 70;
            appearance3.TextHAlignAsString = "Right";
            ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn6.CellAppearance = appearance3;
            ultraGridColumn6.Format = "$#,##0.00;($#,##0.00)";
            ultraGridColumn6.Header.Caption = "Cleared Payment Amount";
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.Width = 110;
            ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn7.Header.Caption = "Cleared Deposits";
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.Width = 70;
            appearance4.TextHAlignAsString = "Right";
            ultraGridColumn8.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn8.CellAppearance = appearance4;
            ultraGridColumn8.Format = "$#,##0.00;($#,##0.00)";
            ultraGridColumn8.Header.Caption = "Cleared Deposit Amount";
            ultraGridColumn8.Header.VisiblePosition = 7;
            ultraGridColumn8.Width = 110;
            appearance5.TextHAlignAsString = "Right";
            ultraGridColumn9.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn9.CellAppearance = appearance5;
            ultraGridColumn9.Format = "$#,##0.00;($#,##0.00)";
            ultraGridColumn9.Header.Caption = "Outstanding Payments";
            ultraGridColumn9.Header.VisiblePosition = 8;
            ultraGridColumn9.Width = 110;
            appearance6.TextHAlignAsString = "Right";
            ultraGridColumn10.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn10.CellAppearance = appearance6;
            ultraGridColumn10.Format = "$#,##0.00;($#,##0.00)";
            ultraGridColumn10.Header.Caption = "Outstanding Deposits";
            ultraGridColumn10.Header.VisiblePosition = 9;
            ultraGridColumn10.Width = 110;
            appearance7.TextHAlignAsString = "Right";
            ultraGridColumn11.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn11.CellAppearance = appearance7;
            ultraGridColumn11.Format = "$#,##0.00;($#,##0.00)";
            ultraGridColumn11.Header.Caption = "Cutoff Balance";
            ultraGridColumn11.Header.VisiblePosition = 10;
            ultraGridColumn11.Width = 110;
            appearance8.TextHAlignAsString = "Right";
            ultraGridColumn12.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn12.CellAppearance = appearance8;
            ultraGridColumn12.Format = "$#,##0.00;($#,##0.00)";
            ultraGridColumn12.Header.Caption = "Statement Variance";
            ultraGridColumn12.Header.VisiblePosition = 11;
            ultraGridColumn12.Width = 110;
            appearance9.TextHAlignAsString = "Right";
            ultraGridColumn13.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn13.CellAppearance = appearance9;
            ultraGridColumn13.Format = "$#,##0.00;($#,##0.00)";
            ultraGridColumn13.Header.Caption = "Bank Tape Total";
            ultraGridColumn13.Header.VisiblePosition = 12;
            ultraGridColumn13.Width = 110;
            appearance10.TextHAlignAsString = "Right";
            ultraGridColumn14.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn14.CellAppearance = appearance10;
            ultraGridColumn14.Format = "$#,##0.00;($#,##0.00)";
            ultraGridColumn14.Header.Caption = "Bank Tape Variance";
            ultraGridColumn14.Header.VisiblePosition = 13;
            ultraGridColumn14.Width = 110;
            ultraGridColumn15.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn15.Header.Caption = "Messages";
            ultraGridColumn15.Header.VisiblePosition = 14;
            ultraGridColumn15.Width = 250;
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
            ultraGridColumn15});
            this.ultraGrid1.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraGrid1.Location = new System.Drawing.Point(12, 12);
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.Size = new System.Drawing.Size(860, 250);
            this.ultraGrid1.TabIndex = 0;
            // 
            // monthlySummaryDataSet1
            // 
            this.monthlySummaryDataSet1.DataSetName = "MonthlySummaryDataSet";
            this.monthlySummaryDataSet1.Locale = new System.Globalization.CultureInfo("en-US");
            this.monthlySummaryDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(782, 274);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 27);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmBankStatementInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 313);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.ultraGrid1);
            this.Name = "frmBankStatementInfo";
            this.Text = "Bank Statement Information";
            this.Load += new System.EventHandler(this.frmBankStatementInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.monthlySummaryDataSet1)).EndInit();
            this.ResumeLayout(false);
        }

        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
        private MonthlySummaryDataSet monthlySummaryDataSet1;
        private System.Windows.Forms.Button btnClose;
    }
}
