/*
 * Shows a grid of checkbook transactions for one checkbook, read through a select stored
 * procedure, and applies update stored procedures to them, either as one bulk call or as one call
 * per ticked row. The caller sets CheckBookID, the cut-off dates, Type and the option flags before
 * the form loads. Load then reads the saved day limits and fills the dataset bound to the grid,
 * and each row is coloured as it binds by comparing its bank cleared date with its GL post date.
 * The shared flag bDeselectOutOfRangeRecords is set around a read or highlight pass, so flagged
 * rows are unticked only during that pass. After an update the grid is reread and the radio-button
 * choice is reapplied, and closing the form saves the day limits.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace BankRec
{
	public class frmUpdateCheckDepositNumber : System.Windows.Forms.Form,iPrintOptions
	{
		/// <summary>
		/// Handles the grid read and both kinds of update call. The date-range reads and saves go
		/// through static DatabaseInterface methods instead.
		/// </summary>
		DatabaseInterface data = new DatabaseInterface();
	
		private System.Windows.Forms.Button btnPrint;
		private System.Windows.Forms.Button btnUpdate;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.GroupBox groupBox2;
		private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
		private ReconcileDataSet reconcileDataSet1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox txtCheckBookID;
		private System.Windows.Forms.Label label1;
		private string m_CheckBookID = "";
		private string m_Type = "";
		/// <summary>
		/// Set by the Type setter and reused in every message box and the update button text. It
		/// stays empty until Type is assigned.
		/// </summary>
		private string m_Caption = "";
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// These stay at DateTime.MinValue until the caller sets the properties, and they are
		/// passed unchanged to the select and update procedures.
		/// </summary>
		private System.DateTime m_CMCutOffDate = new System.DateTime();
		private System.DateTime m_BKCutOffDate = new System.DateTime();
		private System.DateTime m_LastBankRecDate = new System.DateTime();
		/// <summary>
		/// btnCancel_Click joins and clears this only when it is non-null and the cancel button
		/// text is not "&amp;Close".
		/// </summary>
		private Thread thUpdateIndividualRecords = null;
		private bool m_IncludeNonZeroDocumentNumbers = false;
		/// <summary>
		/// Set by btnCancel_Click and checked once per row in UpdateIndividualRecords; it is reset
		/// to false after the join.
		/// </summary>
		private bool bCancelUpdateIndividualRecords = false;
		/// <summary>
		/// While true, HighlightRowBasedOnDates unticks rows it colours yellow or orange. Callers
		/// set it around a read or highlight pass and clear it afterwards.
		/// </summary>
		private bool bDeselectOutOfRangeRecords=false;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.CheckBox chkIncludeNonZeroDocumentNumbers;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.RadioButton rdoAllUnselected;
		private System.Windows.Forms.RadioButton rdoAllSelected;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label lblBefore;
		private System.Windows.Forms.Label lblOrange;
		private System.Windows.Forms.Label lblMoreThan;
		private System.Windows.Forms.NumericUpDown numericUpDownBefore;
		private System.Windows.Forms.Label lblMoreThan2;
		private System.Windows.Forms.NumericUpDown numericUpDownAfter;
		private System.Windows.Forms.Label labelAfter;
		private System.Windows.Forms.Label lblYellow;
		private System.Windows.Forms.Button btnShowHighlights;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Label lblYellow2;
		private System.Windows.Forms.Label lblOrange2;
		private System.Windows.Forms.CheckBox chkBankClearedTooLate;
		private System.Windows.Forms.CheckBox chkBankClearedTooEarly;
		private ReportDataSet reportDataSet1;
		private System.Windows.Forms.Label lblWithinRange;
		private System.Windows.Forms.CheckBox chkWithinRange;
		private System.Windows.Forms.Button btnRefresh;
		private System.Windows.Forms.ComboBox cmbShowSelected;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private Label labelABSMatch;
		private CheckBox chkABS;
		private Label labelVariance;
		private NumericUpDown numericVariance;
		/// <summary>
		/// frmPrint receives this grid control itself rather than a copy of its rows. The setter
		/// replaces only the field reference, not the control placed on the form.
		/// </summary>
		public Infragistics.Win.UltraWinGrid.UltraGrid PrintGrid
		{
			get{ return ultraGrid1;}
			set{ ultraGrid1 = value;}
		}

		/// <summary>
		/// Must be set before the form loads, because Load reads both the date range and the rows
		/// for this ID. The setter also fills the read-only text box.
		/// </summary>
		public string CheckBookID 
		{
			get{ return m_CheckBookID;}
			set
			{	
				m_CheckBookID = value;
				txtCheckBookID.Text = value;
			}
		}

		public DateTime CMCutOffDate
		{
			get { return m_CMCutOffDate;}
			set {m_CMCutOffDate= value;}
		}
		public DateTime BKCutOffDate
		{
			get { return this.m_BKCutOffDate;}
			set {this.m_BKCutOffDate = value;}
		}

		/// <summary>
		/// Passed only to the select procedure; neither update call receives it.
		/// </summary>
		public DateTime LastStatementDate
		{
			get { return m_LastBankRecDate;}
			set { m_LastBankRecDate = value;}
		}
		/// <summary>
		/// The field is written before the checkbox, so the CheckedChanged handler finds no
		/// difference and skips its reload.
		/// </summary>
		public bool IncludeNonZeroDocumentNumbers
		{
			get{return m_IncludeNonZeroDocumentNumbers;}
			set
			{
				m_IncludeNonZeroDocumentNumbers = value;
				chkIncludeNonZeroDocumentNumbers.Checked = value;
			}
		}
		/// <summary>
		/// "C" selects check captions. Any other value is treated as deposits.
		/// </summary>
		public string Type
		{
			get { return m_Type;}
			// Example: "C" sets the title to "Preview Update Check #(s)", and "D" or an empty
			// string gives "Preview Update Deposit #(s)".
			set { m_Type=value;
				  m_Caption = (value=="C"? "Check #(s)":"Deposit #(s)");
					this.Text = "Preview Update " + m_Caption;
					btnUpdate.Text = "Update " + m_Caption;
				}
		}

		
		/// <summary>
		/// CheckBookID, Type and IncludeNonZeroDocumentNumbers write to controls, so they can only
		/// be set after this constructor has run InitializeComponent.
		/// </summary>
		public frmUpdateCheckDepositNumber()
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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("BANK_REC_UPDATE_DEPOSITNO__SP", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Selected");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CMTrxNum");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GLPOSTDATE");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TRXAMNT");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECK_CLEARED_AMOUNT");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECK_NUMBER");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DATE_DIF");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECK_NUMBER_USER_INPUT");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECK_CLEARED_DATE");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECKCOUNT");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PAYERPAYEE");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DSCRIPTN");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID_KEY");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MERCHANT_ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LOCATION");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CM_MERCHANT_ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CM_LOCATION");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CC_DESCRIPTION");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TRANSACTION_DESCRIPTION", 0);
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.reconcileDataSet1 = new BankRec.ReconcileDataSet();
            this.btnHelp = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkIncludeNonZeroDocumentNumbers = new System.Windows.Forms.CheckBox();
            this.txtCheckBookID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rdoAllUnselected = new System.Windows.Forms.RadioButton();
            this.rdoAllSelected = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.labelABSMatch = new System.Windows.Forms.Label();
            this.chkABS = new System.Windows.Forms.CheckBox();
            this.btnShowHighlights = new System.Windows.Forms.Button();
            this.lblMoreThan2 = new System.Windows.Forms.Label();
            this.numericUpDownAfter = new System.Windows.Forms.NumericUpDown();
            this.labelAfter = new System.Windows.Forms.Label();
            this.lblYellow = new System.Windows.Forms.Label();
            this.lblMoreThan = new System.Windows.Forms.Label();
            this.numericUpDownBefore = new System.Windows.Forms.NumericUpDown();
            this.lblBefore = new System.Windows.Forms.Label();
            this.lblOrange = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.cmbShowSelected = new System.Windows.Forms.ComboBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.chkWithinRange = new System.Windows.Forms.CheckBox();
            this.lblWithinRange = new System.Windows.Forms.Label();
            this.chkBankClearedTooLate = new System.Windows.Forms.CheckBox();
            this.chkBankClearedTooEarly = new System.Windows.Forms.CheckBox();
            this.lblYellow2 = new System.Windows.Forms.Label();
            this.lblOrange2 = new System.Windows.Forms.Label();
            this.reportDataSet1 = new BankRec.ReportDataSet();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.numericVariance = new System.Windows.Forms.NumericUpDown();
            this.labelVariance = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reconcileDataSet1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAfter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBefore)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericVariance)).BeginInit();
            this.SuspendLayout();
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
            this.btnPrint.Enabled = false;
            this.btnPrint.Location = new System.Drawing.Point(104, 501);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 6;
            this.btnPrint.Text = "&Print";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdate.Enabled = false;
            this.btnUpdate.Location = new System.Drawing.Point(280, 499);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(322, 23);
            this.btnUpdate.TabIndex = 7;
            this.btnUpdate.Text = "&Update ";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(754, 499);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "&Close";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.ultraGrid1);
            this.groupBox2.Location = new System.Drawing.Point(4, 94);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(992, 394);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            // 
            // ultraGrid1
            // 
            this.ultraGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGrid1.Cursor = System.Windows.Forms.Cursors.Default;
            this.ultraGrid1.DataSource = this.reconcileDataSet1.BANK_REC_UPDATE_DEPOSITNO__SP;
            ultraGridBand1.AddButtonCaption = "BANK_REC_DESC_CODE_MAPPING_SELECT";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn1.Width = 48;
            ultraGridColumn2.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn2.AutoEdit = false;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance1.TextVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn2.CellAppearance = appearance1;
            ultraGridColumn2.Header.Caption = "Doc #";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 116;
            ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance2.TextVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn3.CellAppearance = appearance2;
            ultraGridColumn3.Header.Caption = "GL Post Date";
            ultraGridColumn3.Header.VisiblePosition = 8;
            ultraGridColumn4.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn4.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn4.AutoEdit = false;
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance3.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance3.TextVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn4.CellAppearance = appearance3;
            ultraGridColumn4.Format = "C";
            ultraGridColumn4.Header.Caption = "Amount";
            ultraGridColumn4.Header.VisiblePosition = 4;
            ultraGridColumn4.Width = 66;
            ultraGridColumn5.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn5.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn5.AutoEdit = false;
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance4.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance4.TextVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn5.CellAppearance = appearance4;
            ultraGridColumn5.Format = "C";
            ultraGridColumn5.Header.Caption = "Bank Cleared Amount";
            ultraGridColumn5.Header.VisiblePosition = 12;
            ultraGridColumn5.Width = 144;
            ultraGridColumn6.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn6.AutoEdit = false;
            ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance5.TextVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn6.CellAppearance = appearance5;
            ultraGridColumn6.Header.Caption = "Bank Doc #";
            ultraGridColumn6.Header.VisiblePosition = 11;
            ultraGridColumn6.Width = 103;
            ultraGridColumn7.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance6.TextHAlign = Infragistics.Win.HAlign.Center;
            ultraGridColumn7.CellAppearance = appearance6;
            ultraGridColumn7.Header.Caption = "Date <>";
            ultraGridColumn7.Header.VisiblePosition = 10;
            ultraGridColumn7.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridColumn7.Width = 49;
            ultraGridColumn8.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn8.AutoEdit = false;
            ultraGridColumn8.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance7.TextVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn8.CellAppearance = appearance7;
            ultraGridColumn8.Header.Caption = "Doc # User Input";
            ultraGridColumn8.Header.VisiblePosition = 15;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn9.AutoEdit = false;
            ultraGridColumn9.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance8.TextVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn9.CellAppearance = appearance8;
            ultraGridColumn9.Header.Caption = "Bank Cleared Date";
            ultraGridColumn9.Header.VisiblePosition = 13;
            ultraGridColumn9.Width = 104;
            ultraGridColumn10.AutoEdit = false;
            ultraGridColumn10.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            ultraGridColumn10.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance9.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance9.TextVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn10.CellAppearance = appearance9;
            ultraGridColumn10.Header.Caption = "";
            ultraGridColumn10.Header.VisiblePosition = 9;
            ultraGridColumn10.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridColumn10.Width = 49;
            ultraGridColumn11.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            appearance10.TextVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn11.CellAppearance = appearance10;
            ultraGridColumn11.Header.Caption = "Payer / Payee";
            ultraGridColumn11.Header.VisiblePosition = 5;
            ultraGridColumn12.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            appearance11.TextVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn12.CellAppearance = appearance11;
            ultraGridColumn12.Header.Caption = "CM Description";
            ultraGridColumn12.Header.VisiblePosition = 6;
            ultraGridColumn13.Header.VisiblePosition = 16;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn14.Header.Caption = "Merchant ID";
            ultraGridColumn14.Header.VisiblePosition = 17;
            ultraGridColumn15.Header.Caption = "Location";
            ultraGridColumn15.Header.VisiblePosition = 18;
            ultraGridColumn16.Header.Caption = "CM Merchant ID";
            ultraGridColumn16.Header.VisiblePosition = 2;
            ultraGridColumn17.Header.Caption = "CM Location";
            ultraGridColumn17.Header.VisiblePosition = 3;
            ultraGridColumn18.Header.Caption = "Transaction Type";
            ultraGridColumn18.Header.VisiblePosition = 7;
            ultraGridColumn19.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            appearance12.TextVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn19.CellAppearance = appearance12;
            ultraGridColumn19.Header.Caption = "Description";
            ultraGridColumn19.Header.VisiblePosition = 14;
            ultraGridColumn19.Width = 200;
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
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19});
            this.ultraGrid1.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraGrid1.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraGrid1.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.AppearancesOnly;
            this.ultraGrid1.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.SiblingRowsOnly;
            this.ultraGrid1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGrid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGrid1.Location = new System.Drawing.Point(8, 19);
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.Size = new System.Drawing.Size(976, 369);
            this.ultraGrid1.TabIndex = 0;
            this.ultraGrid1.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ultraGrid1_InitializeRow);
            this.ultraGrid1.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGrid1_ClickCellButton);
            // 
            // reconcileDataSet1
            // 
            this.reconcileDataSet1.DataSetName = "ReconcileDataSet";
            this.reconcileDataSet1.Locale = new System.Globalization.CultureInfo("en-US");
            this.reconcileDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
            this.btnHelp.Font = new System.Drawing.Font("Arial Black", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelp.ForeColor = System.Drawing.Color.RoyalBlue;
            this.btnHelp.Location = new System.Drawing.Point(4, 501);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(26, 24);
            this.btnHelp.TabIndex = 5;
            this.btnHelp.Text = "?";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkIncludeNonZeroDocumentNumbers);
            this.groupBox1.Controls.Add(this.txtCheckBookID);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(4, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(308, 51);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // chkIncludeNonZeroDocumentNumbers
            // 
            this.chkIncludeNonZeroDocumentNumbers.AutoSize = true;
            this.chkIncludeNonZeroDocumentNumbers.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkIncludeNonZeroDocumentNumbers.Location = new System.Drawing.Point(579, 19);
            this.chkIncludeNonZeroDocumentNumbers.Name = "chkIncludeNonZeroDocumentNumbers";
            this.chkIncludeNonZeroDocumentNumbers.Size = new System.Drawing.Size(206, 17);
            this.chkIncludeNonZeroDocumentNumbers.TabIndex = 2;
            this.chkIncludeNonZeroDocumentNumbers.Text = "Include Non-Zero Document Numbers";
            this.chkIncludeNonZeroDocumentNumbers.UseVisualStyleBackColor = true;
            this.chkIncludeNonZeroDocumentNumbers.Visible = false;
            this.chkIncludeNonZeroDocumentNumbers.CheckedChanged += new System.EventHandler(this.chkIncludeNonZeroDocumentNumbers_CheckedChanged);
            // 
            // txtCheckBookID
            // 
            this.txtCheckBookID.BackColor = System.Drawing.SystemColors.Menu;
            this.txtCheckBookID.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCheckBookID.Location = new System.Drawing.Point(112, 16);
            this.txtCheckBookID.Name = "txtCheckBookID";
            this.txtCheckBookID.ReadOnly = true;
            this.txtCheckBookID.Size = new System.Drawing.Size(179, 20);
            this.txtCheckBookID.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Check Book ID";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rdoAllUnselected);
            this.groupBox3.Controls.Add(this.rdoAllSelected);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Location = new System.Drawing.Point(4, 50);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(308, 45);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            // 
            // rdoAllUnselected
            // 
            this.rdoAllUnselected.AutoSize = true;
            this.rdoAllUnselected.Location = new System.Drawing.Point(212, 16);
            this.rdoAllUnselected.Name = "rdoAllUnselected";
            this.rdoAllUnselected.Size = new System.Drawing.Size(79, 17);
            this.rdoAllUnselected.TabIndex = 2;
            this.rdoAllUnselected.Text = "U&nselected";
            this.rdoAllUnselected.UseVisualStyleBackColor = true;
            this.rdoAllUnselected.CheckedChanged += new System.EventHandler(this.rdoAllSelected_CheckedChanged);
            // 
            // rdoAllSelected
            // 
            this.rdoAllSelected.AutoSize = true;
            this.rdoAllSelected.Checked = true;
            this.rdoAllSelected.Location = new System.Drawing.Point(129, 16);
            this.rdoAllSelected.Name = "rdoAllSelected";
            this.rdoAllSelected.Size = new System.Drawing.Size(67, 17);
            this.rdoAllSelected.TabIndex = 1;
            this.rdoAllSelected.TabStop = true;
            this.rdoAllSelected.Text = "Se&lected";
            this.rdoAllSelected.UseVisualStyleBackColor = true;
            this.rdoAllSelected.CheckedChanged += new System.EventHandler(this.rdoAllSelected_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(103, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Mark All Records As";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBar1,
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 532);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1000, 22);
            this.statusStrip1.TabIndex = 9;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.ForeColor = System.Drawing.Color.Crimson;
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(500, 16);
            this.toolStripProgressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.labelVariance);
            this.groupBox4.Controls.Add(this.numericVariance);
            this.groupBox4.Controls.Add(this.labelABSMatch);
            this.groupBox4.Controls.Add(this.chkABS);
            this.groupBox4.Controls.Add(this.btnShowHighlights);
            this.groupBox4.Controls.Add(this.lblMoreThan2);
            this.groupBox4.Controls.Add(this.numericUpDownAfter);
            this.groupBox4.Controls.Add(this.labelAfter);
            this.groupBox4.Controls.Add(this.lblYellow);
            this.groupBox4.Controls.Add(this.lblMoreThan);
            this.groupBox4.Controls.Add(this.numericUpDownBefore);
            this.groupBox4.Controls.Add(this.lblBefore);
            this.groupBox4.Controls.Add(this.lblOrange);
            this.groupBox4.Location = new System.Drawing.Point(313, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(470, 95);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Flag Items Where Bank Cleared Date Is";
            // 
            // labelABSMatch
            // 
            this.labelABSMatch.AutoSize = true;
            this.labelABSMatch.Location = new System.Drawing.Point(332, 25);
            this.labelABSMatch.Name = "labelABSMatch";
            this.labelABSMatch.Size = new System.Drawing.Size(61, 13);
            this.labelABSMatch.TabIndex = 10;
            this.labelABSMatch.Text = "ABS Match";
            // 
            // chkABS
            // 
            this.chkABS.AutoSize = true;
            this.chkABS.Location = new System.Drawing.Point(302, 27);
            this.chkABS.Name = "chkABS";
            this.chkABS.Size = new System.Drawing.Size(15, 14);
            this.chkABS.TabIndex = 9;
            this.chkABS.UseVisualStyleBackColor = true;
            this.chkABS.CheckedChanged += new System.EventHandler(this.chkABS_CheckedChanged);
            // 
            // btnShowHighlights
            // 
            this.btnShowHighlights.Location = new System.Drawing.Point(399, 18);
            this.btnShowHighlights.Name = "btnShowHighlights";
            this.btnShowHighlights.Size = new System.Drawing.Size(53, 23);
            this.btnShowHighlights.TabIndex = 8;
            this.btnShowHighlights.Text = "S&how";
            this.btnShowHighlights.UseVisualStyleBackColor = true;
            this.btnShowHighlights.Click += new System.EventHandler(this.btnShowHighlights_Click);
            // 
            // lblMoreThan2
            // 
            this.lblMoreThan2.AutoSize = true;
            this.lblMoreThan2.Location = new System.Drawing.Point(36, 63);
            this.lblMoreThan2.Name = "lblMoreThan2";
            this.lblMoreThan2.Size = new System.Drawing.Size(59, 13);
            this.lblMoreThan2.TabIndex = 5;
            this.lblMoreThan2.Text = "More Than";
            // 
            // numericUpDownAfter
            // 
            this.numericUpDownAfter.Location = new System.Drawing.Point(98, 61);
            this.numericUpDownAfter.Name = "numericUpDownAfter";
            this.numericUpDownAfter.Size = new System.Drawing.Size(53, 20);
            this.numericUpDownAfter.TabIndex = 6;
            this.numericUpDownAfter.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDownAfter.ValueChanged += new System.EventHandler(this.numericUpDownAfter_ValueChanged);
            // 
            // labelAfter
            // 
            this.labelAfter.AutoSize = true;
            this.labelAfter.Location = new System.Drawing.Point(154, 63);
            this.labelAfter.Name = "labelAfter";
            this.labelAfter.Size = new System.Drawing.Size(123, 13);
            this.labelAfter.TabIndex = 7;
            this.labelAfter.Text = "Days After GL Post Date";
            // 
            // lblYellow
            // 
            this.lblYellow.BackColor = System.Drawing.Color.Yellow;
            this.lblYellow.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblYellow.Location = new System.Drawing.Point(6, 58);
            this.lblYellow.Name = "lblYellow";
            this.lblYellow.Size = new System.Drawing.Size(26, 24);
            this.lblYellow.TabIndex = 4;
            // 
            // lblMoreThan
            // 
            this.lblMoreThan.AutoSize = true;
            this.lblMoreThan.Location = new System.Drawing.Point(36, 22);
            this.lblMoreThan.Name = "lblMoreThan";
            this.lblMoreThan.Size = new System.Drawing.Size(59, 13);
            this.lblMoreThan.TabIndex = 1;
            this.lblMoreThan.Text = "More Than";
            // 
            // numericUpDownBefore
            // 
            this.numericUpDownBefore.Location = new System.Drawing.Point(98, 20);
            this.numericUpDownBefore.Name = "numericUpDownBefore";
            this.numericUpDownBefore.Size = new System.Drawing.Size(53, 20);
            this.numericUpDownBefore.TabIndex = 2;
            this.numericUpDownBefore.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDownBefore.ValueChanged += new System.EventHandler(this.numericUpDownBefore_ValueChanged);
            // 
            // lblBefore
            // 
            this.lblBefore.AutoSize = true;
            this.lblBefore.Location = new System.Drawing.Point(154, 22);
            this.lblBefore.Name = "lblBefore";
            this.lblBefore.Size = new System.Drawing.Size(132, 13);
            this.lblBefore.TabIndex = 3;
            this.lblBefore.Text = "Days Before GL Post Date";
            // 
            // lblOrange
            // 
            this.lblOrange.BackColor = System.Drawing.Color.Orange;
            this.lblOrange.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblOrange.Location = new System.Drawing.Point(6, 17);
            this.lblOrange.Name = "lblOrange";
            this.lblOrange.Size = new System.Drawing.Size(26, 24);
            this.lblOrange.TabIndex = 0;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.cmbShowSelected);
            this.groupBox5.Controls.Add(this.btnRefresh);
            this.groupBox5.Controls.Add(this.chkWithinRange);
            this.groupBox5.Controls.Add(this.lblWithinRange);
            this.groupBox5.Controls.Add(this.chkBankClearedTooLate);
            this.groupBox5.Controls.Add(this.chkBankClearedTooEarly);
            this.groupBox5.Controls.Add(this.lblYellow2);
            this.groupBox5.Controls.Add(this.lblOrange2);
            this.groupBox5.Location = new System.Drawing.Point(784, 0);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(210, 95);
            this.groupBox5.TabIndex = 2;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Display Records";
            // 
            // cmbShowSelected
            // 
            this.cmbShowSelected.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShowSelected.FormattingEnabled = true;
            this.cmbShowSelected.Items.AddRange(new object[] {
            "Selected and Unselected",
            "Selected Only",
            "Unselected Only"});
            this.cmbShowSelected.Location = new System.Drawing.Point(77, 61);
            this.cmbShowSelected.Name = "cmbShowSelected";
            this.cmbShowSelected.Size = new System.Drawing.Size(131, 21);
            this.cmbShowSelected.TabIndex = 6;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(143, 21);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(61, 23);
            this.btnRefresh.TabIndex = 7;
            this.btnRefresh.Text = "&Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // chkWithinRange
            // 
            this.chkWithinRange.AutoSize = true;
            this.chkWithinRange.Checked = true;
            this.chkWithinRange.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkWithinRange.Location = new System.Drawing.Point(78, 25);
            this.chkWithinRange.Name = "chkWithinRange";
            this.chkWithinRange.Size = new System.Drawing.Size(15, 14);
            this.chkWithinRange.TabIndex = 4;
            this.chkWithinRange.UseVisualStyleBackColor = true;
            // 
            // lblWithinRange
            // 
            this.lblWithinRange.BackColor = System.Drawing.Color.White;
            this.lblWithinRange.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblWithinRange.Location = new System.Drawing.Point(104, 17);
            this.lblWithinRange.Name = "lblWithinRange";
            this.lblWithinRange.Size = new System.Drawing.Size(26, 24);
            this.lblWithinRange.TabIndex = 5;
            // 
            // chkBankClearedTooLate
            // 
            this.chkBankClearedTooLate.AutoSize = true;
            this.chkBankClearedTooLate.Checked = true;
            this.chkBankClearedTooLate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBankClearedTooLate.Location = new System.Drawing.Point(7, 66);
            this.chkBankClearedTooLate.Name = "chkBankClearedTooLate";
            this.chkBankClearedTooLate.Size = new System.Drawing.Size(15, 14);
            this.chkBankClearedTooLate.TabIndex = 2;
            this.chkBankClearedTooLate.UseVisualStyleBackColor = true;
            // 
            // chkBankClearedTooEarly
            // 
            this.chkBankClearedTooEarly.AutoSize = true;
            this.chkBankClearedTooEarly.Checked = true;
            this.chkBankClearedTooEarly.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBankClearedTooEarly.Location = new System.Drawing.Point(7, 25);
            this.chkBankClearedTooEarly.Name = "chkBankClearedTooEarly";
            this.chkBankClearedTooEarly.Size = new System.Drawing.Size(15, 14);
            this.chkBankClearedTooEarly.TabIndex = 0;
            this.chkBankClearedTooEarly.UseVisualStyleBackColor = true;
            // 
            // lblYellow2
            // 
            this.lblYellow2.BackColor = System.Drawing.Color.Yellow;
            this.lblYellow2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblYellow2.Location = new System.Drawing.Point(33, 58);
            this.lblYellow2.Name = "lblYellow2";
            this.lblYellow2.Size = new System.Drawing.Size(26, 24);
            this.lblYellow2.TabIndex = 3;
            // 
            // lblOrange2
            // 
            this.lblOrange2.BackColor = System.Drawing.Color.Orange;
            this.lblOrange2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblOrange2.Location = new System.Drawing.Point(33, 17);
            this.lblOrange2.Name = "lblOrange2";
            this.lblOrange2.Size = new System.Drawing.Size(26, 24);
            this.lblOrange2.TabIndex = 1;
            // 
            // reportDataSet1
            // 
            this.reportDataSet1.DataSetName = "ReportDataSet";
            this.reportDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            this.contextMenuStrip1.Text = "Find matching items";
            // 
            // numericVariance
            // 
            this.numericVariance.Location = new System.Drawing.Point(302, 60);
            this.numericVariance.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericVariance.Name = "numericVariance";
            this.numericVariance.Size = new System.Drawing.Size(61, 20);
            this.numericVariance.TabIndex = 11;
            this.numericVariance.ValueChanged += new System.EventHandler(this.numericVariance_ValueChanged);
            // 
            // labelVariance
            // 
            this.labelVariance.AutoSize = true;
            this.labelVariance.Location = new System.Drawing.Point(369, 66);
            this.labelVariance.Name = "labelVariance";
            this.labelVariance.Size = new System.Drawing.Size(89, 13);
            this.labelVariance.TabIndex = 12;
            this.labelVariance.Text = "Allowed Variance";
            // 
            // frmUpdateCheckDepositNumber
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(1000, 554);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.HelpButton = true;
            this.Name = "frmUpdateCheckDepositNumber";
            this.Text = "Update Check Deposit Number";
            this.Load += new System.EventHandler(this.frmUpdateCheckDepositNumber_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmUpdateCheckDepositNumber_HelpRequested);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reconcileDataSet1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAfter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBefore)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericVariance)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Despite its name this runs on the calling thread, since LoadData invokes it directly,
		/// and it touches controls through thisPtr. The buttons are disabled while the data is
		/// read, then Update and Print are enabled only when rows came back.
		/// </summary>
		private void ReadChecksDepositsThread(object thisPtr)
		{
			// The one-argument overload targets this form rather than thisPtr.
			EnableDisableButtons(false);
			// Turned on so that rows coloured yellow or orange by InitializeRow during this read
			// are unticked.
			bDeselectOutOfRangeRecords = true;
			ReadChecksDeposits(((frmUpdateCheckDepositNumber)thisPtr).CheckBookID,
				((frmUpdateCheckDepositNumber)thisPtr).CMCutOffDate,
				((frmUpdateCheckDepositNumber)thisPtr).BKCutOffDate,
				((frmUpdateCheckDepositNumber)thisPtr).Type,
				((frmUpdateCheckDepositNumber)thisPtr).reconcileDataSet1,
				thisPtr);
			bDeselectOutOfRangeRecords = false;
			// Re-enables every control first; the next two lines then switch Update and Print off
			// again when the grid is empty.
			EnableDisableButtons(thisPtr, true);
			((frmUpdateCheckDepositNumber)thisPtr).btnUpdate.Enabled = ((frmUpdateCheckDepositNumber)thisPtr).ultraGrid1.Rows.Count>0;
			((frmUpdateCheckDepositNumber)thisPtr).btnPrint.Enabled = ((frmUpdateCheckDepositNumber)thisPtr).ultraGrid1.Rows.Count>0;					  
		}

		/// <summary>
		/// The grid is bound to a table in dsDataSet, so filling it raises InitializeRow for each
		/// row, and that event applies the highlighting. The ABS checkbox and variance values are
		/// read from this form, not from thisPtr.
		/// </summary>
		private void ReadChecksDeposits(string CheckBookID, DateTime CMCutOffDate, DateTime BKCutOffDate, string Type, ReconcileDataSet dsDataSet, object thisPtr)
		{
			bool bError = false;
			string strError="";
			// Clearing first means a failed read leaves an empty grid rather than stale rows.
			dsDataSet.Clear();
			try
			{
				((frmUpdateCheckDepositNumber)thisPtr).Cursor = Cursors.WaitCursor;
				((frmUpdateCheckDepositNumber)thisPtr).ultraGrid1.Cursor = Cursors.WaitCursor;
				((frmUpdateCheckDepositNumber)thisPtr).data.BANK_REC_UPDATE_DEPOSITNO_SP_SELECT(CheckBookID, CMCutOffDate, BKCutOffDate, Type, this.IncludeNonZeroDocumentNumbers,this.LastStatementDate,dsDataSet,chkABS.Checked,numericVariance.Value);
					
			}
			catch(SqlException er)
			{
				bError = true;
				strError = er.Message;
			}
			catch(Exception er)
			{
				bError = true;
				strError = er.Message;
			}
			finally
			{
				if(bError)
				{
					// Errors are shown here and not rethrown, so callers continue as if the read
					// succeeded, with an empty dataset.
					MessageBox.Show("Error reading " + m_Caption + " information:  " + strError, ConfigValues.AppSignature,MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				}
				((frmUpdateCheckDepositNumber)thisPtr).ultraGrid1.Cursor = Cursors.Default;;
				((frmUpdateCheckDepositNumber)thisPtr).Cursor = Cursors.Default;
			}
			
		}

		private void EnableDisableButtons(bool bEnable)
		{
			EnableDisableButtons(this,bEnable);
		}

		/// <summary>
		/// btnCancel, btnRefresh, chkABS, numericVariance and the non-zero checkbox are not in this
		/// list, so they stay enabled while buttons are disabled.
		/// </summary>
		private void EnableDisableButtons(object thisPtr,bool bEnable)
		{
			((frmUpdateCheckDepositNumber)thisPtr).btnPrint.Enabled = bEnable;
			((frmUpdateCheckDepositNumber)thisPtr).btnHelp.Enabled = bEnable;
			((frmUpdateCheckDepositNumber)thisPtr).btnUpdate.Enabled = bEnable;
			((frmUpdateCheckDepositNumber)thisPtr).rdoAllSelected.Enabled = bEnable;
			((frmUpdateCheckDepositNumber)thisPtr).rdoAllUnselected.Enabled = bEnable;
			((frmUpdateCheckDepositNumber)thisPtr).btnShowHighlights.Enabled = bEnable;
			((frmUpdateCheckDepositNumber)thisPtr).numericUpDownAfter.Enabled = bEnable;
			((frmUpdateCheckDepositNumber)thisPtr).numericUpDownBefore.Enabled = bEnable;
			((frmUpdateCheckDepositNumber)thisPtr).chkBankClearedTooEarly.Enabled = bEnable;
			((frmUpdateCheckDepositNumber)thisPtr).chkBankClearedTooLate.Enabled = bEnable;
			((frmUpdateCheckDepositNumber)thisPtr).chkWithinRange.Enabled = bEnable;			
			((frmUpdateCheckDepositNumber)thisPtr).cmbShowSelected.Enabled = bEnable;
		}

		/// <summary>
		/// The value goes through ToString, so a DBNull cell gives an empty string and
		/// Convert.ToBoolean throws FormatException. AllRecordsSelected catches that exception.
		/// </summary>
		private bool IsRowSelected(UltraGridRow row)
		{
			bool ret = Convert.ToBoolean(row.Cells["Selected"].Value.ToString());
			return ret;
		}

		/// <summary>
		/// Returns false on the first unticked row, or on a Selected value that does not parse as a
		/// boolean. An empty grid counts as all selected.
		/// </summary>
		private bool AllRecordsSelected()
		{
			bool ret = true;
			bool bSelected;
			int index = 0;
			while (ret && index < ultraGrid1.Rows.Count)
			{
				try
				{
					bSelected = IsRowSelected(ultraGrid1.Rows[index]);
					if (!bSelected)
					{
						ret = false;
					}
				}
				catch (System.FormatException)
				{
					ret = false;
				}
				index++;
			}
			return ret;
		}

		/// <summary>
		/// Asks for confirmation first, and answering No changes nothing except the progress reset
		/// in finally. Exceptions other than InvalidOperationException and SqlException reach the
		/// click handler after finally runs.
		/// </summary>
		private void UpdateChecksDeposits(string CheckBookID, DateTime CMCutOffDate, DateTime BKCutOffDate, string Type)
		{
			bool bError = false;
			string strError = "";
			bool bAllRecordsSelected = false;
			try
			{					
				if (MessageBox.Show("Do you want to update " + m_Caption + "?",ConfigValues.AppSignature,MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
				{
					// When every row is ticked, one bulk stored-procedure call updates the whole
					// checkbook range. Otherwise each ticked row is written individually by its
					// ID_KEY.
					bAllRecordsSelected = AllRecordsSelected();
					int count = CountSelected();
					// Maximum is set before any Value so later writes stay in range. For 7 rows
					// the bulk path sets Value to 3 (7/2 in integer division) and then to 7.
					this.toolStripProgressBar1.Maximum = count;
					
					if (bAllRecordsSelected)
					{
						// The bulk call reports no progress, so the bar is set to half before the
						// call and to full after it.
						toolStripProgressBar1.Value = count/2;
						// The count in the message comes from the procedure and is shown as it is,
						// so it can differ from the grid count used for the bar.
						int updatedcount = this.data.BANK_REC_UPDATE_DEPOSITNO_SP(CheckBookID,
							CMCutOffDate, BKCutOffDate, Type, this.IncludeNonZeroDocumentNumbers, false,chkABS.Checked,numericVariance.Value);
						toolStripProgressBar1.Value = count;
							MessageBox.Show((updatedcount +" " + m_Caption + " updated successfully."),ConfigValues.AppSignature,MessageBoxButtons.OK);
						// Captured before the reread so the same choice can be reapplied to the
						// reloaded rows.
						bool RecordsSelected = rdoAllSelected.Checked;
						// Rereading with deselection on unticks out-of-range rows again, so
						// SelectUnselectAllRecords then restores the radio-button choice only for
						// rows within range.
						bDeselectOutOfRangeRecords = true;
						ReadChecksDeposits(this.CheckBookID,
								this.CMCutOffDate,
								this.BKCutOffDate,
								this.Type,
								this.reconcileDataSet1,
								this);					
						SelectUnselectAllRecords(RecordsSelected);					
						bDeselectOutOfRangeRecords = false;
					}
					else
					{
						// Called directly on this thread. It reloads the grid in its own finally
						// block, so nothing follows it here.
						UpdateIndividualRecords(this);
					}
				}					
			}
			catch(InvalidOperationException er)
			{
				bError = true;
				strError = er.Message;
			}
			catch(SqlException er2)
			{
				bError = true;
				strError = er2.Message;
			}		
			finally
			{
				if (bError)
				{
					MessageBox.Show("Error updating " + m_Caption + ":  " + strError,ConfigValues.AppSignature,MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
					
				}
				// This reset runs after a No answer and after an error as well.
				this.toolStripProgressBar1.Value = 0;
			}
		}

		/// <summary>
		/// With "Selected" checked this counts every row, hidden or not. Otherwise it counts ticked
		/// rows, and is used only as the progress maximum.
		/// </summary>
		private int CountSelected()
		{
			int ret = 0;
			if (rdoAllSelected.Checked)
			{
				ret = ultraGrid1.Rows.Count;				
			}
			else
			{
				for (int index = 0; index < ultraGrid1.Rows.Count; index++)
				{
					// Converts the raw cell value, so a DBNull cell makes Convert.ToBoolean throw
					// InvalidCastException.
					if (Convert.ToBoolean(ultraGrid1.Rows[index].Cells["Selected"].Value) == true)
					{
						ret++;
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// Takes the form as an object so it can run as a thread start. Every call shown passes the
		/// form itself. Any FormatException or SqlException stops the loop, and rows already
		/// written are not undone.
		/// </summary>
		private void UpdateIndividualRecords(object thisPtr)
		{
			bool bRollback = false;
			bool bSelected = false;
			string strCmTrxNum;
			int intID;
			object objTemp;
			int counter = 0;			
			SqlConnection conn = null;
			// trans is never assigned, so null is passed to each per-row call and the
			// commit/rollback block below never runs.
			SqlTransaction trans = null;
			try
			{
				EnableDisableButtons(thisPtr, false);				
				// One connection is obtained for the whole loop and passed to every per-row call;
				// finally closes it.
				conn = DatabaseInterface.GetGPCompanyConnection();						
						
				for (int row = 0; row < ((frmUpdateCheckDepositNumber)thisPtr).ultraGrid1.Rows.Count; row++)
				{
					// This flag is set from btnCancel_Click. The bar maximum shrinks to the number
					// done so far, so the bar ends full.
					if (bCancelUpdateIndividualRecords) 
					{
						((frmUpdateCheckDepositNumber)thisPtr).toolStripProgressBar1.Maximum = counter;
						break;
					}
					objTemp = ((frmUpdateCheckDepositNumber)thisPtr).ultraGrid1.Rows[row].Cells["Selected"].Value;
					bSelected = Convert.ToBoolean(objTemp);						
					if (bSelected)
					{
						// Both values are trimmed before use. ID_KEY must parse as Int32, so a key
						// of " 42 " gives 42, while a non-numeric key raises FormatException.
						strCmTrxNum = ((frmUpdateCheckDepositNumber)thisPtr).ultraGrid1.Rows[row].Cells["CMTrxNum"].Value.ToString().Trim();
														
						objTemp = ((frmUpdateCheckDepositNumber)thisPtr).ultraGrid1.Rows[row].Cells["ID_KEY"].Value;
						intID = Int32.Parse(objTemp.ToString().Trim());
							
						((frmUpdateCheckDepositNumber)thisPtr).data.BANK_REC_UPDATE_INDIVIDUAL_DEPOSITNO_SP(conn, trans, strCmTrxNum,intID);	
						counter ++;
						// Updates the bar only every Step rows. The default ToolStripProgressBar
						// Step is 10.
						if (counter % ((frmUpdateCheckDepositNumber)thisPtr).toolStripProgressBar1.Step == 0)
						{
							((frmUpdateCheckDepositNumber)thisPtr).toolStripProgressBar1.Value = counter;
							// Sleep(0) gives up the rest of the current time slice to any other
							// ready thread.
							System.Threading.Thread.Sleep(0);
						}
					}
				}
				((frmUpdateCheckDepositNumber)thisPtr).toolStripProgressBar1.Maximum = counter;
				((frmUpdateCheckDepositNumber)thisPtr).toolStripProgressBar1.Value = counter;
				// The success message is shown before finally reloads the grid.
				MessageBox.Show((counter + " " + ((frmUpdateCheckDepositNumber)thisPtr).m_Caption + " updated successfully."),ConfigValues.AppSignature,MessageBoxButtons.OK);
				((frmUpdateCheckDepositNumber)thisPtr).toolStripProgressBar1.Value = 0;
			}													
			catch(FormatException er)
			{
				bRollback = true;
				MessageBox.Show("Error updating " + ((frmUpdateCheckDepositNumber)thisPtr).m_Caption + " (" + counter + " updated before the error):  " + er.Message,ConfigValues.AppSignature,MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			}
			catch(SqlException er2)
			{
				bRollback = true;
				MessageBox.Show("Error updating " + ((frmUpdateCheckDepositNumber)thisPtr).m_Caption + " (" + counter + " updated before the error):  " + er2.Message,ConfigValues.AppSignature,MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			}		
			finally
			{
				if (trans != null) 
				{ 
					if (bRollback) 
					{ 
						trans.Rollback(); 
					} 
					else 
					{ 
						trans.Commit(); 
					}
				}
				if (conn != null) {conn.Close();}
				// The finally block always reloads and reapplies the radio-button selection, even
				// after an error. The grid therefore shows fresh data whether or not every row was
				// written.
				bool RecordsSelected = ((frmUpdateCheckDepositNumber)thisPtr).rdoAllSelected.Checked;
				bDeselectOutOfRangeRecords = true;
				ReadChecksDeposits(this.CheckBookID,
					this.CMCutOffDate,
					this.BKCutOffDate,
					this.Type,
					this.reconcileDataSet1,
					this);					
				SelectUnselectAllRecords(RecordsSelected);			
				((frmUpdateCheckDepositNumber)thisPtr).btnCancel.Text = "&Close";				
				EnableDisableButtons(thisPtr, true);
				bDeselectOutOfRangeRecords=false;
			}			
		}

		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			// Clears the progress bar and status text left over from a previous action before the
			// print dialog opens.
			toolStripProgressBar1.Value = 0;
			this.toolStripStatusLabel1.Text = "";
			frmPrint prt = new frmPrint();
			prt.PrintGrid = this.PrintGrid;
			prt.ShowDialog();
				
		}

		/// <summary>
		/// The bar advances only for rows left visible and is then forced to full. For example, 10
		/// rows with 4 hidden reach 6 and then jump to 10.
		/// </summary>
		private void HighlightRowsBasedOnDates()
		{
			this.toolStripProgressBar1.Maximum = ultraGrid1.Rows.Count;
			this.toolStripProgressBar1.Value = 0;
			toolStripStatusLabel1.Text = "";
            this.Cursor = Cursors.WaitCursor;
			for (int row = 0; row < ultraGrid1.Rows.Count; row++)
			{
				if (HighlightRowBasedOnDates(ultraGrid1.Rows[row]))
				{toolStripProgressBar1.Value++;}
			}
			toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;
			this.toolStripStatusLabel1.Text = "Highlighting complete";
			this.Cursor = Cursors.Default;
			
		}

		/// <summary>
		/// Decides one row's visibility and colour. The Selected/Unselected filter is applied
		/// first; the date bands are applied only to rows that filter left visible. Returns true
		/// when the row stays visible, which the caller uses to advance the progress bar.
		/// </summary>
		private bool HighlightRowBasedOnDates(UltraGridRow row)
		{
			DateTime dtGLPostDate = DateTime.MinValue;
			DateTime dtBankClearedDate = DateTime.MinValue;
			TimeSpan Diff = new TimeSpan();
			bool highlightBankClearedTooEarly = chkBankClearedTooEarly.Checked;
			bool highlightBankClearedTooLate = chkBankClearedTooLate.Checked;
			bool highlightWithinRange = chkWithinRange.Checked;
			int iIndex = cmbShowSelected.SelectedIndex;
			// Index 0 ("Selected and Unselected") and -1 (nothing chosen) both leave the selection
			// filter off.
			bool showOnlySelected = cmbShowSelected.SelectedIndex==1;
			bool showOnlyUnselected = cmbShowSelected.SelectedIndex==2;
			try
			{
				// If either date fails to parse, it stays DateTime.MinValue, so the row skips all
				// date banding and keeps whatever colour it had before.
				dtGLPostDate = Convert.ToDateTime(row.Cells["GLPOSTDATE"].Value.ToString());
				dtBankClearedDate = Convert.ToDateTime(row.Cells["CHECK_CLEARED_DATE"].Value.ToString());
			}
			catch(FormatException)
			{}
			catch(ArgumentException)
			{}
			// Reset first so a row hidden by an earlier pass can reappear when the filters change.
			row.Hidden=false;
			if (showOnlySelected || showOnlyUnselected)
			{
				if (IsRowSelected(row))
				{
					row.Hidden = showOnlyUnselected;
				}else
				{
					row.Hidden=showOnlySelected;
				}
			}
			if (!row.Hidden)
			{
				if (dtGLPostDate != DateTime.MinValue && dtBankClearedDate != DateTime.MinValue)
				{
					// Diff.Days drops partial days, so 30 days and 20 hours counts as 30. With the
					// default limit of 30 that row is still within range.
					Decimal BankClearedTooLateDays = numericUpDownAfter.Value;
					Decimal BankClearedTooEarlyDays = numericUpDownBefore.Value;
						
					// Positive when the bank cleared after the GL post date. Example: posted on
					// the 1st, cleared on the 5th gives Diff.Days = 4; cleared 40 days after
					// posting with the "after" limit at 30 gives a yellow row.
					Diff = dtBankClearedDate - dtGLPostDate;
					// Strictly greater, so a difference equal to the limit still counts as within
					// range.
					if (Diff.Days > BankClearedTooLateDays)
					{
						if (!highlightBankClearedTooLate)
						{
							row.Hidden = true;
						}
						else
						{
							row.Appearance.BackColor = Color.Yellow;
							row.Appearance.BackColor2 = Color.Yellow;
							row.Hidden = false;
							// Out-of-range rows are unticked only while bDeselectOutOfRangeRecords
							// is set (load, Show, and after an update), not on every
							// InitializeRow.
							if (bDeselectOutOfRangeRecords)
								{ row.Cells["Selected"].Value = false;}
						}
					}
					else if (Diff.Days < -BankClearedTooEarlyDays)
					{
						// Example: with a before-limit of 30, posting on day 40 and clearing on
						// day 5 gives Diff.Days = -35, which is below -30, so the row turns
						// orange.
						if (!highlightBankClearedTooEarly)
						{
							row.Hidden = true;
						}
						else
						{
							row.Appearance.BackColor = Color.Orange;
							row.Appearance.BackColor2 = Color.Orange;
							row.Hidden = false;
							if (bDeselectOutOfRangeRecords)
							{row.Cells["Selected"].Value = false;}
						}
					}
					else
					{
						if (!highlightWithinRange)
						{
							row.Hidden = true;
						}
						else
						{
							// White also replaces a yellow or orange colour left from an earlier
							// pass. SelectUnselectAllRecords relies on that when it checks the
							// colours.
							row.Appearance.BackColor = Color.White;
							row.Appearance.BackColor2 = Color.White;
							row.Hidden = false;
						}
					}
				}
			}
			return (!row.Hidden);
		}
		/// <summary>
		/// Runs for each row as the grid binds, so date highlighting is applied during load. A
		/// non-zero CheckCount marks the row's count button red and bold.
		/// </summary>
		private void ultraGrid1_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
		{
			int iCheckCount=0;
			try
			{
				// A null, non-numeric or overflowing count is treated as zero, giving no red
				// button.
				iCheckCount = Convert.ToInt32(e.Row.Cells["CheckCount"].Value.ToString());
			}
			catch(ArgumentException)
			{}
			catch(FormatException)
			{}
			catch(OverflowException)
			{}
			if (iCheckCount != 0)
			{
				e.Row.Cells["CheckCount"].ButtonAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
				e.Row.Cells["CheckCount"].ButtonAppearance.BackColor = Color.Red;
				e.Row.Cells["CheckCount"].ButtonAppearance.BackColor2 = Color.Red;
			}
			// Runs with whatever bDeselectOutOfRangeRecords holds while the rows bind, so reads
			// made through LoadData and the update paths untick flagged rows.
			HighlightRowBasedOnDates(e.Row);
		}
		
		private void ultraGrid1_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			toolStripProgressBar1.Value = 0;
			toolStripStatusLabel1.Text = "";
			bool bError=false;
			string CheckNumber="";
			decimal Amount=0;
			// Only the count button column opens a dialog. Clicks on the "Date <>" button column
			// match no case and do nothing.
			switch (e.Cell.Column.Key)
			{
				case "CheckCount":
					CheckNumber = e.Cell.Row.Cells["CMTrxNum"].Value.ToString();	
					try
					{
						// If TRXAMNT does not parse, Amount falls back to 0 and the dialog still
						// opens.
						Amount = Convert.ToDecimal(e.Cell.Row.Cells["TRXAMNT"].Value.ToString());
					}
					catch(FormatException)
					{
						bError=true;
					}
					catch(InvalidCastException)
					{
						bError=true;
					}
					finally
					{
						if (bError)
						{
							Amount=0;
						}
					}
					
					// Diff and SmallAdjAmount are passed as 0 and Type as empty. The cash and
					// other type keys are built from the column key and the checkbook ID, so
					// checkbook "A1" gives "CheckCountA1CASH" and "CheckCountA1OTHER".
					ProcessButtonActions(CheckNumber,
						Amount,
						this.CMCutOffDate, 
						0, 
						"", 
						"ThreeDots",
						"Browse " + CheckNumber.Trim(),
						"Process " + e.Cell.Column.Key + " Button",
						e.Cell.Column.Key + " Button Account",
						e.Cell.Column.Key + this.CheckBookID + "CASH",
						e.Cell.Column.Key + this.CheckBookID + "OTHER",
						0);
					break;
					
			}
		}

		/// <summary>
		/// Opens frmMoveToUnIdentified modally and returns only after it is dismissed. Nothing that
		/// dialog changes is reread into this grid here.
		/// </summary>
		private void ProcessButtonActions(string CheckNumber, decimal Amount, DateTime CheckDate, decimal Diff, string Type, string Tab, string FormCaption, string ProcessButtonCaption, string OtherLabelText, string CashType, string OtherType, decimal SmallAdjAmount)
		{
			frmMoveToUnIdentified frm = new frmMoveToUnIdentified();
			frm.CheckBookID = this.CheckBookID;
			frm.m_CMDate = this.CMCutOffDate;
			// The CM cut-off date is passed as m_BKDate as well as m_CMDate.
			frm.m_BKDate = this.CMCutOffDate;
			frm.SelectTab = Tab;
			frm.CheckNumber = CheckNumber;
			frm.FormCaption = FormCaption;
			frm.ProcessButtonCaption = ProcessButtonCaption;
			frm.OtherLabelText = OtherLabelText;
			frm.CashType = CashType;
			frm.OtherType = OtherType;
			frm.Amount = Amount;
			frm.CheckDate = CheckDate;
			frm.Diff = Diff;
			frm.SmallAdjAmount = SmallAdjAmount;
			frm.Type = Type;
			frm.ShowDialog();
			frm.Close();
		}


		private void frmUpdateCheckDepositNumber_Load(object sender, System.EventArgs e)
		{
			// The same LoadData sequence is also run by the non-zero checkbox, ABS and variance
			// handlers.
			LoadData();
		}

		/// <summary>
		/// Order matters. Date limits are loaded before the read, so InitializeRow bands rows with
		/// the saved limits. Show then re-applies highlighting with the selection filter set to
		/// index 0.
		/// </summary>
		private void LoadData()
		{
			ReadDateRange(this.CheckBookID);
			// Setting index 0 turns the Selected/Unselected display filter off before any rows
			// bind.
			cmbShowSelected.SelectedIndex = 0;
			bDeselectOutOfRangeRecords = true;			
			ReadChecksDepositsThread(this);
			Activate();
			// Saves the limits and repeats the highlighting over the rows just loaded.
			btnShowHighlights.PerformClick();
		}

		/// <summary>
		/// Defaults of 30 days apply when no saved range exists or the read fails. A negative or
		/// over-limit saved value would make NumericUpDown throw ArgumentOutOfRangeException, which
		/// is not caught here.
		/// </summary>
		private void ReadDateRange(string strCheckBookID)
		{
			DataSet dtDataSet = new DataSet();
			// The defaults are set before the read, so an empty result or a caught error leaves
			// 30. When a value changes, ValueChanged re-ticks that band's display checkbox.
			this.numericUpDownAfter.Value = new Decimal(30);
			this.numericUpDownBefore.Value = new Decimal(30);
			try
			{
				DatabaseInterface.BANK_REC_GET_DATE_RANGES(strCheckBookID,dtDataSet);
				if (dtDataSet.Tables[0].Rows.Count >0)
				{
					// Both limits come from the first row only. If DAYS_AFTER parses but
					// DAYS_BEFORE does not, the saved after value is kept and before stays at 30.
					this.numericUpDownAfter.Value = Decimal.Parse(dtDataSet.Tables[0].Rows[0]["DAYS_AFTER"].ToString());
					this.numericUpDownBefore.Value = Decimal.Parse(dtDataSet.Tables[0].Rows[0]["DAYS_BEFORE"].ToString());
				}
			}
			catch(FormatException)
			{}
			catch(InvalidCastException)
			{}
			catch(SqlException)
			{}
			catch(NullReferenceException)
			{}
		}


		private void btnUpdate_Click(object sender, System.EventArgs e)
		{
			toolStripProgressBar1.Value = 0;
			toolStripStatusLabel1.Text = "";
			// Cleared so the update starts without deselection. UpdateChecksDeposits turns the
			// flag on only around its reread.
			bDeselectOutOfRangeRecords=false;
			UpdateChecksDeposits(CheckBookID,CMCutOffDate,BKCutOffDate, Type);
		}

		private void ShowHelp()
		{
			toolStripProgressBar1.Value = 0;
			toolStripStatusLabel1.Text = "";
			// The help topic depends only on Type, using the same "C" rule as the Type property.
			if (Type == "C")
			{
				clsCommon.ShowHelp(this,"7");
			}
			else
			{
				clsCommon.ShowHelp(this,"6");
			}
		}

		private void frmUpdateCheckDepositNumber_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			ShowHelp();
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			ShowHelp();
		}

		/// <summary>
		/// Reloads only on a real change, so setting the IncludeNonZeroDocumentNumbers property,
		/// which also sets the checkbox, does not trigger a second load.
		/// </summary>
		private void chkIncludeNonZeroDocumentNumbers_CheckedChanged(object sender, System.EventArgs e)
		{
			bool bNewValue = ((System.Windows.Forms.CheckBox)sender).Checked;
			if (this.m_IncludeNonZeroDocumentNumbers != bNewValue)
			{
				this.m_IncludeNonZeroDocumentNumbers = bNewValue;
				// Calls the Load handler directly, so the whole LoadData sequence runs again,
				// including the date-range read.
				frmUpdateCheckDepositNumber_Load(sender, e);
			}
		}

        /// <summary>
        /// Both radio buttons share this handler. It reads rdoAllSelected.Checked rather than the
        /// sender, so whichever event fires last applies the final choice.
        /// </summary>
        private void rdoAllSelected_CheckedChanged(object sender, System.EventArgs e)
        {
            SelectUnselectAllRecords(rdoAllSelected.Checked);
        }

		/// <summary>
		/// The button acts as Cancel only while its text is not "&amp;Close" and a worker thread
		/// exists. Otherwise it saves the day limits and closes the form.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			if(btnCancel.Text != "&Close" && thUpdateIndividualRecords!=null)
			{
				this.bCancelUpdateIndividualRecords = true;	
				this.Cursor = Cursors.WaitCursor;
				// Blocks the UI until the worker sees the cancel flag and finishes its current
				// row.
				thUpdateIndividualRecords.Join();				
				this.Cursor = Cursors.Default;
				bCancelUpdateIndividualRecords = false;
				thUpdateIndividualRecords = null;
				btnCancel.Text = "&Close";
			}else
			{
				// The limits are saved even when the user closes the form without pressing Show.
				SaveDateRange();
				Close();
			}
		}

		/// <summary>
		/// Saves the day limits before highlighting, so the next load reads the same values.
		/// Deselection is enabled just for this pass.
		/// </summary>
		private void btnShowHighlights_Click(object sender, System.EventArgs e)
		{
			this.SaveDateRange();
			this.bDeselectOutOfRangeRecords = true;
			HighlightRowsBasedOnDates();
			this.bDeselectOutOfRangeRecords = false;
		}

		/// <summary>
		/// SQL errors are swallowed, so a failed save goes unreported and the next load uses
		/// whatever is stored, or the 30-day defaults.
		/// </summary>
		private void SaveDateRange()
		{
			this.toolStripProgressBar1.Value = 0;
			this.toolStripStatusLabel1.Text = "";
			try
			{
				DatabaseInterface.BANK_REC_UPDATE_DATE_RANGES(CheckBookID,numericUpDownBefore.Value, numericUpDownAfter.Value);
			}
			catch (SqlException){}
		}

		/// <summary>
		/// The yellow and orange colours act as the out-of-range marker here. Selecting all never
		/// ticks flagged rows, while unselecting clears every visible row. Hidden rows are never
		/// changed.
		/// </summary>
		private void SelectUnselectAllRecords(bool bSelected)
		{
			UltraGridRow row;
			for (int index = 0; index < ultraGrid1.Rows.Count; index++)
			{
                row = ultraGrid1.Rows[index];
				// Example: with bSelected false every visible row is cleared. With bSelected true
				// a visible white row is ticked and a yellow row is left as it is.
				if (!row.Hidden && !bSelected)
				{
					row.Cells["Selected"].Value = false;
				}else
				{
					// This depends on HighlightRowBasedOnDates having already coloured the rows,
					// so highlighting must run before this call.
					if (!row.Hidden && row.Appearance.BackColor != Color.Yellow && row.Appearance.BackColor != Color.Orange)
					{
						row.Cells["Selected"].Value = bSelected;
					}
				}
			}
		}

		private void btnRefresh_Click(object sender, System.EventArgs e)
		{
			// Same as Show: it saves the limits, reapplies the display filters and unticks flagged
			// rows.
			btnShowHighlights.PerformClick();
		}

		/// <summary>
		/// Changing a limit turns its band's display checkbox back on, so newly flagged rows are
		/// not hidden.
		/// </summary>
		private void numericUpDownBefore_ValueChanged(object sender, System.EventArgs e)
		{
			chkBankClearedTooEarly.Checked = true;
		}

		/// <summary>
		/// Mirrors numericUpDownBefore_ValueChanged for the after limit and the too-late checkbox.
		/// </summary>
		private void numericUpDownAfter_ValueChanged(object sender, System.EventArgs e)
		{
			chkBankClearedTooLate.Checked = true;
		}

		/// <summary>
		/// Both the ABS option and the variance are query parameters, so any change runs a full
		/// reload.
		/// </summary>
		private void chkABS_CheckedChanged(object sender, EventArgs e)
		{
			LoadData();
		}

		/// <summary>
		/// Each step of the up-down raises ValueChanged, so moving from 0 to 5 one click at a time
		/// runs five full reloads.
		/// </summary>
		private void numericVariance_ValueChanged(object sender, EventArgs e)
		{
			LoadData();
		}
	}
}
