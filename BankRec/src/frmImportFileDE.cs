/*
 * Defines a bank statement import file format in a data-entry dialog, for one checkbook. On Load
 * it creates the statement reader, fills the file type list, then looks up a stored format by the
 * FileFormatShortName and SiteName properties. If a row is found, the fields are filled and Save
 * is hidden. Saving reads the chosen sample file, either an Excel sheet or a delimited file, to
 * get its column names. It stores one column row per name, fills the mapping table for
 * CheckBookID, then inserts or updates the format record.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using BankRec;

using BankRecStatementImport;

namespace BankRec
{
	public class frmImportFileDE : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtFielFormatShortName;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtFielFormatDescription;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox drpFileType;
		private System.Windows.Forms.TextBox txtWorkBookName;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckBox chkFileHasBAICode;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.CheckBox chkFIRST_LINE_IS_HEADER;
		private BankRec.ImportFilesDataSet importFilesDataSet1;
		private System.Windows.Forms.TextBox txtFileExtension;
		private System.Windows.Forms.TextBox txtBANK_NAME;
		private System.Windows.Forms.CheckBox chkISACTIVE;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button btnSelectFile;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.TextBox txtFileName;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Stays null until the Load handler creates it. SaveFields calls it, and a
		/// NullReferenceException is not among the exceptions it catches.
		/// </summary>
		private BankRecStatementImport.Import ImportFiles = null;
		private DatabaseInterface data = new DatabaseInterface();
		private string mFileFormatShortName = "";
		private string mSiteName = "";
		/// <summary>
		/// Separate from the ImportFiles field: this object runs the format lookups, column
		/// inserts, mapping population and format save, all against importFilesDataSet1 or by
		/// direct calls.
		/// </summary>
		private BankRec.ImportFiles import = new BankRec.ImportFiles();
		private string m_CheckBookID = "";


		#region Constructor

		public frmImportFileDE()
		{
			
			InitializeComponent();
		
		}

		#endregion

		#region Windows Form Designer generated code 
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnSelectFile = new System.Windows.Forms.Button();
			this.txtFileName = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.txtBANK_NAME = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.chkFIRST_LINE_IS_HEADER = new System.Windows.Forms.CheckBox();
			this.txtWorkBookName = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.drpFileType = new System.Windows.Forms.ComboBox();
			this.importFilesDataSet1 = new BankRec.ImportFilesDataSet();
			this.label3 = new System.Windows.Forms.Label();
			this.txtFielFormatDescription = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtFielFormatShortName = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtFileExtension = new System.Windows.Forms.TextBox();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.chkFileHasBAICode = new System.Windows.Forms.CheckBox();
			this.chkISACTIVE = new System.Windows.Forms.CheckBox();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.btnHelp = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.importFilesDataSet1)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.btnSelectFile);
			this.groupBox1.Controls.Add(this.txtFileName);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.txtBANK_NAME);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.chkFIRST_LINE_IS_HEADER);
			this.groupBox1.Controls.Add(this.txtWorkBookName);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.drpFileType);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.txtFielFormatDescription);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.txtFielFormatShortName);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.txtFileExtension);
			this.groupBox1.Location = new System.Drawing.Point(4, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(564, 240);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// btnSelectFile
			// 
			this.btnSelectFile.Location = new System.Drawing.Point(518, 114);
			this.btnSelectFile.Name = "btnSelectFile";
			this.btnSelectFile.Size = new System.Drawing.Size(27, 22);
			this.btnSelectFile.TabIndex = 13;
			this.btnSelectFile.Text = "...";
			this.btnSelectFile.Click += new System.EventHandler(this.btnSelectFile_Click);
			// 
			// txtFileName
			// 
			this.txtFileName.Location = new System.Drawing.Point(154, 114);
			this.txtFileName.MaxLength = 100;
			this.txtFileName.Name = "txtFileName";
			this.txtFileName.Size = new System.Drawing.Size(358, 20);
			this.txtFileName.TabIndex = 12;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(12, 119);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(128, 16);
			this.label6.TabIndex = 11;
			this.label6.Text = "Select Files";
			// 
			// txtBANK_NAME
			// 
			this.txtBANK_NAME.Location = new System.Drawing.Point(216, 200);
			this.txtBANK_NAME.MaxLength = 32;
			this.txtBANK_NAME.Name = "txtBANK_NAME";
			this.txtBANK_NAME.Size = new System.Drawing.Size(184, 20);
			this.txtBANK_NAME.TabIndex = 10;
			this.txtBANK_NAME.Visible = false;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(12, 116);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(128, 16);
			this.label5.TabIndex = 9;
			this.label5.Text = "First Line is Header";
			this.label5.Visible = false;
			// 
			// chkFIRST_LINE_IS_HEADER
			// 
			this.chkFIRST_LINE_IS_HEADER.Checked = true;
			this.chkFIRST_LINE_IS_HEADER.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkFIRST_LINE_IS_HEADER.Location = new System.Drawing.Point(154, 115);
			this.chkFIRST_LINE_IS_HEADER.Name = "chkFIRST_LINE_IS_HEADER";
			this.chkFIRST_LINE_IS_HEADER.Size = new System.Drawing.Size(160, 16);
			this.chkFIRST_LINE_IS_HEADER.TabIndex = 8;
			this.chkFIRST_LINE_IS_HEADER.Visible = false;
			// 
			// txtWorkBookName
			// 
			this.txtWorkBookName.Location = new System.Drawing.Point(154, 90);
			this.txtWorkBookName.MaxLength = 100;
			this.txtWorkBookName.Name = "txtWorkBookName";
			this.txtWorkBookName.Size = new System.Drawing.Size(384, 20);
			this.txtWorkBookName.TabIndex = 7;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(12, 91);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(128, 16);
			this.label4.TabIndex = 6;
			this.label4.Text = "Work Book Name";
			// 
			// drpFileType
			// 
			this.drpFileType.DataSource = this.importFilesDataSet1.BANK_REC_GPCIMPORTFILEBANKRECFILEFORMATSGETFILETYPE;
			this.drpFileType.DisplayMember = "DisplayText";
			this.drpFileType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.drpFileType.Location = new System.Drawing.Point(154, 64);
			this.drpFileType.Name = "drpFileType";
			this.drpFileType.Size = new System.Drawing.Size(121, 21);
			this.drpFileType.TabIndex = 5;
			this.drpFileType.ValueMember = "ValueText";
			this.drpFileType.SelectedIndexChanged += new System.EventHandler(this.drpFileType_SelectedIndexChanged);
			// 
			// importFilesDataSet1
			// 
			this.importFilesDataSet1.DataSetName = "ImportFilesDataSet";
			this.importFilesDataSet1.Locale = new System.Globalization.CultureInfo("en-US");
			this.importFilesDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(12, 66);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(128, 16);
			this.label3.TabIndex = 4;
			this.label3.Text = "File Type";
			// 
			// txtFielFormatDescription
			// 
			this.txtFielFormatDescription.Location = new System.Drawing.Point(154, 39);
			this.txtFielFormatDescription.MaxLength = 100;
			this.txtFielFormatDescription.Name = "txtFielFormatDescription";
			this.txtFielFormatDescription.Size = new System.Drawing.Size(384, 20);
			this.txtFielFormatDescription.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(12, 41);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(128, 16);
			this.label2.TabIndex = 2;
			this.label2.Text = "File Format Description";
			// 
			// txtFielFormatShortName
			// 
			this.txtFielFormatShortName.Location = new System.Drawing.Point(154, 14);
			this.txtFielFormatShortName.MaxLength = 32;
			this.txtFielFormatShortName.Name = "txtFielFormatShortName";
			this.txtFielFormatShortName.Size = new System.Drawing.Size(184, 20);
			this.txtFielFormatShortName.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(128, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "File Format Short Name ";
			// 
			// txtFileExtension
			// 
			this.txtFileExtension.Location = new System.Drawing.Point(8, 200);
			this.txtFileExtension.MaxLength = 32;
			this.txtFileExtension.Name = "txtFileExtension";
			this.txtFileExtension.Size = new System.Drawing.Size(184, 20);
			this.txtFileExtension.TabIndex = 4;
			this.txtFileExtension.Visible = false;
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(411, 244);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 23);
			this.btnSave.TabIndex = 1;
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(491, 244);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			// 
			// chkFileHasBAICode
			// 
			this.chkFileHasBAICode.Checked = true;
			this.chkFileHasBAICode.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkFileHasBAICode.Location = new System.Drawing.Point(55, 249);
			this.chkFileHasBAICode.Name = "chkFileHasBAICode";
			this.chkFileHasBAICode.Size = new System.Drawing.Size(160, 16);
			this.chkFileHasBAICode.TabIndex = 3;
			this.chkFileHasBAICode.Text = "File Has BAI code";
			// 
			// chkISACTIVE
			// 
			this.chkISACTIVE.Checked = true;
			this.chkISACTIVE.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkISACTIVE.Location = new System.Drawing.Point(221, 249);
			this.chkISACTIVE.Name = "chkISACTIVE";
			this.chkISACTIVE.Size = new System.Drawing.Size(160, 16);
			this.chkISACTIVE.TabIndex = 4;
			this.chkISACTIVE.Text = "ISACTIVE";
			this.chkISACTIVE.Visible = false;
			// 
			// btnHelp
			// 
			this.btnHelp.Font = new System.Drawing.Font("Arial Black", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnHelp.ForeColor = System.Drawing.Color.RoyalBlue;
			this.btnHelp.Location = new System.Drawing.Point(4, 244);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(26, 24);
			this.btnHelp.TabIndex = 23;
			this.btnHelp.Text = "?";
			this.btnHelp.UseVisualStyleBackColor = true;
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// frmImportFileDE
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(568, 270);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.chkISACTIVE);
			this.Controls.Add(this.chkFileHasBAICode);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.groupBox1);
			this.Name = "frmImportFileDE";
			this.Text = "Import File Data Entry";
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmImportFileDE_HelpRequested);
			this.Load += new System.EventHandler(this.frmImportFileDE_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.importFilesDataSet1)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is released here; the other fields are left to their own
			// lifetimes.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#endregion

		#region Properties

		/// <summary>
		/// Read only by SaveFields, which passes it when the mapping table is populated; the empty
		/// default is passed as is.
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

		/// <summary>
		/// Used only as the lookup key when the form loads. A new format is saved under the text
		/// box value, so the two can differ.
		/// </summary>
		public string FileFormatShortName
		{
			get
			{
				return mFileFormatShortName;
			}
			set
			{
				mFileFormatShortName = value;
			}
		}

		/// <summary>
		/// Used only for the lookup. SaveFields stores GPAddIn.SiteName instead of this value.
		/// </summary>
		public string SiteName
		{
			get
			{
				return mSiteName;
			}
			set
			{
				mSiteName = value;
			}
		}

		#endregion

		#region Data Methods

		private void PopulateFields()
		{
			bool		tempHasError = false;
			string		tempErrorDesc = "";

			try
			{

				// Cleared first so that Rows[0] below comes from this lookup, not from rows left
				// by an earlier fill.
				this.importFilesDataSet1.BANK_REC_GPCIMPORTFILEBANKRECFILEFORMATS_SELECTBYSITENAMESHORTNAME.Clear();
			
				this.import.BANK_REC_GPCIMPORTFILEBANKRECFILEFORMATS_SELECTBYSITENAMESHORTNAME(
					this.FileFormatShortName,
					this.SiteName,
					this.importFilesDataSet1);

				// When no row matches, the fields keep their designer defaults (the flags checked,
				// the boxes empty) and Save stays visible, so the dialog serves as entry for a new
				// format.
				if (importFilesDataSet1.BANK_REC_GPCIMPORTFILEBANKRECFILEFORMATS_SELECTBYSITENAMESHORTNAME.Rows.Count > 0)
				{
					txtFielFormatShortName.Text = importFilesDataSet1.BANK_REC_GPCIMPORTFILEBANKRECFILEFORMATS_SELECTBYSITENAMESHORTNAME.Rows[0]["FielFormatShortName"].ToString();
					txtFielFormatDescription.Text = importFilesDataSet1.BANK_REC_GPCIMPORTFILEBANKRECFILEFORMATS_SELECTBYSITENAMESHORTNAME.Rows[0]["FielFormatDescription"].ToString();	
					// SelectedValue must match a ValueText in the file type list, so
					// PopulateFileTypes has to run first; the extension is then taken from the
					// selected file type row, not from the stored format.
					drpFileType.SelectedValue = importFilesDataSet1.BANK_REC_GPCIMPORTFILEBANKRECFILEFORMATS_SELECTBYSITENAMESHORTNAME.Rows[0]["FileType"].ToString();	
					txtWorkBookName.Text = importFilesDataSet1.BANK_REC_GPCIMPORTFILEBANKRECFILEFORMATS_SELECTBYSITENAMESHORTNAME.Rows[0]["WorkBookName"].ToString();	
					txtFileExtension.Text = ((DataRowView)drpFileType.SelectedItem).Row["FileExtension"].ToString();
					// Only an exact "Y" checks a flag; "N", an empty value or any other text
					// leaves it unchecked.
					chkFileHasBAICode.Checked = importFilesDataSet1.BANK_REC_GPCIMPORTFILEBANKRECFILEFORMATS_SELECTBYSITENAMESHORTNAME.Rows[0]["FileHasBAICode"].ToString() == "Y" ? true : false;
					chkFIRST_LINE_IS_HEADER.Checked = importFilesDataSet1.BANK_REC_GPCIMPORTFILEBANKRECFILEFORMATS_SELECTBYSITENAMESHORTNAME.Rows[0]["FIRST_LINE_IS_HEADER"].ToString() == "Y" ? true : false;
					txtBANK_NAME.Text = importFilesDataSet1.BANK_REC_GPCIMPORTFILEBANKRECFILEFORMATS_SELECTBYSITENAMESHORTNAME.Rows[0]["BANK_NAME"].ToString();	
					chkISACTIVE.Checked = importFilesDataSet1.BANK_REC_GPCIMPORTFILEBANKRECFILEFORMATS_SELECTBYSITENAMESHORTNAME.Rows[0]["ISACTIVE"].ToString() == "Y" ? true : false;
					txtFileName.Text = importFilesDataSet1.BANK_REC_GPCIMPORTFILEBANKRECFILEFORMATS_SELECTBYSITENAMESHORTNAME.Rows[0]["FileName"].ToString();	
					
					// An existing format is shown read-only by hiding Save, so this dialog never
					// updates a format that already exists.
					btnSave.Visible = false;
				}
				// Runs whether or not a format was found, so the workbook box matches the file
				// type shown; it throws if no file type is selected.
				ValidateFileType(drpFileType.SelectedValue.ToString());
			}
			catch (System.InvalidCastException err)
			{
				tempHasError = true;
				tempErrorDesc = err.Message;
			}
			catch(SqlException err)
			{
				tempHasError = true;
				tempErrorDesc = err.Message;
			}
			catch(FormatException err)
			{
				tempHasError = true;
				tempErrorDesc = err.Message;
			}
			finally
			{
				// The message is shown from finally only for the three caught exception types. Any
				// other exception, such as one from a missing file type, leaves the method
				// uncaught after this block.
				if (tempHasError)
				{
					MessageBox.Show("Error reading data: " + tempErrorDesc, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
		}
		
		private void PopulateFileTypes()
		{
			// Cleared before refilling so the bound combo box does not list each file type twice
			// when this runs again.
			importFilesDataSet1.BANK_REC_GPCIMPORTFILEBANKRECFILEFORMATSGETFILETYPE.Clear();
			import.GetFileTypes(importFilesDataSet1);
			// With no file types loaded nothing is selected and the extension stays empty;
			// otherwise the first file type is shown.
			if (drpFileType.Items.Count > 0)
			{
				if (drpFileType.SelectedIndex < 0) drpFileType.SelectedIndex = 0;
				// The combo box is bound to a DataTable, so SelectedItem is a DataRowView.
				// FileExtension is read from its underlying row even though it is not the display
				// or value member.
				this.txtFileExtension.Text = ((DataRowView)drpFileType.SelectedItem).Row["FileExtension"].ToString();
			}
		}
		
		/// <summary>
		/// Returns true only when the sample file was read and all three save steps returned
		/// without an exception. Any caught error shows a message and returns false with the dialog
		/// left open.
		/// </summary>
		private bool SaveFields()
		{
			bool	hasError = false;
			string	ErrorDesc = "";
			bool	returnValue = false;
			string	FielFormatShortName = txtFielFormatShortName.Text.Trim();
			string	FielFormatDescription = txtFielFormatDescription.Text.Trim();
			// This is evaluated before the try block, so a null SelectedValue throws out of the
			// method instead of showing the save error message.
			string	FileType = drpFileType.SelectedValue.ToString();
			// The "$" suffix is always appended, so a stored or re-read WorkBookName carries it;
			// loading an existing format back into the box and saving again would add a second
			// one.
			string	WorkBookName = txtWorkBookName.Text.Trim() + "$";
			string	FileExtension = txtFileExtension.Text.Trim();
			string	FileHasBAICode = chkFileHasBAICode.Checked == true ? "Y" : "N";
			string	FIRST_LINE_IS_HEADER = this.chkFIRST_LINE_IS_HEADER.Checked == true ? "Y" : "N";
			string	BANK_NAME = txtBANK_NAME.Text.Trim();
			// The stored site comes from GPAddIn.SiteName, not from the SiteName property used for
			// the lookup.
			string	SiteName = GPAddIn.SiteName;
			string  ISACTIVE = chkISACTIVE.Checked == true ? "Y" : "N";
            string FileName = txtFileName.Text.Trim();
         

			try
			{
                DataSet ds = new DataSet();
                // The comparison is exact and case-sensitive. Every other file type value, for
                // example a delimited type, is handed to the delimited reader together with the
                // file name.
                if (FileType == "EXCEL")
                {
                    ds = this.ImportFiles.GetExcelFileDataSource(FileName, WorkBookName, FIRST_LINE_IS_HEADER);
                }
                else
                {
                    ds = this.ImportFiles.GetDilimitedFileDataSource(FileName, FileType, FIRST_LINE_IS_HEADER);
                }

                // Only the first table's columns are used; each column name of the sample file
                // becomes one column row for this short name, in file order. A sample with no
                // readable table or columns fails here or records nothing.
                for (int i = 0; i < ds.Tables[0].Columns.Count; i++)
                {
                    import.BANK_REC_GPCIMPORTFILEFORMATCOLUMNSINSERT(FielFormatShortName, ds.Tables[0].Columns[i].ColumnName.ToString());
                }

                import.BANK_REC_PopulateMappingTable("EASYEB", FielFormatShortName, CheckBookID);
                import.BANK_REC_GPCIMPORTFILEBANKRECFILEFORMATS_INSERTUPDATE(FielFormatShortName, FielFormatDescription, FileType, WorkBookName, FileExtension, FileHasBAICode, FIRST_LINE_IS_HEADER, BANK_NAME, SiteName, ISACTIVE,  FileName);
				

				
				// This is reached only if no call above threw, so a failed read stores nothing
				// from this method.
				returnValue = true;
                // The dialog result is set and the form hidden here, so a caller of ShowDialog
                // sees OK even before btnSave_Click sets it again.
                this.DialogResult = DialogResult.OK;
                this.Hide();
            
            }
			catch (System.InvalidCastException err)
			{
				// Each caught type records its message for the finally block.
				// IndexOutOfRangeException covers a sample that yields no tables, where
				// ds.Tables[0] fails.
				hasError = true;
				ErrorDesc = err.Message;
			}
			catch(SqlException err)
			{
				hasError = true;
				ErrorDesc = err.Message;
			}
			catch(FormatException err)
			{
				hasError = true;
				ErrorDesc = err.Message;
			}
			catch(IndexOutOfRangeException err)
			{
				hasError = true;
				ErrorDesc = err.Message;
			}
			catch(System.IO.IOException err)
			{
				hasError = true;
				ErrorDesc = err.Message;
			}
			finally
			{
				if (hasError)
				{
					MessageBox.Show("There was an error saving data. Please make sure you are trying to import a valid file and the file is not empty. Error Details: " + ErrorDesc, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					returnValue = false;
				}
			}	
			return returnValue;
		}
		
		#endregion
		
		#region Event Handlers
		/// <summary>
		/// The order matters: the reader must exist before any save, and the file types must be
		/// loaded before PopulateFields selects a stored type.
		/// </summary>
		private void frmImportFileDE_Load(object sender, System.EventArgs e)
		{
			// Created before the populate calls and before any save, since SaveFields reads the
			// sample file through it.
			this.ImportFiles = new BankRecStatementImport.Import();
			this.PopulateFileTypes();
			this.PopulateFields();
			this.Activate();
		}
		
		private void btnSave_Click(object sender, System.EventArgs e)
		{

			// SaveFields has already set OK and hidden the form on success. On failure nothing is
			// changed here, so the user can correct the entry and try again.
			if (this.SaveFields())
			{
				this.DialogResult = DialogResult.OK;
			}
		 
		}

		private void btnSelectFile_Click(object sender, System.EventArgs e)
		{
			openFileDialog1.ShowDialog();
			txtFileName.Text = openFileDialog1.FileName;
			// Save is enabled only when a file name is present; cancelling the file dialog yields
			// an empty name and disables Save.
			btnSave.Enabled = txtFileName.Text.Trim() != "";
		}
		
		/// <summary>
		/// Keeps the workbook box state and the hidden extension box in step with each new file
		/// type choice.
		/// </summary>
		private void drpFileType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ValidateFileType(drpFileType.SelectedValue.ToString());
			// The extension always follows the selected file type row, so it cannot be edited
			// apart from the type.
			txtFileExtension.Text = ((DataRowView)drpFileType.SelectedItem).Row["FileExtension"].ToString();
		}

        private void ValidateFileType(string FileType)
        {
            // Only EXCEL files use a workbook sheet; for other types the box is disabled but its
            // text is still saved.
            if (FileType == "EXCEL")
            {
                txtWorkBookName.Enabled = true;
            }
            else
            {
                txtWorkBookName.Enabled = false;
            }
        }

        #endregion

        #region Help 

        /// <summary>
        /// Both the F1 request and the "?" button route here, so both open the same help entry.
        /// </summary>
        private void ShowHelp()
        {
            // "28" is passed as given to the shared help routine.
            clsCommon.ShowHelp(this, "28");
        }

        private void frmImportFileDE_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            this.ShowHelp();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            this.ShowHelp();
        }

        #endregion

    }
}
