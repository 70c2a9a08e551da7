using System;
using System.Drawing;
using System.Windows.Forms;

namespace BankRec
{
    public class frmMonthlySummary : System.Windows.Forms.Form
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary> 
        private System.ComponentModel.Container components = null;

        private void InitializeColor()
        {
            TrxTypeColor[0] = Color.Plum;
            TrxTypeColor[1] = Color.LightBlue;
            TrxTypeColor[2] = Color.LightCyan;
            TrxTypeColor[3] = Color.LightGreen;
            TrxTypeColor[4] = Color.LightPink;
            TrxTypeColor[5] = Color.LightYellow;
            TrxTypeColor[6] = Color.LightSalmon;
            TrxTypeColor[7] = Color.LemonChiffon;
            TrxTypeColor[8] = Color.LightSeaGreen;
            TrxTypeColor[9] = Color.LightSkyBlue;
            TrxTypeColor[10] = Color.Gray;
            TrxTypeColor[11] = Color.Linen;
        }

		#region Properties
		public DateTime CMDate
		{
			set
			{
				m_CMDate = value;
			}
			get
			{
				return m_CMDate;
			}
		}

		public DateTime DateFirst
		{
			set
			{
				m_DateFirst = value;
			}
			get
			{
				return m_DateFirst;
			}
		}

		public DateTime DateLast
		{
			set
			{
				m_DateLast = value;
			}
			get
			{
				return m_DateLast;
			}
		}

        public string CheckBookId
        {
            set
            {
                m_CheckBookId = value;
            }
            get
            {
                return m_CheckBookId;
            }
        }

		#endregion

        DatabaseInterface data = new DatabaseInterface();
		MonthlySummaryData monthly = new MonthlySummaryData();
        ReportsData report = new ReportsData();

		private string m_CheckBookId = "";
		private decimal m_GLDebit = 0;
		private decimal m_GLCredit = 0;
		private decimal m_GLDiff = 0;
		System.Drawing.Color[] TrxTypeColor = new Color[12];
		private const int constVoidedTrxRowNumber = 5;
		private decimal m_VoidedTrx = 0;
		private decimal m_NetChange = 0;

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.GroupBox groupBox7;

        private ReconcileDataSet comboDataSet1;
        private System.Windows.Forms.ComboBox cmbCheckBook;
        private System.Windows.Forms.Label lblCheckBook;
        private System.Windows.Forms.TextBox txtTRXDTNEGLDT;
        private System.Windows.Forms.Button btnCorrect;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridGL;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridCM;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridGP;
        private System.Windows.Forms.Button btnOutStandingCheckList;
        private ReportDataSet reportDataSet1;
        private System.Windows.Forms.ComboBox cmbMonth;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbYear;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtGLDebitTotal;
        private System.Windows.Forms.TextBox txtGLCreditTotal;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtGLDiffTotal;
        private System.Windows.Forms.TextBox txtCMDiffTotal;
        private System.Windows.Forms.TextBox txtCMCreditTotal;
        private System.Windows.Forms.TextBox txtCMDebitTotal;
        private System.Windows.Forms.TextBox txtDiffTotalDiff;
        private System.Windows.Forms.TextBox txtCreditDiffTotal;
        private System.Windows.Forms.TextBox txtDebitTotalDiff;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridBR;
        private MonthlySummaryDataSet monthlySummaryDataSet1;
        private MonthlySummaryDataSet monthlySummaryDataSet2;
        private MonthlySummaryDataSet monthlySummaryDataSet3;
		private System.DateTime m_CMDate;
		private System.DateTime m_DateLast;
		private System.DateTime m_DateFirst;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.DateTimePicker dtStartDate;
        private System.Windows.Forms.DateTimePicker dtEndDate;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtGLPrevMonthBalance;
        private System.Windows.Forms.Button btnRefreshGrid;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.GroupBox groupBox9;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridError;
        private System.Windows.Forms.TextBox txtVoidedtrx;
        private System.Windows.Forms.TextBox txtTotal;
        private System.Windows.Forms.Label lblPlus;
        private System.Windows.Forms.Label lblEqual;
        private System.Windows.Forms.Label lblVoided;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Label label6;

        public frmMonthlySummary()
        {
            InitializeComponent();
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("BANK_REC_GET_ALL_ERRORS", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ErrorID");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ErrorMessage");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Sort");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("BANK_REC_COMPARE_CM_GL_SP", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SOURCDOC");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DEBITAMT");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CRDTAMNT");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TYPE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Total");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Diff");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DrillDown");
            Infragistics.Win.Appearance appearance89 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn79 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Sort");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8032 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CM_GL");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand6 = new Infragistics.Win.UltraWinGrid.UltraGridBand("BANK_REC_COMPARE_CM_GL_SP", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2312 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SOURCDOC");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2352 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DEBITAMT");
            Infragistics.Win.Appearance appearance342 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2372 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CRDTAMNT");
            Infragistics.Win.Appearance appearance352 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2572 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TYPE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4642 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Total");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27562 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Diff");
            Infragistics.Win.Appearance appearance92 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28162 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DrillDown");
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29562 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Sort");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn50862 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CM_GL");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand7 = new Infragistics.Win.UltraWinGrid.UltraGridBand("BANK_REC_GET_GP_GRID", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn49512 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GPCHeaderDesc");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn50912 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GPCTotal");
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26562 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GreatPlainsTotal");
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36562 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GPCDesc");
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46562 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Variance");
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn56562 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Sort");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn65562 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("VarianceStatus");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn74512 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ErrorMessage");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand10 = new Infragistics.Win.UltraWinGrid.UltraGridBand("BANK_REC_OUTSTANDING_BALANCE_SP", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35562 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OUTSTANDING_AMOUNT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn451262 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OUTSTANDING_CHECKS");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn747762 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OUTSTANDING_DEPOSITS");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22782 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OUTSTANDING_VOIDED_TRX");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMonthlySummary));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ultraGridError = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.monthlySummaryDataSet2 = new BankRec.MonthlySummaryDataSet();
            this.btnPrint = new System.Windows.Forms.Button();
            this.cmbCheckBook = new System.Windows.Forms.ComboBox();
            this.comboDataSet1 = new BankRec.ReconcileDataSet();
            this.lblCheckBook = new System.Windows.Forms.Label();
            this.btnShow = new System.Windows.Forms.Button();
            this.dtStartDate = new System.Windows.Forms.DateTimePicker();
            this.dtEndDate = new System.Windows.Forms.DateTimePicker();
            this.cmbYear = new System.Windows.Forms.ComboBox();
            this.monthlySummaryDataSet1 = new BankRec.MonthlySummaryDataSet();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbMonth = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ultraGridGL = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.ultraGridCM = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.ultraGridGP = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.monthlySummaryDataSet3 = new BankRec.MonthlySummaryDataSet();
            this.btnRefreshGrid = new System.Windows.Forms.Button();
            this.txtGLPrevMonthBalance = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.ultraGridBR = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.btnOutStandingCheckList = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.btnCorrect = new System.Windows.Forms.Button();
            this.txtTRXDTNEGLDT = new System.Windows.Forms.TextBox();
            this.reportDataSet1 = new BankRec.ReportDataSet();
            this.txtGLDebitTotal = new System.Windows.Forms.TextBox();
            this.txtGLCreditTotal = new System.Windows.Forms.TextBox();
            this.txtGLDiffTotal = new System.Windows.Forms.TextBox();
            this.txtCMDiffTotal = new System.Windows.Forms.TextBox();
            this.txtCMCreditTotal = new System.Windows.Forms.TextBox();
            this.txtCMDebitTotal = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtDiffTotalDiff = new System.Windows.Forms.TextBox();
            this.txtCreditDiffTotal = new System.Windows.Forms.TextBox();
            this.txtDebitTotalDiff = new System.Windows.Forms.TextBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnHelp = new System.Windows.Forms.Button();
            this.txtVoidedtrx = new System.Windows.Forms.TextBox();
            this.txtTotal = new System.Windows.Forms.TextBox();
            this.lblPlus = new System.Windows.Forms.Label();
            this.lblEqual = new System.Windows.Forms.Label();
            this.lblVoided = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.monthlySummaryDataSet2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.monthlySummaryDataSet1)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridGL)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridCM)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridGP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.monthlySummaryDataSet3)).BeginInit();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridBR)).BeginInit();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet1)).BeginInit();
            this.groupBox8.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ultraGridError);
            this.groupBox1.Controls.Add(this.btnPrint);
            this.groupBox1.Controls.Add(this.cmbCheckBook);
            this.groupBox1.Controls.Add(this.lblCheckBook);
            this.groupBox1.Controls.Add(this.btnShow);
            this.groupBox1.Controls.Add(this.dtStartDate);
            this.groupBox1.Controls.Add(this.dtEndDate);
            this.groupBox1.Controls.Add(this.cmbYear);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cmbMonth);
            this.groupBox1.Location = new System.Drawing.Point(2, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(278, 424);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Selection";
            // 
            // ultraGridError
            // 
            this.ultraGridError.Cursor = System.Windows.Forms.Cursors.Default;
            this.ultraGridError.DataSource = this.monthlySummaryDataSet2.BANK_REC_GET_ALL_ERRORS;
            this.ultraGridError.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            appearance1.ForeColor = System.Drawing.Color.Red;
            ultraGridColumn2.CellAppearance = appearance1;
            ultraGridColumn2.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn2.Header.VisiblePosition = 0;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance3.ForeColor = System.Drawing.Color.Red;
            ultraGridColumn3.CellAppearance = appearance3;
            ultraGridColumn3.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            ultraGridColumn3.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn3.Header.Caption = "Error Message";
            ultraGridColumn3.Header.VisiblePosition = 1;
            ultraGridColumn3.ProportionalResize = true;
            ultraGridColumn3.Width = 246;
            ultraGridColumn1.Header.VisiblePosition = 2;
            ultraGridColumn1.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn1});
            ultraGridBand1.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
            this.ultraGridError.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraGridError.Location = new System.Drawing.Point(5, 169);
            this.ultraGridError.Name = "ultraGridError";
            this.ultraGridError.Size = new System.Drawing.Size(267, 231);
            this.ultraGridError.TabIndex = 12;
            // 
            // monthlySummaryDataSet2
            // 
            this.monthlySummaryDataSet2.DataSetName = "MonthlySummaryDataSet";
            this.monthlySummaryDataSet2.Locale = new System.Globalization.CultureInfo("en-US");
            this.monthlySummaryDataSet2.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // btnPrint
            // 
            this.btnPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint.Location = new System.Drawing.Point(144, 129);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(104, 23);
            this.btnPrint.TabIndex = 4;
            this.btnPrint.Text = "Print";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // cmbCheckBook
            // 
            this.cmbCheckBook.DataSource = this.comboDataSet1.BANK_REC_POPULATE_CHECKBOOK_SP;
            this.cmbCheckBook.DisplayMember = "CHEKBKID";
            this.cmbCheckBook.Location = new System.Drawing.Point(88, 25);
            this.cmbCheckBook.Name = "cmbCheckBook";
            this.cmbCheckBook.Size = new System.Drawing.Size(184, 21);
            this.cmbCheckBook.TabIndex = 0;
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
            this.lblCheckBook.Location = new System.Drawing.Point(8, 25);
            this.lblCheckBook.Name = "lblCheckBook";
            this.lblCheckBook.Size = new System.Drawing.Size(80, 16);
            this.lblCheckBook.TabIndex = 7;
            this.lblCheckBook.Text = "Check Book ID";
            // 
            // btnShow
            // 
            this.btnShow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShow.Location = new System.Drawing.Point(24, 129);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(96, 23);
            this.btnShow.TabIndex = 3;
            this.btnShow.Text = "Show";
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // dtStartDate
            // 
            this.dtStartDate.CustomFormat = "MM/dd/yyyy";
            this.dtStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStartDate.Location = new System.Drawing.Point(88, 51);
            this.dtStartDate.MaxDate = new System.DateTime(2200, 12, 31, 0, 0, 0, 0);
            this.dtStartDate.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtStartDate.Name = "dtStartDate";
            this.dtStartDate.Size = new System.Drawing.Size(112, 20);
            this.dtStartDate.TabIndex = 1;
            this.dtStartDate.ValueChanged += new System.EventHandler(this.dtStartDate_ValueChanged);
            // 
            // dtEndDate
            // 
            this.dtEndDate.CustomFormat = "MM/dd/yyyy";
            this.dtEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEndDate.Location = new System.Drawing.Point(88, 77);
            this.dtEndDate.MaxDate = new System.DateTime(2200, 12, 31, 0, 0, 0, 0);
            this.dtEndDate.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtEndDate.Name = "dtEndDate";
            this.dtEndDate.Size = new System.Drawing.Size(112, 20);
            this.dtEndDate.TabIndex = 2;
            this.dtEndDate.ValueChanged += new System.EventHandler(this.dtEndDate_ValueChanged);
            // 
            // cmbYear
            // 
            this.cmbYear.DataSource = this.monthlySummaryDataSet1.BANK_REC_GET_YEAR_LIST;
            this.cmbYear.DisplayMember = "YearName";
            this.cmbYear.Location = new System.Drawing.Point(88, 77);
            this.cmbYear.Name = "cmbYear";
            this.cmbYear.Size = new System.Drawing.Size(88, 21);
            this.cmbYear.TabIndex = 2;
            this.cmbYear.TabStop = false;
            this.cmbYear.ValueMember = "YearIndex";
            this.cmbYear.Visible = false;
            this.cmbYear.SelectedIndexChanged += new System.EventHandler(this.cmbYear_SelectedIndexChanged);
            // 
            // monthlySummaryDataSet1
            // 
            this.monthlySummaryDataSet1.DataSetName = "MonthlySummaryDataSet";
            this.monthlySummaryDataSet1.Locale = new System.Globalization.CultureInfo("en-US");
            this.monthlySummaryDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 81);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(26, 16);
            this.label3.TabIndex = 11;
            this.label3.Text = "End";
            this.label3.Click += new System.EventHandler(this.label3_Click);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 54);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 16);
            this.label4.TabIndex = 9;
            this.label4.Text = "Start";
            // 
            // cmbMonth
            // 
            this.cmbMonth.DataSource = this.monthlySummaryDataSet1.FN_GETMONTHLIST;
            this.cmbMonth.DisplayMember = "MonthName";
            this.cmbMonth.Location = new System.Drawing.Point(88, 51);
            this.cmbMonth.Name = "cmbMonth";
            this.cmbMonth.Size = new System.Drawing.Size(88, 21);
            this.cmbMonth.TabIndex = 1;
            this.cmbMonth.TabStop = false;
            this.cmbMonth.ValueMember = "MonthIndex";
            this.cmbMonth.Visible = false;
            this.cmbMonth.SelectedIndexChanged += new System.EventHandler(this.cmbMonth_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(400, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 16);
            this.label2.TabIndex = 11;
            this.label2.Text = "Year";
            this.label2.Visible = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(264, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 16);
            this.label1.TabIndex = 9;
            this.label1.Text = "Month";
            this.label1.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ultraGridGL);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(280, -1);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(660, 180);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "GL";
            // 
            // ultraGridGL
            // 
            this.ultraGridGL.Cursor = System.Windows.Forms.Cursors.Default;
            this.ultraGridGL.DataSource = this.monthlySummaryDataSet1.BANK_REC_COMPARE_CM_GL_SP;
            ultraGridColumn7.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn7.Header.Caption = "Source Doc";
            ultraGridColumn7.Header.VisiblePosition = 0;
            ultraGridColumn9.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn9.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance4.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance4.TextVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn9.CellAppearance = appearance4;
            ultraGridColumn9.Format = "C";
            ultraGridColumn9.Header.Caption = "Debit";
            ultraGridColumn9.Header.VisiblePosition = 1;
            ultraGridColumn9.Width = 98;
            ultraGridColumn8.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn8.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance5.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance5.TextVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn8.CellAppearance = appearance5;
            ultraGridColumn8.Format = "C";
            ultraGridColumn8.Header.Caption = "Credit";
            ultraGridColumn8.Header.VisiblePosition = 3;
            ultraGridColumn8.Width = 98;
            ultraGridColumn10.Header.VisiblePosition = 2;
            ultraGridColumn10.Hidden = true;
            ultraGridColumn11.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn11.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance6.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance6.TextVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn11.CellAppearance = appearance6;
            ultraGridColumn11.Format = "C";
            ultraGridColumn11.Header.VisiblePosition = 5;
            ultraGridColumn11.Width = 98;
            ultraGridColumn6.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance7.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance7.TextVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn6.CellAppearance = appearance7;
            ultraGridColumn6.Format = "C";
            ultraGridColumn6.Header.Caption = "Net Change";
            ultraGridColumn6.Header.VisiblePosition = 4;
            ultraGridColumn6.Width = 99;
            ultraGridColumn5.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn5.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance89.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance89.TextVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn5.CellAppearance = appearance89;
            ultraGridColumn5.Format = "C";
            ultraGridColumn5.Header.Caption = "Drill Down";
            ultraGridColumn5.Header.VisiblePosition = 6;
            ultraGridColumn5.Width = 101;
            ultraGridColumn79.Header.VisiblePosition = 7;
            ultraGridColumn79.Hidden = true;
            ultraGridColumn8032.Header.VisiblePosition = 8;
            ultraGridColumn8032.Hidden = true;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn7,
            ultraGridColumn9,
            ultraGridColumn8,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn6,
            ultraGridColumn5,
            ultraGridColumn79,
            ultraGridColumn8032});
            ultraGridBand2.SummaryFooterCaption = "";
            this.ultraGridGL.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.ultraGridGL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGridGL.Location = new System.Drawing.Point(8, 16);
            this.ultraGridGL.Name = "ultraGridGL";
            this.ultraGridGL.Size = new System.Drawing.Size(648, 160);
            this.ultraGridGL.TabIndex = 0;
            this.ultraGridGL.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ultraGridGL_InitializeRow);
            this.ultraGridGL.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGridGL_ClickCellButton);
            this.ultraGridGL.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.ultraGridGL_BeforeCellActivate);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.ultraGridCM);
            this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.Location = new System.Drawing.Point(280, 203);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(660, 173);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "CM";
            // 
            // ultraGridCM
            // 
            this.ultraGridCM.Cursor = System.Windows.Forms.Cursors.Default;
            this.ultraGridCM.DataSource = this.monthlySummaryDataSet2.BANK_REC_COMPARE_CM_GL_SP;
            ultraGridColumn2312.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn2312.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn2312.Header.Caption = "Source Doc";
            ultraGridColumn2312.Header.VisiblePosition = 0;
            ultraGridColumn2352.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn2352.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance342.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance342.TextVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn2352.CellAppearance = appearance342;
            ultraGridColumn2352.Format = "C";
            ultraGridColumn2352.Header.Caption = "Debit";
            ultraGridColumn2352.Header.VisiblePosition = 1;
            ultraGridColumn2352.Width = 100;
            ultraGridColumn2372.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn2372.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance352.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance352.TextVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn2372.CellAppearance = appearance352;
            ultraGridColumn2372.Format = "C";
            ultraGridColumn2372.Header.Caption = "Credit";
            ultraGridColumn2372.Header.VisiblePosition = 2;
            ultraGridColumn2372.Width = 88;
            ultraGridColumn2572.Header.VisiblePosition = 3;
            ultraGridColumn2572.Hidden = true;
            ultraGridColumn4642.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn4642.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance2.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance2.TextVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn4642.CellAppearance = appearance2;
            ultraGridColumn4642.Format = "C";
            ultraGridColumn4642.Header.VisiblePosition = 5;
            ultraGridColumn4642.Width = 105;
            ultraGridColumn27562.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn27562.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance92.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance92.TextVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn27562.CellAppearance = appearance92;
            ultraGridColumn27562.Format = "C";
            ultraGridColumn27562.Header.Caption = "Net Change";
            ultraGridColumn27562.Header.VisiblePosition = 4;
            ultraGridColumn27562.Width = 102;
            ultraGridColumn28162.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn28162.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            ultraGridColumn28162.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance82.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance82.TextVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn28162.CellAppearance = appearance82;
            ultraGridColumn28162.Format = "C";
            ultraGridColumn28162.Header.Caption = "Drill Down";
            ultraGridColumn28162.Header.VisiblePosition = 6;
            ultraGridColumn28162.Width = 108;
            ultraGridColumn29562.Header.VisiblePosition = 7;
            ultraGridColumn29562.Hidden = true;
            ultraGridColumn50862.Header.VisiblePosition = 8;
            ultraGridColumn50862.Hidden = true;
            ultraGridBand6.Columns.AddRange(new object[] {
            ultraGridColumn2312,
            ultraGridColumn2352,
            ultraGridColumn2372,
            ultraGridColumn2572,
            ultraGridColumn4642,
            ultraGridColumn27562,
            ultraGridColumn28162,
            ultraGridColumn29562,
            ultraGridColumn50862});
            ultraGridBand6.SummaryFooterCaption = "";
            this.ultraGridCM.DisplayLayout.BandsSerializer.Add(ultraGridBand6);
            this.ultraGridCM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGridCM.Location = new System.Drawing.Point(6, 16);
            this.ultraGridCM.Name = "ultraGridCM";
            this.ultraGridCM.Size = new System.Drawing.Size(648, 153);
            this.ultraGridCM.TabIndex = 1;
            this.ultraGridCM.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ultraGridCM_InitializeRow);
            this.ultraGridCM.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGridCM_ClickCellButton);
            this.ultraGridCM.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.ultraGridCM_BeforeCellActivate);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.ultraGridGP);
            this.groupBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox5.Location = new System.Drawing.Point(280, 426);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(659, 184);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Great Plains";
            // 
            // ultraGridGP
            // 
            this.ultraGridGP.Cursor = System.Windows.Forms.Cursors.Default;
            this.ultraGridGP.DataSource = this.monthlySummaryDataSet3.BANK_REC_GET_GP_GRID;
            ultraGridBand7.AddButtonCaption = "BANK_REC_COMPARE_CM_GL_SP";
            ultraGridColumn49512.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn49512.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn49512.Header.Caption = "";
            ultraGridColumn49512.Header.VisiblePosition = 0;
            ultraGridColumn49512.Width = 129;
            ultraGridColumn50912.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn50912.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            ultraGridColumn50912.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance50.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance50.TextVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn50912.CellAppearance = appearance50;
            ultraGridColumn50912.Format = "C";
            ultraGridColumn50912.Header.Caption = "Easy e-Bank Rec™";
            ultraGridColumn50912.Header.VisiblePosition = 1;
            ultraGridColumn50912.Width = 117;
            ultraGridColumn26562.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn26562.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            ultraGridColumn26562.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance51.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance51.TextVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn26562.CellAppearance = appearance51;
            ultraGridColumn26562.Format = "C";
            ultraGridColumn26562.Header.Caption = "Great Plains Actual";
            ultraGridColumn26562.Header.VisiblePosition = 2;
            ultraGridColumn26562.Width = 115;
            ultraGridColumn36562.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn36562.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance52.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance52.TextVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn36562.CellAppearance = appearance52;
            ultraGridColumn36562.Format = "";
            ultraGridColumn36562.Header.Caption = "MBS Great Plains";
            ultraGridColumn36562.Header.VisiblePosition = 3;
            ultraGridColumn36562.Width = 136;
            ultraGridColumn46562.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn46562.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance53.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance53.TextVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn46562.CellAppearance = appearance53;
            ultraGridColumn46562.Format = "C";
            ultraGridColumn46562.Header.VisiblePosition = 4;
            ultraGridColumn56562.Header.VisiblePosition = 5;
            ultraGridColumn56562.Hidden = true;
            ultraGridColumn65562.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn65562.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            ultraGridColumn65562.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance9.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance9.TextVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn65562.CellAppearance = appearance9;
            appearance55.FontData.BoldAsString = "True";
            appearance55.ForeColor = System.Drawing.Color.Red;
            ultraGridColumn65562.CellButtonAppearance = appearance55;
            ultraGridColumn65562.Header.Caption = "";
            ultraGridColumn65562.Header.VisiblePosition = 6;
            ultraGridColumn65562.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridColumn65562.Width = 25;
            ultraGridColumn74512.Header.VisiblePosition = 7;
            ultraGridColumn74512.Hidden = true;
            ultraGridBand7.Columns.AddRange(new object[] {
            ultraGridColumn49512,
            ultraGridColumn50912,
            ultraGridColumn26562,
            ultraGridColumn36562,
            ultraGridColumn46562,
            ultraGridColumn56562,
            ultraGridColumn65562,
            ultraGridColumn74512});
            this.ultraGridGP.DisplayLayout.BandsSerializer.Add(ultraGridBand7);
            this.ultraGridGP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGridGP.Location = new System.Drawing.Point(7, 13);
            this.ultraGridGP.Name = "ultraGridGP";
            this.ultraGridGP.Size = new System.Drawing.Size(641, 169);
            this.ultraGridGP.TabIndex = 1;
            this.ultraGridGP.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGridGP_AfterCellUpdate);
            this.ultraGridGP.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ultraGridGP_InitializeRow);
            this.ultraGridGP.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGridGP_ClickCellButton);
            this.ultraGridGP.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.ultraGridGP_BeforeCellActivate);
            // 
            // monthlySummaryDataSet3
            // 
            this.monthlySummaryDataSet3.DataSetName = "MonthlySummaryDataSet";
            this.monthlySummaryDataSet3.Locale = new System.Globalization.CultureInfo("en-US");
            this.monthlySummaryDataSet3.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // btnRefreshGrid
            // 
            this.btnRefreshGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefreshGrid.Location = new System.Drawing.Point(17, 87);
            this.btnRefreshGrid.Name = "btnRefreshGrid";
            this.btnRefreshGrid.Size = new System.Drawing.Size(233, 23);
            this.btnRefreshGrid.TabIndex = 6;
            this.btnRefreshGrid.Text = "Refresh Data in Adjacent Grid(-->>)";
            this.btnRefreshGrid.Click += new System.EventHandler(this.btnRefreshGrid_Click);
            // 
            // txtGLPrevMonthBalance
            // 
            this.txtGLPrevMonthBalance.Location = new System.Drawing.Point(76, 46);
            this.txtGLPrevMonthBalance.Name = "txtGLPrevMonthBalance";
            this.txtGLPrevMonthBalance.Size = new System.Drawing.Size(98, 20);
            this.txtGLPrevMonthBalance.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(21, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(209, 16);
            this.label5.TabIndex = 2;
            this.label5.Text = "Enter GL Previous Month Balance";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.ultraGridBR);
            this.groupBox6.Controls.Add(this.btnOutStandingCheckList);
            this.groupBox6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox6.Location = new System.Drawing.Point(388, -200);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(275, 174);
            this.groupBox6.TabIndex = 5;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Bank Rec";
            // 
            // ultraGridBR
            // 
            this.ultraGridBR.Cursor = System.Windows.Forms.Cursors.Default;
            this.ultraGridBR.DataSource = this.monthlySummaryDataSet2.BANK_REC_OUTSTANDING_BALANCE_SP;
            ultraGridBand10.CardSettings.ShowCaption = false;
            ultraGridBand10.CardView = true;
            ultraGridColumn35562.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn35562.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn35562.Format = "C";
            ultraGridColumn35562.Header.Caption = "Outstanding Amount";
            ultraGridColumn35562.Header.VisiblePosition = 0;
            ultraGridColumn451262.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn451262.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn451262.Format = "C";
            ultraGridColumn451262.Header.Caption = "Outstanding Checks";
            ultraGridColumn451262.Header.VisiblePosition = 1;
            ultraGridColumn747762.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn747762.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn747762.Format = "C";
            ultraGridColumn747762.Header.Caption = "Outstanding Deposits";
            ultraGridColumn747762.Header.VisiblePosition = 2;
            ultraGridColumn22782.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn22782.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn22782.Format = "C";
            ultraGridColumn22782.Header.Caption = "Outstanding Voided Trx.";
            ultraGridColumn22782.Header.VisiblePosition = 3;
            ultraGridBand10.Columns.AddRange(new object[] {
            ultraGridColumn35562,
            ultraGridColumn451262,
            ultraGridColumn747762,
            ultraGridColumn22782});
            this.ultraGridBR.DisplayLayout.BandsSerializer.Add(ultraGridBand10);
            this.ultraGridBR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGridBR.Location = new System.Drawing.Point(10, 18);
            this.ultraGridBR.Name = "ultraGridBR";
            this.ultraGridBR.Size = new System.Drawing.Size(254, 102);
            this.ultraGridBR.TabIndex = 5;
            // 
            // btnOutStandingCheckList
            // 
            this.btnOutStandingCheckList.Location = new System.Drawing.Point(64, 128);
            this.btnOutStandingCheckList.Name = "btnOutStandingCheckList";
            this.btnOutStandingCheckList.Size = new System.Drawing.Size(168, 23);
            this.btnOutStandingCheckList.TabIndex = 4;
            this.btnOutStandingCheckList.Text = "Out Standing Check List";
            this.btnOutStandingCheckList.Click += new System.EventHandler(this.btnOutStandingCheckList_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.btnCorrect);
            this.groupBox7.Controls.Add(this.txtTRXDTNEGLDT);
            this.groupBox7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox7.Location = new System.Drawing.Point(389, -100);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(273, 63);
            this.groupBox7.TabIndex = 6;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "TRXDATE <> GLPOSTDT";
            // 
            // btnCorrect
            // 
            this.btnCorrect.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCorrect.Location = new System.Drawing.Point(145, 17);
            this.btnCorrect.Name = "btnCorrect";
            this.btnCorrect.Size = new System.Drawing.Size(120, 23);
            this.btnCorrect.TabIndex = 5;
            this.btnCorrect.Text = "Preview/Correct";
            this.btnCorrect.Click += new System.EventHandler(this.btnCorrect_Click);
            // 
            // txtTRXDTNEGLDT
            // 
            this.txtTRXDTNEGLDT.Location = new System.Drawing.Point(11, 18);
            this.txtTRXDTNEGLDT.Name = "txtTRXDTNEGLDT";
            this.txtTRXDTNEGLDT.ReadOnly = true;
            this.txtTRXDTNEGLDT.Size = new System.Drawing.Size(109, 22);
            this.txtTRXDTNEGLDT.TabIndex = 0;
            this.txtTRXDTNEGLDT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // reportDataSet1
            // 
            this.reportDataSet1.DataSetName = "ReportDataSet";
            this.reportDataSet1.Locale = new System.Globalization.CultureInfo("en-US");
            this.reportDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // txtGLDebitTotal
            // 
            this.txtGLDebitTotal.BackColor = System.Drawing.SystemColors.Menu;
            this.txtGLDebitTotal.Location = new System.Drawing.Point(416, 185);
            this.txtGLDebitTotal.Name = "txtGLDebitTotal";
            this.txtGLDebitTotal.ReadOnly = true;
            this.txtGLDebitTotal.Size = new System.Drawing.Size(88, 20);
            this.txtGLDebitTotal.TabIndex = 7;
            this.txtGLDebitTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtGLCreditTotal
            // 
            this.txtGLCreditTotal.BackColor = System.Drawing.SystemColors.Menu;
            this.txtGLCreditTotal.Location = new System.Drawing.Point(520, 185);
            this.txtGLCreditTotal.Name = "txtGLCreditTotal";
            this.txtGLCreditTotal.ReadOnly = true;
            this.txtGLCreditTotal.Size = new System.Drawing.Size(88, 20);
            this.txtGLCreditTotal.TabIndex = 8;
            this.txtGLCreditTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtGLDiffTotal
            // 
            this.txtGLDiffTotal.BackColor = System.Drawing.SystemColors.Menu;
            this.txtGLDiffTotal.Location = new System.Drawing.Point(616, 185);
            this.txtGLDiffTotal.Name = "txtGLDiffTotal";
            this.txtGLDiffTotal.ReadOnly = true;
            this.txtGLDiffTotal.Size = new System.Drawing.Size(88, 20);
            this.txtGLDiffTotal.TabIndex = 9;
            this.txtGLDiffTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtCMDiffTotal
            // 
            this.txtCMDiffTotal.BackColor = System.Drawing.SystemColors.Menu;
            this.txtCMDiffTotal.Location = new System.Drawing.Point(608, 380);
            this.txtCMDiffTotal.Name = "txtCMDiffTotal";
            this.txtCMDiffTotal.ReadOnly = true;
            this.txtCMDiffTotal.Size = new System.Drawing.Size(88, 20);
            this.txtCMDiffTotal.TabIndex = 12;
            this.txtCMDiffTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtCMCreditTotal
            // 
            this.txtCMCreditTotal.BackColor = System.Drawing.SystemColors.Menu;
            this.txtCMCreditTotal.Location = new System.Drawing.Point(512, 380);
            this.txtCMCreditTotal.Name = "txtCMCreditTotal";
            this.txtCMCreditTotal.ReadOnly = true;
            this.txtCMCreditTotal.Size = new System.Drawing.Size(88, 20);
            this.txtCMCreditTotal.TabIndex = 11;
            this.txtCMCreditTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtCMDebitTotal
            // 
            this.txtCMDebitTotal.BackColor = System.Drawing.SystemColors.Menu;
            this.txtCMDebitTotal.Location = new System.Drawing.Point(408, 380);
            this.txtCMDebitTotal.Name = "txtCMDebitTotal";
            this.txtCMDebitTotal.ReadOnly = true;
            this.txtCMDebitTotal.Size = new System.Drawing.Size(88, 20);
            this.txtCMDebitTotal.TabIndex = 10;
            this.txtCMDebitTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // groupBox3
            // 
            this.groupBox3.Location = new System.Drawing.Point(392, 397);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(320, 8);
            this.groupBox3.TabIndex = 13;
            this.groupBox3.TabStop = false;
            // 
            // txtDiffTotalDiff
            // 
            this.txtDiffTotalDiff.BackColor = System.Drawing.SystemColors.Menu;
            this.txtDiffTotalDiff.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDiffTotalDiff.Location = new System.Drawing.Point(608, 408);
            this.txtDiffTotalDiff.Name = "txtDiffTotalDiff";
            this.txtDiffTotalDiff.ReadOnly = true;
            this.txtDiffTotalDiff.Size = new System.Drawing.Size(88, 20);
            this.txtDiffTotalDiff.TabIndex = 16;
            this.txtDiffTotalDiff.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtCreditDiffTotal
            // 
            this.txtCreditDiffTotal.BackColor = System.Drawing.SystemColors.Menu;
            this.txtCreditDiffTotal.Location = new System.Drawing.Point(512, 408);
            this.txtCreditDiffTotal.Name = "txtCreditDiffTotal";
            this.txtCreditDiffTotal.ReadOnly = true;
            this.txtCreditDiffTotal.Size = new System.Drawing.Size(88, 20);
            this.txtCreditDiffTotal.TabIndex = 15;
            this.txtCreditDiffTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtDebitTotalDiff
            // 
            this.txtDebitTotalDiff.BackColor = System.Drawing.SystemColors.Menu;
            this.txtDebitTotalDiff.Location = new System.Drawing.Point(408, 408);
            this.txtDebitTotalDiff.Name = "txtDebitTotalDiff";
            this.txtDebitTotalDiff.ReadOnly = true;
            this.txtDebitTotalDiff.Size = new System.Drawing.Size(88, 20);
            this.txtDebitTotalDiff.TabIndex = 14;
            this.txtDebitTotalDiff.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.label1);
            this.groupBox8.Controls.Add(this.label2);
            this.groupBox8.Location = new System.Drawing.Point(1, -100);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(662, 61);
            this.groupBox8.TabIndex = 17;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Date Range Selection";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.label6);
            this.groupBox9.Controls.Add(this.label5);
            this.groupBox9.Controls.Add(this.txtGLPrevMonthBalance);
            this.groupBox9.Controls.Add(this.btnRefreshGrid);
            this.groupBox9.Controls.Add(this.btnHelp);
            this.groupBox9.Location = new System.Drawing.Point(5, 427);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(275, 184);
            this.groupBox9.TabIndex = 18;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Great Plains Totals";
            this.groupBox9.Enter += new System.EventHandler(this.groupBox9_Enter);
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(24, 129);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(72, 23);
            this.label6.TabIndex = 7;
            this.label6.Text = "Help (-->>)";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label6.Visible = false;
            // 
            // btnHelp
            // 
            this.btnHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnHelp.Image")));
            this.btnHelp.Location = new System.Drawing.Point(104, 126);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(32, 23);
            this.btnHelp.TabIndex = 7;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // txtVoidedtrx
            // 
            this.txtVoidedtrx.BackColor = System.Drawing.SystemColors.Menu;
            this.txtVoidedtrx.Location = new System.Drawing.Point(712, 409);
            this.txtVoidedtrx.Name = "txtVoidedtrx";
            this.txtVoidedtrx.ReadOnly = true;
            this.txtVoidedtrx.Size = new System.Drawing.Size(88, 20);
            this.txtVoidedtrx.TabIndex = 19;
            this.txtVoidedtrx.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtVoidedtrx.Visible = false;
            // 
            // txtTotal
            // 
            this.txtTotal.BackColor = System.Drawing.SystemColors.Menu;
            this.txtTotal.Location = new System.Drawing.Point(816, 408);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Size = new System.Drawing.Size(120, 20);
            this.txtTotal.TabIndex = 20;
            this.txtTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTotal.Visible = false;
            // 
            // lblPlus
            // 
            this.lblPlus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPlus.Location = new System.Drawing.Point(696, 411);
            this.lblPlus.Name = "lblPlus";
            this.lblPlus.Size = new System.Drawing.Size(16, 16);
            this.lblPlus.TabIndex = 21;
            this.lblPlus.Text = "+";
            this.lblPlus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblEqual
            // 
            this.lblEqual.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEqual.Location = new System.Drawing.Point(800, 410);
            this.lblEqual.Name = "lblEqual";
            this.lblEqual.Size = new System.Drawing.Size(16, 16);
            this.lblEqual.TabIndex = 22;
            this.lblEqual.Text = "=";
            this.lblEqual.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVoided
            // 
            this.lblVoided.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVoided.Location = new System.Drawing.Point(705, 383);
            this.lblVoided.Name = "lblVoided";
            this.lblVoided.Size = new System.Drawing.Size(126, 16);
            this.lblVoided.TabIndex = 23;
            this.lblVoided.Text = "Voided Outstanding";
            // 
            // frmMonthlySummary
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(952, 614);
            this.Controls.Add(this.lblVoided);
            this.Controls.Add(this.lblEqual);
            this.Controls.Add(this.lblPlus);
            this.Controls.Add(this.txtTotal);
            this.Controls.Add(this.txtVoidedtrx);
            this.Controls.Add(this.groupBox9);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.txtDiffTotalDiff);
            this.Controls.Add(this.txtCreditDiffTotal);
            this.Controls.Add(this.txtDebitTotalDiff);
            this.Controls.Add(this.txtCMDiffTotal);
            this.Controls.Add(this.txtCMCreditTotal);
            this.Controls.Add(this.txtCMDebitTotal);
            this.Controls.Add(this.txtGLDiffTotal);
            this.Controls.Add(this.txtGLCreditTotal);
            this.Controls.Add(this.txtGLDebitTotal);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.HelpButton = true;
            this.Name = "frmMonthlySummary";
            this.Text = "Reconciliation Summary";
            this.Load += new System.EventHandler(this.frmMonthlySummary_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmMonthlySummary_HelpRequested);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.monthlySummaryDataSet2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.monthlySummaryDataSet1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridGL)).EndInit();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridCM)).EndInit();
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridGP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.monthlySummaryDataSet3)).EndInit();
            this.groupBox6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridBR)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet1)).EndInit();
            this.groupBox8.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private void frmMonthlySummary_Load(object sender, System.EventArgs e)
		{
            InitializeColor();
            DateTime dtFirst = DateFirst;
            DateTime dtLast = DateLast;
            comboDataSet1.Clear();
            data.PopulateCheckBooks(comboDataSet1);
            if (CheckBookId != null)
            {
                cmbCheckBook.SelectedValue = CheckBookId;
                DateFirst = dtFirst;
                DateLast = dtLast;
            }
            
            monthlySummaryDataSet1.Clear();
            monthly.BANK_REC_GET_YEAR_LIST(DateTime.Now, monthlySummaryDataSet1);
            PopulateStartDateEndDate(m_DateFirst, m_DateLast);
            btnShow.PerformClick();
            this.Activate();
		}

        private void PopulateStartDateEndDate(DateTime StartDate, DateTime EndDate)
        {
            if (StartDate > DateTime.MinValue)
            {
                dtStartDate.Value = StartDate;
            }
            else
            {
                dtStartDate.Value = DateTime.Today;
            }

            if (EndDate > DateTime.MinValue)
            {
                dtEndDate.Value = EndDate;
            }
            else
            {
                dtEndDate.Value = DateTime.Today;
            }
        }

        private void SetColor()
        {
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow r in ultraGridGL.Rows)
            {
                ResetGridOptions(r);
            }
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow r in ultraGridCM.Rows)
            {
                ResetGridOptions(r);
            }            
        }

        private void ResetGridOptions(Infragistics.Win.UltraWinGrid.UltraGridRow row)
        {
            bool InvalidCast = false;

            int hits = 0;
            try { hits = Convert.ToInt32(row.Cells["Type"].Value.ToString()); }
            catch (System.InvalidCastException) { InvalidCast = true; }
            catch (System.FormatException) { InvalidCast = true; }
            catch (System.OverflowException) { InvalidCast = true; }
            finally
            {
                if (InvalidCast)
                {
                    hits = 0;
                    InvalidCast = false;
                }
            }
            row.CellAppearance.BackColor = TrxTypeColor[hits];
            
            decimal DecValue = 0;
            try { DecValue = Convert.ToDecimal(row.Cells["DrillDown"].Value.ToString()); }
            catch (System.InvalidCastException) { InvalidCast = true; }
            catch (System.FormatException) { InvalidCast = true; }
            finally
            {
                if (InvalidCast)
                {
                    DecValue = 0;
                }
            }
            if (DecValue != 0)
            {
                if (DecValue < 0)
                {
                    row.Cells["DrillDown"].Appearance.ForeColor = Color.Red;
                }
                else
                {
                    row.Cells["DrillDown"].Appearance.ForeColor = Color.Blue;
                }
                row.Cells["DrillDown"].Appearance.FontData.Underline = Infragistics.Win.DefaultableBoolean.True;
                row.Cells["DrillDown"].Appearance.Cursor = System.Windows.Forms.Cursors.Hand;
            }
            else
            {
                row.Cells["DrillDown"].Activation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            }           
        }                   

        private void btnShow_Click(object sender, System.EventArgs e)
        {
            bool InvalidCast = false;
            string ErrorMessage = "";
            try
            {
                ShowTotal();
                SetColor();
                
            }
            catch (System.InvalidCastException err) { InvalidCast = true; ErrorMessage = err.Message; }
            catch (System.Data.SqlClient.SqlException err) { InvalidCast = true; ErrorMessage = err.Message; }
            catch (System.FormatException err) { InvalidCast = true; ErrorMessage = err.Message; }
            finally
            {
                if (InvalidCast)
                {
                    MessageBox.Show(ErrorMessage, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                
            }        
        }

        private void ShowTotal()
        {
            if (cmbCheckBook.SelectedValue == null) return;
            DateTime FirstDate = dtStartDate.Value;
            m_DateFirst = FirstDate;   
            DateTime LastDate = dtEndDate.Value;
            m_DateLast = LastDate;
            DateTime CMDate = LastDate;
            monthlySummaryDataSet1.BANK_REC_COMPARE_CM_GL_SP.Clear();
            monthlySummaryDataSet2.BANK_REC_COMPARE_CM_GL_SP.Clear();
            monthly.BANK_REC_COMPARE_CM_GL_SP(cmbCheckBook.SelectedValue.ToString(), 0, FirstDate, CMDate, monthlySummaryDataSet1);
            monthly.BANK_REC_COMPARE_CM_GL_SP(cmbCheckBook.SelectedValue.ToString(), 1, FirstDate, CMDate, monthlySummaryDataSet2);
            monthlySummaryDataSet2.BANK_REC_OUTSTANDING_BALANCE_SP.Clear();
            monthly.BANK_REC_OUTSTANDING_BALANCE_SP(cmbCheckBook.SelectedValue.ToString(), m_DateFirst, m_DateLast, monthlySummaryDataSet2);
            decimal TRXDateTotal = 0;

            TRXDateTotal = BANK_REC_GET_TOTAL_FOR_TRADATENEGLPOSTDT_SP(cmbCheckBook.SelectedValue.ToString(), m_DateFirst, m_DateLast);

            txtTRXDTNEGLDT.Text = TRXDateTotal.ToString("C");
            btnCorrect.Enabled = (TRXDateTotal != 0);       
            GetTotalAll();    
            PopulateErrors();
            PopulateVoidedTrxTextBox();
        }

        private void PopulateVoidedTrxTextBox()
        {
            try
            {
                m_VoidedTrx = Convert.ToDecimal(ultraGridGP.Rows[constVoidedTrxRowNumber].Cells["GPCTotal"].Value.ToString());
            }
            catch (System.InvalidCastException) { m_VoidedTrx = 0; }
            catch (System.Data.SqlClient.SqlException) { m_VoidedTrx = 0; }
            catch (System.FormatException) { m_VoidedTrx = 0; }
            catch (System.ExecutionEngineException) { m_VoidedTrx = 0; }
            catch (System.EntryPointNotFoundException) { m_VoidedTrx = 0; }
            catch (System.NullReferenceException) { m_VoidedTrx = 0; }
            catch (System.ObjectDisposedException) { m_VoidedTrx = 0; }
            catch (System.OutOfMemoryException) { m_VoidedTrx = 0; }
            catch (System.OverflowException) { m_VoidedTrx = 0; }
            catch (System.StackOverflowException) { m_VoidedTrx = 0; }
                       
            txtVoidedtrx.Text = m_VoidedTrx.ToString("C");
            txtTotal.Text = (m_VoidedTrx + m_NetChange).ToString("C");
            lblVoided.Visible = (m_VoidedTrx != 0);
            lblPlus.Visible = (m_VoidedTrx != 0);
            lblEqual.Visible = (m_VoidedTrx != 0);
            txtVoidedtrx.Visible = (m_VoidedTrx != 0);
            txtTotal.Visible = (m_VoidedTrx != 0);
        }

        private void PopulateErrors()
        {
            monthlySummaryDataSet2.BANK_REC_GET_ALL_ERRORS.Clear();
            monthly.BANK_REC_GET_ALL_ERRORS(cmbCheckBook.SelectedValue.ToString(), DateFirst, DateLast, DateTime.Now, 0, monthlySummaryDataSet2);
            if (monthlySummaryDataSet2.BANK_REC_GET_ALL_ERRORS.Rows.Count > 0)
            {
                ultraGridError.Visible = true;
            }
            else
            {
                ultraGridError.Visible = false;
            }
        }

        private void GetTotalAll()
        {
            decimal CMDebit = 0;
            decimal CMCredit = 0;
            decimal CMDiff = 0;
            decimal GLDebit = 0;
            decimal GLCredit = 0;
            decimal GLDiff = 0;
            int RowCount = 0;
            string FieldValue = "";
            bool InvalidCast = false;
            string ErrorMessage = "";
            try
            {
                RowCount = ultraGridGL.Rows.Count;
                for (int i = 0; i < RowCount; i++)
                {
                    FieldValue = ultraGridGL.Rows[i].Cells["DEBITAMT"].Value.ToString();
                    try {GLDebit = GLDebit + Convert.ToDecimal(FieldValue);}
		            catch (System.InvalidCastException) {}
                    catch (System.FormatException) { }
                    FieldValue = ultraGridGL.Rows[i].Cells["CRDTAMNT"].Value.ToString();
                    try { GLCredit = GLCredit + Convert.ToDecimal(FieldValue); }
                    catch (System.InvalidCastException) { }
                    catch (System.FormatException) { }
                    FieldValue = ultraGridGL.Rows[i].Cells["Diff"].Value.ToString();
                    try { GLDiff = GLDiff + Convert.ToDecimal(FieldValue); }
                    catch (System.InvalidCastException) { }
                    catch (System.FormatException) { }
                }

                RowCount = ultraGridCM.Rows.Count;
                for (int i = 0; i < RowCount; i++)
                {
                    FieldValue = ultraGridCM.Rows[i].Cells["DEBITAMT"].Value.ToString();
                    try { CMDebit = CMDebit + Convert.ToDecimal(FieldValue); }
                    catch (System.InvalidCastException) { }
                    catch (System.FormatException) { }
                    FieldValue = ultraGridCM.Rows[i].Cells["CRDTAMNT"].Value.ToString();
                    try { CMCredit = CMCredit + Convert.ToDecimal(FieldValue); }
                    catch (System.InvalidCastException) { }
                    catch (System.FormatException) { }
                    FieldValue = ultraGridCM.Rows[i].Cells["Diff"].Value.ToString();
                    try { CMDiff = CMDiff + Convert.ToDecimal(FieldValue); }
                    catch (System.InvalidCastException) { }
                    catch (System.FormatException) { }
                }

                txtGLDebitTotal.Text = GLDebit.ToString("C");
                txtGLCreditTotal.Text = GLCredit.ToString("C");
                txtGLDiffTotal.Text = GLDiff.ToString("C");
                m_GLDebit = GLDebit;
                m_GLCredit = GLCredit;
                m_GLDiff = GLDiff;

                txtCMDebitTotal.Text = CMDebit.ToString("C");
                txtCMCreditTotal.Text = CMCredit.ToString("C");
                txtCMDiffTotal.Text = CMDiff.ToString("C");

                txtDebitTotalDiff.Text = (GLDebit - CMDebit).ToString("C");
                txtCreditDiffTotal.Text = (GLCredit - CMCredit).ToString("C");
                txtDiffTotalDiff.Text = (GLDiff - CMDiff).ToString("C");
                m_NetChange = GLDiff - CMDiff;

                if ((GLDiff - CMDiff) == 0)
                {
                    txtDiffTotalDiff.ForeColor = Color.Green;
                }
                else
                {
                    txtDiffTotalDiff.ForeColor = Color.Red;
                }
                decimal PrevMonthBalance = 0;
                try { PrevMonthBalance = Convert.ToDecimal(txtGLPrevMonthBalance.Text); }
                catch (System.InvalidCastException) { }
                catch (System.FormatException) { }
                BANK_REC_GET_GP_GRID(cmbCheckBook.SelectedValue.ToString(), GLDebit, GLCredit, GLDiff, PrevMonthBalance);
                
            }
            catch (System.InvalidCastException err) { InvalidCast = true; ErrorMessage = err.Message; }
            catch (System.Data.SqlClient.SqlException err) { InvalidCast = true; ErrorMessage = err.Message; }
            catch (System.FormatException err) { InvalidCast = true; ErrorMessage = err.Message; }
            finally
            {
                if (InvalidCast)
                {
                    txtGLDebitTotal.Text = "";
                    txtGLCreditTotal.Text = "";
                    txtGLDiffTotal.Text = "";
                    txtCMDebitTotal.Text = "";
                    txtCMCreditTotal.Text = "";
                    txtCMDiffTotal.Text = "";
                    txtDebitTotalDiff.Text = "";
                    txtCreditDiffTotal.Text = "";
                    txtDiffTotalDiff.Text = "";
                    MessageBox.Show(ErrorMessage, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void BANK_REC_GET_GP_GRID(string bank, decimal GLDebit, decimal GLCredit, decimal GLDiff, decimal GLPrevMonthBalance)
        {
            monthlySummaryDataSet3.BANK_REC_GET_GP_GRID.Clear();
            monthly.BANK_REC_GET_GP_GRID(bank, m_DateFirst, m_DateLast, GLDebit, GLCredit, GLDiff, GLPrevMonthBalance, monthlySummaryDataSet3);
        }

        /// <summary>
        /// Sets the background color
        /// </summary>
        private void ultraGridGL_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            int hits = 0;
            try { hits = Convert.ToInt32(e.Row.Cells["Type"].Value.ToString()); }
            catch (System.InvalidCastException) { }
            catch (System.FormatException) { }
            e.Row.CellAppearance.BackColor = TrxTypeColor[hits];
            
            decimal DecValue = 0;
            try { DecValue = Convert.ToDecimal(e.Row.Cells["DrillDown"].Value.ToString()); }
            catch (System.InvalidCastException) { }
            catch (System.FormatException) { }
            if (DecValue != 0)
            {
                if (DecValue < 0)
                {
                    e.Row.Cells["DrillDown"].Appearance.ForeColor = Color.Red;
                }
                else
                {
                    e.Row.Cells["DrillDown"].Appearance.ForeColor = Color.Blue;
                }
                e.Row.Cells["DrillDown"].Appearance.FontData.Underline = Infragistics.Win.DefaultableBoolean.True;
                e.Row.Cells["DrillDown"].Appearance.Cursor = System.Windows.Forms.Cursors.Hand;
            }
            else
            {
                e.Row.Cells["DrillDown"].Activation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            }           
        }

        private void ultraGridCM_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            int hits = 0;
            try { hits = Convert.ToInt32(e.Row.Cells["Type"].Value.ToString()); }
            catch (System.InvalidCastException) { hits = 0; }
            catch (System.Data.SqlClient.SqlException) { hits = 0; }
            catch (System.FormatException) { hits = 0; }
            catch (System.ExecutionEngineException) { hits = 0; }
            catch (System.EntryPointNotFoundException) { hits = 0; }
            catch (System.NullReferenceException) { hits = 0; }
            catch (System.ObjectDisposedException) { hits = 0; }
            catch (System.OutOfMemoryException) { hits = 0; }
            catch (System.OverflowException) { hits = 0; }
            catch (System.StackOverflowException) { hits = 0; }

            

            e.Row.CellAppearance.BackColor = TrxTypeColor[hits];
            
            decimal DecValue = 0;
            try { DecValue = Convert.ToDecimal(e.Row.Cells["DrillDown"].Value.ToString()); }
            catch (System.InvalidCastException) { DecValue = 0; }
            catch (System.Data.SqlClient.SqlException) { DecValue = 0; }
            catch (System.FormatException) { DecValue = 0; }
            catch (System.ExecutionEngineException) { DecValue = 0; }
            catch (System.EntryPointNotFoundException) { DecValue = 0; }
            catch (System.NullReferenceException) { DecValue = 0; }
            catch (System.ObjectDisposedException) { DecValue = 0; }
            catch (System.OutOfMemoryException) { DecValue = 0; }
            catch (System.OverflowException) { DecValue = 0; }
            catch (System.StackOverflowException) { DecValue = 0; }

            if (DecValue != 0)
            {
                if (DecValue < 0)
                {
                    e.Row.Cells["DrillDown"].Appearance.ForeColor = Color.Red;
                }
                else
                {
                    e.Row.Cells["DrillDown"].Appearance.ForeColor = Color.Blue;
                }
                e.Row.Cells["DrillDown"].Appearance.FontData.Underline = Infragistics.Win.DefaultableBoolean.True;
                e.Row.Cells["DrillDown"].Appearance.Cursor = System.Windows.Forms.Cursors.Hand;
            }
        }

        private void ultraGridGP_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            decimal DecValue = 0;
            decimal DecValue2 = 0;
            int hits = 0;
            try { hits = Convert.ToInt32(e.Row.Cells["Sort"].Value.ToString()); }
            catch (System.InvalidCastException) { hits = 0; }
            catch (System.Data.SqlClient.SqlException) { hits = 0; }
            catch (System.FormatException) { hits = 0; }
            catch (System.ExecutionEngineException) { hits = 0; }
            catch (System.EntryPointNotFoundException) { hits = 0; }
            catch (System.NullReferenceException) { hits = 0; }
            catch (System.ObjectDisposedException) { hits = 0; }
            catch (System.OutOfMemoryException) { hits = 0; }
            catch (System.OverflowException) { hits = 0; }
            catch (System.StackOverflowException) { hits = 0; }

            if (hits == 4)
            {
                try { DecValue = Convert.ToDecimal(e.Row.Cells["GPCTotal"].Value.ToString().Replace("$", "").Replace(",", "").Replace("(", "-").Replace(")", "")); }
                catch (System.InvalidCastException) { DecValue = 0; }
                catch (System.Data.SqlClient.SqlException) { DecValue = 0; }
                catch (System.FormatException) { DecValue = 0; }
                catch (System.ExecutionEngineException) { DecValue = 0; }
                catch (System.EntryPointNotFoundException) { DecValue = 0; }
                catch (System.NullReferenceException) { DecValue = 0; }
                catch (System.ObjectDisposedException) { DecValue = 0; }
                catch (System.OutOfMemoryException) { DecValue = 0; }
                catch (System.OverflowException) { DecValue = 0; }
                catch (System.StackOverflowException) { DecValue = 0; }

                try { DecValue2 = Convert.ToDecimal(e.Row.Cells["GreatPlainsTotal"].Value.ToString().Replace("$", "").Replace(",", "").Replace("(", "-").Replace(")", "")); }
                catch (System.InvalidCastException) { DecValue2 = 0; }
                catch (System.Data.SqlClient.SqlException) { DecValue2 = 0; }
                catch (System.FormatException) { DecValue2 = 0; }
                catch (System.ExecutionEngineException) { DecValue2 = 0; }
                catch (System.EntryPointNotFoundException) { DecValue2 = 0; }
                catch (System.NullReferenceException) { DecValue2 = 0; }
                catch (System.ObjectDisposedException) { DecValue2 = 0; }
                catch (System.OutOfMemoryException) { DecValue2 = 0; }
                catch (System.OverflowException) { DecValue2 = 0; }
                catch (System.StackOverflowException) { DecValue2 = 0; }

                if (DecValue != 0)
                {
                    if (DecValue < 0)
                    {
                        e.Row.Cells["GPCTotal"].Appearance.ForeColor = Color.Red;
                    }
                    else
                    {
                        e.Row.Cells["GPCTotal"].Appearance.ForeColor = Color.Blue;
                    }
                    e.Row.Cells["GPCTotal"].Appearance.FontData.Underline = Infragistics.Win.DefaultableBoolean.True;
                    e.Row.Cells["GPCTotal"].Appearance.Cursor = System.Windows.Forms.Cursors.Hand;
                }
                if (DecValue2 != 0)
                {
                    if (DecValue2 < 0)
                    {
                        e.Row.Cells["GreatPlainsTotal"].Appearance.ForeColor = Color.Red;
                    }
                    else
                    {
                        e.Row.Cells["GreatPlainsTotal"].Appearance.ForeColor = Color.Blue;
                    }
                    e.Row.Cells["GreatPlainsTotal"].Appearance.FontData.Underline = Infragistics.Win.DefaultableBoolean.True;
                    e.Row.Cells["GreatPlainsTotal"].Appearance.Cursor = System.Windows.Forms.Cursors.Hand;
                }
            }
            if (hits == 5)
            {
                e.Row.Cells["GreatPlainsTotal"].Appearance.ForeColor = Color.Blue;
                e.Row.Cells["GreatPlainsTotal"].Appearance.FontData.Underline = Infragistics.Win.DefaultableBoolean.True;
            }
            decimal VoidedTRX = 0;
            decimal GreatPlainsActual = 0;
            if (hits == 6)
            {
                try { VoidedTRX = Convert.ToDecimal(e.Row.Cells["GreatPlainsTotal"].Value.ToString()); }
                catch(System.InvalidCastException) {VoidedTRX = 0;} 
                catch (System.Data.SqlClient.SqlException) { VoidedTRX = 0; }
                catch(System.FormatException) { VoidedTRX = 0; }
                catch (System.ExecutionEngineException) { VoidedTRX = 0; }
                catch (System.EntryPointNotFoundException) { VoidedTRX = 0; }
                catch (System.NullReferenceException) { VoidedTRX = 0; }
                catch (System.ObjectDisposedException) { VoidedTRX = 0; }
                catch (System.OutOfMemoryException) { VoidedTRX = 0; }
                catch (System.OverflowException) { VoidedTRX = 0; }
                catch (System.StackOverflowException) { VoidedTRX = 0; }
                if (VoidedTRX != 0)
                {
                    if (VoidedTRX < 0)
                    {
                        e.Row.Cells["GreatPlainsTotal"].Appearance.ForeColor = Color.Red;
                    }
                    else
                    {
                        e.Row.Cells["GreatPlainsTotal"].Appearance.ForeColor = Color.Blue;
                    }
                    e.Row.Cells["GreatPlainsTotal"].Appearance.FontData.Underline = Infragistics.Win.DefaultableBoolean.True;
                    e.Row.Cells["GreatPlainsTotal"].Appearance.Cursor = System.Windows.Forms.Cursors.Hand;
                }

                try { m_VoidedTrx = Convert.ToDecimal(e.Row.Cells["GPCTotal"].Value.ToString()); }
                catch (System.InvalidCastException) { m_VoidedTrx = 0; }
                catch (System.Data.SqlClient.SqlException) { m_VoidedTrx = 0; }
                catch (System.FormatException) { m_VoidedTrx = 0; }
                catch (System.ExecutionEngineException) { m_VoidedTrx = 0; }
                catch (System.EntryPointNotFoundException) { m_VoidedTrx = 0; }
                catch (System.NullReferenceException) { m_VoidedTrx = 0; }
                catch (System.ObjectDisposedException) { m_VoidedTrx = 0; }
                catch (System.OutOfMemoryException) { m_VoidedTrx = 0; }
                catch (System.OverflowException) { m_VoidedTrx = 0; }
                catch (System.StackOverflowException) { m_VoidedTrx = 0; }
            }
            if (hits == 5)
            {
                try { GreatPlainsActual = Convert.ToDecimal(e.Row.Cells["GreatPlainsTotal"].Value.ToString()); }
                catch (System.InvalidCastException) { GreatPlainsActual = 0; }
                catch (System.Data.SqlClient.SqlException) { GreatPlainsActual = 0; }
                catch (System.FormatException) { GreatPlainsActual = 0; }
                catch (System.ExecutionEngineException) { GreatPlainsActual = 0; }
                catch (System.EntryPointNotFoundException) { GreatPlainsActual = 0; }
                catch (System.NullReferenceException) { GreatPlainsActual = 0; }
                catch (System.ObjectDisposedException) { GreatPlainsActual = 0; }
                catch (System.OutOfMemoryException) { GreatPlainsActual = 0; }
                catch (System.OverflowException) { GreatPlainsActual = 0; }
                catch (System.StackOverflowException) { GreatPlainsActual = 0; }
                if (GreatPlainsActual != 0)
                {
                    if (GreatPlainsActual < 0)
                    {
                        e.Row.Cells["GreatPlainsTotal"].Appearance.ForeColor = Color.Red;
                    }
                    else
                    {
                        e.Row.Cells["GreatPlainsTotal"].Appearance.ForeColor = Color.Blue;
                    }
                    e.Row.Cells["GreatPlainsTotal"].Appearance.FontData.Underline = Infragistics.Win.DefaultableBoolean.True;
                    e.Row.Cells["GreatPlainsTotal"].Appearance.Cursor = System.Windows.Forms.Cursors.Hand;
                }
            }
            decimal variance = 0;
            try { variance = Convert.ToDecimal(e.Row.Cells["Variance"].Value.ToString().Replace("$", "").Replace(",", "").Replace("(", "-").Replace(")", "")); }
            catch (System.InvalidCastException) { variance = 0; }
            catch (System.Data.SqlClient.SqlException) { variance = 0; }
            catch (System.FormatException) { variance = 0; }
            catch (System.ExecutionEngineException) { variance = 0; }
            catch (System.EntryPointNotFoundException) { variance = 0; }
            catch (System.NullReferenceException) { variance = 0; }
            catch (System.ObjectDisposedException) { variance = 0; }
            catch (System.OutOfMemoryException) { variance = 0; }
            catch (System.OverflowException) { variance = 0; }
            catch (System.StackOverflowException) { variance = 0; }
            if (variance == 0)
            {
                e.Row.Cells["Variance"].Appearance.ForeColor = Color.Green;
                e.Row.Cells["Variance"].Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.Default;
            }
            else
            {
                e.Row.Cells["Variance"].Appearance.ForeColor = Color.Red;
                e.Row.Cells["Variance"].Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            }
            e.Row.Cells["VarianceStatus"].ToolTipText = e.Row.Cells["ErrorMessage"].Value.ToString();

        }

        private void btnOutStandingCheckList_Click(object sender, System.EventArgs e)
        {
            BANK_REC_OUTSTANDING_CHECK_LIST_SP(cmbCheckBook.SelectedValue.ToString(), m_DateFirst, m_DateLast);
        }

        public decimal BANK_REC_GET_TOTAL_FOR_TRADATENEGLPOSTDT_SP(string checkBookId, DateTime firstDate, DateTime lastDate)
        {
            decimal total = monthly.BANK_REC_GET_TOTAL_FOR_TRADATENEGLPOSTDT_SP(checkBookId, firstDate, lastDate);
            return total;
        }

        
        public void BANK_REC_OUTSTANDING_CHECK_LIST_SP(string bank, DateTime startDate, DateTime endDate)
        {
            bool InvalidCast = false;
            string ErrorMessage = "";

            try
            {
                frmReportSSRS frmReportSSRS = new frmReportSSRS();

                frmReportSSRS.Bank = bank;
                frmReportSSRS.StartDate = startDate;
                frmReportSSRS.EndDate = endDate;
                frmReportSSRS.DisplayName = "OutStanding Checks Report";
                frmReportSSRS.ShowDialog();
            }
            catch (System.InvalidCastException err) { InvalidCast = true; ErrorMessage = err.Message; }
            catch (System.Data.SqlClient.SqlException err) { InvalidCast = true; ErrorMessage = err.Message; }
            catch (System.FormatException err) { InvalidCast = true; ErrorMessage = err.Message; }
            finally
            {
                if (InvalidCast)
                {
                    MessageBox.Show("Error displaying the report:  " + ErrorMessage, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                this.Cursor = Cursors.Default;
            }
        }

        public void BANK_REC_OUTSTANDING_CHECK_LIST_TRXDATE_SP(string bank, DateTime startDate, DateTime endDate)
        {
            bool InvalidCast = false;
            string ErrorMessage = "";
            try
            {
                this.Cursor = Cursors.WaitCursor;

                frmReportSSRS frmReportSSRS = new frmReportSSRS();

                frmReportSSRS.Bank = bank;
                frmReportSSRS.StartDate = startDate;
                frmReportSSRS.EndDate = endDate;
                frmReportSSRS.DisplayName = "OutStanding Checks Trx Report";
                frmReportSSRS.ShowDialog();
            }
            catch (System.InvalidCastException err) { InvalidCast = true; ErrorMessage = err.Message; }
            catch (System.Data.SqlClient.SqlException err) { InvalidCast = true; ErrorMessage = err.Message; }
            catch (System.FormatException err) { InvalidCast = true; ErrorMessage = err.Message; }
            finally
            {
                if (InvalidCast)
                {
                    MessageBox.Show("Error displaying the report:  " + ErrorMessage, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                this.Cursor = Cursors.Default;
            }
        }

        public static void BANK_REC_GET_STATEMENT_INFO(string bank, DateTime startDate, DateTime endDate, DateTime statementDate, int recond)
        {
            bool InvalidCast = false;
            string ErrorMessage = "";

            frmBankStatementInfo form = new frmBankStatementInfo();
            try
            {
                form.CheckBookID = bank;
                form.StartDate = startDate;
                form.EndDate = endDate;
                form.StatementDate = statementDate;
                form.Recond = recond;
                form.ShowDialog();
            }
            catch (System.InvalidCastException err) { InvalidCast = true; ErrorMessage = err.Message; }
            catch (System.Data.SqlClient.SqlException err) { InvalidCast = true; ErrorMessage = err.Message; }
            catch (System.FormatException err) { InvalidCast = true; ErrorMessage = err.Message; }
            finally
            {
                if (InvalidCast)
                {
                    MessageBox.Show("Error displaying bank statement info:  " + ErrorMessage, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void ultraGridGP_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {

        }

        private void ultraGridGL_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            decimal DecValue = 0;
            int hits = 0;
            
            frmErrorDrillDown form = new frmErrorDrillDown();
            if (e.Cell.Column.Key == "DrillDown")
            {
                try { DecValue = Convert.ToDecimal(e.Cell.Value.ToString().Replace("$", "").Replace(",", "").Replace("(", "-").Replace(")", "")); }
                catch (System.InvalidCastException) { DecValue = 0; }
                catch (System.Data.SqlClient.SqlException) { DecValue = 0; }
                catch (System.FormatException) { DecValue = 0; }
                catch (System.ExecutionEngineException) { DecValue = 0; }
                catch (System.EntryPointNotFoundException) { DecValue = 0; }
                catch (System.NullReferenceException) { DecValue = 0; }
                catch (System.ObjectDisposedException) { DecValue = 0; }
                catch (System.OutOfMemoryException) { DecValue = 0; }
                catch (System.OverflowException) { DecValue = 0; }
                catch (System.StackOverflowException) { DecValue = 0; }

                try { hits = Convert.ToInt32(e.Cell.Row.Cells["TYPE"].Value.ToString()); }
                catch (System.InvalidCastException) { hits = 0; }
                catch (System.Data.SqlClient.SqlException) { hits = 0; }
                catch (System.FormatException) { hits = 0; }
                catch (System.ExecutionEngineException) { hits = 0; }
                catch (System.EntryPointNotFoundException) { hits = 0; }
                catch (System.NullReferenceException) { hits = 0; }
                catch (System.ObjectDisposedException) { hits = 0; }
                catch (System.OutOfMemoryException) { hits = 0; }
                catch (System.OverflowException) { hits = 0; }
                catch (System.StackOverflowException) { hits = 0; }

                if (DecValue != 0)
                {
                    form.BANK = cmbCheckBook.SelectedValue.ToString();
                    form.Type = hits;
                    form.StartDate = m_DateFirst;
                    form.EndDate = m_DateLast;
                    form.Show();
                }
            }
        }

        private void ultraGridCM_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            decimal DecValue = 0;
            int hits = 0;
            
            frmErrorDrillDown form = new frmErrorDrillDown();
            if (e.Cell.Column.Key == "DrillDown")
            {
                try { DecValue = Convert.ToDecimal(e.Cell.Value.ToString().Replace("$", "").Replace(",", "").Replace("(", "-").Replace(")", "")); }
                catch (System.InvalidCastException) { DecValue = 0; }
                catch (System.Data.SqlClient.SqlException) { DecValue = 0; }
                catch (System.FormatException) { DecValue = 0; }
                catch (System.ExecutionEngineException) { DecValue = 0; }
                catch (System.EntryPointNotFoundException) { DecValue = 0; }
                catch (System.NullReferenceException) { DecValue = 0; }
                catch (System.ObjectDisposedException) { DecValue = 0; }
                catch (System.OutOfMemoryException) { DecValue = 0; }
                catch (System.OverflowException) { DecValue = 0; }
                catch (System.StackOverflowException) { DecValue = 0; }

                try { hits = Convert.ToInt32(e.Cell.Row.Cells["TYPE"].Value.ToString()); }
                catch (System.InvalidCastException) { hits = 0; }
                catch (System.Data.SqlClient.SqlException) { hits = 0; }
                catch (System.FormatException) { hits = 0; }
                catch (System.ExecutionEngineException) { hits = 0; }
                catch (System.EntryPointNotFoundException) { hits = 0; }
                catch (System.NullReferenceException) { hits = 0; }
                catch (System.ObjectDisposedException) { hits = 0; }
                catch (System.OutOfMemoryException) { hits = 0; }
                catch (System.OverflowException) { hits = 0; }
                catch (System.StackOverflowException) { hits = 0; }

                if (DecValue != 0)
                {
                    form.BANK = cmbCheckBook.SelectedValue.ToString();
                    form.Type = hits;
                    form.EndDate = m_DateLast;
                    form.StartDate = m_DateFirst;
                    form.Show();
                }
            }
        }
       
        private void btnCorrect_Click(object sender, System.EventArgs e)
        {
            UpdateTRXDATEWithGLDATE(cmbCheckBook.SelectedValue.ToString(), m_DateFirst, m_DateLast, comboDataSet1);            
        }

        private void UpdateTRXDATEWithGLDATE(string CheckBookID, DateTime FirstDate, DateTime LastDate, ReconcileDataSet dsDataSet)
        {
            dsDataSet.BANK_REC_UPDATE_GLPOSTDATE__SP.Clear();
            if (data.BANK_REC_UPDATE_GLPOSTDATE_SELECT(CheckBookID, FirstDate, LastDate, dsDataSet))
            {
                if (dsDataSet.BANK_REC_UPDATE_GLPOSTDATE__SP.Rows.Count > 0)
                {
                    frmCheckListGLneTRX checkListGLneTRX = new frmCheckListGLneTRX();
                    checkListGLneTRX.CheckBookID = CheckBookID;
                    checkListGLneTRX.StartDate = FirstDate;
                    checkListGLneTRX.EndDate = LastDate;
                    checkListGLneTRX.ReconcileDataSet = dsDataSet;
                    checkListGLneTRX.ShowDialog();
                }
            }
        }

        private void cmbMonth_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        private void cmbYear_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        private void dtStartDate_ValueChanged(object sender, System.EventArgs e)
        {
            m_DateFirst = dtStartDate.Value;
        }

        private void dtEndDate_ValueChanged(object sender, System.EventArgs e)
        {
            m_DateLast = dtEndDate.Value;
        }

        private void ultraGridGP_BeforeCellActivate(object sender, Infragistics.Win.UltraWinGrid.CancelableCellEventArgs e)
        {
            bool InvalidCast = false;
            decimal GPCTotal = 0;
            decimal GreatPlainsTotal = 0;
            int hits = 0;

            try { hits = Convert.ToInt32(e.Cell.Row.Cells["Sort"].Value.ToString()); }
            catch (System.InvalidCastException) { InvalidCast = true; }
            catch (System.FormatException) { InvalidCast = true; }
            finally
            {
                if (InvalidCast)
                {
                    hits = 0;
                }
            }

            InvalidCast = false;

            if (hits == 4)
            {
                if (e.Cell.Column.Key == "GPCTotal")
                {
                    try { GPCTotal = Convert.ToDecimal(e.Cell.Value.ToString().Replace("$", "").Replace(",", "").Replace("(", "-").Replace(")", "")); }
                    catch (System.InvalidCastException) { InvalidCast = true; }
                    catch (System.FormatException) { InvalidCast = true; }
                    finally
                    {
                        if (InvalidCast)
                        {
                            GPCTotal = 0;
                        }
                    }
                    if (GPCTotal != 0)
                    {
                        BANK_REC_OUTSTANDING_CHECK_LIST_SP(cmbCheckBook.SelectedValue.ToString(), m_DateFirst, m_DateLast);
                    }
                }
                InvalidCast = false;
                if (e.Cell.Column.Key == "GreatPlainsTotal")
                {
                    try { GreatPlainsTotal = Convert.ToDecimal(e.Cell.Value.ToString().Replace("$", "").Replace(",", "").Replace("(", "-").Replace(")", "")); }
                    catch (System.InvalidCastException) { InvalidCast = true; }
                    catch (System.FormatException) { InvalidCast = true; }
                    finally
                    {
                        if (InvalidCast)
                        {
                            GreatPlainsTotal = 0;
                        }
                    }
                    if (GreatPlainsTotal != 0)
                    {
                        BANK_REC_OUTSTANDING_CHECK_LIST_TRXDATE_SP(cmbCheckBook.SelectedValue.ToString(), m_DateFirst, m_DateLast);
                    }
                }
            }
            decimal VoidTrx = 0;
            decimal GPActualTrxDateGLDatee = 0;
            InvalidCast = false;

            if (hits == 5)
            {
                if (e.Cell.Column.Key == "GreatPlainsTotal")
                {
                    try { GPActualTrxDateGLDatee = Convert.ToDecimal(e.Cell.Value.ToString().Replace("$", "").Replace(",", "").Replace("(", "-").Replace(")", "")); }
                    catch (System.InvalidCastException) { InvalidCast = true; }
                    catch (System.FormatException) { InvalidCast = true; }
                    finally
                    {
                        if (InvalidCast)
                        {
                            GPActualTrxDateGLDatee = 0;
                        }
                    }
                    BANK_REC_GET_STATEMENT_INFO(cmbCheckBook.SelectedValue.ToString(), m_DateFirst, m_DateLast, Convert.ToDateTime("01/01/1900"), 0);
                }
            } 
            InvalidCast = false;
            if (hits == 6)
            {
                if (e.Cell.Column.Key == "GreatPlainsTotal")
                {
                    try { VoidTrx = Convert.ToDecimal(e.Cell.Value.ToString().Replace("$", "").Replace(",", "").Replace("(", "-").Replace(")", "")); }
                    catch (System.InvalidCastException) { InvalidCast = true; }
                    catch (System.FormatException) { VoidTrx = 0; }
                    finally
                    {
                        if (InvalidCast)
                        {
                            VoidTrx = 0;
                        }
                    }
                    if (VoidTrx != 0)
                    {
                        UpdateTRXDATEWithGLDATE(cmbCheckBook.SelectedValue.ToString(), m_DateFirst, m_DateLast, comboDataSet1);
                    }
                }
            }
            e.Cancel = true;
        }
        
        private void ultraGridCM_BeforeCellActivate(object sender, Infragistics.Win.UltraWinGrid.CancelableCellEventArgs e)
        {
            decimal DecValue = 0;
            int hits = 0;
            
            frmErrorDrillDown form = new frmErrorDrillDown();

            bool InvalidCast = false;

            if (e.Cell.Column.Key == "DrillDown")
            {
                try { DecValue = Convert.ToDecimal(e.Cell.Value.ToString().Replace("$", "").Replace(",", "").Replace("(", "-").Replace(")", "")); }
                catch (System.InvalidCastException) { InvalidCast = true; }
                catch (System.FormatException) { InvalidCast = true; }
                finally
                {
                    if (InvalidCast)
                    {
                        DecValue = 0;
                    }
                }
                InvalidCast = false;
                try { hits = Convert.ToInt32(e.Cell.Row.Cells["TYPE"].Value.ToString()); }
                catch (System.InvalidCastException) { InvalidCast = true; }
                catch (System.FormatException) { InvalidCast = true; }
                finally
                {
                    if (InvalidCast)
                    {
                        hits = 0;
                    }
                }

                if (DecValue != 0)
                {
                    form.BANK = cmbCheckBook.SelectedValue.ToString();
                    form.Type = hits;
                    form.StartDate = m_DateFirst;
                    form.EndDate = m_DateLast;
                    form.Show();
                }
            }
            e.Cancel = true;
        }

        private void ultraGridGL_BeforeCellActivate(object sender, Infragistics.Win.UltraWinGrid.CancelableCellEventArgs e)
        {
            decimal DecValue = 0;
            int hits = 0;
            frmErrorDrillDown form = new frmErrorDrillDown();
            if (e.Cell.Column.Key == "DrillDown")
            {
                try { DecValue = Convert.ToDecimal(e.Cell.Value.ToString().Replace("$", "").Replace(",", "").Replace("(", "-").Replace(")", "")); }
                catch (System.InvalidCastException) { DecValue = 0; }
                catch (System.Data.SqlClient.SqlException) { DecValue = 0; }
                catch (System.FormatException) { DecValue = 0; }
                catch (System.ExecutionEngineException) { DecValue = 0; }
                catch (System.EntryPointNotFoundException) { DecValue = 0; }
                catch (System.NullReferenceException) { DecValue = 0; }
                catch (System.ObjectDisposedException) { DecValue = 0; }
                catch (System.OutOfMemoryException) { DecValue = 0; }
                catch (System.OverflowException) { DecValue = 0; }
                catch (System.StackOverflowException) { DecValue = 0; }
                try { hits = Convert.ToInt32(e.Cell.Row.Cells["TYPE"].Value.ToString()); }
                catch (System.InvalidCastException) { hits = 0; }
                catch (System.Data.SqlClient.SqlException) { hits = 0; }
                catch (System.FormatException) { hits = 0; }
                catch (System.ExecutionEngineException) { hits = 0; }
                catch (System.EntryPointNotFoundException) { hits = 0; }
                catch (System.NullReferenceException) { hits = 0; }
                catch (System.ObjectDisposedException) { hits = 0; }
                catch (System.OutOfMemoryException) { hits = 0; }
                catch (System.OverflowException) { hits = 0; }
                catch (System.StackOverflowException) { hits = 0; }

                if (DecValue != 0)
                {
                    form.BANK = cmbCheckBook.SelectedValue.ToString();
                    form.Type = hits;
                    form.EndDate = m_DateLast;
                    form.StartDate = m_DateFirst;
                    form.Show();
                }
            }
            e.Cancel = true;
        }

        private void btnRefreshGrid_Click(object sender, System.EventArgs e)
        {
            if (cmbCheckBook.SelectedValue == null) return;
            decimal PrevMonthBalance = 0;
            bool InvalidCast = false;
            try {PrevMonthBalance = Convert.ToDecimal(txtGLPrevMonthBalance.Text); }
            catch (System.InvalidCastException){ InvalidCast = true;}
            catch (System.FormatException){ InvalidCast = true;}
            finally
            {
                if (InvalidCast)
                {
                    PrevMonthBalance = 0;
                }
            }
            try { BANK_REC_GET_GP_GRID(cmbCheckBook.SelectedValue.ToString(), m_GLDebit, m_GLCredit, m_GLDiff, PrevMonthBalance); }
            catch (System.Data.SqlClient.SqlException err) { MessageBox.Show("Unable to refresh grid:  " + err.Message, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning); }
        }

        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            frmPrint form = new frmPrint();
            form.PrintGrid = null;
            form.ShowDialog();
        }

        private void label3_Click(object sender, System.EventArgs e)
        {

        }

        private void groupBox9_Enter(object sender, System.EventArgs e)
        {

        }

        private void ultraGridGP_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            string col = e.Cell.Column.Key;
            switch (col)
            {
                case "VarianceStatus":
                    {
                        if (e.Cell.Value.ToString() == "?")
                        {
                            MessageBox.Show(e.Cell.ToolTipText);
                        }
                        break;
                    }
            }
        }

        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            clsCommon.ShowHelp(this, "1");
        }

        private void frmMonthlySummary_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            clsCommon.ShowHelp(this,"15");
        }

        private void cmbCheckBook_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnShow.PerformClick();
        }
    }
}
