using BankRec.Properties;
namespace BankRec
{
    partial class frmUnidentifiedTrx
    {
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
		private System.Windows.Forms.ImageList imageList1;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MonthlyBankRec_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MonthlyBankRec_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MonthlyBankRec_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MonthlyBankRec_Toolbars_Dock_Area_Right;
		private ReconcileDataSet comboDataSet1;
        private ReconcileDataSet reconcileDataSet1;
        private System.Windows.Forms.MenuItem miMoveToUnidentified;
        private System.Windows.Forms.MenuItem miAdj;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.ContextMenu cmReports;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem miZBA;
        private System.Windows.Forms.MenuItem miMarkEquall;
        private System.Windows.Forms.Panel pnlTotals;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.GroupBox grpTotals;
        private System.Windows.Forms.TextBox txtAverageDiff;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtTotalDiff;
        private System.Windows.Forms.Label lblTotalDiff;
        private System.Windows.Forms.TextBox txtBankCleared;
        private System.Windows.Forms.Label lblBankCleared;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtTotalCM;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtCMCleared;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.Panel pnlGrid;
        private Infragistics.Win.UltraWinGrid.UltraGrid dgUnidentifiedChecks;
        private System.Windows.Forms.ContextMenu cmAction;
        private System.Windows.Forms.MenuItem miUpdateDepositNumber;
        private System.Windows.Forms.MenuItem menuItem6;
        private System.Windows.Forms.MenuItem menuItem5;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.ComboBox cmbCheckOrDeposit;
        private System.Windows.Forms.Label lblCheckOrDeposit;
        private System.Windows.Forms.CheckBox ckDefault;
        private System.Windows.Forms.ComboBox cmbMarked;
        private System.Windows.Forms.Label lblMarked;
        private System.Windows.Forms.DateTimePicker dtBankCutOff;
        private System.Windows.Forms.Label lblBankCutOff;
        private System.Windows.Forms.DateTimePicker dtCMCutOff;
        private System.Windows.Forms.Label lblCMCutOff;
        private System.Windows.Forms.Label lblBankTape;
        private System.Windows.Forms.Label lblChkManagement;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.ContextMenu cmTools;
        private UnidentifiedChecks unidentifiedChecks1;
        private ReportDataSet reportDataSet1;
        private System.Windows.Forms.Button btnHelp;
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("toolBar1");
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool1 = new Infragistics.Win.UltraWinToolbars.LabelTool("Check Book");
            Infragistics.Win.UltraWinToolbars.TextBoxTool textBoxTool1 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("CheckBookID");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Actions");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Search Options");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Reports");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Close");
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool2 = new Infragistics.Win.UltraWinToolbars.LabelTool("Check Book");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Search Options");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Reports");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Unidentified Report");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Close");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool4 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Actions");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Reverse All Equal");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Unidentified Report");
            Infragistics.Win.UltraWinToolbars.TextBoxTool textBoxTool2 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("CheckBookID");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Reverse All Equal");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print Grid");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUnidentifiedTrx));
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("BANK_REC_UNINDENTIFY_CHECKS_BROWSE_SP", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECK_NUMBER");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECK_CLEARED_DATE");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECK_CLEARED_AMOUNT");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TRXAMNT");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID_KEY");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn0 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CMTrxNum");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BATCH");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TRXDATE");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SECTION");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DIFF");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCABREV");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CLRDAMT");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CM_SECTION");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCNO_SORTER");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SECTION_SORTER");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BANK_CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NOTRX");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CM_SORTER");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ThreeDots");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReverseTrx");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("-", 0);
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this._MonthlyBankRec_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._MonthlyBankRec_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._MonthlyBankRec_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._MonthlyBankRec_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.comboDataSet1 = new ReconcileDataSet();
            this.reconcileDataSet1 = new ReconcileDataSet();
            this.miMoveToUnidentified = new System.Windows.Forms.MenuItem();
            this.miAdj = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.cmReports = new System.Windows.Forms.ContextMenu();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.miZBA = new System.Windows.Forms.MenuItem();
            this.miMarkEquall = new System.Windows.Forms.MenuItem();
            this.pnlTotals = new System.Windows.Forms.Panel();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.grpTotals = new System.Windows.Forms.GroupBox();
            this.btnHelp = new System.Windows.Forms.Button();
            this.txtAverageDiff = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtTotalDiff = new System.Windows.Forms.TextBox();
            this.lblTotalDiff = new System.Windows.Forms.Label();
            this.txtBankCleared = new System.Windows.Forms.TextBox();
            this.lblBankCleared = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtTotalCM = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCMCleared = new System.Windows.Forms.TextBox();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.pnlGrid = new System.Windows.Forms.Panel();
            this.dgUnidentifiedChecks = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.unidentifiedChecks1 = new UnidentifiedChecks();
            this.cmAction = new System.Windows.Forms.ContextMenu();
            this.miUpdateDepositNumber = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnShow = new System.Windows.Forms.Button();
            this.cmbCheckOrDeposit = new System.Windows.Forms.ComboBox();
            this.lblCheckOrDeposit = new System.Windows.Forms.Label();
            this.ckDefault = new System.Windows.Forms.CheckBox();
            this.cmbMarked = new System.Windows.Forms.ComboBox();
            this.lblMarked = new System.Windows.Forms.Label();
            this.dtBankCutOff = new System.Windows.Forms.DateTimePicker();
            this.lblBankCutOff = new System.Windows.Forms.Label();
            this.dtCMCutOff = new System.Windows.Forms.DateTimePicker();
            this.lblCMCutOff = new System.Windows.Forms.Label();
            this.lblBankTape = new System.Windows.Forms.Label();
            this.lblChkManagement = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.cmTools = new System.Windows.Forms.ContextMenu();
            this.reportDataSet1 = new ReportDataSet();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reconcileDataSet1)).BeginInit();
            this.pnlTotals.SuspendLayout();
            this.grpTotals.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgUnidentifiedChecks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unidentifiedChecks1)).BeginInit();
            this.pnlHeader.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet1)).BeginInit();
            this.SuspendLayout();
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.ImageListSmall = this.imageList1;
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            textBoxTool1.InstanceProps.Width = 116;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            labelTool1,
            textBoxTool1,
            popupMenuTool1,
            buttonTool2,
            buttonTool3,
            popupMenuTool2,
            buttonTool4});
            ultraToolbar1.Text = "toolBar1";
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            labelTool2.SharedPropsInternal.Caption = "Check Book";
            labelTool2.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            appearance2.Image = 0;
            buttonTool5.SharedPropsInternal.AppearancesSmall.Appearance = appearance2;
            buttonTool5.SharedPropsInternal.Caption = "Search Options - All";
            buttonTool5.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            buttonTool5.SharedPropsInternal.Visible = false;
            popupMenuTool3.SharedPropsInternal.Caption = "Reports";
            popupMenuTool3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool6});
            appearance3.Image = 1;
            buttonTool7.SharedPropsInternal.AppearancesSmall.Appearance = appearance3;
            buttonTool7.SharedPropsInternal.Caption = "Close";
            buttonTool7.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            popupMenuTool4.SharedPropsInternal.Caption = "Actions";
            popupMenuTool4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool8});
            buttonTool9.SharedPropsInternal.Caption = "Paid No Issue Transactions Report";
            textBoxTool2.SharedPropsInternal.Caption = "CheckBookID";
            textBoxTool2.SharedPropsInternal.Enabled = false;
            buttonTool10.SharedPropsInternal.Caption = "Reverse All Equal";
            buttonTool11.SharedPropsInternal.Caption = "Print Grid";
            buttonTool11.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            buttonTool12.SharedPropsInternal.Caption = "Print";
            buttonTool12.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            labelTool2,
            buttonTool5,
            popupMenuTool3,
            buttonTool7,
            popupMenuTool4,
            buttonTool9,
            textBoxTool2,
            buttonTool10,
            buttonTool11,
            buttonTool12});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            // 
            // _MonthlyBankRec_Toolbars_Dock_Area_Top
            // 
            this._MonthlyBankRec_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MonthlyBankRec_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._MonthlyBankRec_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._MonthlyBankRec_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._MonthlyBankRec_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._MonthlyBankRec_Toolbars_Dock_Area_Top.Name = "_MonthlyBankRec_Toolbars_Dock_Area_Top";
            this._MonthlyBankRec_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(888, 25);
            this._MonthlyBankRec_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _MonthlyBankRec_Toolbars_Dock_Area_Bottom
            // 
            this._MonthlyBankRec_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MonthlyBankRec_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._MonthlyBankRec_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._MonthlyBankRec_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._MonthlyBankRec_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 526);
            this._MonthlyBankRec_Toolbars_Dock_Area_Bottom.Name = "_MonthlyBankRec_Toolbars_Dock_Area_Bottom";
            this._MonthlyBankRec_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(888, 0);
            this._MonthlyBankRec_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _MonthlyBankRec_Toolbars_Dock_Area_Left
            // 
            this._MonthlyBankRec_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MonthlyBankRec_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._MonthlyBankRec_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._MonthlyBankRec_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._MonthlyBankRec_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 25);
            this._MonthlyBankRec_Toolbars_Dock_Area_Left.Name = "_MonthlyBankRec_Toolbars_Dock_Area_Left";
            this._MonthlyBankRec_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 501);
            this._MonthlyBankRec_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _MonthlyBankRec_Toolbars_Dock_Area_Right
            // 
            this._MonthlyBankRec_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MonthlyBankRec_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._MonthlyBankRec_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._MonthlyBankRec_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._MonthlyBankRec_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(888, 25);
            this._MonthlyBankRec_Toolbars_Dock_Area_Right.Name = "_MonthlyBankRec_Toolbars_Dock_Area_Right";
            this._MonthlyBankRec_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 501);
            this._MonthlyBankRec_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // comboDataSet1
            // 
            this.comboDataSet1.DataSetName = "ReconcileDataSet";
            this.comboDataSet1.Locale = new System.Globalization.CultureInfo("en-US");
            this.comboDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // reconcileDataSet1
            // 
            this.reconcileDataSet1.DataSetName = "ReconcileDataSet";
            this.reconcileDataSet1.Locale = new System.Globalization.CultureInfo("en-US");
            this.reconcileDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // miMoveToUnidentified
            // 
            this.miMoveToUnidentified.Index = 4;
            this.miMoveToUnidentified.Text = "Move to Unidentified";
            // 
            // miAdj
            // 
            this.miAdj.Index = 3;
            this.miAdj.Text = "Create Adj. for Diff < 5";
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 0;
            this.menuItem1.Text = "Bank Tape Report";
            // 
            // cmReports
            // 
            this.cmReports.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1,
            this.menuItem2});
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 1;
            this.menuItem2.Text = "Unidentified Report";
            // 
            // miZBA
            // 
            this.miZBA.Index = 1;
            this.miZBA.Text = "Transfer ZBA/SWEEP to GP";
            // 
            // miMarkEquall
            // 
            this.miMarkEquall.Index = 2;
            this.miMarkEquall.Text = "Mark All Equal as Reconciled";
            // 
            // pnlTotals
            // 
            this.pnlTotals.Controls.Add(this.splitter2);
            this.pnlTotals.Controls.Add(this.grpTotals);
            this.pnlTotals.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTotals.Location = new System.Drawing.Point(0, 470);
            this.pnlTotals.Name = "pnlTotals";
            this.pnlTotals.Size = new System.Drawing.Size(888, 56);
            this.pnlTotals.TabIndex = 6;
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter2.Location = new System.Drawing.Point(0, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(888, 2);
            this.splitter2.TabIndex = 0;
            this.splitter2.TabStop = false;
            // 
            // grpTotals
            // 
            this.grpTotals.Controls.Add(this.btnHelp);
            this.grpTotals.Controls.Add(this.txtAverageDiff);
            this.grpTotals.Controls.Add(this.label3);
            this.grpTotals.Controls.Add(this.txtTotalDiff);
            this.grpTotals.Controls.Add(this.lblTotalDiff);
            this.grpTotals.Controls.Add(this.txtBankCleared);
            this.grpTotals.Controls.Add(this.lblBankCleared);
            this.grpTotals.Controls.Add(this.label1);
            this.grpTotals.Controls.Add(this.txtTotalCM);
            this.grpTotals.Controls.Add(this.label2);
            this.grpTotals.Controls.Add(this.txtCMCleared);
            this.grpTotals.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpTotals.Location = new System.Drawing.Point(0, 0);
            this.grpTotals.Name = "grpTotals";
            this.grpTotals.Size = new System.Drawing.Size(888, 56);
            this.grpTotals.TabIndex = 7;
            this.grpTotals.TabStop = false;
            this.grpTotals.Enter += new System.EventHandler(this.grpTotals_Enter);
            // 
            // btnHelp
            // 
            this.btnHelp.Font = new System.Drawing.Font("Arial Black", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelp.ForeColor = System.Drawing.Color.RoyalBlue;
            this.btnHelp.Location = new System.Drawing.Point(11, 16);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(29, 28);
            this.btnHelp.TabIndex = 27;
            this.btnHelp.Text = "?";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // txtAverageDiff
            // 
            this.txtAverageDiff.Location = new System.Drawing.Point(920, 16);
            this.txtAverageDiff.Name = "txtAverageDiff";
            this.txtAverageDiff.ReadOnly = true;
            this.txtAverageDiff.Size = new System.Drawing.Size(80, 20);
            this.txtAverageDiff.TabIndex = 12;
            this.txtAverageDiff.Visible = false;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(832, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 16);
            this.label3.TabIndex = 11;
            this.label3.Text = "Avg Diff.";
            this.label3.Visible = false;
            // 
            // txtTotalDiff
            // 
            this.txtTotalDiff.Location = new System.Drawing.Point(704, 16);
            this.txtTotalDiff.Name = "txtTotalDiff";
            this.txtTotalDiff.ReadOnly = true;
            this.txtTotalDiff.Size = new System.Drawing.Size(80, 20);
            this.txtTotalDiff.TabIndex = 10;
            this.txtTotalDiff.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTotalDiff
            // 
            this.lblTotalDiff.Location = new System.Drawing.Point(644, 24);
            this.lblTotalDiff.Name = "lblTotalDiff";
            this.lblTotalDiff.Size = new System.Drawing.Size(56, 16);
            this.lblTotalDiff.TabIndex = 9;
            this.lblTotalDiff.Text = "Total Diff.";
            // 
            // txtBankCleared
            // 
            this.txtBankCleared.Location = new System.Drawing.Point(548, 16);
            this.txtBankCleared.Name = "txtBankCleared";
            this.txtBankCleared.ReadOnly = true;
            this.txtBankCleared.Size = new System.Drawing.Size(88, 20);
            this.txtBankCleared.TabIndex = 8;
            this.txtBankCleared.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblBankCleared
            // 
            this.lblBankCleared.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBankCleared.Location = new System.Drawing.Point(454, 16);
            this.lblBankCleared.Name = "lblBankCleared";
            this.lblBankCleared.Size = new System.Drawing.Size(88, 32);
            this.lblBankCleared.TabIndex = 7;
            this.lblBankCleared.Text = "Total Bank Cleared Amount";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(61, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 32);
            this.label1.TabIndex = 3;
            this.label1.Text = "Total CM Trx Amount";
            // 
            // txtTotalCM
            // 
            this.txtTotalCM.Location = new System.Drawing.Point(143, 16);
            this.txtTotalCM.Name = "txtTotalCM";
            this.txtTotalCM.ReadOnly = true;
            this.txtTotalCM.Size = new System.Drawing.Size(88, 20);
            this.txtTotalCM.TabIndex = 4;
            this.txtTotalCM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(245, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 32);
            this.label2.TabIndex = 5;
            this.label2.Text = "Total CM Cleared Amount";
            // 
            // txtCMCleared
            // 
            this.txtCMCleared.Location = new System.Drawing.Point(343, 16);
            this.txtCMCleared.Name = "txtCMCleared";
            this.txtCMCleared.ReadOnly = true;
            this.txtCMCleared.Size = new System.Drawing.Size(80, 20);
            this.txtCMCleared.TabIndex = 6;
            this.txtCMCleared.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 1;
            this.menuItem4.Text = "Bank Code Maintenance";
            // 
            // pnlGrid
            // 
            this.pnlGrid.Controls.Add(this.dgUnidentifiedChecks);
            this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGrid.Location = new System.Drawing.Point(0, 121);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Padding = new System.Windows.Forms.Padding(0, 0, 0, 55);
            this.pnlGrid.Size = new System.Drawing.Size(888, 405);
            this.pnlGrid.TabIndex = 7;
            // 
            // dgUnidentifiedChecks
            // 
            this.dgUnidentifiedChecks.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dgUnidentifiedChecks.DataMember = "BANK_REC_UNINDENTIFY_CHECKS_BROWSE_SP";
            this.dgUnidentifiedChecks.DataSource = this.unidentifiedChecks1;
            ultraGridBand1.AddButtonCaption = "BANK_REC_CHECKS_DEPOSIT_BROWSE_SP";
            ultraGridColumn12.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn12.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn12.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn12.Header.Caption = "Document #";
            ultraGridColumn12.Header.VisiblePosition = 8;
            ultraGridColumn12.Width = 87;
            ultraGridColumn13.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn13.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            ultraGridColumn13.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn13.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance4.TextHAlignAsString = "Right";
            ultraGridColumn13.CellAppearance = appearance4;
            ultraGridColumn13.Format = "MM/dd/yyyy";
            ultraGridColumn13.Header.Caption = "Bank Date";
            ultraGridColumn13.Header.VisiblePosition = 10;
            ultraGridColumn13.Width = 66;
            ultraGridColumn14.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn14.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn14.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance5.TextHAlignAsString = "Right";
            ultraGridColumn14.CellAppearance = appearance5;
            ultraGridColumn14.Format = "C";
            ultraGridColumn14.Header.Caption = "Cleared Amnt";
            ultraGridColumn14.Header.VisiblePosition = 9;
            ultraGridColumn14.Width = 75;
            ultraGridColumn15.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn15.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            ultraGridColumn15.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn15.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance6.TextHAlignAsString = "Right";
            ultraGridColumn15.CellAppearance = appearance6;
            ultraGridColumn15.Format = "C";
            ultraGridColumn15.Header.Caption = "Trx Amnt";
            ultraGridColumn15.Header.VisiblePosition = 1;
            ultraGridColumn15.Width = 68;
            ultraGridColumn16.Header.VisiblePosition = 12;
            ultraGridColumn16.Hidden = true;
            ultraGridColumn0.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn0.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn0.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn0.Header.Caption = "Document #";
            ultraGridColumn0.Header.VisiblePosition = 0;
            ultraGridColumn0.Width = 140;
            ultraGridColumn17.Header.VisiblePosition = 15;
            ultraGridColumn17.Hidden = true;
            ultraGridColumn18.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn18.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn18.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance7.TextHAlignAsString = "Right";
            ultraGridColumn18.CellAppearance = appearance7;
            ultraGridColumn18.Format = "MM/dd/yyyy";
            ultraGridColumn18.Header.Caption = "Post Date";
            ultraGridColumn18.Header.VisiblePosition = 2;
            ultraGridColumn18.Width = 70;
            ultraGridColumn19.Header.VisiblePosition = 16;
            ultraGridColumn19.Hidden = true;
            ultraGridColumn20.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn20.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            ultraGridColumn20.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn20.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance8.TextHAlignAsString = "Right";
            ultraGridColumn20.CellAppearance = appearance8;
            ultraGridColumn20.Format = "C";
            ultraGridColumn20.Header.Caption = "Diff";
            ultraGridColumn20.Header.VisiblePosition = 11;
            ultraGridColumn20.Width = 60;
            ultraGridColumn21.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn21.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn21.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn21.Header.Caption = "Bank Code";
            ultraGridColumn21.Header.VisiblePosition = 3;
            ultraGridColumn21.Width = 54;
            ultraGridColumn22.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn22.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            ultraGridColumn22.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn22.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance9.TextHAlignAsString = "Right";
            ultraGridColumn22.CellAppearance = appearance9;
            ultraGridColumn22.Format = "C";
            ultraGridColumn22.Header.Caption = "Cleared Amnt";
            ultraGridColumn22.Header.VisiblePosition = 4;
            ultraGridColumn22.Width = 70;
            ultraGridColumn23.Header.VisiblePosition = 17;
            ultraGridColumn23.Hidden = true;
            ultraGridColumn5.Header.VisiblePosition = 18;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn6.Header.VisiblePosition = 19;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn24.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn24.Header.Caption = "Code";
            ultraGridColumn24.Header.VisiblePosition = 13;
            ultraGridColumn24.Width = 49;
            ultraGridColumn25.Header.VisiblePosition = 20;
            ultraGridColumn25.Hidden = true;
            ultraGridColumn8.Header.VisiblePosition = 5;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn2.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            ultraGridColumn2.Header.Caption = "";
            ultraGridColumn2.Header.VisiblePosition = 6;
            ultraGridColumn2.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridColumn2.Width = 22;
            ultraGridColumn1.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            ultraGridColumn1.Header.Caption = "Reverse";
            ultraGridColumn1.Header.VisiblePosition = 14;
            ultraGridColumn1.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridColumn1.Width = 52;
            ultraGridColumn3.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            appearance1.BackColor = System.Drawing.SystemColors.ControlDark;
            appearance1.ForeColorDisabled = System.Drawing.SystemColors.ControlDark;
            ultraGridColumn3.CellButtonAppearance = appearance1;
            ultraGridColumn3.Header.VisiblePosition = 7;
            ultraGridColumn3.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridColumn3.Width = 39;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn0,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn8,
            ultraGridColumn2,
            ultraGridColumn1,
            ultraGridColumn3});
            this.dgUnidentifiedChecks.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            appearance10.TextHAlignAsString = "Center";
            appearance10.TextVAlignAsString = "Middle";
            this.dgUnidentifiedChecks.DisplayLayout.CaptionAppearance = appearance10;
            this.dgUnidentifiedChecks.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dgUnidentifiedChecks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgUnidentifiedChecks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgUnidentifiedChecks.Location = new System.Drawing.Point(0, 0);
            this.dgUnidentifiedChecks.Name = "dgUnidentifiedChecks";
            this.dgUnidentifiedChecks.Size = new System.Drawing.Size(888, 350);
            this.dgUnidentifiedChecks.TabIndex = 2;
            this.dgUnidentifiedChecks.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgUnidentifiedChecks_ClickCellButton);
            // 
            // unidentifiedChecks1
            // 
            this.unidentifiedChecks1.DataSetName = "UnidentifiedChecks";
            this.unidentifiedChecks1.Locale = new System.Globalization.CultureInfo("en-US");
            this.unidentifiedChecks1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // cmAction
            // 
            this.cmAction.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miUpdateDepositNumber,
            this.miZBA,
            this.miMarkEquall,
            this.miAdj,
            this.miMoveToUnidentified});
            // 
            // miUpdateDepositNumber
            // 
            this.miUpdateDepositNumber.Index = 0;
            this.miUpdateDepositNumber.Text = "Update Deposit #";
            // 
            // menuItem6
            // 
            this.menuItem6.Index = 3;
            this.menuItem6.Text = "Monthly Summary";
            // 
            // menuItem5
            // 
            this.menuItem5.Index = 2;
            this.menuItem5.Text = "Update TRXDATE wit GLPOSTDATE";
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.label4);
            this.pnlHeader.Controls.Add(this.btnSearch);
            this.pnlHeader.Controls.Add(this.txtSearch);
            this.pnlHeader.Controls.Add(this.groupBox1);
            this.pnlHeader.Controls.Add(this.lblBankTape);
            this.pnlHeader.Controls.Add(this.lblChkManagement);
            this.pnlHeader.Controls.Add(this.splitter1);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 25);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(888, 96);
            this.pnlHeader.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(216, 56);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 32);
            this.label4.TabIndex = 12;
            this.label4.Text = "Enter Doc # to Search in Grid";
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(440, 64);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 7;
            this.btnSearch.Text = "Search";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(328, 64);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(100, 20);
            this.txtSearch.TabIndex = 6;
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnShow);
            this.groupBox1.Controls.Add(this.cmbCheckOrDeposit);
            this.groupBox1.Controls.Add(this.lblCheckOrDeposit);
            this.groupBox1.Controls.Add(this.ckDefault);
            this.groupBox1.Controls.Add(this.cmbMarked);
            this.groupBox1.Controls.Add(this.lblMarked);
            this.groupBox1.Controls.Add(this.dtBankCutOff);
            this.groupBox1.Controls.Add(this.lblBankCutOff);
            this.groupBox1.Controls.Add(this.dtCMCutOff);
            this.groupBox1.Controls.Add(this.lblCMCutOff);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(888, 48);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            // 
            // btnShow
            // 
            this.btnShow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShow.Location = new System.Drawing.Point(744, 16);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(64, 23);
            this.btnShow.TabIndex = 5;
            this.btnShow.Text = "&Show";
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // cmbCheckOrDeposit
            // 
            this.cmbCheckOrDeposit.DataSource = this.comboDataSet1.BANK_REC_POPULATE_CHECKORDEPOSITDROPDOWN_SP;
            this.cmbCheckOrDeposit.DisplayMember = "DisplayText";
            this.cmbCheckOrDeposit.Location = new System.Drawing.Point(632, 16);
            this.cmbCheckOrDeposit.Name = "cmbCheckOrDeposit";
            this.cmbCheckOrDeposit.Size = new System.Drawing.Size(64, 21);
            this.cmbCheckOrDeposit.TabIndex = 4;
            this.cmbCheckOrDeposit.TabStop = false;
            this.cmbCheckOrDeposit.ValueMember = "ValueText";
            this.cmbCheckOrDeposit.Visible = false;
            // 
            // lblCheckOrDeposit
            // 
            this.lblCheckOrDeposit.Location = new System.Drawing.Point(536, 19);
            this.lblCheckOrDeposit.Name = "lblCheckOrDeposit";
            this.lblCheckOrDeposit.Size = new System.Drawing.Size(88, 18);
            this.lblCheckOrDeposit.TabIndex = 10;
            this.lblCheckOrDeposit.Text = "Check / Deposit";
            this.lblCheckOrDeposit.Visible = false;
            // 
            // ckDefault
            // 
            this.ckDefault.Location = new System.Drawing.Point(168, -32);
            this.ckDefault.Name = "ckDefault";
            this.ckDefault.Size = new System.Drawing.Size(88, 32);
            this.ckDefault.TabIndex = 9;
            this.ckDefault.Text = "Default Chk Book";
            // 
            // cmbMarked
            // 
            this.cmbMarked.DataSource = this.comboDataSet1.BANK_REC_POPULATE_MARK_DROPDOWN_SP;
            this.cmbMarked.DisplayMember = "DisplayText";
            this.cmbMarked.Location = new System.Drawing.Point(456, 16);
            this.cmbMarked.Name = "cmbMarked";
            this.cmbMarked.Size = new System.Drawing.Size(72, 21);
            this.cmbMarked.TabIndex = 3;
            this.cmbMarked.ValueMember = "ValueText";
            this.cmbMarked.Visible = false;
            // 
            // lblMarked
            // 
            this.lblMarked.Location = new System.Drawing.Point(408, 18);
            this.lblMarked.Name = "lblMarked";
            this.lblMarked.Size = new System.Drawing.Size(48, 16);
            this.lblMarked.TabIndex = 7;
            this.lblMarked.Text = "Marked";
            this.lblMarked.Visible = false;
            // 
            // dtBankCutOff
            // 
            this.dtBankCutOff.CustomFormat = "MM/dd/yyyy";
            this.dtBankCutOff.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtBankCutOff.Location = new System.Drawing.Point(296, 16);
            this.dtBankCutOff.MaxDate = new System.DateTime(2200, 12, 31, 0, 0, 0, 0);
            this.dtBankCutOff.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtBankCutOff.Name = "dtBankCutOff";
            this.dtBankCutOff.Size = new System.Drawing.Size(88, 20);
            this.dtBankCutOff.TabIndex = 2;
            // 
            // lblBankCutOff
            // 
            this.lblBankCutOff.Location = new System.Drawing.Point(200, 18);
            this.lblBankCutOff.Name = "lblBankCutOff";
            this.lblBankCutOff.Size = new System.Drawing.Size(97, 16);
            this.lblBankCutOff.TabIndex = 5;
            this.lblBankCutOff.Text = "Bank Cutoff Date";
            // 
            // dtCMCutOff
            // 
            this.dtCMCutOff.CustomFormat = "MM/dd/yyyy";
            this.dtCMCutOff.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtCMCutOff.Location = new System.Drawing.Point(96, 16);
            this.dtCMCutOff.MaxDate = new System.DateTime(2200, 12, 31, 0, 0, 0, 0);
            this.dtCMCutOff.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtCMCutOff.Name = "dtCMCutOff";
            this.dtCMCutOff.Size = new System.Drawing.Size(88, 20);
            this.dtCMCutOff.TabIndex = 1;
            this.dtCMCutOff.Validating += new System.ComponentModel.CancelEventHandler(this.dtCMCutOff_Validating);
            // 
            // lblCMCutOff
            // 
            this.lblCMCutOff.Location = new System.Drawing.Point(16, 18);
            this.lblCMCutOff.Name = "lblCMCutOff";
            this.lblCMCutOff.Size = new System.Drawing.Size(96, 16);
            this.lblCMCutOff.TabIndex = 3;
            this.lblCMCutOff.Text = "CM Cutoff Date";
            // 
            // lblBankTape
            // 
            this.lblBankTape.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBankTape.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBankTape.Location = new System.Drawing.Point(536, 64);
            this.lblBankTape.Name = "lblBankTape";
            this.lblBankTape.Size = new System.Drawing.Size(280, 24);
            this.lblBankTape.TabIndex = 9;
            this.lblBankTape.Text = "On Bank Statement but Not In Great Plains";
            // 
            // lblChkManagement
            // 
            this.lblChkManagement.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChkManagement.Location = new System.Drawing.Point(24, 64);
            this.lblChkManagement.Name = "lblChkManagement";
            this.lblChkManagement.Size = new System.Drawing.Size(216, 24);
            this.lblChkManagement.TabIndex = 8;
            this.lblChkManagement.Text = "Check Book Management";
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 94);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(888, 2);
            this.splitter1.TabIndex = 0;
            this.splitter1.TabStop = false;
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 0;
            this.menuItem3.Text = "Import Bank File";
            // 
            // cmTools
            // 
            this.cmTools.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem3,
            this.menuItem4,
            this.menuItem5,
            this.menuItem6});
            // 
            // reportDataSet1
            // 
            this.reportDataSet1.DataSetName = "ReportDataSet";
            this.reportDataSet1.Locale = new System.Globalization.CultureInfo("en-US");
            this.reportDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // frmUnidentifiedTrx
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(888, 526);
            this.Controls.Add(this.pnlTotals);
            this.Controls.Add(this.pnlGrid);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this._MonthlyBankRec_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._MonthlyBankRec_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._MonthlyBankRec_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._MonthlyBankRec_Toolbars_Dock_Area_Top);
            this.Name = "frmUnidentifiedTrx";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Paid No Issue Trx";
            this.Load += new System.EventHandler(this.frmUnidentifiedTrx_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmUnidentifiedTrx_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reconcileDataSet1)).EndInit();
            this.pnlTotals.ResumeLayout(false);
            this.grpTotals.ResumeLayout(false);
            this.grpTotals.PerformLayout();
            this.pnlGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgUnidentifiedChecks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unidentifiedChecks1)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
