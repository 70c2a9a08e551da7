/*
 * Shows a column caption and its system and user comments for editing, then saves them through a
 * stored procedure. The caller fills the public fields, and Load copies three of them into the
 * text boxes. The Save click trims the edits and builds five varchar parameters. It passes them,
 * with the procedure name, to an ImportFiles instance. The Help button and F1 both go through one
 * help call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace BankRec
{
	/// <summary>
	/// The caller sets the public fields before showing the dialog. Load copies them into the text
	/// boxes, and Save writes the trimmed text back into UserComment and SystemComment.
	/// </summary>
	public class frmHelpForm : Form
	{
		public string UserComment = "";
		public string SystemComment = "";
		public string ColumnCaption = "";
		public string Product = "";
		public string EasyEBankRecColumnName = "";

		#region Windows Form Designer generated code
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtEasyEBankRecColumnCaption;
		private System.Windows.Forms.GroupBox grpSystemComment;
		private System.Windows.Forms.GroupBox grpUserComment;
		private System.Windows.Forms.TextBox txtSystemComment;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.TextBox txtUserComment;
		private System.Windows.Forms.Button btnHelp;
		private System.ComponentModel.Container components = null;
		#endregion

		/// <summary>
		/// Created with the form and used only by btnSave_Click to run the update.
		/// </summary>
		private ImportFiles import = new ImportFiles();

		public frmHelpForm()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
		private void InitializeComponent()
		{
			this.grpSystemComment = new System.Windows.Forms.GroupBox();
			this.txtSystemComment = new System.Windows.Forms.TextBox();
			this.grpUserComment = new System.Windows.Forms.GroupBox();
			this.txtUserComment = new System.Windows.Forms.TextBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.txtEasyEBankRecColumnCaption = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.grpSystemComment.SuspendLayout();
			this.grpUserComment.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpSystemComment
			// 
			this.grpSystemComment.Controls.Add(this.txtSystemComment);
			this.grpSystemComment.Location = new System.Drawing.Point(7, 72);
			this.grpSystemComment.Name = "grpSystemComment";
			this.grpSystemComment.Size = new System.Drawing.Size(689, 147);
			this.grpSystemComment.TabIndex = 0;
			this.grpSystemComment.TabStop = false;
			this.grpSystemComment.Text = "System Comment";
			// 
			// txtSystemComment
			// 
			this.txtSystemComment.Location = new System.Drawing.Point(8, 16);
			this.txtSystemComment.Multiline = true;
			this.txtSystemComment.Name = "txtSystemComment";
			this.txtSystemComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtSystemComment.Size = new System.Drawing.Size(672, 120);
			this.txtSystemComment.TabIndex = 0;
			// 
			// grpUserComment
			// 
			this.grpUserComment.Controls.Add(this.txtUserComment);
			this.grpUserComment.Location = new System.Drawing.Point(8, 224);
			this.grpUserComment.Name = "grpUserComment";
			this.grpUserComment.Size = new System.Drawing.Size(689, 147);
			this.grpUserComment.TabIndex = 1;
			this.grpUserComment.TabStop = false;
			this.grpUserComment.Text = "User Comment";
			// 
			// txtUserComment
			// 
			this.txtUserComment.Location = new System.Drawing.Point(8, 13);
			this.txtUserComment.Multiline = true;
			this.txtUserComment.Name = "txtUserComment";
			this.txtUserComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtUserComment.Size = new System.Drawing.Size(672, 120);
			this.txtUserComment.TabIndex = 1;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.txtEasyEBankRecColumnCaption);
			this.groupBox3.Controls.Add(this.label1);
			this.groupBox3.Location = new System.Drawing.Point(8, 8);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(688, 56);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			// 
			// txtEasyEBankRecColumnCaption
			// 
			this.txtEasyEBankRecColumnCaption.Location = new System.Drawing.Point(206, 18);
			this.txtEasyEBankRecColumnCaption.Name = "txtEasyEBankRecColumnCaption";
			this.txtEasyEBankRecColumnCaption.Size = new System.Drawing.Size(322, 20);
			this.txtEasyEBankRecColumnCaption.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(19, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(173, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "Easy EBank Rec Column Caption";
			// 
			// btnSave
			// 
			this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnSave.Location = new System.Drawing.Point(495, 377);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(88, 23);
			this.btnSave.TabIndex = 3;
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(609, 377);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(88, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			// 
			// btnHelp
			// 
			this.btnHelp.Font = new System.Drawing.Font("Arial Black", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnHelp.ForeColor = System.Drawing.Color.RoyalBlue;
			this.btnHelp.Location = new System.Drawing.Point(8, 377);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(26, 24);
			this.btnHelp.TabIndex = 21;
			this.btnHelp.Text = "?";
			this.btnHelp.UseVisualStyleBackColor = true;
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// frmHelpForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(704, 406);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.grpUserComment);
			this.Controls.Add(this.grpSystemComment);
			this.Name = "frmHelpForm";
			this.Text = "Help Form";
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmHelpForm_HelpRequested);
			this.Load += new System.EventHandler(this.frmHelpForm_Load);
			this.grpSystemComment.ResumeLayout(false);
			this.grpSystemComment.PerformLayout();
			this.grpUserComment.ResumeLayout(false);
			this.grpUserComment.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void frmHelpForm_Load(object sender, System.EventArgs e)
		{
			txtEasyEBankRecColumnCaption.Text = ColumnCaption;
			txtSystemComment.Text = SystemComment;
			txtUserComment.Text = UserComment;
			// Brings the dialog to the front after its fields are filled.
			this.Activate();
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// The flag is set only inside the catch blocks. The finally block reads it to decide
			// whether to show a warning.
			bool error = false;
			// Holds the caught exception's message, which becomes the text of the warning box.
			string deer = "";
			System.Collections.ArrayList sqlParam = new System.Collections.ArrayList();
			// These fields are overwritten before the database call, so they hold the edited text
			// even when the save fails.
			UserComment = txtUserComment.Text.Trim();
			SystemComment = txtSystemComment.Text.Trim();
			// The trimmed caption goes only into the parameter. The public ColumnCaption field
			// keeps the value the caller set.
			string EasyEBankRecColumnCaption = txtEasyEBankRecColumnCaption.Text.Trim();
			// Only cast, SQL and format errors become a warning; any other exception propagates
			// out of this handler.
			try
			{
				SqlParameter param;
				param = new SqlParameter();
				param.ParameterName = "@PRODUCT";
				// Product is capped at 32 characters here. The column name and caption are capped
				// at 100 each.
				param.Size = 32;
				param.SqlDbType = SqlDbType.VarChar;
				param.Value = Product;
				sqlParam.Add(param);

				param = new SqlParameter();
				param.ParameterName = "@EASYEBANKRECCOLUMNNAME";
				param.Size = 100;
				param.SqlDbType = SqlDbType.VarChar;
				param.Value = EasyEBankRecColumnName;
				sqlParam.Add(param);

				param = new SqlParameter();
				param.ParameterName = "@EASYEBANKRECCOLUMNCAPTION";
				param.Size = 100;
				param.SqlDbType = SqlDbType.VarChar;
				param.Value = EasyEBankRecColumnCaption;
				sqlParam.Add(param);

				param = new SqlParameter();
				param.ParameterName = "@USERCOMMENT";
				param.Size = 1000;
				param.SqlDbType = SqlDbType.VarChar;
				param.Value = UserComment;
				sqlParam.Add(param);

				// Size caps the text sent: both comments are cut to 1000 characters.
				param = new SqlParameter();
				param.ParameterName = "@SYSTEMCOMMENT";
				param.Size = 1000;
				param.SqlDbType = SqlDbType.VarChar;
				param.Value = SystemComment;
				sqlParam.Add(param);

				import.ExecuteNonQueryCommand("BANK_REC_GPCIMPORTFILEEASYEBANKRECCOULMUNSUPDATE", sqlParam);
			}
			catch (System.InvalidCastException millard)
			{
				error = true;
				deer = millard.Message;
			}
			catch (SqlException granger)
			{
				error = true;
				deer = granger.Message;
			}
			catch (FormatException tiger)
			{
				error = true;
				deer = tiger.Message;
			}
			finally
			{
				// Save has DialogResult OK, so the form closes after this warning whether or not
				// the update succeeded.
				if (error)
				{
					MessageBox.Show(deer, ConfigValues.AppSignature,
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
				}
			}
		}

		private void ShowHelp()
		{
			// The form is passed as the owner along with the fixed string "1". Both help entry
			// points therefore open the same content.
			clsCommon.ShowHelp(this, "1");
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			ShowHelp();
		}

		/// <summary>
		/// F1 and the Help button open the same help topic.
		/// </summary>
		private void frmHelpForm_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			ShowHelp();
		}
	}
}
