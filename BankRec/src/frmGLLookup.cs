/*
 * A Windows Forms dialog that shows journal entry rows for one bank, date range and document
 * number in a grid. The caller sets BANK, StartDate, EndDate and DocNo before showing it, because
 * the Load handler reads those values to fill the bound dataset through the MonthlySummaryData
 * helper. Two button columns in each row act on that row's journal entry: "Note" opens a notes
 * dialog and "Reverse" asks the CommonData helper to create a reversing entry. The Print and help
 * buttons hand the grid or the form to other shared windows.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace BankRec
{
	public class frmGLLookup : System.Windows.Forms.Form, iPrintOptions
	{
		private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
        private MonthlySummaryDataSet monthlySummaryDataSet1;       
		/// <summary>
		/// Helper that fills monthlySummaryDataSet1, the grid's data source, on Load.
		/// </summary>
		MonthlySummaryData monthly = new MonthlySummaryData();
        /// <summary>
        /// Helper that creates the reversing entry when a Reverse button is clicked.
        /// </summary>
        CommonData common = new CommonData();

        /// <summary>
        /// The Load handler reads these values, so they must be set before the form is shown.
        /// </summary>
        private string m_BANK = "";
        private int m_Type = 0;
        private DateTime m_StartDate;
        private DateTime m_EndDate;
        private string m_DocNo = "";

        //Property to pass DataGrid into the Print class
        public Infragistics.Win.UltraWinGrid.UltraGrid PrintGrid
        {
            get
            {
                return this.ultraGrid1;
            }
            set
            {
                this.ultraGrid1 = value;
            }
        }
        

        public String BANK
        {
            get
            {
                return m_BANK;
            }
            set
            {
                m_BANK = value;
            }
        }

        public int Type
        {
            get
            {
                return m_Type;
            }
            set
            {
                m_Type = value;
            }
        }

        public DateTime StartDate
        {
            get
            {
                return m_StartDate;
            }
            set
            {
                m_StartDate = value;
            }
        }

        public DateTime EndDate
        {
            get
            {
                return m_EndDate;
            }
            set
            {
                m_EndDate = value;
            }
        }

        public string FormCaption
        {
            set { this.Text = value; }
        }

        /// <summary>
        /// Setting this also changes the window title. For example, "123" gives the title "Journal
        /// Entry for 123".
        /// </summary>
        public string DocNo
        {
            set
            {
                m_DocNo = value;

                FormCaption = "Journal Entry for " + m_DocNo;
            }
        }

        #region Infragistics Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>

        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnHelp;

        public frmGLLookup()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("BANK_REC_GET_JRNENTRY_LIST", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OPENYEAR");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("JRNENTRY");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RCTRXSEQ");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SOURCDOC");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("REFRENCE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DSCRIPTN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TRXDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TRXSORCE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ACTINDX");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("POLLDTRX");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LASTUSER");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LSTDTEDT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("USWHPSTD");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ORGNTSRC");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ORGNATYP");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("QKOFSET");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SERIES");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ORTRXTYP");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ORCTRNUM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ORMSTRID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ORMSTRNM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ORDOCNUM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ORPSTDDT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ORTRXSRC");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OrigDTASeries");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OrigSeqNum");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SEQNUMBR");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DTA_GL_Status");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DTA_Index");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CURNCYID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CURRNIDX");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RATETPID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EXGTBLID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("XCHGRATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EXCHDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TIME1");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RTCLCMTD");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NOTEINDX");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ICTRX");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ORCOMID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ORIGINJE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PERIODID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CRDTAMNT");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DEBITAMT");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ORCRDAMT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ORDBTAMT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn48 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PSTGNMBR");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn49 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PPSGNMBR");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn50 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DENXRATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn51 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MCTRXSTT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn52 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CorrespondingUnit");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn53 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DEX_ROW_ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn54 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ACTDESCR");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn55 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ACTNUMST");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn56 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Note", 0);
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGLLookup));
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn57 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Reverse", 1);
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.monthlySummaryDataSet1 = new BankRec.MonthlySummaryDataSet();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.monthlySummaryDataSet1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGrid1
            // 
            this.ultraGrid1.Cursor = System.Windows.Forms.Cursors.Default;
            this.ultraGrid1.DataSource = this.monthlySummaryDataSet1.BANK_REC_GET_JRNENTRY_LIST;
            ultraGridColumn1.Header.VisiblePosition = 1;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn2.AutoEdit = false;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn2.Header.Caption = "Journal Entry";
            ultraGridColumn2.Header.VisiblePosition = 2;
            ultraGridColumn3.Header.VisiblePosition = 11;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn4.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn4.AutoEdit = false;
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn4.Header.Caption = "Source Doc";
            ultraGridColumn4.Header.VisiblePosition = 8;
            ultraGridColumn4.Width = 77;
            ultraGridColumn5.AutoEdit = false;
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn5.Header.Caption = "Reference";
            ultraGridColumn5.Header.VisiblePosition = 9;
            ultraGridColumn5.Width = 94;
            ultraGridColumn6.Header.VisiblePosition = 12;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn7.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn7.AutoEdit = false;
            ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn7.Header.Caption = "GL Date";
            ultraGridColumn7.Header.VisiblePosition = 7;
            ultraGridColumn7.Width = 63;
            ultraGridColumn8.AutoEdit = false;
            ultraGridColumn8.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn8.Header.VisiblePosition = 13;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn9.Header.VisiblePosition = 14;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn10.Header.VisiblePosition = 15;
            ultraGridColumn10.Hidden = true;
            ultraGridColumn11.Header.VisiblePosition = 16;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn12.Header.VisiblePosition = 17;
            ultraGridColumn12.Hidden = true;
            ultraGridColumn13.Header.VisiblePosition = 18;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn14.Header.VisiblePosition = 10;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn15.Header.VisiblePosition = 19;
            ultraGridColumn15.Hidden = true;
            ultraGridColumn16.Header.VisiblePosition = 20;
            ultraGridColumn16.Hidden = true;
            ultraGridColumn17.Header.VisiblePosition = 21;
            ultraGridColumn17.Hidden = true;
            ultraGridColumn18.Header.VisiblePosition = 22;
            ultraGridColumn18.Hidden = true;
            ultraGridColumn19.Header.VisiblePosition = 23;
            ultraGridColumn19.Hidden = true;
            ultraGridColumn20.Header.VisiblePosition = 24;
            ultraGridColumn20.Hidden = true;
            ultraGridColumn21.Header.VisiblePosition = 25;
            ultraGridColumn21.Hidden = true;
            ultraGridColumn22.Header.VisiblePosition = 26;
            ultraGridColumn22.Hidden = true;
            ultraGridColumn23.Header.VisiblePosition = 27;
            ultraGridColumn23.Hidden = true;
            ultraGridColumn24.AutoEdit = false;
            ultraGridColumn24.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn24.Header.Caption = "Batch ID";
            ultraGridColumn24.Header.VisiblePosition = 28;
            ultraGridColumn24.Width = 105;
            ultraGridColumn25.Header.VisiblePosition = 29;
            ultraGridColumn25.Hidden = true;
            ultraGridColumn26.Header.VisiblePosition = 30;
            ultraGridColumn26.Hidden = true;
            ultraGridColumn27.Header.VisiblePosition = 31;
            ultraGridColumn27.Hidden = true;
            ultraGridColumn28.Header.VisiblePosition = 32;
            ultraGridColumn28.Hidden = true;
            ultraGridColumn29.Header.VisiblePosition = 33;
            ultraGridColumn29.Hidden = true;
            ultraGridColumn30.Header.VisiblePosition = 34;
            ultraGridColumn30.Hidden = true;
            ultraGridColumn31.Header.VisiblePosition = 35;
            ultraGridColumn31.Hidden = true;
            ultraGridColumn32.Header.VisiblePosition = 36;
            ultraGridColumn32.Hidden = true;
            ultraGridColumn33.Header.VisiblePosition = 37;
            ultraGridColumn33.Hidden = true;
            ultraGridColumn34.Header.VisiblePosition = 38;
            ultraGridColumn34.Hidden = true;
            ultraGridColumn35.Header.VisiblePosition = 39;
            ultraGridColumn35.Hidden = true;
            ultraGridColumn36.Header.VisiblePosition = 40;
            ultraGridColumn36.Hidden = true;
            ultraGridColumn37.Header.VisiblePosition = 41;
            ultraGridColumn37.Hidden = true;
            ultraGridColumn38.Header.VisiblePosition = 42;
            ultraGridColumn38.Hidden = true;
            ultraGridColumn39.Header.VisiblePosition = 43;
            ultraGridColumn39.Hidden = true;
            ultraGridColumn40.Header.VisiblePosition = 44;
            ultraGridColumn40.Hidden = true;
            ultraGridColumn41.Header.VisiblePosition = 45;
            ultraGridColumn41.Hidden = true;
            ultraGridColumn42.Header.VisiblePosition = 46;
            ultraGridColumn42.Hidden = true;
            ultraGridColumn43.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn43.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            ultraGridColumn43.AutoEdit = false;
            ultraGridColumn43.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance9.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance9.TextVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn43.CellAppearance = appearance9;
            ultraGridColumn43.Format = "C";
            ultraGridColumn43.Header.Caption = "Credit";
            ultraGridColumn43.Header.VisiblePosition = 5;
            ultraGridColumn43.Width = 70;
            ultraGridColumn44.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn44.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            ultraGridColumn44.AutoEdit = false;
            ultraGridColumn44.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance10.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance10.TextVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn44.CellAppearance = appearance10;
            ultraGridColumn44.Format = "C";
            ultraGridColumn44.Header.Caption = "Debit";
            ultraGridColumn44.Header.VisiblePosition = 4;
            ultraGridColumn44.Width = 72;
            ultraGridColumn45.Header.VisiblePosition = 47;
            ultraGridColumn45.Hidden = true;
            ultraGridColumn46.Header.VisiblePosition = 48;
            ultraGridColumn46.Hidden = true;
            ultraGridColumn47.Header.VisiblePosition = 49;
            ultraGridColumn47.Hidden = true;
            ultraGridColumn48.Header.VisiblePosition = 50;
            ultraGridColumn48.Hidden = true;
            ultraGridColumn49.Header.VisiblePosition = 51;
            ultraGridColumn49.Hidden = true;
            ultraGridColumn50.Header.VisiblePosition = 52;
            ultraGridColumn50.Hidden = true;
            ultraGridColumn51.Header.VisiblePosition = 53;
            ultraGridColumn51.Hidden = true;
            ultraGridColumn52.Header.VisiblePosition = 54;
            ultraGridColumn52.Hidden = true;
            ultraGridColumn53.Header.VisiblePosition = 55;
            ultraGridColumn53.Hidden = true;
            ultraGridColumn54.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn54.AutoEdit = false;
            ultraGridColumn54.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn54.Header.Caption = "Account Description";
            ultraGridColumn54.Header.VisiblePosition = 6;
            ultraGridColumn54.Width = 111;
            ultraGridColumn55.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn55.AutoEdit = false;
            ultraGridColumn55.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn55.Header.Caption = "Account Number";
            ultraGridColumn55.Header.VisiblePosition = 3;
            ultraGridColumn55.Width = 92;
            ultraGridColumn56.AutoEdit = false;
            ultraGridColumn56.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            ultraGridColumn56.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance11.Image = resources.GetObject("appearance13.Image");
            ultraGridColumn56.CellAppearance = appearance11;
            appearance12.Image = resources.GetObject("appearance14.Image");
            appearance12.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance12.ImageVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn56.CellButtonAppearance = appearance12;
            ultraGridColumn56.Format = "";
            ultraGridColumn56.Header.Caption = "";
            ultraGridColumn56.Header.VisiblePosition = 0;
            ultraGridColumn56.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn56.Width = 17;
            ultraGridColumn57.AutoEdit = false;
            ultraGridColumn57.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            ultraGridColumn57.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance13.Image = resources.GetObject("appearance15.Image");
            appearance13.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance13.ImageVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn57.CellButtonAppearance = appearance13;
            ultraGridColumn57.Header.Caption = "";
            ultraGridColumn57.Header.VisiblePosition = 56;
            ultraGridColumn57.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn57.Width = 19;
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
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25,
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
            ultraGridColumn37,
            ultraGridColumn38,
            ultraGridColumn39,
            ultraGridColumn40,
            ultraGridColumn41,
            ultraGridColumn42,
            ultraGridColumn43,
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
            ultraGridColumn57});
            this.ultraGrid1.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraGrid1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraGrid1.Location = new System.Drawing.Point(8, 8);
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.Size = new System.Drawing.Size(840, 304);
            this.ultraGrid1.TabIndex = 0;
            this.ultraGrid1.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGrid1_ClickCellButton);
            // 
            // monthlySummaryDataSet1
            // 
            this.monthlySummaryDataSet1.DataSetName = "MonthlySummaryDataSet";
            this.monthlySummaryDataSet1.Locale = new System.Globalization.CultureInfo("en-US");
            this.monthlySummaryDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(696, 328);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(152, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close GL Lookup Window";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(36, 328);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 14;
            this.btnPrint.Text = "&Print";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Font = new System.Drawing.Font("Arial Black", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelp.ForeColor = System.Drawing.Color.RoyalBlue;
            this.btnHelp.Location = new System.Drawing.Point(4, 327);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(26, 24);
            this.btnHelp.TabIndex = 20;
            this.btnHelp.Text = "?";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // frmGLLookup
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(856, 358);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.ultraGrid1);
            this.Name = "frmGLLookup";
            this.Text = "GL Lookup";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmGLLookup_HelpRequested);
            this.Load += new System.EventHandler(this.frmGLLookup_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.monthlySummaryDataSet1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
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
       
       
        /// <summary>
        /// Forwards the arguments to the helper, which fills the dataset that is passed in. On Load
        /// that dataset is the grid's own DataSource, so the grid shows the result.
        /// </summary>
        public void BANK_REC_GET_JRNENTRY_LIST(string BANK, DateTime StartDate, DateTime EndDate, string ORDOCNUM, MonthlySummaryDataSet dsDataSet)
        {
            monthly.BANK_REC_GET_JRNENTRY_LIST(BANK, StartDate, EndDate, ORDOCNUM, dsDataSet);
        }
		private void frmGLLookup_Load(object sender, System.EventArgs e)
		{
            // Uses whatever filter values the caller set. If DocNo was never set, m_DocNo is still
            // an empty string.
            BANK_REC_GET_JRNENTRY_LIST(m_BANK, StartDate, EndDate, m_DocNo, monthlySummaryDataSet1);
			this.Activate();
		}
             

		/// <summary>
		/// Runs for both edit-button columns, chosen by column key. Each branch reads JRNENTRY and
		/// NOTEINDX from the clicked row, and any value that fails to convert (InvalidCast or
		/// Format) becomes 0.
		/// </summary>
		private void ultraGrid1_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			
            bool ConvertProblem = false;
            int ConvertedJournalEntry = 0;
            decimal ConvertedNoteIndex = 0;

            if (e.Cell.Column.Key == "Note")
			{   
                try
			    {
			        ConvertedJournalEntry = Convert.ToInt32(e.Cell.Row.Cells["JRNENTRY"].Value.ToString());
			    }
                catch (InvalidCastException)
			    {
			        ConvertProblem = true;
			    }
                catch (FormatException)
			    {
			        ConvertProblem = true;
			    }
			    finally
			    {
			        if (ConvertProblem)
			        {
			            ConvertedJournalEntry = 0;
			        }
			    }	

			    // Reset so that a failed journal entry parse does not also zero the note index.
			    ConvertProblem = false;
			    try
			    {
                    ConvertedNoteIndex = Convert.ToDecimal(e.Cell.Row.Cells["NOTEINDX"].Value.ToString());
			    }
                catch (InvalidCastException)
			    {
			        ConvertProblem = true;
			    }
                catch (FormatException)
			    {
			        ConvertProblem = true;
			    }
			    finally
			    {
			        if (ConvertProblem)
			        {
                        ConvertedNoteIndex = 0;
			        }
			    }
                
                // May receive 0 for either argument when the row's values could not be converted.
                OpenNoteWindow(ConvertedNoteIndex, ConvertedJournalEntry);
			}

            // Cleared again so the Reverse branch starts with no leftover failure flag.
            ConvertProblem = false;
            if (e.Cell.Column.Key == "Reverse")
			{
				try
				{
                    ConvertedJournalEntry = Convert.ToInt32(e.Cell.Row.Cells["JRNENTRY"].Value.ToString());
				}
                catch (InvalidCastException)
				{
					ConvertProblem = true;
				}
                catch (FormatException)
				{
					ConvertProblem = true;
				}
				finally
				{
					if (ConvertProblem)
					{
                        ConvertedJournalEntry = 0;
					}
				}	

				ConvertProblem = false;
				try
				{
                    ConvertedNoteIndex = Convert.ToDecimal(e.Cell.Row.Cells["NOTEINDX"].Value.ToString());
				}
                catch (InvalidCastException)
				{
					ConvertProblem = true;
				}
                catch (FormatException)
				{
					ConvertedNoteIndex = 0;
				}
				finally
				{
					if (ConvertProblem)
					{
                        ConvertedNoteIndex = 0;
					}
				}

                // The form's EndDate is used as the posting date of the reversal, not the row's
                // own date.
                ReverseJournalEntry(ConvertedJournalEntry, EndDate);
			}
		}

        public void OpenNoteWindow(decimal NoteIndex, int JrnEntry)
		{
			frmNotes frmnt = new frmNotes();
			frmnt.NoteIndex = NoteIndex;
			frmnt.JrnEntry = JrnEntry;			
           
			// Modal, so this handler does not return until the notes window closes.
			frmnt.ShowDialog();
		}

        /// <summary>
        /// Asks the user to confirm first, and does nothing if they answer No. Only SqlException is
        /// caught and shown; other exceptions pass to the caller.
        /// </summary>
        public void ReverseJournalEntry(int JRNENTRY, DateTime POSTDATE)
        {
            int result = 0;
            try
            {
                if (MessageBox.Show("Do you want to reverse this journal entry?", ConfigValues.AppSignature, MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    common.BANK_REC_JRNENTRY_REVERSE_SP(JRNENTRY, POSTDATE, ref result);
                    // Reached only when the stored-procedure call returns without throwing.
                    MessageBox.Show("Reverse journal entry created successfully.", ConfigValues.AppSignature, MessageBoxButtons.OK);
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            { MessageBox.Show("Error creating reverse journal entry:  " + ex.Message, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }
            
            
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
           this.Close();
        }

        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            frmPrint printform = new frmPrint();
            // Passes this form's live grid, not a copy, so the print window sees the current
            // sorting and filtering.
            printform.PrintGrid = this.PrintGrid;           
            printform.ShowDialog();

        }

        /// <summary>
        /// F1 (HelpRequested) and the "?" button both open help topic "1".
        /// </summary>
        private void ShowHelp()
        {
            clsCommon.ShowHelp(this, "1");
        }

        private void frmGLLookup_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHelp();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }
    }
}
