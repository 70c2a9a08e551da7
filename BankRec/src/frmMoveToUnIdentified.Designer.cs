namespace BankRec
{
    partial class frmMoveToUnIdentified
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab10 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand5 = new Infragistics.Win.UltraWinGrid.UltraGridBand("BANK_REC_CM20200_BROWSE_SP", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHEKBKID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CMTRXNUM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CMTRXTYPE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TRXDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn48 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GLPOSTDT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn49 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TRXAMNT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn50 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PAIDTORCVDFROM", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn51 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DSCRIPTN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn52 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RECOND");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn53 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CLRDAMT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn54 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CLEAREDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn55 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("VOIDED");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn56 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("VOIDDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn57 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCABREV");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn58 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("USERDEF1");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn59 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("USERDEF2");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn60 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CMRECNUM", 0);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand6 = new Infragistics.Win.UltraWinGrid.UltraGridBand("BANK_REC_TAPE_DATA_ZBA", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn61 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CheckNumber");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn62 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BankCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn63 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDKEY");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn64 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("POSITIVE_OR_NEGATIVE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn65 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AMOUNT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn66 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Comments");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn67 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TRXDATE");
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.txtDiff1 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtLimitAmount = new System.Windows.Forms.TextBox();
            this.lblLimit = new System.Windows.Forms.Label();
            this.btnDSave = new System.Windows.Forms.Button();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtFinalTotal = new System.Windows.Forms.TextBox();
            this.txtOriginalTotal = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtFinalAmountTo = new System.Windows.Forms.TextBox();
            this.txtFinalAmountFrom = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtOriginalAmountTo = new System.Windows.Forms.TextBox();
            this.txtOriginalAmountFrom = new System.Windows.Forms.TextBox();
            this.txtTransferAmount = new System.Windows.Forms.TextBox();
            this.txtCheckTo = new System.Windows.Forms.TextBox();
            this.txtCheckFrom = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.txtMove = new System.Windows.Forms.TextBox();
            this.lblCheckNumber = new System.Windows.Forms.Label();
            this.txtCheckNumber = new System.Windows.Forms.TextBox();
            this.grpAccounts = new System.Windows.Forms.GroupBox();
            this.btnUAccountLookup = new System.Windows.Forms.Button();
            this.lblOther = new System.Windows.Forms.Label();
            this.txtOtherAccount = new System.Windows.Forms.TextBox();
            this.lblCash = new System.Windows.Forms.Label();
            this.txtCashAccount = new System.Windows.Forms.TextBox();
            this.btnCashIndex = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnOtherIndex = new System.Windows.Forms.Button();
            this.lblOtherAccount = new System.Windows.Forms.Label();
            this.bankCodeDataSet3 = new BankCodeDataSet();
            this.bankCodeDataSet2 = new BankCodeDataSet();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnProcess = new System.Windows.Forms.Button();
            this.grpSystemComment = new System.Windows.Forms.GroupBox();
            this.txtSystemComment = new System.Windows.Forms.TextBox();
            this.grpUserAccount = new System.Windows.Forms.GroupBox();
            this.txtUserComment = new System.Windows.Forms.TextBox();
            this.grpCheckInfo = new System.Windows.Forms.GroupBox();
            this.dtCheckDate = new System.Windows.Forms.DateTimePicker();
            this.txtCheckBook = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtDiff = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtType = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txCheckDate = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.grpAction = new System.Windows.Forms.GroupBox();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.reconcileDataSet1 = new ReconcileDataSet();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.ultraGridBankData = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.ultraTabPageControl1.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            this.grpAccounts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bankCodeDataSet3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bankCodeDataSet2)).BeginInit();
            this.grpSystemComment.SuspendLayout();
            this.grpUserAccount.SuspendLayout();
            this.grpCheckInfo.SuspendLayout();
            this.grpAction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reconcileDataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridBankData)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.textBox4);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(484, 87);
            // 
            // textBox4
            // 
            this.textBox4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox4.Enabled = false;
            this.textBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox4.Location = new System.Drawing.Point(7, 15);
            this.textBox4.Multiline = true;
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(470, 40);
            this.textBox4.TabIndex = 1;
            this.textBox4.Text = "This process will move all checks that are cashed but not booked to the Unidentif" +
    "ied Window.";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.txtDiff1);
            this.ultraTabPageControl2.Controls.Add(this.label13);
            this.ultraTabPageControl2.Controls.Add(this.btnDSave);
            this.ultraTabPageControl2.Controls.Add(this.txtLimitAmount);
            this.ultraTabPageControl2.Controls.Add(this.lblLimit);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(484, 87);
            // 
            // txtDiff1
            // 
            this.txtDiff1.Location = new System.Drawing.Point(120, 40);
            this.txtDiff1.Name = "txtDiff1";
            this.txtDiff1.ReadOnly = true;
            this.txtDiff1.Size = new System.Drawing.Size(100, 20);
            this.txtDiff1.TabIndex = 22;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(32, 40);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(50, 16);
            this.label13.TabIndex = 23;
            this.label13.Text = "Diff.";
            // 
            // txtLimitAmount
            // 
            this.txtLimitAmount.BackColor = System.Drawing.SystemColors.Menu;
            this.txtLimitAmount.Location = new System.Drawing.Point(120, 16);
            this.txtLimitAmount.Name = "txtLimitAmount";
            this.txtLimitAmount.ReadOnly = true;
            this.txtLimitAmount.Size = new System.Drawing.Size(100, 20);
            this.txtLimitAmount.TabIndex = 1;
            this.txtLimitAmount.Visible = false;
            this.txtLimitAmount.TextChanged += new System.EventHandler(this.txtLimitAmount_TextChanged);
            this.txtLimitAmount.MouseEnter += new System.EventHandler(this.txtLimitAmount_MouseEnter);
            this.txtLimitAmount.Enter += new System.EventHandler(this.txtLimitAmount_Enter);
            this.txtLimitAmount.Validating += new System.ComponentModel.CancelEventHandler(this.txtLimitAmount_Validating);
            // 
            // lblLimit
            // 
            this.lblLimit.Location = new System.Drawing.Point(32, 18);
            this.lblLimit.Name = "lblLimit";
            this.lblLimit.Size = new System.Drawing.Size(72, 16);
            this.lblLimit.TabIndex = 0;
            this.lblLimit.Text = "Amount Limit";
            this.lblLimit.Visible = false;
            // 
            // btnDSave
            // 
            this.btnDSave.Enabled = false;
            this.btnDSave.Location = new System.Drawing.Point(232, 14);
            this.btnDSave.Name = "btnDSave";
            this.btnDSave.Size = new System.Drawing.Size(64, 23);
            this.btnDSave.TabIndex = 2;
            this.btnDSave.Text = "Save";
            this.btnDSave.Visible = false;
            this.btnDSave.Click += new System.EventHandler(this.btnDSave_Click);
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.groupBox2);
            this.ultraTabPageControl3.Controls.Add(this.label12);
            this.ultraTabPageControl3.Controls.Add(this.groupBox1);
            this.ultraTabPageControl3.Controls.Add(this.txtFinalTotal);
            this.ultraTabPageControl3.Controls.Add(this.txtOriginalTotal);
            this.ultraTabPageControl3.Controls.Add(this.label11);
            this.ultraTabPageControl3.Controls.Add(this.txtFinalAmountTo);
            this.ultraTabPageControl3.Controls.Add(this.txtFinalAmountFrom);
            this.ultraTabPageControl3.Controls.Add(this.label10);
            this.ultraTabPageControl3.Controls.Add(this.txtOriginalAmountTo);
            this.ultraTabPageControl3.Controls.Add(this.txtOriginalAmountFrom);
            this.ultraTabPageControl3.Controls.Add(this.txtTransferAmount);
            this.ultraTabPageControl3.Controls.Add(this.txtCheckTo);
            this.ultraTabPageControl3.Controls.Add(this.txtCheckFrom);
            this.ultraTabPageControl3.Controls.Add(this.label4);
            this.ultraTabPageControl3.Controls.Add(this.label3);
            this.ultraTabPageControl3.Controls.Add(this.label1);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(484, 87);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.SystemColors.Menu;
            this.groupBox2.Location = new System.Drawing.Point(355, 57);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(96, 8);
            this.groupBox2.TabIndex = 16;
            this.groupBox2.TabStop = false;
            this.groupBox2.Visible = false;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.SystemColors.Menu;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(8, 67);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(64, 16);
            this.label12.TabIndex = 15;
            this.label12.Text = "Total";
            this.label12.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Menu;
            this.groupBox1.Location = new System.Drawing.Point(164, 58);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(96, 8);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Visible = false;
            // 
            // txtFinalTotal
            // 
            this.txtFinalTotal.BackColor = System.Drawing.SystemColors.Menu;
            this.txtFinalTotal.Location = new System.Drawing.Point(360, 65);
            this.txtFinalTotal.Name = "txtFinalTotal";
            this.txtFinalTotal.ReadOnly = true;
            this.txtFinalTotal.Size = new System.Drawing.Size(88, 20);
            this.txtFinalTotal.TabIndex = 13;
            this.txtFinalTotal.TabStop = false;
            this.txtFinalTotal.Visible = false;
            // 
            // txtOriginalTotal
            // 
            this.txtOriginalTotal.BackColor = System.Drawing.SystemColors.Menu;
            this.txtOriginalTotal.Location = new System.Drawing.Point(168, 65);
            this.txtOriginalTotal.Name = "txtOriginalTotal";
            this.txtOriginalTotal.ReadOnly = true;
            this.txtOriginalTotal.Size = new System.Drawing.Size(88, 20);
            this.txtOriginalTotal.TabIndex = 12;
            this.txtOriginalTotal.TabStop = false;
            this.txtOriginalTotal.Visible = false;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.SystemColors.Menu;
            this.label11.Location = new System.Drawing.Point(360, 3);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(88, 14);
            this.label11.TabIndex = 11;
            this.label11.Text = "Final Amount";
            // 
            // txtFinalAmountTo
            // 
            this.txtFinalAmountTo.BackColor = System.Drawing.SystemColors.Menu;
            this.txtFinalAmountTo.Location = new System.Drawing.Point(360, 43);
            this.txtFinalAmountTo.Name = "txtFinalAmountTo";
            this.txtFinalAmountTo.ReadOnly = true;
            this.txtFinalAmountTo.Size = new System.Drawing.Size(88, 20);
            this.txtFinalAmountTo.TabIndex = 10;
            this.txtFinalAmountTo.TabStop = false;
            // 
            // txtFinalAmountFrom
            // 
            this.txtFinalAmountFrom.BackColor = System.Drawing.SystemColors.Menu;
            this.txtFinalAmountFrom.Enabled = false;
            this.txtFinalAmountFrom.Location = new System.Drawing.Point(360, 20);
            this.txtFinalAmountFrom.Name = "txtFinalAmountFrom";
            this.txtFinalAmountFrom.ReadOnly = true;
            this.txtFinalAmountFrom.Size = new System.Drawing.Size(88, 20);
            this.txtFinalAmountFrom.TabIndex = 9;
            this.txtFinalAmountFrom.TabStop = false;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.SystemColors.Menu;
            this.label10.Location = new System.Drawing.Point(169, 3);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(88, 14);
            this.label10.TabIndex = 8;
            this.label10.Text = "Original Amount";
            // 
            // txtOriginalAmountTo
            // 
            this.txtOriginalAmountTo.BackColor = System.Drawing.SystemColors.Menu;
            this.txtOriginalAmountTo.Location = new System.Drawing.Point(169, 43);
            this.txtOriginalAmountTo.Name = "txtOriginalAmountTo";
            this.txtOriginalAmountTo.ReadOnly = true;
            this.txtOriginalAmountTo.Size = new System.Drawing.Size(88, 20);
            this.txtOriginalAmountTo.TabIndex = 7;
            this.txtOriginalAmountTo.TabStop = false;
            // 
            // txtOriginalAmountFrom
            // 
            this.txtOriginalAmountFrom.BackColor = System.Drawing.SystemColors.Menu;
            this.txtOriginalAmountFrom.Enabled = false;
            this.txtOriginalAmountFrom.Location = new System.Drawing.Point(169, 20);
            this.txtOriginalAmountFrom.Name = "txtOriginalAmountFrom";
            this.txtOriginalAmountFrom.ReadOnly = true;
            this.txtOriginalAmountFrom.Size = new System.Drawing.Size(88, 20);
            this.txtOriginalAmountFrom.TabIndex = 6;
            this.txtOriginalAmountFrom.TabStop = false;
            // 
            // txtTransferAmount
            // 
            this.txtTransferAmount.Location = new System.Drawing.Point(265, 33);
            this.txtTransferAmount.Name = "txtTransferAmount";
            this.txtTransferAmount.Size = new System.Drawing.Size(88, 20);
            this.txtTransferAmount.TabIndex = 5;
            this.txtTransferAmount.TextChanged += new System.EventHandler(this.txtTransferAmount_TextChanged);
            this.txtTransferAmount.Validating += new System.ComponentModel.CancelEventHandler(this.txtTransferAmount_Validating);
            // 
            // txtCheckTo
            // 
            this.txtCheckTo.Location = new System.Drawing.Point(72, 43);
            this.txtCheckTo.Name = "txtCheckTo";
            this.txtCheckTo.Size = new System.Drawing.Size(88, 20);
            this.txtCheckTo.TabIndex = 4;
            this.txtCheckTo.TextChanged += new System.EventHandler(this.txtCheckTo_TextChanged);
            this.txtCheckTo.Validating += new System.ComponentModel.CancelEventHandler(this.txtCheckTo_Validating);
            // 
            // txtCheckFrom
            // 
            this.txtCheckFrom.BackColor = System.Drawing.SystemColors.Menu;
            this.txtCheckFrom.Enabled = false;
            this.txtCheckFrom.Location = new System.Drawing.Point(72, 20);
            this.txtCheckFrom.Name = "txtCheckFrom";
            this.txtCheckFrom.ReadOnly = true;
            this.txtCheckFrom.Size = new System.Drawing.Size(88, 20);
            this.txtCheckFrom.TabIndex = 3;
            this.txtCheckFrom.TabStop = false;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.SystemColors.Menu;
            this.label4.Location = new System.Drawing.Point(265, 3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(88, 14);
            this.label4.TabIndex = 2;
            this.label4.Text = "Transfer Amount";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.SystemColors.Menu;
            this.label3.Location = new System.Drawing.Point(8, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 16);
            this.label3.TabIndex = 1;
            this.label3.Text = "Doc # To";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.Menu;
            this.label1.Location = new System.Drawing.Point(8, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Doc# From";
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.txtMove);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(484, 87);
            // 
            // txtMove
            // 
            this.txtMove.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMove.Enabled = false;
            this.txtMove.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMove.Location = new System.Drawing.Point(8, 16);
            this.txtMove.Multiline = true;
            this.txtMove.Name = "txtMove";
            this.txtMove.Size = new System.Drawing.Size(496, 40);
            this.txtMove.TabIndex = 0;
            this.txtMove.Text = "This process will move all checks that are cashed but not booked in to the Unide" +
    "ntified Window.";
            // 
            // lblCheckNumber
            // 
            this.lblCheckNumber.Location = new System.Drawing.Point(220, 24);
            this.lblCheckNumber.Name = "lblCheckNumber";
            this.lblCheckNumber.Size = new System.Drawing.Size(80, 16);
            this.lblCheckNumber.TabIndex = 13;
            this.lblCheckNumber.Text = "Check Number";
            // 
            // txtCheckNumber
            // 
            this.txtCheckNumber.Location = new System.Drawing.Point(301, 22);
            this.txtCheckNumber.Name = "txtCheckNumber";
            this.txtCheckNumber.ReadOnly = true;
            this.txtCheckNumber.Size = new System.Drawing.Size(195, 20);
            this.txtCheckNumber.TabIndex = 0;
            // 
            // grpAccounts
            // 
            this.grpAccounts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpAccounts.Controls.Add(this.btnUAccountLookup);
            this.grpAccounts.Controls.Add(this.lblOther);
            this.grpAccounts.Controls.Add(this.txtOtherAccount);
            this.grpAccounts.Controls.Add(this.lblCash);
            this.grpAccounts.Controls.Add(this.txtCashAccount);
            this.grpAccounts.Controls.Add(this.btnCashIndex);
            this.grpAccounts.Controls.Add(this.label2);
            this.grpAccounts.Controls.Add(this.btnOtherIndex);
            this.grpAccounts.Controls.Add(this.lblOtherAccount);
            this.grpAccounts.Location = new System.Drawing.Point(8, 240);
            this.grpAccounts.Name = "grpAccounts";
            this.grpAccounts.Size = new System.Drawing.Size(1345, 96);
            this.grpAccounts.TabIndex = 3;
            this.grpAccounts.TabStop = false;
            this.grpAccounts.Text = "Select Posting Accounts";
            // 
            // btnUAccountLookup
            // 
            this.btnUAccountLookup.Location = new System.Drawing.Point(312, 56);
            this.btnUAccountLookup.Name = "btnUAccountLookup";
            this.btnUAccountLookup.Size = new System.Drawing.Size(27, 20);
            this.btnUAccountLookup.TabIndex = 43;
            this.btnUAccountLookup.Text = "...";
            this.btnUAccountLookup.UseVisualStyleBackColor = true;
            this.btnUAccountLookup.Click += new System.EventHandler(this.btnUAccountLookup_Click);
            // 
            // lblOther
            // 
            this.lblOther.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblOther.Location = new System.Drawing.Point(345, 55);
            this.lblOther.Name = "lblOther";
            this.lblOther.Size = new System.Drawing.Size(220, 19);
            this.lblOther.TabIndex = 29;
            // 
            // txtOtherAccount
            // 
            this.txtOtherAccount.Location = new System.Drawing.Point(120, 55);
            this.txtOtherAccount.Name = "txtOtherAccount";
            this.txtOtherAccount.Size = new System.Drawing.Size(186, 20);
            this.txtOtherAccount.TabIndex = 28;
            this.txtOtherAccount.TextChanged += new System.EventHandler(this.txtOtherAccount_TextChanged);
            // 
            // lblCash
            // 
            this.lblCash.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCash.Location = new System.Drawing.Point(345, 23);
            this.lblCash.Name = "lblCash";
            this.lblCash.Size = new System.Drawing.Size(220, 19);
            this.lblCash.TabIndex = 27;
            // 
            // txtCashAccount
            // 
            this.txtCashAccount.Enabled = false;
            this.txtCashAccount.Location = new System.Drawing.Point(120, 24);
            this.txtCashAccount.Name = "txtCashAccount";
            this.txtCashAccount.Size = new System.Drawing.Size(186, 20);
            this.txtCashAccount.TabIndex = 10;
            this.txtCashAccount.TextChanged += new System.EventHandler(this.txtCashAccount_TextChanged);
            // 
            // btnCashIndex
            // 
            this.btnCashIndex.Enabled = false;
            this.btnCashIndex.Location = new System.Drawing.Point(571, 20);
            this.btnCashIndex.Name = "btnCashIndex";
            this.btnCashIndex.Size = new System.Drawing.Size(23, 23);
            this.btnCashIndex.TabIndex = 7;
            this.btnCashIndex.Text = "Change";
            this.btnCashIndex.Visible = false;
            this.btnCashIndex.Click += new System.EventHandler(this.btnCashIndex_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 16);
            this.label2.TabIndex = 6;
            this.label2.Text = "Cash Account";
            // 
            // btnOtherIndex
            // 
            this.btnOtherIndex.Enabled = false;
            this.btnOtherIndex.Location = new System.Drawing.Point(571, 51);
            this.btnOtherIndex.Name = "btnOtherIndex";
            this.btnOtherIndex.Size = new System.Drawing.Size(23, 23);
            this.btnOtherIndex.TabIndex = 9;
            this.btnOtherIndex.Text = "Change";
            this.btnOtherIndex.Visible = false;
            this.btnOtherIndex.Click += new System.EventHandler(this.btnOtherIndex_Click);
            // 
            // lblOtherAccount
            // 
            this.lblOtherAccount.Location = new System.Drawing.Point(8, 55);
            this.lblOtherAccount.Name = "lblOtherAccount";
            this.lblOtherAccount.Size = new System.Drawing.Size(109, 16);
            this.lblOtherAccount.TabIndex = 3;
            this.lblOtherAccount.Text = "Unidentified Account";
            // 
            // bankCodeDataSet3
            // 
            this.bankCodeDataSet3.DataSetName = "BankCodeDataSet";
            this.bankCodeDataSet3.Locale = new System.Globalization.CultureInfo("en-US");
            this.bankCodeDataSet3.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bankCodeDataSet2
            // 
            this.bankCodeDataSet2.DataSetName = "BankCodeDataSet";
            this.bankCodeDataSet2.Locale = new System.Globalization.CultureInfo("en-US");
            this.bankCodeDataSet2.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(1288, 512);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(64, 32);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnProcess
            // 
            this.btnProcess.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnProcess.Enabled = false;
            this.btnProcess.Location = new System.Drawing.Point(1088, 512);
            this.btnProcess.Name = "btnProcess";
            this.btnProcess.Size = new System.Drawing.Size(184, 32);
            this.btnProcess.TabIndex = 12;
            this.btnProcess.Text = "Move Transactions to UnIdentified";
            this.btnProcess.Click += new System.EventHandler(this.btnMoveToUNI_Click);
            // 
            // grpSystemComment
            // 
            this.grpSystemComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpSystemComment.Controls.Add(this.txtSystemComment);
            this.grpSystemComment.Location = new System.Drawing.Point(8, 344);
            this.grpSystemComment.Name = "grpSystemComment";
            this.grpSystemComment.Size = new System.Drawing.Size(1345, 72);
            this.grpSystemComment.TabIndex = 7;
            this.grpSystemComment.TabStop = false;
            this.grpSystemComment.Text = "System Comment";
            // 
            // txtSystemComment
            // 
            this.txtSystemComment.Location = new System.Drawing.Point(8, 16);
            this.txtSystemComment.Multiline = true;
            this.txtSystemComment.Name = "txtSystemComment";
            this.txtSystemComment.ReadOnly = true;
            this.txtSystemComment.Size = new System.Drawing.Size(574, 40);
            this.txtSystemComment.TabIndex = 10;
            // 
            // grpUserAccount
            // 
            this.grpUserAccount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpUserAccount.Controls.Add(this.txtUserComment);
            this.grpUserAccount.Location = new System.Drawing.Point(7, 424);
            this.grpUserAccount.Name = "grpUserAccount";
            this.grpUserAccount.Size = new System.Drawing.Size(1346, 80);
            this.grpUserAccount.TabIndex = 8;
            this.grpUserAccount.TabStop = false;
            this.grpUserAccount.Text = "User Comment";
            // 
            // txtUserComment
            // 
            this.txtUserComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUserComment.Location = new System.Drawing.Point(8, 16);
            this.txtUserComment.Multiline = true;
            this.txtUserComment.Name = "txtUserComment";
            this.txtUserComment.Size = new System.Drawing.Size(1330, 48);
            this.txtUserComment.TabIndex = 11;
            // 
            // grpCheckInfo
            // 
            this.grpCheckInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpCheckInfo.Controls.Add(this.dtCheckDate);
            this.grpCheckInfo.Controls.Add(this.txtCheckBook);
            this.grpCheckInfo.Controls.Add(this.label9);
            this.grpCheckInfo.Controls.Add(this.txtDiff);
            this.grpCheckInfo.Controls.Add(this.label8);
            this.grpCheckInfo.Controls.Add(this.txtType);
            this.grpCheckInfo.Controls.Add(this.label7);
            this.grpCheckInfo.Controls.Add(this.txtAmount);
            this.grpCheckInfo.Controls.Add(this.label6);
            this.grpCheckInfo.Controls.Add(this.txCheckDate);
            this.grpCheckInfo.Controls.Add(this.label5);
            this.grpCheckInfo.Controls.Add(this.txtCheckNumber);
            this.grpCheckInfo.Controls.Add(this.lblCheckNumber);
            this.grpCheckInfo.Location = new System.Drawing.Point(8, 0);
            this.grpCheckInfo.Name = "grpCheckInfo";
            this.grpCheckInfo.Size = new System.Drawing.Size(1345, 104);
            this.grpCheckInfo.TabIndex = 14;
            this.grpCheckInfo.TabStop = false;
            this.grpCheckInfo.Text = "Check Information";
            // 
            // dtCheckDate
            // 
            this.dtCheckDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtCheckDate.Location = new System.Drawing.Point(85, 72);
            this.dtCheckDate.Name = "dtCheckDate";
            this.dtCheckDate.Size = new System.Drawing.Size(120, 20);
            this.dtCheckDate.TabIndex = 24;
            this.dtCheckDate.ValueChanged += new System.EventHandler(this.dtCheckDate_ValueChanged);
            // 
            // txtCheckBook
            // 
            this.txtCheckBook.Location = new System.Drawing.Point(85, 22);
            this.txtCheckBook.Name = "txtCheckBook";
            this.txtCheckBook.ReadOnly = true;
            this.txtCheckBook.Size = new System.Drawing.Size(120, 20);
            this.txtCheckBook.TabIndex = 22;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(14, 24);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(66, 16);
            this.label9.TabIndex = 23;
            this.label9.Text = "Check Book";
            // 
            // txtDiff
            // 
            this.txtDiff.Location = new System.Drawing.Point(301, 72);
            this.txtDiff.Name = "txtDiff";
            this.txtDiff.ReadOnly = true;
            this.txtDiff.Size = new System.Drawing.Size(195, 20);
            this.txtDiff.TabIndex = 20;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(220, 74);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(50, 16);
            this.label8.TabIndex = 21;
            this.label8.Text = "Diff.";
            // 
            // txtType
            // 
            this.txtType.Location = new System.Drawing.Point(301, 48);
            this.txtType.Name = "txtType";
            this.txtType.ReadOnly = true;
            this.txtType.Size = new System.Drawing.Size(195, 20);
            this.txtType.TabIndex = 18;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(220, 50);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 16);
            this.label7.TabIndex = 19;
            this.label7.Text = "Type";
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(85, 48);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.ReadOnly = true;
            this.txtAmount.Size = new System.Drawing.Size(120, 20);
            this.txtAmount.TabIndex = 16;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(14, 50);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 16);
            this.label6.TabIndex = 17;
            this.label6.Text = "Amount";
            // 
            // txCheckDate
            // 
            this.txCheckDate.Location = new System.Drawing.Point(85, 72);
            this.txCheckDate.Name = "txCheckDate";
            this.txCheckDate.ReadOnly = true;
            this.txCheckDate.Size = new System.Drawing.Size(120, 20);
            this.txCheckDate.TabIndex = 14;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(14, 74);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 16);
            this.label5.TabIndex = 15;
            this.label5.Text = "Check Date";
            // 
            // grpAction
            // 
            this.grpAction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpAction.Controls.Add(this.ultraTabControl1);
            this.grpAction.Location = new System.Drawing.Point(8, 106);
            this.grpAction.Name = "grpAction";
            this.grpAction.Size = new System.Drawing.Size(1345, 134);
            this.grpAction.TabIndex = 2;
            this.grpAction.TabStop = false;
            this.grpAction.Text = "Action";
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl3);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl4);
            this.ultraTabControl1.Location = new System.Drawing.Point(8, 15);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.Size = new System.Drawing.Size(488, 113);
            this.ultraTabControl1.TabIndex = 10;
            ultraTab10.Key = "U";
            ultraTab10.TabPage = this.ultraTabPageControl1;
            ultraTab10.Text = "U button";
            ultraTab2.Key = "D";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "D button";
            ultraTab3.Key = "N";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "N Button";
            ultraTab7.Key = "M";
            ultraTab7.TabPage = this.ultraTabPageControl4;
            ultraTab7.Text = "Move to Unresolved";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab10,
            ultraTab2,
            ultraTab3,
            ultraTab7});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(484, 87);
            // 
            // ultraGrid1
            // 
            this.ultraGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGrid1.Cursor = System.Windows.Forms.Cursors.Default;
            this.ultraGrid1.DataSource = this.reconcileDataSet1.BANK_REC_CM20200_BROWSE_SP;
            ultraGridColumn44.Header.Caption = "Check Book";
            ultraGridColumn44.Header.VisiblePosition = 0;
            ultraGridColumn44.Width = 70;
            ultraGridColumn45.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn45.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn45.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn45.Header.Caption = "Check #";
            ultraGridColumn45.Header.VisiblePosition = 1;
            ultraGridColumn45.Width = 70;
            ultraGridColumn46.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn46.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn46.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn46.Header.Caption = "Type";
            ultraGridColumn46.Header.VisiblePosition = 2;
            ultraGridColumn46.Hidden = true;
            ultraGridColumn47.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn47.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn47.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn47.Header.Caption = "Trx. Date";
            ultraGridColumn47.Header.VisiblePosition = 4;
            ultraGridColumn47.Width = 68;
            ultraGridColumn48.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            ultraGridColumn48.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn48.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn48.Header.Caption = "GL Post Dt";
            ultraGridColumn48.Header.VisiblePosition = 5;
            ultraGridColumn48.Width = 72;
            ultraGridColumn49.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn49.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            ultraGridColumn49.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn49.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn49.Format = "C";
            ultraGridColumn49.Header.Caption = "Amount";
            ultraGridColumn49.Header.VisiblePosition = 6;
            ultraGridColumn49.Width = 73;
            ultraGridColumn50.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn50.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn50.Header.Caption = "Paid To";
            ultraGridColumn50.Header.VisiblePosition = 12;
            ultraGridColumn50.Width = 140;
            ultraGridColumn51.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn51.Header.Caption = "Description";
            ultraGridColumn51.Header.VisiblePosition = 8;
            ultraGridColumn51.Width = 184;
            ultraGridColumn52.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn52.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn52.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn52.Header.Caption = "Reconciled";
            ultraGridColumn52.Header.VisiblePosition = 13;
            ultraGridColumn53.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn53.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            ultraGridColumn53.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn53.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn53.Format = "C";
            ultraGridColumn53.Header.Caption = "Cleared Amount";
            ultraGridColumn53.Header.VisiblePosition = 7;
            ultraGridColumn53.Width = 82;
            ultraGridColumn54.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn54.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            ultraGridColumn54.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn54.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn54.Header.Caption = "Cleared Date";
            ultraGridColumn54.Header.VisiblePosition = 9;
            ultraGridColumn54.Width = 74;
            ultraGridColumn55.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn55.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn55.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn55.Header.Caption = "Voided";
            ultraGridColumn55.Header.VisiblePosition = 10;
            ultraGridColumn55.Width = 50;
            ultraGridColumn56.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn56.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn56.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn56.Header.Caption = "Void Date";
            ultraGridColumn56.Header.VisiblePosition = 11;
            ultraGridColumn56.Width = 69;
            ultraGridColumn57.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn57.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn57.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn57.Header.Caption = "Check/Dep";
            ultraGridColumn57.Header.VisiblePosition = 3;
            ultraGridColumn57.Width = 79;
            ultraGridColumn58.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            ultraGridColumn58.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn58.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn58.Header.Caption = "User Def1";
            ultraGridColumn58.Header.VisiblePosition = 14;
            ultraGridColumn59.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn59.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn59.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn59.Header.Caption = "User Def2";
            ultraGridColumn59.Header.VisiblePosition = 15;
            ultraGridColumn60.Header.Caption = "UnboundColumn1";
            ultraGridColumn60.Header.VisiblePosition = 16;
            ultraGridColumn60.Hidden = true;
            ultraGridBand5.Columns.AddRange(new object[] {
            ultraGridColumn44,
            ultraGridColumn45,
            ultraGridColumn46,
            ultraGridColumn47,
            ultraGridColumn48,
            ultraGridColumn49,
            ultraGridColumn50,
            ultraGridColumn51,
            ultraGridColumn52,
            ultraGridColumn53,
            ultraGridColumn54,
            ultraGridColumn55,
            ultraGridColumn56,
            ultraGridColumn57,
            ultraGridColumn58,
            ultraGridColumn59,
            ultraGridColumn60});
            this.ultraGrid1.DisplayLayout.BandsSerializer.Add(ultraGridBand5);
            this.ultraGrid1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.ultraGrid1.Location = new System.Drawing.Point(8, 104);
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.Size = new System.Drawing.Size(1369, 400);
            this.ultraGrid1.TabIndex = 16;
            this.ultraGrid1.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnCellChange;
            this.ultraGrid1.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGrid1_AfterCellUpdate);
            this.ultraGrid1.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGrid1_CellChange);
            this.ultraGrid1.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGrid1_InitializeLayout);
            // 
            // reconcileDataSet1
            // 
            this.reconcileDataSet1.DataSetName = "ReconcileDataSet";
            this.reconcileDataSet1.Locale = new System.Globalization.CultureInfo("en-US");
            this.reconcileDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // ultraGridBankData
            // 
            this.ultraGridBankData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGridBankData.Cursor = System.Windows.Forms.Cursors.Default;
            this.ultraGridBankData.DataSource = this.reconcileDataSet1.BANK_REC_TAPE_DATA_ZBA;
            ultraGridColumn61.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn61.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn61.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn61.Header.Caption = "Check#";
            ultraGridColumn61.Header.VisiblePosition = 0;
            ultraGridColumn61.Width = 78;
            ultraGridColumn62.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn62.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn62.Header.Caption = "Bank Code";
            ultraGridColumn62.Header.VisiblePosition = 1;
            ultraGridColumn62.Width = 83;
            ultraGridColumn63.Header.VisiblePosition = 2;
            ultraGridColumn63.Hidden = true;
            ultraGridColumn64.Header.Caption = "(+/-)";
            ultraGridColumn64.Header.VisiblePosition = 3;
            ultraGridColumn64.Width = 42;
            ultraGridColumn65.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn65.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            ultraGridColumn65.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn65.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn65.Header.Caption = "Cleared Amount";
            ultraGridColumn65.Header.VisiblePosition = 4;
            ultraGridColumn65.Width = 118;
            ultraGridColumn66.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn66.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn66.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn66.Header.Caption = "Bank Description";
            ultraGridColumn66.Header.VisiblePosition = 5;
            ultraGridColumn66.Width = 156;
            ultraGridColumn67.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn67.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn67.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn67.Header.Caption = "Cleared Date";
            ultraGridColumn67.Header.VisiblePosition = 6;
            ultraGridColumn67.Width = 96;
            ultraGridBand6.Columns.AddRange(new object[] {
            ultraGridColumn61,
            ultraGridColumn62,
            ultraGridColumn63,
            ultraGridColumn64,
            ultraGridColumn65,
            ultraGridColumn66,
            ultraGridColumn67});
            this.ultraGridBankData.DisplayLayout.BandsSerializer.Add(ultraGridBand6);
            this.ultraGridBankData.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.ultraGridBankData.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Both;
            this.ultraGridBankData.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGridBankData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGridBankData.Location = new System.Drawing.Point(8, 0);
            this.ultraGridBankData.Name = "ultraGridBankData";
            this.ultraGridBankData.Size = new System.Drawing.Size(1535, 238);
            this.ultraGridBankData.TabIndex = 17;
            this.ultraGridBankData.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnCellChange;
            this.ultraGridBankData.Visible = false;
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrint.Location = new System.Drawing.Point(51, 512);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 32);
            this.btnPrint.TabIndex = 18;
            this.btnPrint.Text = "&Print";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnHelp.Font = new System.Drawing.Font("Arial Black", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelp.ForeColor = System.Drawing.Color.RoyalBlue;
            this.btnHelp.Location = new System.Drawing.Point(7, 512);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(34, 32);
            this.btnHelp.TabIndex = 22;
            this.btnHelp.Text = "?";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(136, 512);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 32);
            this.btnSave.TabIndex = 23;
            this.btnSave.Text = "&Save";
            this.btnSave.Visible = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(364, 512);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(436, 32);
            this.progressBar1.TabIndex = 24;
            this.progressBar1.Visible = false;
            // 
            // frmMoveToUnIdentified
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(1361, 549);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.grpAction);
            this.Controls.Add(this.grpCheckInfo);
            this.Controls.Add(this.grpUserAccount);
            this.Controls.Add(this.grpSystemComment);
            this.Controls.Add(this.grpAccounts);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnProcess);
            this.Controls.Add(this.ultraGrid1);
            this.Controls.Add(this.ultraGridBankData);
            this.HelpButton = true;
            this.Name = "frmMoveToUnIdentified";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Move To Unidentified";
            this.Load += new System.EventHandler(this.frmMoveToUnIdentified_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmMoveToUnIdentified_HelpRequested);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl2.PerformLayout();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraTabPageControl3.PerformLayout();
            this.ultraTabPageControl4.ResumeLayout(false);
            this.ultraTabPageControl4.PerformLayout();
            this.grpAccounts.ResumeLayout(false);
            this.grpAccounts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bankCodeDataSet3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bankCodeDataSet2)).EndInit();
            this.grpSystemComment.ResumeLayout(false);
            this.grpSystemComment.PerformLayout();
            this.grpUserAccount.ResumeLayout(false);
            this.grpUserAccount.PerformLayout();
            this.grpCheckInfo.ResumeLayout(false);
            this.grpCheckInfo.PerformLayout();
            this.grpAction.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reconcileDataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridBankData)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnCancel;
        private BankCodeDataSet bankCodeDataSet3;
        private BankCodeDataSet bankCodeDataSet2;
        private System.Windows.Forms.TextBox txtCheckNumber;
        private System.Windows.Forms.Label lblCheckNumber;
        private System.Windows.Forms.TextBox txtSystemComment;
        private System.Windows.Forms.TextBox txtUserComment;
        private System.Windows.Forms.Label lblOtherAccount;
        private System.Windows.Forms.Button btnProcess;
        private System.Windows.Forms.Button btnCashIndex;
        private System.Windows.Forms.Button btnOtherIndex;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private System.Windows.Forms.Button btnDSave;
        private System.Windows.Forms.TextBox txtLimitAmount;
        private System.Windows.Forms.Label lblLimit;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private System.Windows.Forms.TextBox txtTransferAmount;
        private System.Windows.Forms.TextBox txtCheckTo;
        private System.Windows.Forms.TextBox txtCheckFrom;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private System.Windows.Forms.TextBox txtMove;
        private System.Windows.Forms.TextBox txCheckDate;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtType;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtDiff;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.GroupBox grpAccounts;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox grpSystemComment;
        private System.Windows.Forms.GroupBox grpUserAccount;
        private System.Windows.Forms.GroupBox grpAction;
        //Update 01-17-2007 add Items
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
        private ReconcileDataSet reconcileDataSet1;
        private System.Windows.Forms.GroupBox grpCheckInfo;
        private System.Windows.Forms.ErrorProvider errorProvider1;
     
        //2007-01-20
        public System.DateTime m_CMDate;
        public System.DateTime m_BKDate;
        public System.DateTime m_DateFirst;
        public System.DateTime m_DateLast;
        private System.DateTime m_CheckDate;
        private decimal m_Amount;
        private decimal m_Diff;
        //02-01-2007 add
        private decimal m_DMaxLimitAmount;
        private decimal m_SmallAdjAmount;
        //02-03-2007 add
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridBankData;
        //2007-03-05 Add
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtCheckBook;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtOriginalAmountTo;
        private System.Windows.Forms.TextBox txtOriginalAmountFrom;
        private System.Windows.Forms.TextBox txtFinalAmountTo;
        private System.Windows.Forms.TextBox txtFinalAmountFrom;
        private decimal m_TransferAmount;
        private decimal m_ToAmount;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtFinalTotal;
        private System.Windows.Forms.TextBox txtOriginalTotal;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtDiff1;
        private System.Windows.Forms.DateTimePicker dtCheckDate;
        private MonthlyBankRec F1;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.TextBox txtCashAccount;
        private System.Windows.Forms.Label lblCash;
        private System.Windows.Forms.Label lblOther;
        private System.Windows.Forms.TextBox txtOtherAccount;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnUAccountLookup;
        private System.Windows.Forms.ProgressBar progressBar1;
    }
}
