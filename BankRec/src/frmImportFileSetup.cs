/*
 * A Windows form that edits the bank import file formats for the current site and maps each
 * format's columns onto the reconciliation columns. All three grids are bound to tables of one
 * dataset that the ImportFiles object fills and writes. Loading the form, or activating a row in
 * the top grid, clears and reloads the mapping grid and the column dropdown for that format's
 * short name. Clicking a short-name cell or the add button opens the data-entry dialog, and the
 * top grid reloads when it returns OK. Delete and Save Mapping call ImportFiles directly and then
 * refresh the grids.
 */
#region Using Directives

using System;
using System.Windows.Forms;

#endregion

namespace BankRec
{
    public class frmImportFileSetup : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnAddNewImportFile;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraSetupMapping;
        /// <summary>
        /// Holds the three tables behind the grids. Each Populate method clears its table before
        /// refilling it, so a reload never keeps rows from an earlier format.
        /// </summary>
        private ImportFilesDataSet importFilesDataSet1;
        private System.Windows.Forms.Button btnSetupMapping;
        private System.Windows.Forms.GroupBox groupBox1;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraImportFiles;
        /// <summary>
        /// Kept invisible and shown only as the choice list for the mapping grid's file column.
        /// DisplayMember and ValueMember are both FileFormatColumnName, so the stored value is the
        /// same text the user picks.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraDropDown uddColumnNames;
        private System.Windows.Forms.Button btnClose;
        private Button btnHelp;
        /// <summary>
        /// Runs every database read, write and delete made by this form.
        /// </summary>
        ImportFiles import = new ImportFiles();
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Starts empty; the caller sets it through CheckBookID, and OpenDataEntryScreen hands it
        /// to the data-entry dialog.
        /// </summary>
        private string m_CheckBookID = "";

        #region Properties

        public string CheckBookID
        {
            get { return m_CheckBookID; }
            set { m_CheckBookID = value; }
        }
        #endregion

        #region Constructors and Destructor
        public frmImportFileSetup()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        #endregion

        #region Methods and Events

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			Infragistics.Win.UltraWinGrid.UltraGridBand band28GridGrp = new Infragistics.Win.UltraWinGrid.UltraGridBand("BANK_REC_GPCIMPORTFILEFORMATCOLUMNSSELECT", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FileFormatShortName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FileFormatColumnName");
			Infragistics.Win.UltraWinGrid.UltraGridBand band29GridGrp = new Infragistics.Win.UltraWinGrid.UltraGridBand("BANK_REC_GPCIMPORTFILEFORMATEASYEBANKRECCOLUMNMAPPING_SELECT", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Product");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EasyEBankRecColumnName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FileFormatShortName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FileFormatColumnName", -1, "uddColumnNames");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EBankRecDefaultValue");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EasyEBankRecColumnCaption");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SystemComment");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserComment");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Help", 0);
			Infragistics.Win.UltraWinGrid.UltraGridBand band30GridGrp = new Infragistics.Win.UltraWinGrid.UltraGridBand("BANK_REC_GPCIMPORTFILEBANKRECFILEFORMATS_SELECTBYSITENAMESHORTNAME", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FielFormatShortName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FielFormatDescription");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FileType");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("WorkBookName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FileExtension");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FileHasBAICode");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FIRST_LINE_IS_HEADER");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BANK_NAME");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SITENAME");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ISACTIVE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FileName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Delete", 0);
			this.importFilesDataSet1 = new ImportFilesDataSet();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.uddColumnNames = new Infragistics.Win.UltraWinGrid.UltraDropDown();
			this.ultraSetupMapping = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.btnAddNewImportFile = new System.Windows.Forms.Button();
			this.btnSetupMapping = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.ultraImportFiles = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.importFilesDataSet1)).BeginInit();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uddColumnNames)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraSetupMapping)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraImportFiles)).BeginInit();
			this.SuspendLayout();
			// 
			// importFilesDataSet1
			// 
			this.importFilesDataSet1.DataSetName = "ImportFilesDataSet";
			this.importFilesDataSet1.Locale = new System.Globalization.CultureInfo("en-US");
			this.importFilesDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.uddColumnNames);
			this.groupBox2.Controls.Add(this.ultraSetupMapping);
			this.groupBox2.Location = new System.Drawing.Point(5, 216);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(635, 336);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Mapping For Import File Selected in above Grid";
			// 
			// uddColumnNames
			// 
			this.uddColumnNames.Cursor = System.Windows.Forms.Cursors.Default;
			this.uddColumnNames.DataSource = this.importFilesDataSet1.BANK_REC_GPCIMPORTFILEFORMATCOLUMNSSELECT;
			ultraGridColumn15.Header.VisiblePosition = 0;
			ultraGridColumn15.Hidden = true;
			ultraGridColumn16.Header.Caption = "Column Name";
			ultraGridColumn16.Header.VisiblePosition = 1;
			ultraGridColumn16.Width = 210;
			band28GridGrp.Columns.AddRange(new object[] {
            ultraGridColumn15,
            ultraGridColumn16});
			this.uddColumnNames.DisplayLayout.BandsSerializer.Add(band28GridGrp);
			this.uddColumnNames.DisplayMember = "FileFormatColumnName";
			this.uddColumnNames.Location = new System.Drawing.Point(120, 56);
			this.uddColumnNames.Name = "uddColumnNames";
			this.uddColumnNames.Size = new System.Drawing.Size(232, 192);
			this.uddColumnNames.TabIndex = 4;
			this.uddColumnNames.ValueMember = "FileFormatColumnName";
			this.uddColumnNames.Visible = false;
			// 
			// ultraSetupMapping
			// 
			this.ultraSetupMapping.Cursor = System.Windows.Forms.Cursors.Default;
			this.ultraSetupMapping.DataSource = this.importFilesDataSet1.BANK_REC_GPCIMPORTFILEFORMATEASYEBANKRECCOLUMNMAPPING_SELECT;
			ultraGridColumn17.Header.VisiblePosition = 1;
			ultraGridColumn17.Hidden = true;
			ultraGridColumn18.AutoEdit = false;
			ultraGridColumn18.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
			ultraGridColumn18.Header.Caption = "Easy EBank Rec Column Name";
			ultraGridColumn18.Header.VisiblePosition = 3;
			ultraGridColumn18.Hidden = true;
			ultraGridColumn19.Header.Caption = "File Format Short Name";
			ultraGridColumn19.Header.VisiblePosition = 4;
			ultraGridColumn19.Hidden = true;
			ultraGridColumn20.Header.Caption = "File Format Column Name";
			ultraGridColumn20.Header.VisiblePosition = 5;
			ultraGridColumn20.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
			ultraGridColumn20.Width = 194;
			ultraGridColumn21.Header.Caption = "Constant";
			ultraGridColumn21.Header.VisiblePosition = 6;
			ultraGridColumn21.Width = 207;
			ultraGridColumn22.Header.Caption = "Easy EBank Rec Column";
			ultraGridColumn22.Header.VisiblePosition = 2;
			ultraGridColumn22.Width = 165;
			ultraGridColumn23.Header.VisiblePosition = 7;
			ultraGridColumn23.Hidden = true;
			ultraGridColumn24.Header.VisiblePosition = 8;
			ultraGridColumn24.Hidden = true;
			ultraGridColumn25.AutoEdit = false;
			ultraGridColumn25.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
			ultraGridColumn25.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
			ultraGridColumn25.Header.Caption = "";
			ultraGridColumn25.Header.VisiblePosition = 0;
			ultraGridColumn25.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
			ultraGridColumn25.Width = 15;
			band29GridGrp.Columns.AddRange(new object[] {
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25});
			this.ultraSetupMapping.DisplayLayout.BandsSerializer.Add(band29GridGrp);
			this.ultraSetupMapping.Location = new System.Drawing.Point(5, 16);
			this.ultraSetupMapping.Name = "ultraSetupMapping";
			this.ultraSetupMapping.Size = new System.Drawing.Size(625, 312);
			this.ultraSetupMapping.TabIndex = 1;
			this.ultraSetupMapping.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ultraSetupMapping_InitializeRow);
			this.ultraSetupMapping.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraSetupMapping_ClickCellButton);
			// 
			// btnAddNewImportFile
			// 
			this.btnAddNewImportFile.Location = new System.Drawing.Point(6, 189);
			this.btnAddNewImportFile.Name = "btnAddNewImportFile";
			this.btnAddNewImportFile.Size = new System.Drawing.Size(137, 23);
			this.btnAddNewImportFile.TabIndex = 2;
			this.btnAddNewImportFile.Text = "Add New Import File";
			this.btnAddNewImportFile.Click += new System.EventHandler(this.btnAddNewImportFile_Click);
			// 
			// btnSetupMapping
			// 
			this.btnSetupMapping.Location = new System.Drawing.Point(340, 556);
			this.btnSetupMapping.Name = "btnSetupMapping";
			this.btnSetupMapping.Size = new System.Drawing.Size(137, 23);
			this.btnSetupMapping.TabIndex = 3;
			this.btnSetupMapping.Text = "Save Mapping";
			this.btnSetupMapping.Click += new System.EventHandler(this.btnSetupMapping_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.ultraImportFiles);
			this.groupBox1.Location = new System.Drawing.Point(5, 6);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(635, 178);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Import Files";
			// 
			// ultraImportFiles
			// 
			this.ultraImportFiles.Cursor = System.Windows.Forms.Cursors.Default;
			this.ultraImportFiles.DataSource = this.importFilesDataSet1.BANK_REC_GPCIMPORTFILEBANKRECFILEFORMATS_SELECTBYSITENAMESHORTNAME;
			ultraGridColumn26.AutoEdit = false;
			ultraGridColumn26.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
			ultraGridColumn26.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
			ultraGridColumn26.Header.Caption = "File Format Short Name";
			ultraGridColumn26.Header.VisiblePosition = 0;
			ultraGridColumn27.Header.Caption = "File Format Description";
			ultraGridColumn27.Header.VisiblePosition = 1;
			ultraGridColumn28.Header.Caption = "File Type";
			ultraGridColumn28.Header.VisiblePosition = 2;
			ultraGridColumn29.Header.VisiblePosition = 3;
			ultraGridColumn29.Hidden = true;
			ultraGridColumn30.Header.VisiblePosition = 4;
			ultraGridColumn30.Hidden = true;
			ultraGridColumn31.Header.Caption = "File Has BAI Code";
			ultraGridColumn31.Header.VisiblePosition = 5;
			ultraGridColumn31.Width = 145;
			ultraGridColumn32.Header.VisiblePosition = 6;
			ultraGridColumn32.Hidden = true;
			ultraGridColumn33.Header.VisiblePosition = 7;
			ultraGridColumn33.Hidden = true;
			ultraGridColumn34.Header.VisiblePosition = 8;
			ultraGridColumn34.Hidden = true;
			ultraGridColumn35.Header.VisiblePosition = 9;
			ultraGridColumn35.Hidden = true;
			ultraGridColumn36.Header.VisiblePosition = 10;
			ultraGridColumn36.Hidden = true;
			ultraGridColumn37.AutoEdit = false;
			ultraGridColumn37.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
			ultraGridColumn37.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
			ultraGridColumn37.Header.VisiblePosition = 11;
			ultraGridColumn37.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
			ultraGridColumn37.Width = 57;
			band30GridGrp.Columns.AddRange(new object[] {
            ultraGridColumn26,
            ultraGridColumn27,
            ultraGridColumn28,
            ultraGridColumn29,
            ultraGridColumn30,
            ultraGridColumn31,
            ultraGridColumn32,
            ultraGridColumn33,
            ultraGridColumn34,
            ultraGridColumn35,
            ultraGridColumn36,
            ultraGridColumn37});
			this.ultraImportFiles.DisplayLayout.BandsSerializer.Add(band30GridGrp);
			this.ultraImportFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ultraImportFiles.Location = new System.Drawing.Point(7, 16);
			this.ultraImportFiles.Name = "ultraImportFiles";
			this.ultraImportFiles.Size = new System.Drawing.Size(616, 152);
			this.ultraImportFiles.TabIndex = 0;
			this.ultraImportFiles.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ultraImportFiles_InitializeRow);
			this.ultraImportFiles.Click += new System.EventHandler(this.ultraImportFiles_Click);
			this.ultraImportFiles.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraImportFiles_ClickCellButton);
			this.ultraImportFiles.AfterRowActivate += new System.EventHandler(this.ultraImportFiles_AfterRowActivate);
			this.ultraImportFiles.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.ultraImportFiles_BeforeCellActivate);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(500, 556);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(137, 23);
			this.btnClose.TabIndex = 4;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnHelp
			// 
            this.btnHelp.Font = new System.Drawing.Font("Arial Black", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnHelp.ForeColor = System.Drawing.Color.RoyalBlue;
			this.btnHelp.Location = new System.Drawing.Point(5, 555);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(26, 24);
			this.btnHelp.TabIndex = 24;
            this.btnHelp.Text = "?";
			this.btnHelp.UseVisualStyleBackColor = true;
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// frmImportFileSetup
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(640, 582);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnSetupMapping);
			this.Controls.Add(this.btnAddNewImportFile);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Name = "frmImportFileSetup";
			this.Text = "Import File Setup";
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmImportFileSetup_HelpRequested);
			this.Load += new System.EventHandler(this.frmImportFileSetup_Load);
			((System.ComponentModel.ISupportInitialize)(this.importFilesDataSet1)).EndInit();
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uddColumnNames)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraSetupMapping)).EndInit();
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraImportFiles)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Gives each row's Delete button its text and styles the short-name column like a link.
        /// The column appearance is set again for every row, but the last setting is the same each
        /// time.
        /// </summary>
        private void ultraImportFiles_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            e.Row.Cells["Delete"].Value = "Delete";
            e.Row.Cells["FielFormatShortName"].Column.CellAppearance.ForeColor = System.Drawing.Color.Blue;
            e.Row.Cells["FielFormatShortName"].Column.CellAppearance.FontData.Underline = Infragistics.Win.DefaultableBoolean.True;
            e.Row.Cells["FielFormatShortName"].Appearance.Cursor = System.Windows.Forms.Cursors.Hand;
        }

        /// <summary>
        /// Reloads the format list for GPAddIn.SiteName and then picks which format the lower grids
        /// show. An empty or "?" name means "use the first row". For example, loading with "?" when
        /// the grid has rows A and B loads A's mapping. With no rows, or any other name, the given
        /// name is used unchanged.
        /// </summary>
        private void PopulateImportFilesGrid(string FileFormatShortName)         
        {
            importFilesDataSet1.BANK_REC_GPCIMPORTFILEBANKRECFILEFORMATS_SELECTBYSITENAMESHORTNAME.Clear();
            import.BANK_REC_GPCIMPORTFILEBANKRECFILEFORMATS_SELECTBYSITENAMESHORTNAME("",GPAddIn.SiteName,importFilesDataSet1);
            ultraImportFiles.DataBind();

            // The row count is checked first because Rows[0] would fail on an empty grid; an empty
            // list with "?" goes to the else branch.
            if (ultraImportFiles.Rows.Count > 0 && (FileFormatShortName == "" || FileFormatShortName == "?"))
            {
                PopulateMappingGrid(ultraImportFiles.Rows[0].Cells["FielFormatShortName"].Value.ToString());
                PopulateColumnList(ultraImportFiles.Rows[0].Cells["FielFormatShortName"].Value.ToString());
            }
            else
            {
                PopulateMappingGrid(FileFormatShortName);
                PopulateColumnList(FileFormatShortName);
            }
        }

        /// <summary>
        /// Refills the mapping table for one format; the first argument is passed to ImportFiles as
        /// it stands.
        /// </summary>
        private void PopulateMappingGrid(string FileFormatShortName)
        {
            importFilesDataSet1.BANK_REC_GPCIMPORTFILEFORMATEASYEBANKRECCOLUMNMAPPING_SELECT.Clear();
            import.BANK_REC_GPCIMPORTFILEFORMATEASYEBANKRECCOLUMNMAPPING_SELECT("EASYEB",FileFormatShortName,importFilesDataSet1);
            ultraSetupMapping.DataBind();
        }

        /// <summary>
        /// Refills the dropdown with the column names of one format. Call it along with
        /// PopulateMappingGrid so the choices match the rows being mapped.
        /// </summary>
        private void PopulateColumnList(string FileFormatShortName)
        {
            importFilesDataSet1.BANK_REC_GPCIMPORTFILEFORMATCOLUMNSSELECT.Clear();
            import.BANK_REC_GPCIMPORTFILEFORMATCOLUMNSSELECT(FileFormatShortName, importFilesDataSet1);
            uddColumnNames.DataBind();
        }
        private void ultraImportFiles_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reacts to the short-name cell before it becomes active: it loads that format's mapping
        /// and column list and then opens the data-entry dialog. The event is never cancelled.
        /// </summary>
        private void ultraImportFiles_BeforeCellActivate(object sender, Infragistics.Win.UltraWinGrid.CancelableCellEventArgs e)
        {

            if (e.Cell.Column.Key == "FielFormatShortName")
            {
                PopulateMappingGrid(e.Cell.Value.ToString());
                PopulateColumnList(e.Cell.Value.ToString());
                OpenDataEntryScreen(e.Cell.Value.ToString(), GPAddIn.SiteName);
            }

        }


        /// <summary>
        /// Opens the data-entry dialog modally with the format, site and checkbook. After an OK
        /// result it reloads the list and keeps that format selected. A "?" name comes from the add
        /// button, and in that case the first row is picked on reload.
        /// </summary>
        private void OpenDataEntryScreen(string FileFormatShortName, string SiteName)
        {
            frmImportFileDE frm = new frmImportFileDE();
            frm.FileFormatShortName = FileFormatShortName;
            frm.SiteName = SiteName;
            frm.CheckBookID = CheckBookID;
            frm.ShowDialog();
    
            // ShowDialog blocks until the dialog closes, so DialogResult already holds the user's
            // choice here.
            if (frm.DialogResult == DialogResult.OK)
            {
                PopulateImportFilesGrid(FileFormatShortName);
            }

            frm.Close();
        }


        /// <summary>
        /// "?" makes the first listed format fill the mapping grid as soon as the form opens.
        /// </summary>
        private void frmImportFileSetup_Load(object sender, EventArgs e)
        {
            PopulateImportFilesGrid("?");
            this.Activate();
        }

        /// <summary>
        /// Passes "?" as the short name to open the dialog for a new format.
        /// </summary>
        private void btnAddNewImportFile_Click(object sender, EventArgs e)
        {
            OpenDataEntryScreen("?", GPAddIn.SiteName);
        }

        /// <summary>
        /// Only the Delete column's button acts; the short name is read from that row before the
        /// user is asked to confirm.
        /// </summary>
        private void ultraImportFiles_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {

            if (e.Cell.Column.Key == "Delete")
            {
                string FileFormatShortName = "";

                FileFormatShortName = e.Cell.Row.Cells["FielFormatShortName"].Value.ToString();

                if (MessageBox.Show("Do you want to delete file format?", ConfigValues.AppSignature, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    import.BANK_REC_GPCIMPORTFILEBANKRECFILEFORMATS_DELETE(FileFormatShortName);
                    // Reloads after the delete. The deleted name is passed, so the else branch in
                    // PopulateImportFilesGrid requests mapping and columns for that name.
                    PopulateImportFilesGrid(FileFormatShortName);
                }
            }
     
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSetupMapping_Click(object sender, EventArgs e)
        {
            SaveMapping();
        }

        /// <summary>
        /// Saves in two passes. The first pass checks every row and throws a FormatException at the
        /// first row with neither a file column nor a constant, so no row is inserted when any row
        /// fails. Example: column "" with constant "0" passes, but "" with "" stops the save.
        /// </summary>
        private void SaveMapping()
        {
            bool error=false;
            string errMsg="";

            string Product="";                          
            string EasyEBankRecColumnName="";                    
            string FileFormatShortName="";
            string FileFormatColumnName="";
            string EBankRecDefaultValue="";

            try
            {

                //Check if all the records in ultraSetupMapping 
                // are populated if not return 
                for (int i =0; i < this.ultraSetupMapping.Rows.Count; i++)
                {
                    Product = ultraSetupMapping.Rows[i].Cells["Product"].Value.ToString();                          
                    EasyEBankRecColumnName = ultraSetupMapping.Rows[i].Cells["EasyEBankRecColumnName"].Value.ToString();                    
                    FileFormatShortName = ultraSetupMapping.Rows[i].Cells["FileFormatShortName"].Value.ToString();
                    FileFormatColumnName = ultraSetupMapping.Rows[i].Cells["FileFormatColumnName"].Value.ToString();
                    EBankRecDefaultValue = ultraSetupMapping.Rows[i].Cells["EBankRecDefaultValue"].Value.ToString();
                    if (FileFormatColumnName == "" && EBankRecDefaultValue == "")
                    {
                        throw new FormatException("Please map all the columns to fields in the file or assign default values.");
                    }
                }
                                               
                // The second pass sends each row to ImportFiles one at a time. A SqlException
                // stops the loop at the failing row.
                for (int i =0; i < this.ultraSetupMapping.Rows.Count; i++)
                {
                    Product = ultraSetupMapping.Rows[i].Cells["Product"].Value.ToString();                          
                    EasyEBankRecColumnName = ultraSetupMapping.Rows[i].Cells["EasyEBankRecColumnName"].Value.ToString();                    
                    FileFormatShortName = ultraSetupMapping.Rows[i].Cells["FileFormatShortName"].Value.ToString();
                    FileFormatColumnName = ultraSetupMapping.Rows[i].Cells["FileFormatColumnName"].Value.ToString();
                    EBankRecDefaultValue = ultraSetupMapping.Rows[i].Cells["EBankRecDefaultValue"].Value.ToString();

                    import.BANK_REC_GPCIMPORTFILEFORMATEASYEBANKRECCOLUMNMAPPINGINSERT(Product, EasyEBankRecColumnName, FileFormatShortName, FileFormatColumnName, EBankRecDefaultValue);
                }
                // Reached only when every row was inserted without an exception.
                MessageBox.Show("Mapping information saved successfully",ConfigValues.AppSignature,MessageBoxButtons.OK);
            }
            catch (InvalidCastException err)
            {
                error = true;
                errMsg = err.Message;
            }
            catch (System.Data.SqlClient.SqlException err)
            {
                error = true;
                errMsg = err.Message;
            }
            catch (FormatException err)
            {
                error = true;
                errMsg = err.Message;
            }
            finally
            {
                // One warning box serves all three caught exception types, including the
                // validation message thrown above.
                if (error)
                {
                    MessageBox.Show(errMsg, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Fills the help button's cell with "?" so each mapping row shows a clickable button.
        /// </summary>
        private void ultraSetupMapping_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            e.Row.Cells["Help"].Value = "?";
        }

        /// <summary>
        /// Only the Help column's button acts; it gathers that row's column details for the help
        /// dialog.
        /// </summary>
        private void ultraSetupMapping_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            if (e.Cell.Column.Key == "Help")
            {

                string Product = e.Cell.Row.Cells["Product"].Value.ToString(); 
                string EasyEBankRecColumnName = e.Cell.Row.Cells["EasyEBankRecColumnName"].Value.ToString();
                string ColumnCaption = e.Cell.Row.Cells["EasyEBankRecColumnCaption"].Value.ToString();
                string SystemComment = e.Cell.Row.Cells["SystemComment"].Value.ToString();
                string UserComment = e.Cell.Row.Cells["UserComment"].Value.ToString();
                string FileFormatShortName = e.Cell.Row.Cells["FileFormatShortName"].Value.ToString();

                ShowHelpForm(Product, FileFormatShortName, EasyEBankRecColumnName, ColumnCaption, SystemComment, UserComment);
            }
        }

        /// <summary>
        /// The short name is not given to the help dialog. It is used only to reload the mapping
        /// after an OK result, so the grid shows any comment the dialog saved.
        /// </summary>
        private void ShowHelpForm(string Product, string FileFormatShortName, string EasyEBankRecColumnName, string ColumnCaption, string SystemComment, string UserComment)
        {
            frmHelpForm frm = new frmHelpForm();

            frm.Product = Product;
            frm.EasyEBankRecColumnName = EasyEBankRecColumnName;
            frm.ColumnCaption = ColumnCaption;
            frm.SystemComment = SystemComment;
            frm.UserComment = UserComment;
            
            frm.ShowDialog();

            if (frm.DialogResult == DialogResult.OK)
            {
                PopulateMappingGrid(FileFormatShortName);
            }

        }

        /// <summary>
        /// Keeps the lower grids in step with whichever format row becomes active, whether by mouse
        /// or keyboard.
        /// </summary>
        private void ultraImportFiles_AfterRowActivate(object sender, EventArgs e)
        {
            PopulateMappingGrid(this.ultraImportFiles.ActiveRow.Cells["FielFormatShortName"].Value.ToString());
            PopulateColumnList(this.ultraImportFiles.ActiveRow.Cells["FielFormatShortName"].Value.ToString());
        }


        /// <summary>
        /// The F1 key and the "?" button both end here, so both open the same help entry.
        /// </summary>
        private void ShowHelp()
        {
            clsCommon.ShowHelp(this, "27");
        }

        private void frmImportFileSetup_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHelp();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }
		#endregion
    }
}
