/*
 * A modal dialog where the user picks a company and a checkbook and enters a GL account. The
 * results go back through the public fields. Load fills the company list and, when CompanyCode is
 * preset, calls load_combos to fill accounts and checkbooks for that company before selecting it.
 * After that, each company change the user commits calls load_combos again. Each edit of the debit
 * box looks up the account's index and name and copies them to the credit fields. OK checks that a
 * company and checkbook are chosen, then writes them into CompanyCode, CompanyName and
 * CheckBookID.
 */
#region Using Directives

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using Microsoft.Dynamics.GP.eConnect;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

#endregion

namespace BankRec
{
	/// <summary>
	/// Summary description for frmBankCodeOptions.
	/// </summary>
	public class frmBankCodeOptions : System.Windows.Forms.Form
	{
		#region Event Processing

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.ComboBox cmbCompanyCode;
		private System.Windows.Forms.Label lblCompanyCode;
		private System.Windows.Forms.Label lblCreditAccount;
		private System.Windows.Forms.Label lblDebitAccount;
		private System.Windows.Forms.Label lblCheckBookID;
		private System.Windows.Forms.ComboBox cmbCheckBookID;

		/// <summary>
		/// Holds the company list that cmbCompanyCode is bound to. Load fills it through
		/// GetCompanyCodes.
		/// </summary>
		public BankCodeDataSet bankCodeDataSet1;
		/// <summary>
		/// Receives the chosen company's accounts from PopulateAccounts. When the caller passes a
		/// data set, that same object is cleared and refilled on every load_combos call.
		/// </summary>
		BankCodeDataSet bankCodeDataSet2;
		/// <summary>
		/// Data source of cmbCheckBookID, so clearing or refilling it changes the checkbook list at
		/// once.
		/// </summary>
		ReconcileDataSet reconcileDataSet1;
        
		/// <summary>
		/// Set by the text-changed handlers from GetAccountIndex. A value of zero or less means the
		/// typed text matched no account.
		/// </summary>
		public int CreditIndex;
		public int DebitIndex;
        
		/// <summary>
		/// CheckBookID and CompanyCode are read by Load to preselect a company and checkbook.
		/// btnOk_Click overwrites them with the user's choice.
		/// </summary>
		public string CheckBookID;
		public string CompanyCode;
		public string CompanyName;
		public string CreditDesc;
		public string DebitDesc;
		public string CreditAccount;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.TextBox txtCredit;
		private System.Windows.Forms.TextBox txtDebit;
		private System.Windows.Forms.Label lblD;
		private System.Windows.Forms.Label lblC;
		private System.Windows.Forms.Button btnGLAccountLookup;
		private System.Windows.Forms.Button btnCreditLookup;
		public string DebitAccount;
        
		public BankCodeData bcData = new BankCodeData();
		DatabaseInterface chkData = new DatabaseInterface();
		#endregion

		#region Constructors and Disposers

		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Starts true, so a SelectionChangeCommitted raised before Load has handled the
		/// preselection does not reload.
		/// </summary>
		public bool IsLoading = true;
        
		/// <summary>
		/// When enableCompanyAndCheckbook is false, both combos are disabled, so the selection can
		/// only come from the CompanyCode and CheckBookID set before Load.
		/// </summary>
		public frmBankCodeOptions( bool enableCompanyAndCheckbook,
			BankCodeDataSet accountsDataSet )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			cmbCompanyCode.Enabled = enableCompanyAndCheckbook;
			cmbCheckBookID.Enabled = enableCompanyAndCheckbook;

			if ( accountsDataSet != null )
			{
				// InitializeComponent has already run at this point, so this replaces the empty
				// data set it created with the caller's object.
				bankCodeDataSet2 = accountsDataSet;
			}
			else
			{
				accountsDataSet = new BankCodeDataSet();
			}

			if ( enableCompanyAndCheckbook )
			{
				this.cmbCompanyCode.Focus();
			}
			else
			{
			}
		}
		#endregion
		#region Windows Form Designer Code

		/// <summary>
		/// The company combo shows CMPNYNAM and yields INTERID as its value, while the checkbook
		/// combo shows and yields CHEKBKID. The credit text box, its label, description and lookup
		/// start hidden. OK and Cancel close the dialog through their DialogResult values.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnCreditLookup = new System.Windows.Forms.Button();
			this.btnGLAccountLookup = new System.Windows.Forms.Button();
			this.lblC = new System.Windows.Forms.Label();
			this.lblD = new System.Windows.Forms.Label();
			this.txtCredit = new System.Windows.Forms.TextBox();
			this.txtDebit = new System.Windows.Forms.TextBox();
			this.cmbCheckBookID = new System.Windows.Forms.ComboBox();
			this.reconcileDataSet1 = new ReconcileDataSet();
			this.lblCheckBookID = new System.Windows.Forms.Label();
			this.lblDebitAccount = new System.Windows.Forms.Label();
			this.lblCreditAccount = new System.Windows.Forms.Label();
			this.lblCompanyCode = new System.Windows.Forms.Label();
			this.cmbCompanyCode = new System.Windows.Forms.ComboBox();
			this.bankCodeDataSet1 = new BankCodeDataSet();
			this.bankCodeDataSet2 = new BankCodeDataSet();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.reconcileDataSet1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bankCodeDataSet1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bankCodeDataSet2)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.btnCreditLookup);
			this.groupBox1.Controls.Add(this.btnGLAccountLookup);
			this.groupBox1.Controls.Add(this.lblC);
			this.groupBox1.Controls.Add(this.lblD);
			this.groupBox1.Controls.Add(this.txtCredit);
			this.groupBox1.Controls.Add(this.txtDebit);
			this.groupBox1.Controls.Add(this.cmbCheckBookID);
			this.groupBox1.Controls.Add(this.lblCheckBookID);
			this.groupBox1.Controls.Add(this.lblDebitAccount);
			this.groupBox1.Controls.Add(this.lblCreditAccount);
			this.groupBox1.Controls.Add(this.lblCompanyCode);
			this.groupBox1.Controls.Add(this.cmbCompanyCode);
			this.groupBox1.Location = new System.Drawing.Point(4, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(447, 145);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// btnCreditLookup
			// 
			this.btnCreditLookup.Location = new System.Drawing.Point(410, 146);
			this.btnCreditLookup.Name = "btnCreditLookup";
			this.btnCreditLookup.Size = new System.Drawing.Size(27, 20);
			this.btnCreditLookup.TabIndex = 43;
			this.btnCreditLookup.Text = "...";
			this.btnCreditLookup.UseVisualStyleBackColor = true;
			this.btnCreditLookup.Visible = false;
			this.btnCreditLookup.Click += new System.EventHandler(this.btnCreditLookup_Click);
			// 
			// btnGLAccountLookup
			// 
			this.btnGLAccountLookup.Location = new System.Drawing.Point(410, 79);
			this.btnGLAccountLookup.Name = "btnGLAccountLookup";
			this.btnGLAccountLookup.Size = new System.Drawing.Size(27, 20);
			this.btnGLAccountLookup.TabIndex = 42;
			this.btnGLAccountLookup.Text = "...";
			this.btnGLAccountLookup.UseVisualStyleBackColor = true;
			this.btnGLAccountLookup.Click += new System.EventHandler(this.btnGLAccountLookup_Click);
			// 
			// lblC
			// 
			this.lblC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblC.Location = new System.Drawing.Point(135, 169);
			this.lblC.Name = "lblC";
			this.lblC.Size = new System.Drawing.Size(302, 20);
			this.lblC.TabIndex = 28;
			this.lblC.Visible = false;
			// 
			// lblD
			// 
			this.lblD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblD.Location = new System.Drawing.Point(135, 102);
			this.lblD.Name = "lblD";
			this.lblD.Size = new System.Drawing.Size(302, 20);
			this.lblD.TabIndex = 27;
			// 
			// txtCredit
			// 
			this.txtCredit.Location = new System.Drawing.Point(135, 146);
			this.txtCredit.Name = "txtCredit";
			this.txtCredit.Size = new System.Drawing.Size(272, 20);
			this.txtCredit.TabIndex = 13;
			this.txtCredit.Visible = false;
			this.txtCredit.TextChanged += new System.EventHandler(this.txtCredit_TextChanged);
			// 
			// txtDebit
			// 
			this.txtDebit.Location = new System.Drawing.Point(135, 79);
			this.txtDebit.Name = "txtDebit";
			this.txtDebit.Size = new System.Drawing.Size(272, 20);
			this.txtDebit.TabIndex = 12;
			this.txtDebit.TextChanged += new System.EventHandler(this.txtDebit_TextChanged);
			// 
			// cmbCheckBookID
			// 
			this.cmbCheckBookID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbCheckBookID.DataSource = this.reconcileDataSet1.BANK_REC_POPULATE_CHECKBOOK_SP;
			this.cmbCheckBookID.DisplayMember = "CHEKBKID";
			this.cmbCheckBookID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCheckBookID.Location = new System.Drawing.Point(135, 49);
			this.cmbCheckBookID.Name = "cmbCheckBookID";
			this.cmbCheckBookID.Size = new System.Drawing.Size(302, 21);
			this.cmbCheckBookID.TabIndex = 1;
			this.cmbCheckBookID.ValueMember = "CHEKBKID";
			// 
			// reconcileDataSet1
			// 
			this.reconcileDataSet1.DataSetName = "ReconcileDataSet";
			this.reconcileDataSet1.Locale = new System.Globalization.CultureInfo("en-US");
			this.reconcileDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// lblCheckBookID
			// 
			this.lblCheckBookID.Location = new System.Drawing.Point(16, 51);
			this.lblCheckBookID.Name = "lblCheckBookID";
			this.lblCheckBookID.Size = new System.Drawing.Size(100, 16);
			this.lblCheckBookID.TabIndex = 11;
			this.lblCheckBookID.Text = "Check Book:";
			// 
			// lblDebitAccount
			// 
			this.lblDebitAccount.Location = new System.Drawing.Point(16, 79);
			this.lblDebitAccount.Name = "lblDebitAccount";
			this.lblDebitAccount.Size = new System.Drawing.Size(100, 16);
			this.lblDebitAccount.TabIndex = 9;
			this.lblDebitAccount.Text = "GL Account:";
			// 
			// lblCreditAccount
			// 
			this.lblCreditAccount.Location = new System.Drawing.Point(16, 152);
			this.lblCreditAccount.Name = "lblCreditAccount";
			this.lblCreditAccount.Size = new System.Drawing.Size(100, 16);
			this.lblCreditAccount.TabIndex = 7;
			this.lblCreditAccount.Text = "Credit Account:";
			this.lblCreditAccount.Visible = false;
			// 
			// lblCompanyCode
			// 
			this.lblCompanyCode.Location = new System.Drawing.Point(16, 24);
			this.lblCompanyCode.Name = "lblCompanyCode";
			this.lblCompanyCode.Size = new System.Drawing.Size(100, 16);
			this.lblCompanyCode.TabIndex = 6;
			this.lblCompanyCode.Text = "Company Code:";
			// 
			// cmbCompanyCode
			// 
			this.cmbCompanyCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbCompanyCode.DataSource = this.bankCodeDataSet1.SY01500;
			this.cmbCompanyCode.DisplayMember = "CMPNYNAM";
			this.cmbCompanyCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCompanyCode.Location = new System.Drawing.Point(135, 16);
			this.cmbCompanyCode.Name = "cmbCompanyCode";
			this.cmbCompanyCode.Size = new System.Drawing.Size(302, 21);
			this.cmbCompanyCode.TabIndex = 0;
			this.cmbCompanyCode.ValueMember = "INTERID";
			this.cmbCompanyCode.SelectionChangeCommitted += new System.EventHandler(this.cmbCompanyCode_SelectionChangeCommitted);
			// 
			// bankCodeDataSet1
			// 
			this.bankCodeDataSet1.DataSetName = "BankCodeDataSet";
			this.bankCodeDataSet1.Locale = new System.Globalization.CultureInfo("en-US");
			this.bankCodeDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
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
			this.btnCancel.Location = new System.Drawing.Point(336, 151);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "&Cancel";
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(232, 151);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 4;
			this.btnOk.Text = "&OK";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnHelp.Font = new System.Drawing.Font("Arial Black", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnHelp.ForeColor = System.Drawing.Color.RoyalBlue;
			this.btnHelp.Location = new System.Drawing.Point(4, 151);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(26, 24);
			this.btnHelp.TabIndex = 14;
			this.btnHelp.Text = "?";
			this.btnHelp.UseVisualStyleBackColor = true;
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// frmBankCodeOptions
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(455, 185);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "frmBankCodeOptions";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Bank Code Options";
			this.Load += new System.EventHandler(this.frmBankCodeOptions_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmBankCodeOptions_HelpRequested);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.reconcileDataSet1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bankCodeDataSet1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bankCodeDataSet2)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is never assigned in InitializeComponent, so the controls themselves are
			// released by base.Dispose.
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Coding

		private void frmBankCodeOptions_Load(object sender, System.EventArgs e)
		{
			// The company rows must exist before a SelectedValue is set, because SelectedValue can
			// only match rows already in the bound table.
			bcData.GetCompanyCodes(bankCodeDataSet1);

			if (CompanyCode == null)
			{
				// With no company selected, OK warns and keeps the dialog open until the user
				// picks one.
				cmbCompanyCode.SelectedIndex = -1;
				IsLoading = false;
			}
			else
			{
				// IsLoading stays true while the saved company and checkbook are selected, so
				// cmbCompanyCode_SelectionChangeCommitted does not reload both data sets a second
				// time.
				IsLoading = true;
				// "Auto" makes load_combos read CompanyCode instead of the combo, because
				// SelectedValue is not set yet at this point.
				load_combos("Auto");
				cmbCompanyCode.SelectedValue = CompanyCode;
				// The checkbook can only be selected after load_combos has filled
				// reconcileDataSet1 for this company.
				cmbCheckBookID.SelectedValue = CheckBookID;
				IsLoading = false;
			}
			this.Activate();
        
		}
				/// <summary>
		/// loads company code and checkbook combos with data.
		/// </summary>
		/// <param name="sender">string with sender method name</param>
		private void load_combos(string sender)
		{
			
			bool errorflag = false;
			string errormessage = "";

			// Only these three exception types are caught. Any other exception still passes
			// through finally, so the cursor is reset, and then propagates to the caller.
			try
			{
				this.Cursor = Cursors.WaitCursor;
				// clear existing data from checkbook data set
				reconcileDataSet1.Clear();
				// Both data sets are cleared first, so a failed load for a new company leaves them
				// empty rather than showing the previous company's checkbooks and accounts.
				bankCodeDataSet2.Clear();
				//populate accounts data in Accounts data set
				bcData.PopulateAccounts(bankCodeDataSet2,
					sender == "Auto" ? CompanyCode : cmbCompanyCode.SelectedValue.ToString());
				//populate checkbooks in Checkbooks data set
				chkData.PopulateCheckBooks(reconcileDataSet1,
					sender == "Auto" ? CompanyCode : cmbCompanyCode.SelectedValue.ToString());
			}
			catch (InvalidCastException ex)
			{
				errorflag = true;
				errormessage = ex.Message;
			}
			catch (System.Data.SqlClient.SqlException myex)
			{
				errorflag = true;
				errormessage = myex.Message;
			}
			catch(System.FormatException myex)
			{
				errorflag = true;
				errormessage = myex.Message;
			}
			finally
			{
				// The warning is shown in finally, so the wait cursor is reset whether or not a
				// load failed.
				if(errorflag)
				{
					MessageBox.Show("The Company you selected is not valid. Please select another company." + errormessage,
						ConfigValues.AppSignature, 
						MessageBoxButtons.OK, 
						MessageBoxIcon.Warning);
				}
				this.Cursor = Cursors.Default;
			}
		}

		private void cmbCompanyCode_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			// Only user-committed changes reload; changes made by code during Load are skipped.
			if(!IsLoading)
			{
				// A "Manual" load reads the company from cmbCompanyCode.SelectedValue, which at
				// this point holds the INTERID the user just committed.
				load_combos("Manual");
			}
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// SelectedItem is a DataRowView because the combo is bound to the SY01500 table. With
			// no company or checkbook selected the dialog stays open.
			if (cmbCompanyCode.SelectedItem == null || cmbCompanyCode.SelectedValue == null
				|| cmbCheckBookID.SelectedValue == null)
			{
				MessageBox.Show("Please select a company and a check book.",
					ConfigValues.AppSignature,
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
				this.DialogResult = System.Windows.Forms.DialogResult.None;
				return;
			}
			// The name comes from the row's CMPNYNAM column, while SelectedValue yields INTERID
			// through ValueMember, so both values come from the same selected row.
			CompanyName = (
				((System.Data.DataRowView) cmbCompanyCode.SelectedItem).
				Row["CMPNYNAM"]).ToString();
			CompanyCode = cmbCompanyCode.SelectedValue.ToString();

			CheckBookID = cmbCheckBookID.SelectedValue.ToString();
		}

		private void ShowHelp()
		{
			// F1 and the ? button both open this same help topic.
			BankRec.clsCommon.ShowHelp(this, "29");
		}

		private void frmBankCodeOptions_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			ShowHelp();
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			ShowHelp();
		}

		private void txtDebit_TextChanged(object sender, System.EventArgs e)
		{
			if (txtDebit.Text.Trim() != "")
			{
				// This runs on every keystroke, so each typed character triggers a lookup. While
				// the text matches no account the warning shows, and it is replaced once the full
				// text matches one.
				DebitIndex = chkData.GetAccountIndex(txtDebit.Text.Trim());
				// An index of zero or less is treated as an unknown account. In that case the
				// previous DebitAccount and DebitDesc stay in place.
				if (DebitIndex > 0)
				{
					DebitDesc = chkData.GetAccountName(DebitIndex);
					DebitAccount = txtDebit.Text.Trim();
					lblD.Text = DebitDesc;
					// Debit and credit are kept equal here, so a caller that reads CreditAccount
					// gets the debit account while the credit controls stay hidden.
					CreditIndex = DebitIndex; //All posting accounts same on single (old) import screens
					CreditAccount = DebitAccount;
					lblC.Text = lblD.Text;
				}
				else
				{
					lblD.Text = "Please type in a valid debit account number";
				}
			}
			else
			{
				// Clearing the debit text also clears the mirrored credit values.
				DebitDesc = "";
				DebitAccount = "";
				lblD.Text = "";
				CreditDesc = "";
				CreditAccount = "";
				lblC.Text = "";
			}
		}

		private void txtCredit_TextChanged(object sender, System.EventArgs e)
		{
			if (txtCredit.Text.Trim() != "")
			{
				// The credit box starts hidden, so this runs when its text is set in code, for
				// example by btnCreditLookup_Click.
				CreditIndex = chkData.GetAccountIndex(txtCredit.Text.Trim());
				// Editing the credit field does not change the debit values; the copy only runs
				// from debit to credit.
				if (CreditIndex > 0)
				{
					CreditDesc = chkData.GetAccountName(CreditIndex);
					CreditAccount = txtCredit.Text.Trim();
					lblC.Text = CreditDesc;
				}
				else
				{
					lblC.Text = "Please type in a valid credit account number";
				}
			}
			else
			{
				CreditDesc = "";
				CreditAccount = "";
				lblC.Text = "";
			}
		}

		private void btnGLAccountLookup_Click(object sender, System.EventArgs e)
		{
			// A new lookup form is made on each click, and ShowDialog blocks until the user closes
			// it.
			frmGLAccountLookup dlgLookup = new frmGLAccountLookup();

			dlgLookup.ShowDialog();
			// The current text is passed to the lookup; the field is only changed when the lookup
			// returns OK.
			if (dlgLookup.DialogResult == System.Windows.Forms.DialogResult.OK)
			{
				// Assigning Text raises txtDebit_TextChanged, which looks up the chosen account
				// and updates both the debit and credit fields.
				txtDebit.Text = dlgLookup.GetGLAccountSelectedItem(txtDebit.Text);
			}
		}

		private void btnCreditLookup_Click(object sender, System.EventArgs e)
		{
			frmGLAccountLookup dlgLookup = new frmGLAccountLookup();

			dlgLookup.ShowDialog();
			if (dlgLookup.DialogResult == System.Windows.Forms.DialogResult.OK)
			{
				// Assigning Text raises txtCredit_TextChanged, which updates only the credit
				// values.
				txtCredit.Text = dlgLookup.GetGLAccountSelectedItem(txtCredit.Text);
			}
		}
		#endregion
	}
}
