/*
 * Dialog that lists check books, preselects the current one and, on OK, stores the chosen ID in
 * NewCheckBookID and passes it to DatabaseInterface.SetCheckBookId. Loading fills the combo's data
 * set, OK stays disabled until an item is selected, and Cancel hides the form without touching the
 * stored ID.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using GPConnNet;

namespace BankRec
{
	/// <summary>
	/// Catches a check book ID and updates the shared data about what
	/// the check book ID is.
	/// </summary>
	public class ChangeCheckBook : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ComboBox cmbCheckBook;
		private System.Windows.Forms.Label lblCheckBook;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnChange;
		private ReconcileDataSet comboDataSet1;
		private System.Windows.Forms.Button btnHelp;

		/// <summary>
		/// Set only in btnChange_Click, so after Cancel it keeps whatever value it held before.
		/// </summary>
		private string	checkbookID;
		/// <summary>
		/// Indicates the check book ID selected, or empty string, if canceled.
		/// </summary>
		public string NewCheckBookID
		{
			get
			{
				return checkbookID;
			}
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private DatabaseInterface data = new DatabaseInterface();

		public ChangeCheckBook()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cmbCheckBook = new System.Windows.Forms.ComboBox();
			this.comboDataSet1 = new BankRec.ReconcileDataSet();
			this.lblCheckBook = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnChange = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.comboDataSet1)).BeginInit();
			this.SuspendLayout();
			// 
			// cmbCheckBook
			// 
			this.cmbCheckBook.DataSource = this.comboDataSet1.BANK_REC_POPULATE_CHECKBOOK_SP;
			this.cmbCheckBook.DisplayMember = "CHEKBKID";
			this.cmbCheckBook.Location = new System.Drawing.Point(96, 24);
			this.cmbCheckBook.Name = "cmbCheckBook";
			this.cmbCheckBook.Size = new System.Drawing.Size(320, 21);
			this.cmbCheckBook.TabIndex = 8;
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
			this.lblCheckBook.Location = new System.Drawing.Point(8, 27);
			this.lblCheckBook.Name = "lblCheckBook";
			this.lblCheckBook.Size = new System.Drawing.Size(80, 16);
			this.lblCheckBook.TabIndex = 7;
			this.lblCheckBook.Text = "Check Book ID";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(344, 88);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 10;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnChange
			// 
			this.btnChange.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnChange.Enabled = false;
			this.btnChange.Location = new System.Drawing.Point(262, 89);
			this.btnChange.Name = "btnChange";
			this.btnChange.Size = new System.Drawing.Size(75, 23);
			this.btnChange.TabIndex = 9;
			this.btnChange.Text = "&OK";
			this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.Font = new System.Drawing.Font("Arial Black", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnHelp.ForeColor = System.Drawing.Color.RoyalBlue;
			this.btnHelp.Location = new System.Drawing.Point(4, 88);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(26, 24);
			this.btnHelp.TabIndex = 11;
			this.btnHelp.Text = "?";
			this.btnHelp.UseVisualStyleBackColor = true;
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// ChangeCheckBook
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(424, 118);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnChange);
			this.Controls.Add(this.cmbCheckBook);
			this.Controls.Add(this.lblCheckBook);
			this.Name = "ChangeCheckBook";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Change Check Book ID";
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ChangeCheckBook_HelpRequested);
			this.Load += new System.EventHandler(this.ChangeCheckBook_Load);
			((System.ComponentModel.ISupportInitialize)(this.comboDataSet1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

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

		/// <summary>
		/// Set check box to selected item and change active check book ID variable
		/// </summary>
		private void btnChange_Click(object sender, System.EventArgs e)
		{
			// SelectedValue is the CHEKBKID column; padding is trimmed before the ID is stored.
			checkbookID = cmbCheckBook.SelectedValue.ToString().Trim();
			data.SetCheckBookId(checkbookID);
			// Hides the form rather than closing it, so the caller can still read NewCheckBookID
			// from this instance.
			Hide();
		}

		/// <summary>
		/// Close with no changes
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Hide();
		}

		private void cmbCheckBook_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// OK is enabled only while an item is selected, so btnChange_Click always has a value
			// to read.
			btnChange.Enabled = (cmbCheckBook.SelectedIndex > -1);
		}

		private void ChangeCheckBook_Load(object sender, System.EventArgs e)
		{
			// Cleared first so that reopening the dialog does not add a second copy of the list.
			comboDataSet1.Clear();

			// Fill combobox check book names and check book id
			try
			{
				// The current ID is selected only after the fill, since SelectedValue can match
				// only rows that are loaded.
				data.PopulateCheckBooks(comboDataSet1);

				// Select original check book
				cmbCheckBook.SelectedValue = CurrentCheckBookId.GetCheckBookId();
			}
			catch(SqlException ex)
			{
                // A database error is reported, and the dialog still opens with whatever rows were
                // loaded.
                MessageBox.Show("Database error retrieving check book names:  " + ex.Message, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);    
            }

			Activate();
		}

		private void ChangeCheckBook_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// F1 and the ? button open the same help topic.
			clsCommon.ShowHelp(this, "31");
		}

		private void btnHelp_Click(object sender, EventArgs e)
		{
			clsCommon.ShowHelp(this, "31");
		}

	}
}
