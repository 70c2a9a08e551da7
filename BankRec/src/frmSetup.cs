/*
 * Provides the setup screen for bank reconciliation settings. Editing is locked behind a password,
 * which is stored encrypted under the "Admin" application parameter. Once the password is
 * validated, the screen unlocks the per-checkbook adjustment accounts and amount limits, the bank
 * code automation window, import file mapping, registration, the MEM segment and the exclusion
 * flag. Each setting is an application parameter: per-checkbook keys are built as prefix + trimmed
 * checkbook ID + suffix. The Populate methods read these keys on load, and change handlers write
 * them back as soon as a value changes. The IsLoading flag is shared between frmSetup_Load and the
 * four account handlers, so the values being filled in are not saved again. CheckBookID must be
 * set before the form loads, because Load uses it to select the checkbook and to build every key.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.Win32;
using Microsoft.Dexterity;
using BankRec;

namespace BankRec
{
	/// <summary>
	/// Summary description for frmSetup.
	/// </summary>
	public class frmSetup : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblOtherAccount;
		private System.Windows.Forms.Button btnDSave;	
		private System.Windows.Forms.TextBox txtLimitAmount;
		private System.Windows.Forms.Label lblLimit;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// Holds the checkbook list table BANK_REC_POPULATE_CHECKBOOK_SP that cmbCheckBook is bound
		/// to, with CHEKBKID as both the displayed text and the selected value.
		/// </summary>
		private ReconcileDataSet comboDataSet1;
		private System.Windows.Forms.ComboBox cmbCheckBook;
		private System.Windows.Forms.Label lblCheckBook;
		private System.Windows.Forms.GroupBox grpAccountInfo;
		private System.Windows.Forms.GroupBox grpCheckBook;
		private System.Windows.Forms.GroupBox grpBankCodeAutomation;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button button1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ErrorProvider errorProvider1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txtNewPassword;
		private System.Windows.Forms.TextBox txtReenterPassword;
		private System.Windows.Forms.Button btnChangePwd;
		private System.Windows.Forms.GroupBox grpSetPassword;
		/// <summary>
		/// These account data sets are filled only by load_combos, which runs PopulateAccounts on
		/// each of them.
		/// </summary>
		private BankCodeDataSet bankCodeDataSet1;
		private BankCodeDataSet bankCodeDataSet2;
		private BankCodeDataSet bankCodeDataSet3;
		private System.Windows.Forms.GroupBox grpReg;
		private System.Windows.Forms.Button btnRegister;
		private System.Windows.Forms.Label label4;
		private BankCodeDataSet bankCodeDataSet4;
		private System.Windows.Forms.GroupBox grpValidatePwd;
		private System.Windows.Forms.Button btnValidatePassword;
		private System.Windows.Forms.Label label7;
		/// <summary>
		/// Like btnDSave, this button is given almost no size in the designer. The limit boxes'
		/// TextChanged handlers enable it and call PerformClick to run the matching save.
		/// </summary>
		private System.Windows.Forms.Button btnSmallAdjustmentLimit;
		private System.Windows.Forms.TextBox txtSmallAdjustmentLimit;
		private System.Windows.Forms.Label lblD;
		private System.Windows.Forms.Label lblU;
		private System.Windows.Forms.Label lblN;
		private System.Windows.Forms.Label lblS;
		private System.Windows.Forms.Button btnGPAccountWindow;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.GroupBox grpSetupFileImport;
		private System.Windows.Forms.Button btnHelp;
		
		/// <summary>
		/// Both child windows are created together with this form. The Open methods replace an
		/// instance only after it has been disposed.
		/// </summary>
		private frmBankCodeMaintenance mfrmBankCodeMaintenance = new frmBankCodeMaintenance();
		private frmImportFileSetup mfrmImportFileSetup = new frmImportFileSetup();
		private DatabaseInterface data = new DatabaseInterface();
		private BankCodeData bcData = new BankCodeData();



		/// <summary>
		/// The checkbook whose settings are read and written. Every per-checkbook parameter key
		/// embeds its trimmed value, so it must hold the intended ID before any Populate or Save
		/// call.
		/// </summary>
		private string m_CheckBookID = "";
		/// <summary>
		/// Encrypted value read by ReadPassword. It is only tested for emptiness, which selects the
		/// screen mode; ValidatePassword reads the stored value again itself.
		/// </summary>
		private string m_Password = "";
		private DataEncryption encrypt = new DataEncryption();
		private System.Windows.Forms.TextBox txtDAccount;
		private System.Windows.Forms.TextBox txtUAccount;
		private System.Windows.Forms.TextBox txtNAccount;
		private System.Windows.Forms.TextBox txtSAccount;
		/// <summary>
		/// True only while frmSetup_Load runs the populate calls. The four account TextChanged
		/// handlers skip their save while it is set.
		/// </summary>
		private bool IsLoading = false;
		private System.Windows.Forms.Label MemLBL;
		private System.Windows.Forms.Button btnMEMSegmentLookup;
		private System.Windows.Forms.TextBox txtMemSegment;
		private System.Windows.Forms.Button btnGLAccountLookup4;
		private System.Windows.Forms.Button btnGLAccountLookup3;
		private System.Windows.Forms.Button btnGLAccountLookup2;
		private System.Windows.Forms.Button btnGLAccountLookup1;
		private System.Windows.Forms.CheckBox chkEnableExclusion;

		public frmSetup()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components owns errorProvider1, which was created with this container, so
				// disposing components also releases the error provider.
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
			this.components = new System.ComponentModel.Container();
			this.grpValidatePwd = new System.Windows.Forms.GroupBox();
			this.btnValidatePassword = new System.Windows.Forms.Button();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.grpAccountInfo = new System.Windows.Forms.GroupBox();
			this.btnGLAccountLookup4 = new System.Windows.Forms.Button();
			this.btnGLAccountLookup3 = new System.Windows.Forms.Button();
			this.btnGLAccountLookup2 = new System.Windows.Forms.Button();
			this.btnGLAccountLookup1 = new System.Windows.Forms.Button();
			this.txtSAccount = new System.Windows.Forms.TextBox();
			this.txtNAccount = new System.Windows.Forms.TextBox();
			this.txtUAccount = new System.Windows.Forms.TextBox();
			this.txtDAccount = new System.Windows.Forms.TextBox();
			this.btnSmallAdjustmentLimit = new System.Windows.Forms.Button();
			this.btnGPAccountWindow = new System.Windows.Forms.Button();
			this.txtSmallAdjustmentLimit = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.txtLimitAmount = new System.Windows.Forms.TextBox();
			this.lblLimit = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lblOtherAccount = new System.Windows.Forms.Label();
			this.lblS = new System.Windows.Forms.Label();
			this.lblN = new System.Windows.Forms.Label();
			this.lblU = new System.Windows.Forms.Label();
			this.lblD = new System.Windows.Forms.Label();
			this.btnDSave = new System.Windows.Forms.Button();
			this.bankCodeDataSet4 = new BankCodeDataSet();
			this.bankCodeDataSet3 = new BankCodeDataSet();
			this.bankCodeDataSet2 = new BankCodeDataSet();
			this.bankCodeDataSet1 = new BankCodeDataSet();
			this.grpCheckBook = new System.Windows.Forms.GroupBox();
			this.cmbCheckBook = new System.Windows.Forms.ComboBox();
			this.comboDataSet1 = new ReconcileDataSet();
			this.lblCheckBook = new System.Windows.Forms.Label();
			this.grpBankCodeAutomation = new System.Windows.Forms.GroupBox();
			this.button1 = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			this.grpSetPassword = new System.Windows.Forms.GroupBox();
			this.txtReenterPassword = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.txtNewPassword = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.btnChangePwd = new System.Windows.Forms.Button();
			this.grpReg = new System.Windows.Forms.GroupBox();
			this.btnRegister = new System.Windows.Forms.Button();
			this.grpSetupFileImport = new System.Windows.Forms.GroupBox();
			this.button3 = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.MemLBL = new System.Windows.Forms.Label();
			this.btnMEMSegmentLookup = new System.Windows.Forms.Button();
			this.txtMemSegment = new System.Windows.Forms.TextBox();
			this.chkEnableExclusion = new System.Windows.Forms.CheckBox();
			this.grpValidatePwd.SuspendLayout();
			this.grpAccountInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bankCodeDataSet4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bankCodeDataSet3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bankCodeDataSet2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bankCodeDataSet1)).BeginInit();
			this.grpCheckBook.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboDataSet1)).BeginInit();
			this.grpBankCodeAutomation.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			this.grpSetPassword.SuspendLayout();
			this.grpReg.SuspendLayout();
			this.grpSetupFileImport.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpValidatePwd
			// 
			this.grpValidatePwd.Controls.Add(this.btnValidatePassword);
			this.grpValidatePwd.Controls.Add(this.txtPassword);
			this.grpValidatePwd.Controls.Add(this.label1);
			this.grpValidatePwd.Location = new System.Drawing.Point(8, 8);
			this.grpValidatePwd.Name = "grpValidatePwd";
			this.grpValidatePwd.Size = new System.Drawing.Size(698, 64);
			this.grpValidatePwd.TabIndex = 1;
			this.grpValidatePwd.TabStop = false;
			this.grpValidatePwd.Text = "Validate Password to Make Changes to data on this screen";
			// 
			// btnValidatePassword
			// 
			this.btnValidatePassword.Enabled = false;
			this.btnValidatePassword.Location = new System.Drawing.Point(448, 21);
			this.btnValidatePassword.Name = "btnValidatePassword";
			this.btnValidatePassword.Size = new System.Drawing.Size(112, 23);
			this.btnValidatePassword.TabIndex = 2;
			this.btnValidatePassword.Text = "Validate Password";
			this.btnValidatePassword.Click += new System.EventHandler(this.btnValidatePassword_Click);
			// 
			// txtPassword
			// 
			this.txtPassword.Location = new System.Drawing.Point(192, 24);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.Size = new System.Drawing.Size(232, 20);
			this.txtPassword.TabIndex = 1;
			this.txtPassword.TextChanged += new System.EventHandler(this.txtPassword_TextChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(48, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(136, 23);
			this.label1.TabIndex = 0;
			this.label1.Text = "Please Enter Password :";
			// 
			// grpAccountInfo
			// 
			this.grpAccountInfo.Controls.Add(this.btnGLAccountLookup4);
			this.grpAccountInfo.Controls.Add(this.btnGLAccountLookup3);
			this.grpAccountInfo.Controls.Add(this.btnGLAccountLookup2);
			this.grpAccountInfo.Controls.Add(this.btnGLAccountLookup1);
			this.grpAccountInfo.Controls.Add(this.txtSAccount);
			this.grpAccountInfo.Controls.Add(this.txtNAccount);
			this.grpAccountInfo.Controls.Add(this.txtUAccount);
			this.grpAccountInfo.Controls.Add(this.txtDAccount);
			this.grpAccountInfo.Controls.Add(this.btnSmallAdjustmentLimit);
			this.grpAccountInfo.Controls.Add(this.btnGPAccountWindow);
			this.grpAccountInfo.Controls.Add(this.txtSmallAdjustmentLimit);
			this.grpAccountInfo.Controls.Add(this.label7);
			this.grpAccountInfo.Controls.Add(this.label4);
			this.grpAccountInfo.Controls.Add(this.label3);
			this.grpAccountInfo.Controls.Add(this.txtLimitAmount);
			this.grpAccountInfo.Controls.Add(this.lblLimit);
			this.grpAccountInfo.Controls.Add(this.label2);
			this.grpAccountInfo.Controls.Add(this.lblOtherAccount);
			this.grpAccountInfo.Controls.Add(this.lblS);
			this.grpAccountInfo.Controls.Add(this.lblN);
			this.grpAccountInfo.Controls.Add(this.lblU);
			this.grpAccountInfo.Controls.Add(this.lblD);
			this.grpAccountInfo.Controls.Add(this.btnDSave);
			this.grpAccountInfo.Enabled = false;
			this.grpAccountInfo.Location = new System.Drawing.Point(8, 230);
			this.grpAccountInfo.Name = "grpAccountInfo";
			this.grpAccountInfo.Size = new System.Drawing.Size(698, 192);
			this.grpAccountInfo.TabIndex = 3;
			this.grpAccountInfo.TabStop = false;
			this.grpAccountInfo.Text = "Adjustment Account Information";
			// 
			// btnGLAccountLookup4
			// 
			this.btnGLAccountLookup4.Location = new System.Drawing.Point(387, 132);
			this.btnGLAccountLookup4.Name = "btnGLAccountLookup4";
			this.btnGLAccountLookup4.Size = new System.Drawing.Size(27, 20);
			this.btnGLAccountLookup4.TabIndex = 104;
			this.btnGLAccountLookup4.Text = "...";
			this.btnGLAccountLookup4.UseVisualStyleBackColor = true;
			this.btnGLAccountLookup4.Click += new System.EventHandler(this.btnGLAccountLookup4_Click);
			// 
			// btnGLAccountLookup3
			// 
			this.btnGLAccountLookup3.Location = new System.Drawing.Point(387, 104);
			this.btnGLAccountLookup3.Name = "btnGLAccountLookup3";
			this.btnGLAccountLookup3.Size = new System.Drawing.Size(27, 20);
			this.btnGLAccountLookup3.TabIndex = 103;
			this.btnGLAccountLookup3.Text = "...";
			this.btnGLAccountLookup3.UseVisualStyleBackColor = true;
			this.btnGLAccountLookup3.Click += new System.EventHandler(this.btnGLAccountLookup3_Click);
			// 
			// btnGLAccountLookup2
			// 
			this.btnGLAccountLookup2.Location = new System.Drawing.Point(387, 75);
			this.btnGLAccountLookup2.Name = "btnGLAccountLookup2";
			this.btnGLAccountLookup2.Size = new System.Drawing.Size(27, 20);
			this.btnGLAccountLookup2.TabIndex = 102;
			this.btnGLAccountLookup2.Text = "...";
			this.btnGLAccountLookup2.UseVisualStyleBackColor = true;
			this.btnGLAccountLookup2.Click += new System.EventHandler(this.btnGLAccountLookup2_Click);
			// 
			// btnGLAccountLookup1
			// 
			this.btnGLAccountLookup1.Location = new System.Drawing.Point(387, 47);
			this.btnGLAccountLookup1.Name = "btnGLAccountLookup1";
			this.btnGLAccountLookup1.Size = new System.Drawing.Size(27, 20);
			this.btnGLAccountLookup1.TabIndex = 101;
			this.btnGLAccountLookup1.Text = "...";
			this.btnGLAccountLookup1.UseVisualStyleBackColor = true;
			this.btnGLAccountLookup1.Click += new System.EventHandler(this.btnGLAccountLookup1_Click);
			// 
			// txtSAccount
			// 
			this.txtSAccount.Location = new System.Drawing.Point(168, 132);
			this.txtSAccount.Name = "txtSAccount";
			this.txtSAccount.Size = new System.Drawing.Size(213, 20);
			this.txtSAccount.TabIndex = 11;
			this.txtSAccount.TextChanged += new System.EventHandler(this.txtSAccount_TextChanged);
			// 
			// txtNAccount
			// 
			this.txtNAccount.Location = new System.Drawing.Point(168, 104);
			this.txtNAccount.Name = "txtNAccount";
			this.txtNAccount.Size = new System.Drawing.Size(213, 20);
			this.txtNAccount.TabIndex = 10;
			this.txtNAccount.TextChanged += new System.EventHandler(this.txtNAccount_TextChanged);
			// 
			// txtUAccount
			// 
			this.txtUAccount.Location = new System.Drawing.Point(168, 75);
			this.txtUAccount.Name = "txtUAccount";
			this.txtUAccount.Size = new System.Drawing.Size(213, 20);
			this.txtUAccount.TabIndex = 9;
			this.txtUAccount.TextChanged += new System.EventHandler(this.txtUAccount_TextChanged);
			// 
			// txtDAccount
			// 
			this.txtDAccount.Location = new System.Drawing.Point(168, 47);
			this.txtDAccount.Name = "txtDAccount";
			this.txtDAccount.Size = new System.Drawing.Size(213, 20);
			this.txtDAccount.TabIndex = 8;
			this.txtDAccount.TextChanged += new System.EventHandler(this.txtDAccount_TextChanged);
			// 
			// btnSmallAdjustmentLimit
			// 
			this.btnSmallAdjustmentLimit.Enabled = false;
			this.btnSmallAdjustmentLimit.Location = new System.Drawing.Point(280, 160);
			this.btnSmallAdjustmentLimit.Name = "btnSmallAdjustmentLimit";
			this.btnSmallAdjustmentLimit.Size = new System.Drawing.Size(0, 0);
			this.btnSmallAdjustmentLimit.TabIndex = 19;
			this.btnSmallAdjustmentLimit.Text = "Save";
			this.btnSmallAdjustmentLimit.Click += new System.EventHandler(this.btnSmallAdjustmentLimit_Click);
			// 
			// btnGPAccountWindow
			// 
			this.btnGPAccountWindow.Location = new System.Drawing.Point(444, 157);
			this.btnGPAccountWindow.Name = "btnGPAccountWindow";
			this.btnGPAccountWindow.Size = new System.Drawing.Size(223, 23);
			this.btnGPAccountWindow.TabIndex = 32;
			this.btnGPAccountWindow.Text = "Open Account Maintenance Window";
			this.btnGPAccountWindow.Click += new System.EventHandler(this.btnGPAccountWindow_Click);
			// 
			// txtSmallAdjustmentLimit
			// 
			this.txtSmallAdjustmentLimit.BackColor = System.Drawing.SystemColors.Menu;
			this.txtSmallAdjustmentLimit.Location = new System.Drawing.Point(168, 161);
			this.txtSmallAdjustmentLimit.Name = "txtSmallAdjustmentLimit";
			this.txtSmallAdjustmentLimit.Size = new System.Drawing.Size(100, 20);
			this.txtSmallAdjustmentLimit.TabIndex = 18;
			this.txtSmallAdjustmentLimit.TextChanged += new System.EventHandler(this.txtSmallAdjustmentLimit_TextChanged);
			this.txtSmallAdjustmentLimit.Validating += new System.ComponentModel.CancelEventHandler(this.txtSmallAdjustmentLimit_Validating);
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(7, 164);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(169, 16);
			this.label7.TabIndex = 25;
			this.label7.Text = "Small Adjustments Amount Limit";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(7, 136);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(169, 16);
			this.label4.TabIndex = 22;
			this.label4.Text = "Small Adjustment Expense Account";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(7, 108);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(169, 16);
			this.label3.TabIndex = 19;
			this.label3.Text = "N Adjustment Clearing Account";
			// 
			// txtLimitAmount
			// 
			this.txtLimitAmount.BackColor = System.Drawing.SystemColors.Menu;
			this.txtLimitAmount.Location = new System.Drawing.Point(168, 21);
			this.txtLimitAmount.Name = "txtLimitAmount";
			this.txtLimitAmount.Size = new System.Drawing.Size(100, 20);
			this.txtLimitAmount.TabIndex = 7;
			this.txtLimitAmount.TextChanged += new System.EventHandler(this.txtLimitAmount_TextChanged);
			this.txtLimitAmount.Validating += new System.ComponentModel.CancelEventHandler(this.txtLimitAmount_Validating);
			// 
			// lblLimit
			// 
			this.lblLimit.Location = new System.Drawing.Point(7, 23);
			this.lblLimit.Name = "lblLimit";
			this.lblLimit.Size = new System.Drawing.Size(169, 16);
			this.lblLimit.TabIndex = 16;
			this.lblLimit.Text = "D Adjustment Amount Limit";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(7, 51);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(169, 16);
			this.label2.TabIndex = 11;
			this.label2.Text = "D Adjustment Expense Account";
			// 
			// lblOtherAccount
			// 
			this.lblOtherAccount.Location = new System.Drawing.Point(7, 80);
			this.lblOtherAccount.Name = "lblOtherAccount";
			this.lblOtherAccount.Size = new System.Drawing.Size(169, 16);
			this.lblOtherAccount.TabIndex = 10;
			this.lblOtherAccount.Text = "U Paid No Issue Cash Account";
			// 
			// lblS
			// 
			this.lblS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblS.Location = new System.Drawing.Point(420, 132);
			this.lblS.Name = "lblS";
			this.lblS.Size = new System.Drawing.Size(264, 20);
			this.lblS.TabIndex = 29;
			// 
			// lblN
			// 
			this.lblN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblN.Location = new System.Drawing.Point(420, 104);
			this.lblN.Name = "lblN";
			this.lblN.Size = new System.Drawing.Size(264, 20);
			this.lblN.TabIndex = 28;
			// 
			// lblU
			// 
			this.lblU.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblU.Location = new System.Drawing.Point(420, 75);
			this.lblU.Name = "lblU";
			this.lblU.Size = new System.Drawing.Size(264, 20);
			this.lblU.TabIndex = 27;
			// 
			// lblD
			// 
			this.lblD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblD.Location = new System.Drawing.Point(420, 46);
			this.lblD.Name = "lblD";
			this.lblD.Size = new System.Drawing.Size(264, 20);
			this.lblD.TabIndex = 26;
			// 
			// btnDSave
			// 
			this.btnDSave.Enabled = false;
			this.btnDSave.Location = new System.Drawing.Point(251, 24);
			this.btnDSave.Name = "btnDSave";
			this.btnDSave.Size = new System.Drawing.Size(10, 10);
			this.btnDSave.TabIndex = 100;
			this.btnDSave.TabStop = false;
			this.btnDSave.Text = "Save";
			this.btnDSave.Click += new System.EventHandler(this.btnDSave_Click);
			// 
			// bankCodeDataSet4
			// 
			this.bankCodeDataSet4.DataSetName = "BankCodeDataSet";
			this.bankCodeDataSet4.Locale = new System.Globalization.CultureInfo("en-US");
			this.bankCodeDataSet4.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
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
			// bankCodeDataSet1
			// 
			this.bankCodeDataSet1.DataSetName = "BankCodeDataSet";
			this.bankCodeDataSet1.Locale = new System.Globalization.CultureInfo("en-US");
			this.bankCodeDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// grpCheckBook
			// 
			this.grpCheckBook.Controls.Add(this.cmbCheckBook);
			this.grpCheckBook.Controls.Add(this.lblCheckBook);
			this.grpCheckBook.Enabled = false;
			this.grpCheckBook.Location = new System.Drawing.Point(7, 168);
			this.grpCheckBook.Name = "grpCheckBook";
			this.grpCheckBook.Size = new System.Drawing.Size(698, 56);
			this.grpCheckBook.TabIndex = 2;
			this.grpCheckBook.TabStop = false;
			this.grpCheckBook.Text = "Current Check Book";
			// 
			// cmbCheckBook
			// 
			this.cmbCheckBook.BackColor = System.Drawing.SystemColors.Menu;
			this.cmbCheckBook.DataSource = this.comboDataSet1.BANK_REC_POPULATE_CHECKBOOK_SP;
			this.cmbCheckBook.DisplayMember = "CHEKBKID";
			this.cmbCheckBook.Location = new System.Drawing.Point(136, 24);
			this.cmbCheckBook.Name = "cmbCheckBook";
			this.cmbCheckBook.Size = new System.Drawing.Size(304, 21);
			this.cmbCheckBook.TabIndex = 6;
			this.cmbCheckBook.ValueMember = "CHEKBKID";
			this.cmbCheckBook.SelectedIndexChanged += new System.EventHandler(this.cmbCheckBook_SelectedIndexChanged);
			// 
			// comboDataSet1
			// 
			this.comboDataSet1.DataSetName = "ReconcileDataSet";
			this.comboDataSet1.Locale = new System.Globalization.CultureInfo("en-US");
			this.comboDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// lblCheckBook
			// 
			this.lblCheckBook.Location = new System.Drawing.Point(41, 27);
			this.lblCheckBook.Name = "lblCheckBook";
			this.lblCheckBook.Size = new System.Drawing.Size(79, 16);
			this.lblCheckBook.TabIndex = 9;
			this.lblCheckBook.Text = "Check Book ID";
			// 
			// grpBankCodeAutomation
			// 
			this.grpBankCodeAutomation.Controls.Add(this.button1);
			this.grpBankCodeAutomation.Enabled = false;
			this.grpBankCodeAutomation.Location = new System.Drawing.Point(7, 431);
			this.grpBankCodeAutomation.Name = "grpBankCodeAutomation";
			this.grpBankCodeAutomation.Size = new System.Drawing.Size(337, 48);
			this.grpBankCodeAutomation.TabIndex = 4;
			this.grpBankCodeAutomation.TabStop = false;
			this.grpBankCodeAutomation.Text = "Automated Bank Tape Transactions";
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(8, 16);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(312, 23);
			this.button1.TabIndex = 20;
			this.button1.Text = "Open Setup Automated Bank Tape Transactions Window";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(591, 566);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(112, 23);
			this.btnClose.TabIndex = 23;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			// 
			// grpSetPassword
			// 
			this.grpSetPassword.Controls.Add(this.txtReenterPassword);
			this.grpSetPassword.Controls.Add(this.label6);
			this.grpSetPassword.Controls.Add(this.txtNewPassword);
			this.grpSetPassword.Controls.Add(this.label5);
			this.grpSetPassword.Controls.Add(this.btnChangePwd);
			this.grpSetPassword.Location = new System.Drawing.Point(7, 80);
			this.grpSetPassword.Name = "grpSetPassword";
			this.grpSetPassword.Size = new System.Drawing.Size(698, 80);
			this.grpSetPassword.TabIndex = 2;
			this.grpSetPassword.TabStop = false;
			this.grpSetPassword.Text = "Set/Change Your Password here";
			this.grpSetPassword.Enter += new System.EventHandler(this.grpSetPassword_Enter);
			// 
			// txtReenterPassword
			// 
			this.txtReenterPassword.Location = new System.Drawing.Point(192, 41);
			this.txtReenterPassword.Name = "txtReenterPassword";
			this.txtReenterPassword.PasswordChar = '*';
			this.txtReenterPassword.Size = new System.Drawing.Size(232, 20);
			this.txtReenterPassword.TabIndex = 4;
			this.txtReenterPassword.TextChanged += new System.EventHandler(this.txtReenterPassword_TextChanged);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(24, 43);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(176, 16);
			this.label6.TabIndex = 4;
			this.label6.Text = "Please Re-enter New Password :";
			// 
			// txtNewPassword
			// 
			this.txtNewPassword.Location = new System.Drawing.Point(192, 17);
			this.txtNewPassword.Name = "txtNewPassword";
			this.txtNewPassword.PasswordChar = '*';
			this.txtNewPassword.Size = new System.Drawing.Size(232, 20);
			this.txtNewPassword.TabIndex = 3;
			this.txtNewPassword.TextChanged += new System.EventHandler(this.txtNewPassword_TextChanged);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(24, 19);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(160, 16);
			this.label5.TabIndex = 2;
			this.label5.Text = "Please Enter New Password :";
			// 
			// btnChangePwd
			// 
			this.btnChangePwd.Enabled = false;
			this.btnChangePwd.Location = new System.Drawing.Point(448, 40);
			this.btnChangePwd.Name = "btnChangePwd";
			this.btnChangePwd.Size = new System.Drawing.Size(112, 23);
			this.btnChangePwd.TabIndex = 5;
			this.btnChangePwd.Text = "Set Password";
			this.btnChangePwd.Click += new System.EventHandler(this.btnChangePwd_Click);
			// 
			// grpReg
			// 
			this.grpReg.Controls.Add(this.btnRegister);
			this.grpReg.Enabled = false;
			this.grpReg.Location = new System.Drawing.Point(7, 512);
			this.grpReg.Name = "grpReg";
			this.grpReg.Size = new System.Drawing.Size(696, 48);
			this.grpReg.TabIndex = 5;
			this.grpReg.TabStop = false;
			this.grpReg.Text = "Registration";
			this.grpReg.Visible = false;
			// 
			// btnRegister
			// 
			this.btnRegister.Location = new System.Drawing.Point(136, 16);
			this.btnRegister.Name = "btnRegister";
			this.btnRegister.Size = new System.Drawing.Size(312, 23);
			this.btnRegister.TabIndex = 21;
			this.btnRegister.Text = "Update Registration Key";
			this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
			// 
			// grpSetupFileImport
			// 
			this.grpSetupFileImport.Controls.Add(this.button3);
			this.grpSetupFileImport.Enabled = false;
			this.grpSetupFileImport.Location = new System.Drawing.Point(352, 432);
			this.grpSetupFileImport.Name = "grpSetupFileImport";
			this.grpSetupFileImport.Size = new System.Drawing.Size(352, 48);
			this.grpSetupFileImport.TabIndex = 24;
			this.grpSetupFileImport.TabStop = false;
			this.grpSetupFileImport.Text = "Setup Import File Mapping";
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(24, 16);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(312, 23);
			this.button3.TabIndex = 20;
			this.button3.Text = "Setup Import File Mapping";
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.Font = new System.Drawing.Font("Arial Black", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnHelp.ForeColor = System.Drawing.Color.RoyalBlue;
			this.btnHelp.Location = new System.Drawing.Point(6, 566);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(26, 24);
			this.btnHelp.TabIndex = 39;
			this.btnHelp.Text = "?";
			this.btnHelp.UseVisualStyleBackColor = true;
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// MemLBL
			// 
			this.MemLBL.AutoSize = true;
			this.MemLBL.Location = new System.Drawing.Point(21, 488);
			this.MemLBL.Name = "MemLBL";
			this.MemLBL.Size = new System.Drawing.Size(77, 13);
			this.MemLBL.TabIndex = 41;
			this.MemLBL.Text = "MEM Segment";
			this.MemLBL.Click += new System.EventHandler(this.label8_Click);
			// 
			// btnMEMSegmentLookup
			// 
			this.btnMEMSegmentLookup.Enabled = false;
			this.btnMEMSegmentLookup.Location = new System.Drawing.Point(288, 485);
			this.btnMEMSegmentLookup.Name = "btnMEMSegmentLookup";
			this.btnMEMSegmentLookup.Size = new System.Drawing.Size(39, 23);
			this.btnMEMSegmentLookup.TabIndex = 42;
			this.btnMEMSegmentLookup.Text = "...";
			this.btnMEMSegmentLookup.UseVisualStyleBackColor = true;
			this.btnMEMSegmentLookup.Click += new System.EventHandler(this.btnMEMSegmentLookup_Click);
			// 
			// txtMemSegment
			// 
			this.txtMemSegment.BackColor = System.Drawing.SystemColors.Menu;
			this.txtMemSegment.Enabled = false;
			this.txtMemSegment.Location = new System.Drawing.Point(107, 486);
			this.txtMemSegment.Name = "txtMemSegment";
			this.txtMemSegment.Size = new System.Drawing.Size(169, 20);
			this.txtMemSegment.TabIndex = 43;
			this.txtMemSegment.TextChanged += new System.EventHandler(this.txtMemSegment_TextChanged);
			// 
			// chkEnableExclusion
			// 
			this.chkEnableExclusion.AutoSize = true;
			this.chkEnableExclusion.Enabled = false;
			this.chkEnableExclusion.Location = new System.Drawing.Point(375, 491);
			this.chkEnableExclusion.Name = "chkEnableExclusion";
			this.chkEnableExclusion.Size = new System.Drawing.Size(192, 17);
			this.chkEnableExclusion.TabIndex = 44;
			this.chkEnableExclusion.Text = "Enable Exclusion Matching Update";
			this.chkEnableExclusion.UseVisualStyleBackColor = true;
			this.chkEnableExclusion.CheckedChanged += new System.EventHandler(this.chkEnableExclusion_CheckedChanged);
			// 
			// frmSetup
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(717, 607);
			this.Controls.Add(this.chkEnableExclusion);
			this.Controls.Add(this.txtMemSegment);
			this.Controls.Add(this.btnMEMSegmentLookup);
			this.Controls.Add(this.MemLBL);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.grpSetupFileImport);
			this.Controls.Add(this.grpReg);
			this.Controls.Add(this.grpSetPassword);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.grpBankCodeAutomation);
			this.Controls.Add(this.grpCheckBook);
			this.Controls.Add(this.grpAccountInfo);
			this.Controls.Add(this.grpValidatePwd);
			this.HelpButton = true;
			this.Name = "frmSetup";
			this.Text = "Setup";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmSetup_Closing);
			this.Load += new System.EventHandler(this.frmSetup_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmSetup_HelpRequested);
			this.grpValidatePwd.ResumeLayout(false);
			this.grpValidatePwd.PerformLayout();
			this.grpAccountInfo.ResumeLayout(false);
			this.grpAccountInfo.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.bankCodeDataSet4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bankCodeDataSet3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bankCodeDataSet2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bankCodeDataSet1)).EndInit();
			this.grpCheckBook.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboDataSet1)).EndInit();
			this.grpBankCodeAutomation.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.grpSetPassword.ResumeLayout(false);
			this.grpSetPassword.PerformLayout();
			this.grpReg.ResumeLayout(false);
			this.grpSetupFileImport.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Public Properties

		/// <summary>
		/// Set by the caller before showing the form to choose which checkbook opens.
		/// cmbCheckBook_SelectedIndexChanged also sets it, and PopulateCheckBookIDs reads it to
		/// reselect the combo box.
		/// </summary>
		public string CheckBookID
		{
			get
			{
				return m_CheckBookID;
			}
			set
			{
				m_CheckBookID = value;
			}
		}

		#endregion
		/// <summary>
		/// Opens the bank code maintenance window for the checkbook currently selected in the combo
		/// box.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			OpenBankCodeAutomationWindow();
		}

		/// <summary>
		/// PopulateCheckBookIDs runs before IsLoading is set. Every account TextChanged handler
		/// raised while the saved values are filled in then sees IsLoading true and does not write
		/// them straight back.
		/// </summary>
		private void frmSetup_Load(object sender, System.EventArgs e)
		{
			PopulateCheckBookIDs();
			// Only the four account text boxes check IsLoading. The limit boxes, segment box and
			// exclusion checkbox save from their own change handlers whenever their value is set
			// here.
			IsLoading = true;
			PopulateDAdjustmentAccountInfo();
			PopulateUAdjustmentAccountInfo();
			PopulateNAdjustmentAccountInfo();
			PopulateSmallAdjustmentAccountInfo();
			
			
			// Brings the setup window to the front before ReadPassword moves focus to a control
			// inside it.
			this.Activate();

			// Runs last so the focus and enabled state it sets are not changed by the populate
			// calls above.
			ReadPassword();
			// From here on, edits to the four account boxes are saved as soon as they are valid.
			IsLoading = false;
		}

		/// <summary>
		/// Reads the stored password and switches the screen between two modes. If nothing is
		/// stored, the user can only set a new password. If the read fails, setting a password is
		/// locked. Otherwise the user must validate before the other groups unlock.
		/// </summary>
		private void ReadPassword()
		{
			try
			{
				// The "Admin" parameter holds the encrypted password, never the plain text;
				// ValidatePassword compares encrypted forms.
				m_Password = data.GetAppParameter("Admin");
			}
			catch (System.Data.SqlClient.SqlException SqlEx)
			{
				MessageBox.Show("Unable to read password because of database error:  " + SqlEx.Message,
					ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				m_Password = "";
				// Only grpSetPassword is disabled here; the validate group keeps its designer
				// state. Typing a password can still enable validation, and ValidatePassword reads
				// the parameter again.
				grpSetPassword.Enabled = false;
				return;
			}

			// An empty stored value is the "not yet set" signal.
			if (m_Password == "")
			{
				btnValidatePassword.Enabled = false;
				txtPassword.Text = "Password is not yet set. Please set Password.";
				// '\0' turns masking off so the hint text is readable. The other branch restores
				// '*' before the user types.
				txtPassword.PasswordChar = '\0';
				grpSetPassword.Enabled = true;
				// Disabling the whole group matters here. Assigning the hint text raised
				// txtPassword_TextChanged, which enabled btnValidatePassword again after the line
				// that disabled it.
				grpValidatePwd.Enabled = false;
				txtNewPassword.Focus();
				this.ActiveControl = txtNewPassword;
				chkEnableExclusion.Enabled = false;
			}
			else
			{
				btnValidatePassword.Enabled = true;
				grpValidatePwd.Enabled = true;
				txtPassword.ReadOnly = false;
				grpSetPassword.Enabled = false;
				txtPassword.PasswordChar = '*';
				// When the box held text, such as the hint, clearing it raises
				// txtPassword_TextChanged. That disables the validate button again until the user
				// types something.
				txtPassword.Text = "";
				txtPassword.Focus();
				this.ActiveControl = txtPassword;
				chkEnableExclusion.Enabled = true;
			}
		}

		private void OpenBankCodeAutomationWindow()
		{
			// One window instance is reused across clicks and recreated only after it has been
			// closed and disposed.
			if(this.mfrmBankCodeMaintenance == null || mfrmBankCodeMaintenance.IsDisposed)
			{
				this.mfrmBankCodeMaintenance = new frmBankCodeMaintenance();
			}

			// Passes the checkbook ID from the combo box. Nothing opens if no checkbook is selected.
			if (this.cmbCheckBook.SelectedValue == null)
			{
				return;
			}
			this.mfrmBankCodeMaintenance.CheckBookID = this.cmbCheckBook.SelectedValue.ToString();

			// Show is modeless, so the setup screen stays usable while the window is open. A
			// second click on an open instance updates its CheckBookID and calls Show again.
			this.mfrmBankCodeMaintenance.Show();
		}

		private void OpenImportFileMappingSetupWindow()
		{
			if(this.mfrmImportFileSetup == null || mfrmImportFileSetup.IsDisposed)
			{
				// Follows the same reuse rule as the bank code window: a new instance is made only
				// after the previous one has been disposed.
				this.mfrmImportFileSetup = new frmImportFileSetup();
			}

			if (this.cmbCheckBook.SelectedValue == null)
			{
				return;
			}
			this.mfrmImportFileSetup.CheckBookID = this.cmbCheckBook.SelectedValue.ToString();

			// Shown modally, unlike the bank code window, so the setup screen is blocked until the
			// mapping window closes.
			this.mfrmImportFileSetup.ShowDialog();
			
		}

		
		private void PopulateCheckBookIDs()
		{
			// The requested ID is kept aside because refilling the bound list can raise
			// SelectedIndexChanged. That handler writes the combo box's current row into
			// m_CheckBookID through CheckBookID.
			string checkBookID = m_CheckBookID;
			this.comboDataSet1.BANK_REC_POPULATE_CHECKBOOK_SP.Clear();
			data.PopulateCheckBooks(comboDataSet1);
			// If no ID was requested, m_CheckBookID keeps whichever row the combo box selected
			// while it was being filled.
			if (checkBookID != "")
			{
				m_CheckBookID = checkBookID;
			}

			// Reselects the checkbook given through CheckBookID after the list is refilled. An ID
			// that is not in the list leaves the combo box without that selection.
			this.cmbCheckBook.SelectedValue = m_CheckBookID;
		}

		private void SaveDMaxAmount()
		{
			bool reportError = false;
			decimal number = 0;
			try
			{
				// Accepts accounting-style text. For example "($1,234.50)" becomes "-1234.50" and
				// parses to -1234.50. Text that cannot be parsed counts as 0.
				number = System.Convert.ToDecimal(txtLimitAmount.Text.Replace("(","-").Replace(")","").Replace("$","").Replace(",",""));
			}
			catch (System.ArgumentNullException) 
			{
				reportError = true;
			}
			catch (System.ArgumentException) 
			{
				reportError = true;
			}
			catch (System.FormatException) 
			{
				reportError = true;
			}
			catch (System.InvalidCastException) 
			{
				reportError = true;
			}
			finally
			{
				if (reportError)
				{
					number = 0;
				}
			}

			// Zero, negatives and text that cannot be parsed are rejected by the box's validation,
			// so they are not saved.
			if (number <= 0)
			{
				return;
			}

			// Parameter keys are built from a prefix, the trimmed checkbook ID and a suffix. For
			// checkbook "MAIN" this gives "DMAINMAXAMOUNT". The Populate methods read the same
			// keys, so both sides must keep the same format.
			data.SaveAppParameter("D" + this.m_CheckBookID.Trim() + "MAXAMOUNT", number.ToString());
			btnDSave.Enabled = false; // Disable the Save button once we press it
		}

		private void SaveSmallMaxAmount()
		{
			bool reportError = false;
			decimal number = 0;
			try
			{
				// Uses the same accounting-text parsing as SaveDMaxAmount; text that cannot be
				// parsed counts as 0 and is not saved.
				number = System.Convert.ToDecimal(txtSmallAdjustmentLimit.Text.Replace("(","-").Replace(")","").Replace("$","").Replace(",",""));
			}
			catch (System.ArgumentNullException) 
			{
				reportError = true;
			}
			catch (System.ArgumentException) 
			{
				reportError = true;
			}
			catch (System.FormatException) 
			{
				reportError = true;
			}
			catch (System.InvalidCastException) 
			{
				reportError = true;
			}
			finally
			{
				if (reportError)
				{
					number = 0;
				}
			}
            
			if (number <= 0)
			{
				return;
			}

			// Same key scheme with prefix "S", for example "SMAINMAXAMOUNT".
			data.SaveAppParameter("S" + this.m_CheckBookID.Trim() + "MAXAMOUNT", number.ToString());
			// Disabling the button again means the next change to the limit box has to re-enable
			// it before it can save.
			btnSmallAdjustmentLimit.Enabled = false;
		}

		private void SaveDAdjustmentAccount()
		{
			// For checkbook "MAIN" the key is "DMAINOTHER". The trimmed text is stored as it is,
			// so an empty box stores an empty string for this account.
			data.SaveAppParameter("D" + this.m_CheckBookID.Trim() + "OTHER", this.txtDAccount.Text.Trim());
		}

		private void PopulateDAdjustmentAccountInfo()
		{
			// isInError gathers every caught failure, so the finally block clears only the D
			// account box and label. The limit box keeps whatever it held before.
			bool isInError = false;
			int accountIndex = 0;
			try
			{
				// The limit is shown in currency format ("C", current culture). The save and
				// validate paths only strip "(", ")", "$" and ",", so they can parse it back only
				// when the culture uses those symbols.
				txtLimitAmount.Text = data.ReadDMaxLimitAmount("D" + this.m_CheckBookID.Trim() + "MAXAMOUNT").ToString("C");
				// ReadAccountIndex returns the account text shown in the box and also fills
				// accountIndex through the ref parameter.
				txtDAccount.Text = data.ReadAccountIndex("D" + this.m_CheckBookID.Trim() + "OTHER", ref accountIndex);
				// MEMSEGMENT and the exclusion flag are global keys with no checkbook ID. They
				// share this try block, so a failure on an earlier read skips them as well.
				txtMemSegment.Text = data.GetAppParameter("MEMSEGMENT");
				
				string s = data.GetAppParameter("ENABLEEXCLUSIONONAMOUNTMATCHING");
				// Only the exact string "TRUE" counts as checked. A missing or any other value
				// shows unchecked. Setting Checked here raises CheckedChanged, which writes the
				// value back.
				chkEnableExclusion.Checked = (s == "TRUE");
				

			}
			catch (System.ArgumentException)
			{
				isInError = true;
			}
			catch (System.InvalidCastException)
			{
				isInError = true;
			}
			catch (SqlException)
			{
				isInError = true;
			}
			catch (System.FormatException)
			{
				isInError = true;
			}
			catch (System.OverflowException)
			{
				isInError = true;
			}
			finally
			{
				// On any read failure the account box and its name label are cleared, so no stale
				// value from another checkbook stays on screen.
				if (isInError)
				{
					// If the box held text, clearing it raises txtDAccount_TextChanged with "".
					// During load IsLoading is set, so that handler writes nothing.
					lblD.Text = "";
					txtDAccount.Text = "";
				}
			}
		}

		private void PopulateUAdjustmentAccountInfo()
		{
			bool isInError = false;
			int accountIndex = 0;
			try
			{
				// The U account uses the prefix "UNIDF", not "U". SaveUAdjustmentAccount must use
				// the same prefix.
				txtUAccount.Text = data.ReadAccountIndex("UNIDF" + this.m_CheckBookID.Trim() + "OTHER", ref accountIndex);
			}
			catch (System.ArgumentException)
			{
				isInError = true;
			}
			catch (System.InvalidCastException)
			{
				isInError = true;
			}
			catch (SqlException)
			{
				isInError = true;
			}
			catch (System.FormatException)
			{
				isInError = true;
			}
			catch (System.OverflowException)
			{
				isInError = true;
			}
			finally
			{
				if (isInError)
				{
					this.lblU.Text = "";
					this.txtUAccount.Text = "";
				}
			}
		}

		private void SaveUAdjustmentAccount()
		{
			// Must use the same "UNIDF" prefix as PopulateUAdjustmentAccountInfo. For checkbook
			// "MAIN" this gives "UNIDFMAINOTHER".
			data.SaveAppParameter("UNIDF" + this.m_CheckBookID.Trim() + "OTHER", this.txtUAccount.Text.Trim());
		}

		private void PopulateNAdjustmentAccountInfo()
		{
			bool isInError = false;
			int accountIndex = 0;
			try
			{
				// For checkbook "MAIN" the key is "NMAINOTHER". It is written by
				// SaveNAdjustmentAccount.
				txtNAccount.Text = data.ReadAccountIndex("N" + this.m_CheckBookID.Trim() + "OTHER", ref accountIndex);
			}
			catch (System.ArgumentException)
			{
				isInError = true;
			}
			catch (System.InvalidCastException)
			{
				isInError = true;
			}
			catch (SqlException)
			{
				isInError = true;
			}
			catch (System.FormatException)
			{
				isInError = true;
			}
			catch (System.OverflowException)
			{
				isInError = true;
			}
			finally
			{
				if (isInError)
				{
					lblN.Text = "";
					txtNAccount.Text = "";
				}
			}
		}

		private void PopulateSmallAdjustmentAccountInfo()
		{
			bool isInError = false;
			int accountIndex = 0;
			try
			{
				// The S limit and the S account share the "S" prefix and differ only by suffix,
				// for example "SMAINMAXAMOUNT" and "SMAINOTHER". Under en-US, a stored 1500 shows
				// as "$1,500.00", which the save path strips to "1500.00".
				txtSmallAdjustmentLimit.Text = data.ReadDMaxLimitAmount("S" + this.m_CheckBookID.Trim() + "MAXAMOUNT").ToString("C");	
				txtSAccount.Text = data.ReadAccountIndex("S" + this.m_CheckBookID.Trim() + "OTHER", ref accountIndex);
			}
			catch (System.ArgumentException)
			{
				isInError = true;
			}
			catch (System.InvalidCastException)
			{
				isInError = true;
			}
			catch (SqlException)
			{
				isInError = true;
			}
			catch (System.FormatException)
			{
				isInError = true;
			}
			catch (System.OverflowException)
			{
				isInError = true;
			}
			finally
			{
				if (isInError)
				{
					lblS.Text = "";
					txtSAccount.Text = "";
				}
			}
		}

		private void SaveNAdjustmentAccount()
		{
			// Writes the key that PopulateNAdjustmentAccountInfo reads. Empty text stores an empty
			// account.
			data.SaveAppParameter("N" + this.m_CheckBookID.Trim() + "OTHER", this.txtNAccount.Text.Trim());
		}

		private void SaveSmallAdjustmentAccount()
		{
			// Writes the "OTHER" key under the S prefix, which is separate from the S limit key
			// written by SaveSmallMaxAmount.
			data.SaveAppParameter("S" + this.m_CheckBookID.Trim() + "OTHER", this.txtSAccount.Text.Trim());
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void btnDSave_Click(object sender, System.EventArgs e)
		{
			// Mostly reached through PerformClick from txtLimitAmount_TextChanged, not through a
			// visible click.
			SaveDMaxAmount();
		}

		private void ValidatePassword()
		{
			string refPassword = "";
			string encPwd = "";

			try
			{
				// Reads the stored value again instead of using m_Password, so the check is made
				// against whatever was saved last, including a password just set.
				refPassword = data.GetAppParameter("Admin");
				// The typed text is encrypted and compared with the stored value, so both sides
				// must go through the same DataEncryption.Encrypt.
				encPwd = encrypt.Encrypt(txtPassword.Text);
				if (encPwd == refPassword)
				{
					// An empty message also clears any earlier error icon on the password box.
					SetStateForPassword(true, "");
				}
				else
				{
					SetStateForPassword(false, "Invalid Password. Please re-enter correct password.");
				}
			}
			catch (System.Data.SqlClient.SqlException SqlEx)
			{
				// A database error locks the groups in the same way as a wrong password, with the
				// SQL message shown beside the box.
				SetStateForPassword(false, "Unable to validate password because of database error:  " + SqlEx.Message);
			}
		}

		/// <summary>
		/// Turns the editable groups on or off together and shows strMessage next to the password
		/// box. An empty message clears the error icon.
		/// </summary>
		private void SetStateForPassword(bool bValidPassword, string strMessage)
		{
			errorProvider1.SetError(txtPassword, strMessage);

			if (bValidPassword)
			{
				grpAccountInfo.Enabled = true;
				grpBankCodeAutomation.Enabled = true;
				btnValidatePassword.Enabled = false;
				// A validated user can change the password, so the set-password group opens
				// together with the rest.
				grpSetPassword.Enabled = true;
				grpReg.Enabled = true;
				grpSetupFileImport.Enabled = true;
				btnMEMSegmentLookup.Enabled = true;
				chkEnableExclusion.Enabled = true;
			}
			else
			{
				grpAccountInfo.Enabled = false;
				grpBankCodeAutomation.Enabled = false;
				// grpCheckBook is disabled on failure, but the success branch does not enable it.
				grpCheckBook.Enabled = false;
				btnValidatePassword.Enabled = true;
				grpSetPassword.Enabled = false;
				grpReg.Enabled = false;
				grpSetupFileImport.Enabled = false;
				btnMEMSegmentLookup.Enabled = false;
				chkEnableExclusion.Enabled = false;
			}
		}

		private void SavePassword()
		{
			try
			{
				// Encrypts with the same DataEncryption instance that ValidatePassword uses. An
				// empty new password cannot reach this point, because btnChangePwd is enabled only
				// when both boxes match and are non-empty.
				data.SaveAppParameter("Admin", encrypt.Encrypt(txtNewPassword.Text));
			}
			catch (System.Data.SqlClient.SqlException SqlEx)
			{
				MessageBox.Show("Unable to save password because of database error:  " + SqlEx.Message,
					ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
		private void SaveEnableExclusion(bool value)
		{
			try
			{
				
				// Stored as "TRUE" or "FALSE", the exact strings PopulateDAdjustmentAccountInfo
				// compares against.
				data.SaveAppParameter("ENABLEEXCLUSIONONAMOUNTMATCHING", value ? "TRUE":"FALSE");
			}
			catch (System.Data.SqlClient.SqlException SqlEx)
			{
				// A failed save shows a message and leaves the checkbox as the user set it, even
				// though the stored value is unchanged.
				MessageBox.Show("Unable to save exclusion setting because of database error:  " + SqlEx.Message,
					ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void txtPassword_TextChanged(object sender, System.EventArgs e)
		{
			// Text made only of spaces trims to "", so the validate button stays disabled.
			btnValidatePassword.Enabled = (txtPassword.Text.Trim() != "");
		}

		private void btnValidatePassword_Click(object sender, System.EventArgs e)
		{
			ValidatePassword();
		}

		/// <summary>
		/// Save first, then ReadPassword, so the screen mode reflects what is now stored.
		/// ValidatePassword then sets the group states from the password box as ReadPassword left
		/// it.
		/// </summary>
		private void btnChangePwd_Click(object sender, System.EventArgs e)
		{
			// SavePassword handles its own SQL error with a message and returns. ReadPassword and
			// ValidatePassword then still run against whatever is stored.
			SavePassword();
			ReadPassword();
			ValidatePassword();
		}

		/// <summary>
		/// True only when both boxes are non-empty and match exactly. No trimming is done, so
		/// spaces count.
		/// </summary>
		private bool EnableDisableChangePwd()
		{
			bool Enable = false;
			
			// For example, "abc" and "abc " do not match, so the Set Password button stays
			// disabled.
			Enable = ((txtNewPassword.Text != "") &&
				(txtReenterPassword.Text != "") &&
				(txtNewPassword.Text == txtReenterPassword.Text));
				
			return Enable;
		}

		private void txtNewPassword_TextChanged(object sender, System.EventArgs e)
		{
			btnChangePwd.Enabled = EnableDisableChangePwd();
		}

		private void txtReenterPassword_TextChanged(object sender, System.EventArgs e)
		{
			btnChangePwd.Enabled = EnableDisableChangePwd();
		}

		private void load_combos()
		{

			bool isInError = false;
			string ErrorString = "";
			try
			{
				// The wait cursor covers four database fills. The finally block always restores
				// the default cursor, whether or not a fill failed.
				this.Cursor = Cursors.WaitCursor;




				// Clearing first keeps a refill from adding the accounts a second time to these
				// sets.
				bankCodeDataSet1.Clear();
				bankCodeDataSet2.Clear();
				bankCodeDataSet3.Clear();

				bcData.PopulateAccounts(this.bankCodeDataSet1);
				bcData.PopulateAccounts(this.bankCodeDataSet2);
				bcData.PopulateAccounts(this.bankCodeDataSet3);
				bcData.PopulateAccounts(this.bankCodeDataSet4);
			}
			catch (System.InvalidCastException error)
			{
				isInError = true;
				ErrorString = error.Message;
			}
			catch (SqlException error)
			{
				isInError = true;
				ErrorString = error.Message;
			}
			catch (System.FormatException error)
			{
				isInError = true;
				ErrorString = error.Message;
			}
			finally
			{
				if(isInError)
				{
					// Each of the three caught exception types ends in this single message, which
					// carries the original error text.
					MessageBox.Show("Error populating accounts:  " + ErrorString, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				this.Cursor = Cursors.Default;
			}

		}

		private void txtLimitAmount_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			bool error = false;
			decimal number = 0;
			try
			{
				// For example, "$1,250.00" becomes "1250.00" and parses to 1250, which is accepted
				// and enables btnDSave.
				number = System.Convert.ToDecimal(txtLimitAmount.Text.Replace("(","-").Replace(")","").Replace("$","").Replace(",",""));
			}
			catch (System.ArgumentNullException) 
			{
				error = true;
			}
			catch (System.ArgumentException) 
			{
				error = true;
			}
			catch (System.FormatException) 
			{
				error = true;
			}
			catch (System.InvalidCastException) 
			{
				error = true;
			}
			finally
			{
				if (error)
				{
					number = 0;
				}
			}
			// Zero, negatives and text that cannot be parsed are all rejected. e.Cancel keeps
			// focus in the box until a positive amount is entered.
			if (number <= 0)
			{
				errorProvider1.SetError(txtLimitAmount, "Please enter valid non zero positive amount.");
				btnDSave.Enabled = false;
				e.Cancel = true;
			}
			else
			{
				errorProvider1.SetError(txtLimitAmount, "");
				btnDSave.Enabled = true;
			}
		}

		private void btnRegister_Click(object sender, System.EventArgs e)
		{
			// A new registration window is created on each click and shown modelessly, unlike the
			// reused child windows.
			frmProductRegistration frm = new frmProductRegistration();
			frm.FormParent = "X";
			frm.Show();
		}

		private void btnSmallAdjustment_Click(object sender, System.EventArgs e)
		{
			SaveSmallAdjustmentAccount();
		}

		private void cmbCheckBook_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// SelectedValue.ToString() throws if nothing is selected. Changing the checkbook only
			// changes the key prefix used by later saves; the fields shown are not reloaded here.
			this.CheckBookID = this.cmbCheckBook.SelectedValue.ToString().Trim();
			// A checkbook change enables btnDSave, so a later PerformClick can save the D limit
			// under the new checkbook's key.
			btnDSave.Enabled = true;
		}

		private void txtSmallAdjustmentLimit_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			bool error = false;
			decimal number = 0;
			try
			{
				number = System.Convert.ToDecimal(txtSmallAdjustmentLimit.Text.Replace("(","-").Replace(")","").Replace("$","").Replace(",",""));
			}
			catch (System.ArgumentNullException) 
			{
				error = true;
			}
			catch (System.ArgumentException) 
			{
				error = true;
			}
			catch (System.FormatException) 
			{
				error = true;
			}
			catch (System.InvalidCastException) 
			{
				error = true;
			}
			finally
			{
				if (error)
				{
					number = 0;
				}
			}
			if (number <= 0)
			{
				errorProvider1.SetError(txtSmallAdjustmentLimit, "Please enter valid non zero positive amount.");
				btnSmallAdjustmentLimit.Enabled = false;
				e.Cancel = true;
			}
			else
			{
				errorProvider1.SetError(txtSmallAdjustmentLimit, "");
				btnSmallAdjustmentLimit.Enabled = true;
			}
		
		}
		private void grpSetPassword_Enter(object sender, System.EventArgs e)
		{
		
		}

		private void btnSmallAdjustmentLimit_Click(object sender, System.EventArgs e)
		{
			// Reached through PerformClick from txtSmallAdjustmentLimit_TextChanged, which then
			// disables this button again.
			SaveSmallMaxAmount();
		}

		private void txtLimitAmount_TextChanged(object sender, System.EventArgs e)
		{
			// The Save button here is a near-invisible trigger. Any non-blank text is saved at
			// once through PerformClick, then the button is disabled again.
			btnDSave.Enabled = (txtLimitAmount.Text.Trim() != "");
			if(btnDSave.Enabled)
			{
				btnDSave.PerformClick();
				btnDSave.Enabled = false;
			}
		}

		private void txtSmallAdjustmentLimit_TextChanged(object sender, System.EventArgs e)
		{
			// Mirrors txtLimitAmount_TextChanged: non-blank text is saved at once through
			// SaveSmallMaxAmount under the "S...MAXAMOUNT" key.
			btnSmallAdjustmentLimit.Enabled = (txtSmallAdjustmentLimit.Text.Trim() != "");
			if(btnSmallAdjustmentLimit.Enabled)
			{
				btnSmallAdjustmentLimit.PerformClick();
				btnSmallAdjustmentLimit.Enabled = false;
			}
		}

		private void frmSetup_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
		
		}

		private void btnGPAccountWindow_Click(object sender, System.EventArgs e)
		{
			// Reached from the "Open Account Maintenance Window" button in the account group.
			OpenGPBankRecWindow();
		}

		private void OpenGPBankRecWindow()
		{
			// Opens the frmGLAcctMain window of GPAddIn through its Open method.
			GPAddIn.frmGLAcctMain.Open();
		}

		private void button3_Click(object sender, System.EventArgs e)
		{
			OpenImportFileMappingSetupWindow();
		}

		private void ShowHelp()
		{
			// Both the form's help request and the "?" button end here, so they show the same help
			// topic.
			clsCommon.ShowHelp(this, "2");
		}

		private void frmSetup_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			ShowHelp();
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			ShowHelp();
		}

		private void txtDAccount_TextChanged(object sender, System.EventArgs e)
		{
			// An account number is saved only if it resolves to an index above 0. An unknown
			// number returns early, so the previously stored account stays in place.
			if (this.txtDAccount.Text.Trim() != "")
			{
				// For example, if GetAccountIndex resolves the typed number to index 42, the
				// account name is shown and the value is saved. A result of 0 shows the prompt and
				// returns without saving.
				if (this.data.GetAccountIndex(this.txtDAccount.Text.Trim()) > 0)
				{
					// GetAccountIndex is called a second time here to look up the name to display.
					this.lblD.Text = this.data.GetAccountName(this.data.GetAccountIndex(this.txtDAccount.Text.Trim()));
				}
				else
				{
					this.lblD.Text = "Please type in a valid account number";
					return;
				}
			}
			else
			{
				// Clearing the box stores an empty account for this type. Setting Text here raises
				// this handler once more with "", which ends in the same branch.
				this.txtDAccount.Text = "";
				this.lblD.Text = "";
			}
			if (!this.IsLoading)
			{
				this.SaveDAdjustmentAccount();
			}
		}

		private void txtUAccount_TextChanged(object sender, System.EventArgs e)
		{
			if (this.txtUAccount.Text.Trim() != "")
			{
				if (this.data.GetAccountIndex(this.txtUAccount.Text.Trim()) > 0)
				{
					this.lblU.Text = this.data.GetAccountName(this.data.GetAccountIndex(this.txtUAccount.Text.Trim()));
				}
				else
				{
					this.lblU.Text = "Please type in a valid account number";
					return;
				}
			}
			else
			{
				this.txtUAccount.Text = "";
				this.lblU.Text = "";
			}
			// The U handler follows the same rules as the D handler: save only a valid or empty
			// value, and never during load.
			if (!this.IsLoading)
			{
				this.SaveUAdjustmentAccount();
			}
		}

		private void txtNAccount_TextChanged(object sender, System.EventArgs e)
		{
			// The N handler follows the same rules and saves through SaveNAdjustmentAccount under
			// the "N...OTHER" key.
			if (this.txtNAccount.Text.Trim() != "")
			{
				if (this.data.GetAccountIndex(this.txtNAccount.Text.Trim()) > 0)
				{
					this.lblN.Text = this.data.GetAccountName(this.data.GetAccountIndex(this.txtNAccount.Text.Trim()));
				}
				else
				{
					this.lblN.Text = "Please type in a valid account number";
					return;
				}
			}
			else
			{
				this.txtNAccount.Text = "";
				this.lblN.Text = "";
			}
			if (!this.IsLoading)
			{
				this.SaveNAdjustmentAccount();
			}
		}

		private void txtSAccount_TextChanged(object sender, System.EventArgs e)
		{
			// The S account saves under "S...OTHER", which is separate from the S limit key that
			// the small-limit box writes.
			if (this.txtSAccount.Text.Trim() != "")
			{
				if (this.data.GetAccountIndex(this.txtSAccount.Text.Trim()) > 0)
				{
					this.lblS.Text = this.data.GetAccountName(this.data.GetAccountIndex(this.txtSAccount.Text.Trim()));
				}
				else
				{
					this.lblS.Text = "Please type in a valid account number";
					return;
				}
			}
			else
			{
				this.txtSAccount.Text = "";
				this.lblS.Text = "";
			}
			if (!this.IsLoading)
			{
				this.SaveSmallAdjustmentAccount();
			}
		}

		private void label8_Click(object sender, System.EventArgs e)
		{
		}

		private void btnMEMSegmentLookup_Click(object sender, System.EventArgs e)
		{
			// A new lookup is created on each click. Its Load event queries SY00300 for the
			// segment list.
			frmSegmentLookup lookup = new frmSegmentLookup();

			lookup.ShowDialog(); 
			// The current text is passed in, so GetSegmentSelectedItem has a fallback value.
			// Assigning Text triggers the immediate save in txtMemSegment_TextChanged.
			txtMemSegment.Text = lookup.GetSegmentSelectedItem(txtMemSegment.Text);
		}

		private void txtMemSegment_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Saved on every keystroke. Any exception is shown to the user and the screen
				// stays open.
				data.SaveAppParameter("MEMSEGMENT", txtMemSegment.Text.Trim());
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message.ToString());
			}

			
		}
		/// <summary>
		/// Returns the original value unless the lookup closes with OK. Cancelling never changes
		/// the account box.
		/// </summary>
		private string GLAccountLookup(string glaccount)
		{
			string strGLAccount = glaccount; 

			// A new modal lookup is created on each call, and its result is read only after
			// ShowDialog returns.
			frmGLAccountLookup lookup = new frmGLAccountLookup();
			lookup.ShowDialog();

			if (lookup.DialogResult == System.Windows.Forms.DialogResult.OK)
			{
				strGLAccount = lookup.GetGLAccountSelectedItem(glaccount);
			}

			return strGLAccount;
		}
		
	
		private void btnGLAccountLookup1_Click(object sender, System.EventArgs e)
		{
			// Assigning Text runs txtDAccount_TextChanged, which checks the account and saves it
			// when it resolves to an index above 0.
			txtDAccount.Text = GLAccountLookup(txtDAccount.Text); 
		}

		private void btnGLAccountLookup2_Click(object sender, System.EventArgs e)
		{
			// Runs txtUAccount_TextChanged, which saves under the "UNIDF" prefix when the account
			// resolves.
			txtUAccount.Text = GLAccountLookup(txtUAccount.Text); 
		}

		private void btnGLAccountLookup3_Click(object sender, System.EventArgs e)
		{
			// Runs txtNAccount_TextChanged, which saves under the "N...OTHER" key when the account
			// resolves.
			txtNAccount.Text = GLAccountLookup(txtNAccount.Text); 
		}

		private void btnGLAccountLookup4_Click(object sender, System.EventArgs e)
		{
			// Runs txtSAccount_TextChanged, which saves under the "S...OTHER" key when the account
			// resolves.
			txtSAccount.Text = GLAccountLookup(txtSAccount.Text); 
		}

		private void chkEnableExclusion_CheckedChanged(object sender, System.EventArgs e)
		{
			// Every change to the checkbox is written at once as "TRUE" or "FALSE"; database
			// errors are reported by SaveEnableExclusion.
			SaveEnableExclusion(chkEnableExclusion.Checked);
		}
	}
}
