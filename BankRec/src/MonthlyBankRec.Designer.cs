using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Diagnostics;

using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinToolbars;

using Microsoft.Win32;
using Microsoft.Dynamics.GP.eConnect;
using Microsoft.Dexterity.Applications;
using ProductRegister;
using Microsoft.Dexterity.Bridge;

namespace BankRec
{
	public partial class MonthlyBankRec : System.Windows.Forms.Form, ISortOptions, iPrintOptions
	{
        private ContextMenu cmTools;
        private MenuItem menuItem3;
        private MenuItem menuItem4;
        private MenuItem menuItem5;
        private MenuItem menuItem6;
        private Label lblBankTape;
        private Label lblChkManagement;
        private Splitter splitter1;
        private Panel pnlTotals;
        private Panel pnlHeader;
        private Panel pnlGrid;
        private Label lblerror;
        private TextBox txtSearch;
        private GroupBox groupBox1;
        /// <summary>
        /// Placed at a negative Y inside groupBox1, so it never shows although Visible is left on.
        /// </summary>
        private CheckBox ckDefault;
        /// <summary>
        /// Filled from comboDataSet1; code should read SelectedValue (ValueText), not the displayed
        /// text.
        /// </summary>
        private ComboBox cmbMarked;        
        private Label lblMarked;
        /// <summary>
        /// Hidden by default, along with lblBankCutOff.
        /// </summary>
        private DateTimePicker dtBankCutOff;
        private Label lblBankCutOff;
        private DateTimePicker dtCMCutOff;
        private Label lblCMCutOff;
        private TextBox txtAverageDiff;
        private Label label3;
        private TextBox txtTotalDiff;
        private Label lblTotalDiff;
        private TextBox txtBankCleared;
        private Label lblBankCleared;
        private Label lblCMTrxAmount;
        private TextBox txtTotalCM;
        private Label lblCMClearedAmount;
        private TextBox txtCMCleared;
        private Splitter splitter2;        
        private Button btnSearch;
        private Label label4;
        private Button btnSplit;
        private Button btnRefreshGridOptions;
        private ContextMenu cmReports;
        private MenuItem menuItem1;
        private MenuItem menuItem2;
        private CheckBox chkShowIIDs;
        private ErrorProvider errorProvider1;
        private Button btnHelp;
        private ContextMenu cmAction;
        private MenuItem miUpdateDepositNumber;
        private MenuItem miZBA;
        private MenuItem miMarkEquall;
        private MenuItem miAdj;
        private ReconcileDataSet reconcileDataSet1;
        private MenuItem miMoveToUnidentified;
        private Button btnShow;
        private ReportDataSet reportDataSet1;
        private ComboBox cmbCheckOrDeposit;
        private Label lblCheckOrDeposit;
        private ReconcileDataSet comboDataSet1;
        private Button btnUndepositedReceipts;
        private ImageList imageList1;
        private Label label1;
        private DateTimePicker dtStartDate;
        private UltraToolbarsManager ultraToolbarsManager1;
        private UltraToolbarsDockArea _MonthlyBankRec_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _MonthlyBankRec_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _MonthlyBankRec_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _MonthlyBankRec_Toolbars_Dock_Area_Bottom;
        private Button btnClearFilters;

        /// <summary>
        /// Internal so other classes in this assembly can reach the grid directly.
        /// </summary>
        internal UltraGrid dgChecks;

        /// <summary>
        /// Builds the form's controls. The grid's column keys must match the columns of the
        /// BANK_REC_CHECKS_DEPOSIT_BROWSE_SP table, or those columns will not bind. The columns
        /// created with an index (the "_" column through DIFF_ABS, 0 to 10) are extra grid columns
        /// on top of the table's own. Controls are added with pnlGrid first and the toolbar dock
        /// areas last. WinForms docks the last-added controls first, so the toolbars take the outer
        /// edges, then the header and totals panels, and the Fill grid gets what is left.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("BANK_REC_CHECKS_DEPOSIT_BROWSE_SP", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECK_NUMBER");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECK_CLEARED_DATE");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECK_CLEARED_AMOUNT");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TRXAMNT");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID_KEY");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CMTrxNum");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BATCH");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TRXDATE");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SECTION");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DIFF");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCABREV");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CLRDAMT");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CM_SECTION");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCNO_SORTER");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SECTION_SORTER");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BANK_CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NOTRX");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CM_SORTER");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECK_NUMBER_USER_INPUT", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECKTYPE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("U");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("M");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("N");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ThreeDots");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FourDots");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ARGB");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_", 0);
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CM Merchant ID", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CM Location", 2);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SortDate", 3);
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Merchant ID", 4);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Location", 5);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description", 6);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Loc", 7);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IID", 8);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CMRECNUM", 9);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DIFF_ABS", 10);
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("toolBar1");
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool7 = new Infragistics.Win.UltraWinToolbars.LabelTool("Check Book");
            Infragistics.Win.UltraWinToolbars.TextBoxTool textBoxTool1 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("CheckBookID");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Change");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Reconcile");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Tools");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Actions");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Search Options");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Unidentified Transactions");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Monthly Summary");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Reports");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Excel");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Close");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("About");
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool1 = new Infragistics.Win.UltraWinToolbars.LabelTool("Check Book");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool4 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Tools");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Setup Options");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bank Code Maintenance");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Update TRXDATE with GLPOSTDT");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bank Code Master List Maintenance");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Internal ID Maintenance");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete Latest Import");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Update Internal IDs");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Maintain AMEX Transaction Codes");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Configure Automated Import");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GL Account Overrides");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Link Multiple Account Numbers to Checkbooks");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Document Update Exclusion");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Search Options");
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool5 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Reports");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bank Tape Report");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Unidentified Report");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Outstanding Checks Report");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Account Balances");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Close");
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool6 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Actions");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Open GP Bank Rec");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Import Bank File");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Update Deposit #");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Update Check #");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Transfer SWEEP/ZBA to GP");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool33 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Create Small Adj");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool34 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Mark All Equal as Reconciled");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool35 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Move to Unidentified");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool36 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Automated Import");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool37 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Update Deposit #");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool38 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Transfer SWEEP/ZBA to GP");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool39 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Mark All Equal as Reconciled");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool40 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Import Bank File");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool41 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bank Code Maintenance");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool42 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Update TRXDATE with GLPOSTDT");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool43 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Move to Unidentified");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool44 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bank Tape Report");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool45 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Unidentified Report");
            Infragistics.Win.UltraWinToolbars.TextBoxTool textBoxTool2 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("CheckBookID");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool46 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Change");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool47 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Unidentified Transactions");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool48 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Create Small Adj");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool49 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Outstanding Checks Report");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool50 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Monthly Summary");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool51 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Setup Options");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool52 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool53 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bank Code Master List Maintenance");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool54 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Update Check #");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool55 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Open GP Bank Rec");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool56 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Excel");
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool57 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Reconcile");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool58 = new Infragistics.Win.UltraWinToolbars.ButtonTool("About");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool59 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Internal ID Maintenance");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool60 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete Latest Import");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool61 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Update Internal IDs");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool62 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Maintain AMEX Transaction Codes");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool63 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Automated Import");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool64 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Configure Automated Import");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool65 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GL Account Overrides");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool66 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Link Multiple Account Numbers to Checkbooks");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool67 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Account Balances");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool68 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Document Update Exclusion");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonthlyBankRec));
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblerror = new System.Windows.Forms.Label();
            this.chkShowIIDs = new System.Windows.Forms.CheckBox();
            this.btnUndepositedReceipts = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dtStartDate = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.btnClearFilters = new System.Windows.Forms.Button();
            this.btnSplit = new System.Windows.Forms.Button();
            this.btnRefreshGridOptions = new System.Windows.Forms.Button();
            this.btnShow = new System.Windows.Forms.Button();
            this.cmbCheckOrDeposit = new System.Windows.Forms.ComboBox();
            this.comboDataSet1 = new ReconcileDataSet();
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
            this.cmTools = new System.Windows.Forms.ContextMenu();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.cmAction = new System.Windows.Forms.ContextMenu();
            this.miUpdateDepositNumber = new System.Windows.Forms.MenuItem();
            this.miZBA = new System.Windows.Forms.MenuItem();
            this.miMarkEquall = new System.Windows.Forms.MenuItem();
            this.miAdj = new System.Windows.Forms.MenuItem();
            this.miMoveToUnidentified = new System.Windows.Forms.MenuItem();
            this.cmReports = new System.Windows.Forms.ContextMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.pnlGrid = new System.Windows.Forms.Panel();
            this.dgChecks = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.reconcileDataSet1 = new ReconcileDataSet();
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
            this.lblCMTrxAmount = new System.Windows.Forms.Label();
            this.txtTotalCM = new System.Windows.Forms.TextBox();
            this.lblCMClearedAmount = new System.Windows.Forms.Label();
            this.txtCMCleared = new System.Windows.Forms.TextBox();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this._MonthlyBankRec_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._MonthlyBankRec_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._MonthlyBankRec_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._MonthlyBankRec_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.reportDataSet1 = new ReportDataSet();
            this.pnlHeader.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboDataSet1)).BeginInit();
            this.pnlGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgChecks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reconcileDataSet1)).BeginInit();
            this.pnlTotals.SuspendLayout();
            this.grpTotals.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.lblerror);
            this.pnlHeader.Controls.Add(this.chkShowIIDs);
            this.pnlHeader.Controls.Add(this.btnUndepositedReceipts);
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
            this.pnlHeader.Size = new System.Drawing.Size(1150, 106);
            this.pnlHeader.TabIndex = 0;
            // 
            // lblerror
            // 
            this.lblerror.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblerror.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblerror.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblerror.Location = new System.Drawing.Point(340, 15);
            this.lblerror.Name = "lblerror";
            this.lblerror.Size = new System.Drawing.Size(513, 88);
            this.lblerror.TabIndex = 14;
            this.lblerror.Text = "Warning!";
            this.lblerror.Visible = false;
            // 
            // chkShowIIDs
            // 
            this.chkShowIIDs.AutoSize = true;
            this.chkShowIIDs.Checked = true;
            this.chkShowIIDs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowIIDs.Location = new System.Drawing.Point(1009, 66);
            this.chkShowIIDs.Name = "chkShowIIDs";
            this.chkShowIIDs.Size = new System.Drawing.Size(126, 17);
            this.chkShowIIDs.TabIndex = 13;
            this.chkShowIIDs.Text = "Show IIDs/Locations";
            this.chkShowIIDs.UseVisualStyleBackColor = true;
            this.chkShowIIDs.CheckedChanged += new System.EventHandler(this.chkShowIIDs_CheckedChanged);
            // 
            // btnUndepositedReceipts
            // 
            this.btnUndepositedReceipts.Location = new System.Drawing.Point(870, 66);
            this.btnUndepositedReceipts.Name = "btnUndepositedReceipts";
            this.btnUndepositedReceipts.Size = new System.Drawing.Size(125, 23);
            this.btnUndepositedReceipts.TabIndex = 13;
            this.btnUndepositedReceipts.Text = "Undeposited Receipts";
            this.btnUndepositedReceipts.UseVisualStyleBackColor = true;
            this.btnUndepositedReceipts.Click += new System.EventHandler(this.btnUndepositedReceipts_Click);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(230, 62);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 32);
            this.label4.TabIndex = 12;
            this.label4.Text = "Enter Check # to Search in Grid";
            // 
            // btnSearch
            // 
            this.btnSearch.Enabled = false;
            this.btnSearch.Location = new System.Drawing.Point(462, 70);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 7;
            this.btnSearch.Text = "Search";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(348, 70);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(100, 20);
            this.txtSearch.TabIndex = 6;
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dtStartDate);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnClearFilters);
            this.groupBox1.Controls.Add(this.btnSplit);
            this.groupBox1.Controls.Add(this.btnRefreshGridOptions);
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
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1135, 48);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            // 
            // dtStartDate
            // 
            this.dtStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStartDate.Location = new System.Drawing.Point(69, 15);
            this.dtStartDate.MaxDate = new System.DateTime(2200, 12, 31, 0, 0, 0, 0);
            this.dtStartDate.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtStartDate.Name = "dtStartDate";
            this.dtStartDate.Size = new System.Drawing.Size(88, 20);
            this.dtStartDate.TabIndex = 14;
            this.dtStartDate.ValueChanged += new System.EventHandler(this.dtStartDate_ValueChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 20);
            this.label1.TabIndex = 15;
            this.label1.Text = "Start Date";
            // 
            // btnClearFilters
            // 
            this.btnClearFilters.Location = new System.Drawing.Point(1051, 17);
            this.btnClearFilters.Name = "btnClearFilters";
            this.btnClearFilters.Size = new System.Drawing.Size(75, 23);
            this.btnClearFilters.TabIndex = 13;
            this.btnClearFilters.Text = "Clear Filters";
            this.btnClearFilters.UseVisualStyleBackColor = true;
            this.btnClearFilters.Click += new System.EventHandler(this.btnClearFilters_Click);
            // 
            // btnSplit
            // 
            this.btnSplit.Location = new System.Drawing.Point(960, 17);
            this.btnSplit.Name = "btnSplit";
            this.btnSplit.Size = new System.Drawing.Size(75, 23);
            this.btnSplit.TabIndex = 12;
            this.btnSplit.Text = "Split";
            this.btnSplit.UseVisualStyleBackColor = true;
            this.btnSplit.Click += new System.EventHandler(this.btnSplit_Click);
            // 
            // btnRefreshGridOptions
            // 
            this.btnRefreshGridOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefreshGridOptions.Location = new System.Drawing.Point(640, 16);
            this.btnRefreshGridOptions.Name = "btnRefreshGridOptions";
            this.btnRefreshGridOptions.Size = new System.Drawing.Size(128, 23);
            this.btnRefreshGridOptions.TabIndex = 11;
            this.btnRefreshGridOptions.Text = "Refresh Grid Options";
            this.btnRefreshGridOptions.Click += new System.EventHandler(this.btnRefreshGridOptions_Click);
            // 
            // btnShow
            // 
            this.btnShow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShow.Location = new System.Drawing.Point(873, 16);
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
            this.cmbCheckOrDeposit.Location = new System.Drawing.Point(571, 16);
            this.cmbCheckOrDeposit.Name = "cmbCheckOrDeposit";
            this.cmbCheckOrDeposit.Size = new System.Drawing.Size(64, 21);
            this.cmbCheckOrDeposit.TabIndex = 4;
            this.cmbCheckOrDeposit.TabStop = false;
            this.cmbCheckOrDeposit.ValueMember = "ValueText";
            // 
            // comboDataSet1
            // 
            this.comboDataSet1.DataSetName = "ReconcileDataSet";
            this.comboDataSet1.Locale = new System.Globalization.CultureInfo("en-US");
            this.comboDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // lblCheckOrDeposit
            // 
            this.lblCheckOrDeposit.Location = new System.Drawing.Point(482, 17);
            this.lblCheckOrDeposit.Name = "lblCheckOrDeposit";
            this.lblCheckOrDeposit.Size = new System.Drawing.Size(96, 18);
            this.lblCheckOrDeposit.TabIndex = 10;
            this.lblCheckOrDeposit.Text = "Check / Deposit";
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
            this.cmbMarked.Location = new System.Drawing.Point(407, 16);
            this.cmbMarked.Name = "cmbMarked";
            this.cmbMarked.Size = new System.Drawing.Size(72, 21);
            this.cmbMarked.TabIndex = 3;
            this.cmbMarked.ValueMember = "ValueText";
            // 
            // lblMarked
            // 
            this.lblMarked.Location = new System.Drawing.Point(359, 18);
            this.lblMarked.Name = "lblMarked";
            this.lblMarked.Size = new System.Drawing.Size(48, 16);
            this.lblMarked.TabIndex = 7;
            this.lblMarked.Text = "Marked";
            // 
            // dtBankCutOff
            // 
            this.dtBankCutOff.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtBankCutOff.Location = new System.Drawing.Point(251, 41);
            this.dtBankCutOff.MaxDate = new System.DateTime(2200, 12, 31, 0, 0, 0, 0);
            this.dtBankCutOff.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtBankCutOff.Name = "dtBankCutOff";
            this.dtBankCutOff.Size = new System.Drawing.Size(88, 20);
            this.dtBankCutOff.TabIndex = 2;
            this.dtBankCutOff.Visible = false;
            // 
            // lblBankCutOff
            // 
            this.lblBankCutOff.Location = new System.Drawing.Point(164, 43);
            this.lblBankCutOff.Name = "lblBankCutOff";
            this.lblBankCutOff.Size = new System.Drawing.Size(97, 16);
            this.lblBankCutOff.TabIndex = 5;
            this.lblBankCutOff.Text = "Bank Cutoff Date";
            this.lblBankCutOff.Visible = false;
            // 
            // dtCMCutOff
            // 
            this.dtCMCutOff.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtCMCutOff.Location = new System.Drawing.Point(251, 15);
            this.dtCMCutOff.MaxDate = new System.DateTime(2200, 12, 31, 0, 0, 0, 0);
            this.dtCMCutOff.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtCMCutOff.Name = "dtCMCutOff";
            this.dtCMCutOff.Size = new System.Drawing.Size(88, 20);
            this.dtCMCutOff.TabIndex = 1;
            this.dtCMCutOff.Validating += new System.ComponentModel.CancelEventHandler(this.dtCMCutOff_Validating);
            // 
            // lblCMCutOff
            // 
            this.lblCMCutOff.Location = new System.Drawing.Point(169, 17);
            this.lblCMCutOff.Name = "lblCMCutOff";
            this.lblCMCutOff.Size = new System.Drawing.Size(96, 16);
            this.lblCMCutOff.TabIndex = 3;
            this.lblCMCutOff.Text = "CM Cutoff Date";
            // 
            // lblBankTape
            // 
            this.lblBankTape.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBankTape.Location = new System.Drawing.Point(543, 66);
            this.lblBankTape.Name = "lblBankTape";
            this.lblBankTape.Size = new System.Drawing.Size(166, 42);
            this.lblBankTape.TabIndex = 9;
            this.lblBankTape.Text = "Bank Statement (Download)";
            // 
            // lblChkManagement
            // 
            this.lblChkManagement.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChkManagement.Location = new System.Drawing.Point(9, 66);
            this.lblChkManagement.Name = "lblChkManagement";
            this.lblChkManagement.Size = new System.Drawing.Size(216, 24);
            this.lblChkManagement.TabIndex = 8;
            this.lblChkManagement.Text = "Check Book Management";
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 104);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(1150, 2);
            this.splitter1.TabIndex = 0;
            this.splitter1.TabStop = false;
            // 
            // cmTools
            // 
            this.cmTools.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem3,
            this.menuItem4,
            this.menuItem5,
            this.menuItem6});
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 0;
            this.menuItem3.Text = "Import Bank File";
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 1;
            this.menuItem4.Text = "Bank Code Maintenance";
            // 
            // menuItem5
            // 
            this.menuItem5.Index = 2;
            this.menuItem5.Text = "Update TRXDATE wit GLPOSTDATE";
            // 
            // menuItem6
            // 
            this.menuItem6.Index = 3;
            this.menuItem6.Text = "Monthly Summary";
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
            // miAdj
            // 
            this.miAdj.Index = 3;
            this.miAdj.Text = "Create Adj. for Diff < 5";
            // 
            // miMoveToUnidentified
            // 
            this.miMoveToUnidentified.Index = 4;
            this.miMoveToUnidentified.Text = "Move to Unidentified";
            // 
            // cmReports
            // 
            this.cmReports.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1,
            this.menuItem2});
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 0;
            this.menuItem1.Text = "Bank Tape Report";
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 1;
            this.menuItem2.Text = "Unidentified Report";
            // 
            // pnlGrid
            // 
            this.pnlGrid.Controls.Add(this.dgChecks);
            this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGrid.Location = new System.Drawing.Point(0, 131);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Size = new System.Drawing.Size(1150, 322);
            this.pnlGrid.TabIndex = 1;
            // 
            // dgChecks
            // 
            this.dgChecks.AllowDrop = true;
            this.dgChecks.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dgChecks.DataSource = this.reconcileDataSet1.BANK_REC_CHECKS_DEPOSIT_BROWSE_SP;
            appearance5.BackColor = System.Drawing.Color.White;
            appearance5.BackColor2 = System.Drawing.Color.White;
            ultraGridColumn1.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn1.CellButtonAppearance = appearance5;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn1.Header.Caption = "Doc# From Bank";
            ultraGridColumn1.Header.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            ultraGridColumn1.Header.VisiblePosition = 17;
            ultraGridColumn1.TabStop = false;
            ultraGridColumn1.Width = 91;
            appearance9.TextHAlignAsString = "Right";
            ultraGridColumn2.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn2.CellAppearance = appearance9;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn2.Header.Caption = "Bank Date";
            ultraGridColumn2.Header.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            ultraGridColumn2.Header.VisiblePosition = 20;
            ultraGridColumn2.TabStop = false;
            ultraGridColumn2.Width = 70;
            appearance10.TextHAlignAsString = "Right";
            ultraGridColumn3.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn3.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            ultraGridColumn3.CellAppearance = appearance10;
            ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn3.Format = "C";
            ultraGridColumn3.Header.Caption = "Cleared Amnt";
            ultraGridColumn3.Header.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            ultraGridColumn3.Header.VisiblePosition = 19;
            ultraGridColumn3.TabStop = false;
            ultraGridColumn3.Width = 77;
            appearance11.TextHAlignAsString = "Right";
            ultraGridColumn4.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn4.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            ultraGridColumn4.CellAppearance = appearance11;
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn4.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn4.Format = "C";
            ultraGridColumn4.Header.Caption = "Trx Amount";
            ultraGridColumn4.Header.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            ultraGridColumn4.Header.VisiblePosition = 6;
            ultraGridColumn4.TabStop = false;
            ultraGridColumn4.Width = 70;
            ultraGridColumn5.Header.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            ultraGridColumn5.Header.VisiblePosition = 22;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn5.TabStop = false;
            ultraGridColumn6.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn6.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn6.Header.Caption = "Doc #";
            ultraGridColumn6.Header.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            ultraGridColumn6.Header.VisiblePosition = 2;
            ultraGridColumn6.TabStop = false;
            ultraGridColumn6.Width = 154;
            ultraGridColumn7.Header.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            ultraGridColumn7.Header.VisiblePosition = 25;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn7.TabStop = false;
            appearance12.TextHAlignAsString = "Right";
            ultraGridColumn8.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn8.CellAppearance = appearance12;
            ultraGridColumn8.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn8.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn8.Header.Caption = "Post Date";
            ultraGridColumn8.Header.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            ultraGridColumn8.Header.VisiblePosition = 7;
            ultraGridColumn8.TabStop = false;
            ultraGridColumn8.Width = 69;
            ultraGridColumn9.Header.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            ultraGridColumn9.Header.VisiblePosition = 26;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn9.TabStop = false;
            appearance13.TextHAlignAsString = "Right";
            ultraGridColumn10.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn10.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            ultraGridColumn10.CellAppearance = appearance13;
            ultraGridColumn10.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn10.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn10.Format = "C";
            ultraGridColumn10.Header.Caption = "Diff";
            ultraGridColumn10.Header.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            ultraGridColumn10.Header.VisiblePosition = 21;
            ultraGridColumn10.TabStop = false;
            ultraGridColumn10.Width = 62;
            ultraGridColumn11.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn11.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn11.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn11.Header.Caption = "Code";
            ultraGridColumn11.Header.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            ultraGridColumn11.Header.VisiblePosition = 8;
            ultraGridColumn11.TabStop = false;
            ultraGridColumn11.Width = 33;
            appearance14.TextHAlignAsString = "Right";
            ultraGridColumn12.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn12.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            ultraGridColumn12.CellAppearance = appearance14;
            ultraGridColumn12.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn12.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn12.Format = "C";
            ultraGridColumn12.Header.Caption = "Cleared Amnt";
            ultraGridColumn12.Header.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            ultraGridColumn12.Header.VisiblePosition = 9;
            ultraGridColumn12.TabStop = false;
            ultraGridColumn12.Width = 77;
            ultraGridColumn13.Header.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            ultraGridColumn13.Header.VisiblePosition = 27;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn13.TabStop = false;
            ultraGridColumn14.Header.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            ultraGridColumn14.Header.VisiblePosition = 28;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn14.TabStop = false;
            ultraGridColumn15.Header.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            ultraGridColumn15.Header.VisiblePosition = 29;
            ultraGridColumn15.Hidden = true;
            ultraGridColumn15.TabStop = false;
            ultraGridColumn16.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn16.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn16.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn16.Header.Caption = "BAI Code";
            ultraGridColumn16.Header.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            ultraGridColumn16.Header.VisiblePosition = 23;
            ultraGridColumn16.TabStop = false;
            ultraGridColumn16.Width = 33;
            ultraGridColumn17.Header.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            ultraGridColumn17.Header.VisiblePosition = 30;
            ultraGridColumn17.Hidden = true;
            ultraGridColumn17.TabStop = false;
            ultraGridColumn18.Header.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            ultraGridColumn18.Header.VisiblePosition = 31;
            ultraGridColumn18.Hidden = true;
            ultraGridColumn18.TabStop = false;
            ultraGridColumn19.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn19.Header.Caption = "Doc # User Input";
            ultraGridColumn19.Header.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            ultraGridColumn19.Header.VisiblePosition = 18;
            ultraGridColumn19.MaxLength = 20;
            ultraGridColumn19.Width = 93;
            ultraGridColumn20.Header.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            ultraGridColumn20.Header.VisiblePosition = 32;
            ultraGridColumn20.Hidden = true;
            ultraGridColumn20.TabStop = false;
            ultraGridColumn21.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            ultraGridColumn21.Header.Fixed = true;
            ultraGridColumn21.Header.VisiblePosition = 0;
            ultraGridColumn21.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridColumn21.TabStop = false;
            ultraGridColumn21.Width = 19;
            appearance15.TextHAlignAsString = "Center";
            appearance15.TextVAlignAsString = "Middle";
            ultraGridColumn22.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
            ultraGridColumn22.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            ultraGridColumn22.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn22.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn22.AutoSizeEdit = Infragistics.Win.DefaultableBoolean.False;
            ultraGridColumn22.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
            ultraGridColumn22.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            ultraGridColumn22.Header.Appearance = appearance15;
            ultraGridColumn22.Header.Fixed = true;
            ultraGridColumn22.Header.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.None;
            ultraGridColumn22.Header.VisiblePosition = 1;
            ultraGridColumn22.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridColumn22.TabStop = false;
            ultraGridColumn22.Width = 18;
            ultraGridColumn23.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            ultraGridColumn23.Header.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            ultraGridColumn23.Header.VisiblePosition = 14;
            ultraGridColumn23.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridColumn23.TabStop = false;
            ultraGridColumn23.Width = 19;
            ultraGridColumn24.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            ultraGridColumn24.Header.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            ultraGridColumn24.Header.VisiblePosition = 15;
            ultraGridColumn24.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridColumn24.TabStop = false;
            ultraGridColumn24.Width = 18;
            ultraGridColumn25.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            ultraGridColumn25.Header.Caption = "";
            ultraGridColumn25.Header.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            ultraGridColumn25.Header.VisiblePosition = 13;
            ultraGridColumn25.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridColumn25.TabStop = false;
            ultraGridColumn25.Width = 19;
            ultraGridColumn26.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            ultraGridColumn26.Header.Caption = "";
            ultraGridColumn26.Header.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            ultraGridColumn26.Header.VisiblePosition = 24;
            ultraGridColumn26.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridColumn26.TabStop = false;
            ultraGridColumn26.Width = 19;
            ultraGridColumn27.Header.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            ultraGridColumn27.Header.VisiblePosition = 33;
            ultraGridColumn27.Hidden = true;
            ultraGridColumn28.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            appearance16.BackColor = System.Drawing.SystemColors.ControlDark;
            appearance16.ForeColorDisabled = System.Drawing.SystemColors.ControlDark;
            ultraGridColumn28.CellButtonAppearance = appearance16;
            ultraGridColumn28.Header.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            ultraGridColumn28.Header.VisiblePosition = 16;
            ultraGridColumn28.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridColumn28.TabStop = false;
            ultraGridColumn28.Width = 16;
            ultraGridColumn29.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn29.Header.Caption = "Accounting IID";
            ultraGridColumn29.Header.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            ultraGridColumn29.Header.VisiblePosition = 3;
            ultraGridColumn30.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn30.Header.Caption = "Acct Loc";
            ultraGridColumn30.Header.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            ultraGridColumn30.Header.VisiblePosition = 4;
            ultraGridColumn30.Width = 50;
            appearance17.TextHAlignAsString = "Right";
            ultraGridColumn31.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn31.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn31.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn31.CellAppearance = appearance17;
            ultraGridColumn31.DataType = typeof(System.DateTime);
            ultraGridColumn31.Header.Caption = "Pstd/Clrd";
            ultraGridColumn31.Header.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            ultraGridColumn31.Header.VisiblePosition = 10;
            ultraGridColumn31.Width = 69;
            ultraGridColumn32.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn32.Header.Caption = "Bank IID";
            ultraGridColumn32.Header.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            ultraGridColumn32.Header.VisiblePosition = 35;
            ultraGridColumn33.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn33.Header.Caption = "Bank Loc";
            ultraGridColumn33.Header.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            ultraGridColumn33.Header.VisiblePosition = 36;
            ultraGridColumn33.Width = 50;
            ultraGridColumn34.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn34.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn34.Header.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            ultraGridColumn34.Header.VisiblePosition = 34;
            ultraGridColumn35.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
            ultraGridColumn35.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn35.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn35.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn35.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn35.CellMultiLine = Infragistics.Win.DefaultableBoolean.False;
            ultraGridColumn35.Header.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            ultraGridColumn35.Header.VisiblePosition = 11;
            ultraGridColumn35.Width = 50;
            ultraGridColumn36.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn36.Header.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            ultraGridColumn36.Header.VisiblePosition = 12;
            ultraGridColumn36.Width = 100;
            ultraGridColumn37.Header.Caption = "Acct Desc";
            ultraGridColumn37.Header.VisiblePosition = 5;
            appearance21.TextHAlignAsString = "Right";
            ultraGridColumn38.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn38.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            ultraGridColumn38.CellAppearance = appearance21;
            ultraGridColumn38.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn38.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn38.Format = "C";
            ultraGridColumn38.Header.Caption = "Diff (ABS)";
            ultraGridColumn38.Header.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            ultraGridColumn38.Header.VisiblePosition = 37;
            ultraGridColumn38.TabStop = false;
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
            ultraGridColumn38});
            this.dgChecks.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            appearance26.TextHAlignAsString = "Center";
            appearance26.TextVAlignAsString = "Middle";
            this.dgChecks.DisplayLayout.CaptionAppearance = appearance26;
            appearance19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.dgChecks.DisplayLayout.Override.ActiveRowAppearance = appearance19;
            this.dgChecks.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dgChecks.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dgChecks.DisplayLayout.UseFixedHeaders = true;
            this.dgChecks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgChecks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgChecks.Location = new System.Drawing.Point(0, 0);
            this.dgChecks.Name = "dgChecks";
            this.dgChecks.Size = new System.Drawing.Size(1150, 322);
            this.dgChecks.TabIndex = 2;
            this.dgChecks.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgChecks_AfterCellUpdate);
            this.dgChecks.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.dgChecks_InitializeRow);
            this.dgChecks.AfterRowRegionScroll += new Infragistics.Win.UltraWinGrid.RowScrollRegionEventHandler(this.dgChecks_AfterRowRegionScroll);
            this.dgChecks.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgChecks_ClickCellButton);
            this.dgChecks.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.dgChecks_AfterSelectChange);
            this.dgChecks.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.dgChecks_BeforeCellUpdate);
            this.dgChecks.AfterSortChange += new Infragistics.Win.UltraWinGrid.BandEventHandler(this.dgChecks_AfterSortChange);
            this.dgChecks.AfterRowFilterChanged += new Infragistics.Win.UltraWinGrid.AfterRowFilterChangedEventHandler(this.dgChecks_AfterRowFilterChanged);
            this.dgChecks.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgChecks_KeyUp);
            this.dgChecks.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dgChecks_MouseUp);
            // 
            // reconcileDataSet1
            // 
            this.reconcileDataSet1.DataSetName = "ReconcileDataSet";
            this.reconcileDataSet1.Locale = new System.Globalization.CultureInfo("en-US");
            this.reconcileDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // pnlTotals
            // 
            this.pnlTotals.Controls.Add(this.splitter2);
            this.pnlTotals.Controls.Add(this.grpTotals);
            this.pnlTotals.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTotals.Location = new System.Drawing.Point(0, 453);
            this.pnlTotals.Name = "pnlTotals";
            this.pnlTotals.Size = new System.Drawing.Size(1150, 56);
            this.pnlTotals.TabIndex = 1;
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter2.Location = new System.Drawing.Point(0, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(1150, 3);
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
            this.grpTotals.Controls.Add(this.lblCMTrxAmount);
            this.grpTotals.Controls.Add(this.txtTotalCM);
            this.grpTotals.Controls.Add(this.lblCMClearedAmount);
            this.grpTotals.Controls.Add(this.txtCMCleared);
            this.grpTotals.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpTotals.Location = new System.Drawing.Point(0, 0);
            this.grpTotals.Name = "grpTotals";
            this.grpTotals.Size = new System.Drawing.Size(1150, 56);
            this.grpTotals.TabIndex = 7;
            this.grpTotals.TabStop = false;
            this.grpTotals.Enter += new System.EventHandler(this.grpTotals_Enter);
            // 
            // btnHelp
            // 
            this.btnHelp.Font = new System.Drawing.Font("Arial Black", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelp.ForeColor = System.Drawing.Color.RoyalBlue;
            this.btnHelp.Location = new System.Drawing.Point(9, 16);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(29, 28);
            this.btnHelp.TabIndex = 26;
            this.btnHelp.Text = "?";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // txtAverageDiff
            // 
            this.txtAverageDiff.Location = new System.Drawing.Point(944, -48);
            this.txtAverageDiff.Name = "txtAverageDiff";
            this.txtAverageDiff.ReadOnly = true;
            this.txtAverageDiff.Size = new System.Drawing.Size(80, 20);
            this.txtAverageDiff.TabIndex = 12;
            this.txtAverageDiff.Visible = false;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(952, -24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 24);
            this.label3.TabIndex = 11;
            this.label3.Text = "Avg Diff.";
            this.label3.Visible = false;
            // 
            // txtTotalDiff
            // 
            this.txtTotalDiff.Location = new System.Drawing.Point(824, 16);
            this.txtTotalDiff.Name = "txtTotalDiff";
            this.txtTotalDiff.ReadOnly = true;
            this.txtTotalDiff.Size = new System.Drawing.Size(80, 20);
            this.txtTotalDiff.TabIndex = 10;
            this.txtTotalDiff.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTotalDiff
            // 
            this.lblTotalDiff.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblTotalDiff.Location = new System.Drawing.Point(784, 16);
            this.lblTotalDiff.Name = "lblTotalDiff";
            this.lblTotalDiff.Size = new System.Drawing.Size(32, 32);
            this.lblTotalDiff.TabIndex = 9;
            this.lblTotalDiff.Text = "Total Diff.";
            this.lblTotalDiff.Click += new System.EventHandler(this.lblTotalDiff_Click);
            // 
            // txtBankCleared
            // 
            this.txtBankCleared.Location = new System.Drawing.Point(680, 16);
            this.txtBankCleared.Name = "txtBankCleared";
            this.txtBankCleared.ReadOnly = true;
            this.txtBankCleared.Size = new System.Drawing.Size(88, 20);
            this.txtBankCleared.TabIndex = 8;
            this.txtBankCleared.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblBankCleared
            // 
            this.lblBankCleared.Location = new System.Drawing.Point(560, 16);
            this.lblBankCleared.Name = "lblBankCleared";
            this.lblBankCleared.Size = new System.Drawing.Size(112, 32);
            this.lblBankCleared.TabIndex = 7;
            this.lblBankCleared.Text = "Total Bank Cleared Amount";
            // 
            // lblCMTrxAmount
            // 
            this.lblCMTrxAmount.Location = new System.Drawing.Point(76, 16);
            this.lblCMTrxAmount.Name = "lblCMTrxAmount";
            this.lblCMTrxAmount.Size = new System.Drawing.Size(72, 32);
            this.lblCMTrxAmount.TabIndex = 3;
            this.lblCMTrxAmount.Text = "Total CM Trx Amount";
            // 
            // txtTotalCM
            // 
            this.txtTotalCM.Location = new System.Drawing.Point(161, 16);
            this.txtTotalCM.Name = "txtTotalCM";
            this.txtTotalCM.ReadOnly = true;
            this.txtTotalCM.Size = new System.Drawing.Size(96, 20);
            this.txtTotalCM.TabIndex = 4;
            this.txtTotalCM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblCMClearedAmount
            // 
            this.lblCMClearedAmount.Location = new System.Drawing.Point(270, 16);
            this.lblCMClearedAmount.Name = "lblCMClearedAmount";
            this.lblCMClearedAmount.Size = new System.Drawing.Size(96, 32);
            this.lblCMClearedAmount.TabIndex = 5;
            this.lblCMClearedAmount.Text = "Total CM Cleared Amount";
            // 
            // txtCMCleared
            // 
            this.txtCMCleared.Location = new System.Drawing.Point(371, 16);
            this.txtCMCleared.Name = "txtCMCleared";
            this.txtCMCleared.ReadOnly = true;
            this.txtCMCleared.Size = new System.Drawing.Size(96, 20);
            this.txtCMCleared.TabIndex = 6;
            this.txtCMCleared.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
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
            labelTool7,
            textBoxTool1,
            buttonTool1,
            buttonTool2,
            popupMenuTool1,
            popupMenuTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            popupMenuTool3,
            buttonTool6,
            buttonTool7,
            buttonTool8,
            buttonTool9});
            ultraToolbar1.Text = "toolBar1";
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            labelTool1.SharedProps.Caption = "Check Book";
            labelTool1.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            labelTool1.SharedProps.Visible = false;
            popupMenuTool4.SharedProps.Caption = "Maintenance";
            popupMenuTool4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool10,
            buttonTool11,
            buttonTool12,
            buttonTool13,
            buttonTool14,
            buttonTool15,
            buttonTool16,
            buttonTool17,
            buttonTool18,
            buttonTool19,
            buttonTool20,
            buttonTool21});
            appearance20.Image = 0;
            buttonTool22.SharedProps.AppearancesSmall.Appearance = appearance20;
            buttonTool22.SharedProps.Caption = "Search Options - All";
            buttonTool22.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool22.SharedProps.Visible = false;
            popupMenuTool5.SharedProps.Caption = "Reports";
            popupMenuTool5.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool23,
            buttonTool24,
            buttonTool25,
            buttonTool26});
            appearance24.Image = 1;
            buttonTool27.SharedProps.AppearancesSmall.Appearance = appearance24;
            buttonTool27.SharedProps.Caption = "Close";
            buttonTool27.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            popupMenuTool6.SharedProps.Caption = "Actions";
            popupMenuTool6.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool28,
            buttonTool29,
            buttonTool30,
            buttonTool31,
            buttonTool32,
            buttonTool33,
            buttonTool34,
            buttonTool35,
            buttonTool36});
            buttonTool37.SharedProps.Caption = "Preview Update Deposit #";
            buttonTool38.SharedProps.Caption = "Process Automated Bank Tape Transactions";
            buttonTool39.SharedProps.Caption = "Mark All Equal as Reconciled";
            buttonTool40.SharedProps.Caption = "Import Bank File";
            buttonTool41.SharedProps.Caption = "Bank Code Maintenance";
            buttonTool41.SharedProps.Visible = false;
            buttonTool42.SharedProps.Caption = "Update TRXDATE with GLPOSTDT";
            buttonTool43.SharedProps.Caption = "Preview/Move to Paid No Issue";
            buttonTool44.SharedProps.Caption = "Bank Tape Report";
            buttonTool45.SharedProps.Caption = "Paid No Issue Trx";
            textBoxTool2.SharedProps.Caption = "CheckBookID";
            textBoxTool2.SharedProps.Enabled = false;
            buttonTool46.SharedProps.Caption = "Change";
            buttonTool46.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            buttonTool47.SharedProps.Caption = "Paid No Issue Trx";
            buttonTool47.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool48.SharedProps.Caption = "Preview/Create Small Adjustments";
            buttonTool49.SharedProps.Caption = "Outstanding Checks Report";
            buttonTool50.SharedProps.Caption = "Reconciliation Summary";
            buttonTool50.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            buttonTool51.SharedProps.Caption = "Setup Options";
            appearance25.Image = ((object)(resources.GetObject("appearance16.Image")));
            buttonTool52.SharedProps.AppearancesSmall.Appearance = appearance25;
            buttonTool52.SharedProps.Caption = "Print";
            buttonTool52.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool53.SharedProps.Caption = "Bank Code Master List Maintenance";
            buttonTool54.SharedProps.Caption = "Preview Update Check #";
            buttonTool55.SharedProps.Caption = "Open Reconcile Bank Statement";
            buttonTool55.SharedProps.Visible = false;
            appearance27.Image = ((object)(resources.GetObject("appearance17.Image")));
            buttonTool56.SharedProps.AppearancesLarge.Appearance = appearance27;
            appearance28.Image = ((object)(resources.GetObject("appearance18.Image")));
            buttonTool56.SharedProps.AppearancesSmall.Appearance = appearance28;
            buttonTool56.SharedProps.Caption = "Excel";
            buttonTool56.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool57.SharedProps.Caption = "Reconcile";
            buttonTool57.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            buttonTool58.SharedProps.Caption = "About";
            buttonTool58.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            buttonTool59.SharedProps.Caption = "Internal ID Maintenance";
            buttonTool60.SharedProps.Caption = "Delete Latest Import";
            buttonTool61.SharedProps.Caption = "Update Internal IDs in Accounting System";
            buttonTool62.SharedProps.Caption = "Maintain AMEX Transaction Codes";
            buttonTool63.SharedProps.Caption = "Automated Import";
            buttonTool64.SharedProps.Caption = "Configure Automated Import";
            buttonTool65.SharedProps.Caption = "GL Account Overrides";
            buttonTool66.SharedProps.Caption = "Link Multiple Account Numbers to Checkbooks";
            buttonTool67.SharedProps.Caption = "Account Balances";
            buttonTool68.SharedProps.Caption = "Document Update Exclusion";
            buttonTool68.SharedProps.CustomizerCaption = "Document Update Exclusion";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            labelTool1,
            popupMenuTool4,
            buttonTool22,
            popupMenuTool5,
            buttonTool27,
            popupMenuTool6,
            buttonTool37,
            buttonTool38,
            buttonTool39,
            buttonTool40,
            buttonTool41,
            buttonTool42,
            buttonTool43,
            buttonTool44,
            buttonTool45,
            textBoxTool2,
            buttonTool46,
            buttonTool47,
            buttonTool48,
            buttonTool49,
            buttonTool50,
            buttonTool51,
            buttonTool52,
            buttonTool53,
            buttonTool54,
            buttonTool55,
            buttonTool56,
            buttonTool57,
            buttonTool58,
            buttonTool59,
            buttonTool60,
            buttonTool61,
            buttonTool62,
            buttonTool63,
            buttonTool64,
            buttonTool65,
            buttonTool66,
            buttonTool67,
            buttonTool68});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            // 
            // _MonthlyBankRec_Toolbars_Dock_Area_Left
            // 
            this._MonthlyBankRec_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MonthlyBankRec_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._MonthlyBankRec_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._MonthlyBankRec_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._MonthlyBankRec_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 25);
            this._MonthlyBankRec_Toolbars_Dock_Area_Left.Name = "_MonthlyBankRec_Toolbars_Dock_Area_Left";
            this._MonthlyBankRec_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 484);
            this._MonthlyBankRec_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _MonthlyBankRec_Toolbars_Dock_Area_Right
            // 
            this._MonthlyBankRec_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MonthlyBankRec_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._MonthlyBankRec_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._MonthlyBankRec_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._MonthlyBankRec_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1150, 25);
            this._MonthlyBankRec_Toolbars_Dock_Area_Right.Name = "_MonthlyBankRec_Toolbars_Dock_Area_Right";
            this._MonthlyBankRec_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 484);
            this._MonthlyBankRec_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _MonthlyBankRec_Toolbars_Dock_Area_Top
            // 
            this._MonthlyBankRec_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MonthlyBankRec_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._MonthlyBankRec_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._MonthlyBankRec_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._MonthlyBankRec_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._MonthlyBankRec_Toolbars_Dock_Area_Top.Name = "_MonthlyBankRec_Toolbars_Dock_Area_Top";
            this._MonthlyBankRec_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1150, 25);
            this._MonthlyBankRec_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _MonthlyBankRec_Toolbars_Dock_Area_Bottom
            // 
            this._MonthlyBankRec_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MonthlyBankRec_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._MonthlyBankRec_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._MonthlyBankRec_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._MonthlyBankRec_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 509);
            this._MonthlyBankRec_Toolbars_Dock_Area_Bottom.Name = "_MonthlyBankRec_Toolbars_Dock_Area_Bottom";
            this._MonthlyBankRec_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1150, 0);
            this._MonthlyBankRec_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // reportDataSet1
            // 
            this.reportDataSet1.DataSetName = "ReportDataSet";
            this.reportDataSet1.Locale = new System.Globalization.CultureInfo("en-US");
            this.reportDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // MonthlyBankRec
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(1150, 509);
            this.Controls.Add(this.pnlGrid);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.pnlTotals);
            this.Controls.Add(this._MonthlyBankRec_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._MonthlyBankRec_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._MonthlyBankRec_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._MonthlyBankRec_Toolbars_Dock_Area_Top);
            this.HelpButton = true;
            this.Name = "MonthlyBankRec";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Easy e-Bank Rec™";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.MonthlyBankRec_Closing);
            this.Load += new System.EventHandler(this.MonthlyBankRec_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.MonthlyBankRec_HelpRequested);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboDataSet1)).EndInit();
            this.pnlGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgChecks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reconcileDataSet1)).EndInit();
            this.pnlTotals.ResumeLayout(false);
            this.grpTotals.ResumeLayout(false);
            this.grpTotals.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
