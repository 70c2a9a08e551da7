/*
 * Maintains the per-bank-code settings that tie bank tape transactions to GL accounts in the
 * current (source) company and, optionally, in a destination company's check book. When the form
 * loads, it fills the +/- toolbar combo from bankCodeDataSet2 and shows the check book and company
 * name as locked text. When the +/- choice changes, pending edits are saved and the grid is
 * reloaded from bcData for that sign and CheckBookID. Button cells in the grid open
 * frmBankCodeOptions dialogs and copy the chosen accounts back into the row, and edit-button cells
 * clear account data after the user confirms. Saving sends only changed rows, and closing the form
 * offers to save.
 */
using System;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace BankRec
{
    /// <summary>
    /// Displays the settings for automatically recognizing Bank Tape Transactions. <see cref="System.Windows.Forms.Form"/>.
    /// </summary>
    public class frmBankCodeMaintenance : System.Windows.Forms.Form, iPrintOptions
    {
        /// <summary>
        /// Grid data source (table BANK_REC_BANKCODE_SELECT). RefreshData empties and refills it,
        /// and its row change tracking decides what SaveData sends to the database.
        /// </summary>
        BankCodeDataSet bankCodeDataSet1;
        Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
        /// <summary>
        /// A required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private System.Windows.Forms.Panel frmBankCodeMaintenance_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmBankCodeMaintenance_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmBankCodeMaintenance_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmBankCodeMaintenance_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmBankCodeMaintenance_Toolbars_Dock_Area_Bottom;
        /// <summary>
        /// Holds only the +/- choices read in Load to build the toolbar combo list. It is never
        /// bound to the grid.
        /// </summary>
        BankCodeDataSet bankCodeDataSet2;
        private System.Windows.Forms.ImageList imageList1;

        /// <summary>
        /// Data-access object shared by every load, lookup and save on this form.
        /// </summary>
        BankCodeData bcData = new BankCodeData();
        Infragistics.Win.UltraWinGrid.UltraDropDown uddFromCredit;
        /// <summary>
        /// Account list for the source company. Both uddFromCredit and uddFromDebit are bound to
        /// it, and the same instance is passed to the source-side options dialog.
        /// </summary>
        BankCodeDataSet uddFromCreditDataSet;
        Infragistics.Win.UltraWinGrid.UltraDropDown uddFromDebit;
        /// <summary>
        /// Starts empty. It must be set through CheckBookID before the form loads, because Load
        /// copies it into the toolbar and RefreshData filters by it.
        /// </summary>
        string m_CheckBookID = "";

        /// <summary>
        /// Constructor. Initializes the form and its components.
        /// </summary>
        public frmBankCodeMaintenance()
        {
            // Only builds controls and wires events; no data is read until the Load event runs.
            InitializeComponent();
        }

        /// <summary>
        /// Required method for Designer support - do not modify the contents
        /// of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("BANK_REC_BANKCODE_SELECT", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn BANK_CODE = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BANK_CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn CHECKBOOKID1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECKBOOKID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn BANK_DESCRIPTION = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BANK_DESCRIPTION");
            Infragistics.Win.UltraWinGrid.UltraGridColumn FL_SHOW_IN_FV = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FL_SHOW_IN_FV");
            Infragistics.Win.UltraWinGrid.UltraGridColumn POSITIVE_OR_NEGATIVE2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("POSITIVE_OR_NEGATIVE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ID_ORDERBY = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID_ORDERBY");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ID_KEY = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID_KEY");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ACCOUNT_INDEX_FROM_COMP_CREDIT = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ACCOUNT_INDEX_FROM_COMP_CREDIT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ACCOUNT_INDEX_FROM_COMP_DEBIT = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ACCOUNT_INDEX_FROM_COMP_DEBIT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn COMPANY_TO = new Infragistics.Win.UltraWinGrid.UltraGridColumn("COMPANY_TO");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ACCOUNT_INDEX_TO_COMP_CREDIT = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ACCOUNT_INDEX_TO_COMP_CREDIT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ACCOUNT_INDEX_TO_COMP_DEBIT = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ACCOUNT_INDEX_TO_COMP_DEBIT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ACCOUNT_DESC_TO_COMP_CREDIT = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ACCOUNT_DESC_TO_COMP_CREDIT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ACCOUNT_DESC_TO_COMP_DEBIT = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ACCOUNT_DESC_TO_COMP_DEBIT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn COMPANY_TO_CHECKBOOKID = new Infragistics.Win.UltraWinGrid.UltraGridColumn("COMPANY_TO_CHECKBOOKID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ACCOUNT_NUMBER_TO_COMP_CREDIT = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ACCOUNT_NUMBER_TO_COMP_CREDIT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ACCOUNT_NUMBER_TO_COMP_DEBIT = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ACCOUNT_NUMBER_TO_COMP_DEBIT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn AUTOMATIC = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AUTOMATIC");
            Infragistics.Win.UltraWinGrid.UltraGridColumn COMPANY_NAME = new Infragistics.Win.UltraWinGrid.UltraGridColumn("COMPANY_NAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ACCOUNT_NUMBER_FROM_COMP_CREDIT = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ACCOUNT_NUMBER_FROM_COMP_CREDIT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ACCOUNT_NUMBER_FROM_COMP_DEBIT = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ACCOUNT_NUMBER_FROM_COMP_DEBIT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn Column1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TOCOMP", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn clmFromComp = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FROMCOMP", 1);
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.TextBoxTool txtCompany = new Infragistics.Win.UltraWinToolbars.TextBoxTool("Company");
            Infragistics.Win.UltraWinToolbars.TextBoxTool txtCheckBook = new Infragistics.Win.UltraWinToolbars.TextBoxTool("CheckBook");
            Infragistics.Win.UltraWinToolbars.LabelTool lblHelp = new Infragistics.Win.UltraWinToolbars.LabelTool("Label");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool cboPN = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("PN");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnChangeAcctView = new Infragistics.Win.UltraWinToolbars.ButtonTool("Account");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnSave1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnSave = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnClose = new Infragistics.Win.UltraWinToolbars.ButtonTool("Close");
            Infragistics.Win.UltraWinToolbars.LabelTool lblHelp1 = new Infragistics.Win.UltraWinToolbars.LabelTool("Help");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnSave2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool btnClose1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Close");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ComboBoxTool cboPN1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("PN");
            Infragistics.Win.ValueList valueList2 = new Infragistics.Win.ValueList(0);
            Infragistics.Win.UltraWinToolbars.LabelTool lblPN = new Infragistics.Win.UltraWinToolbars.LabelTool("Label");
            Infragistics.Win.UltraWinToolbars.TextBoxTool txtCheckBook1 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("CheckBook");
            Infragistics.Win.UltraWinToolbars.TextBoxTool txtCompany1 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("Company");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnChangeAcctView1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Account");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnSave3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            Infragistics.Win.UltraWinToolbars.LabelTool lblHelp2 = new Infragistics.Win.UltraWinToolbars.LabelTool("Help");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBankCodeMaintenance));
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("GL00105", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ACTINDX1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ACTINDX");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ACTNUMST1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ACTNUMST");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ACTDESCR1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ACTDESCR");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ACTFULLDESCR1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ACTFULLDESCR");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("GL00105", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ACTINDX2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ACTINDX");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ACTNUMST2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ACTNUMST");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ACTDESCR2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ACTDESCR");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ACTFULLDESCR2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ACTFULLDESCR");
            this.bankCodeDataSet1 = new BankCodeDataSet();
            this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.frmBankCodeMaintenance_Fill_Panel = new System.Windows.Forms.Panel();
            this.uddFromDebit = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            this.uddFromCreditDataSet = new BankCodeDataSet();
            this.uddFromCredit = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            this._frmBankCodeMaintenance_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmBankCodeMaintenance_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmBankCodeMaintenance_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmBankCodeMaintenance_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.bankCodeDataSet2 = new BankCodeDataSet();
            ((System.ComponentModel.ISupportInitialize)(this.bankCodeDataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.frmBankCodeMaintenance_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uddFromDebit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uddFromCreditDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uddFromCredit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bankCodeDataSet2)).BeginInit();
            this.SuspendLayout();
            // 
            // bankCodeDataSet1
            // 
            this.bankCodeDataSet1.DataSetName = "BankCodeDataSet";
            this.bankCodeDataSet1.Locale = new System.Globalization.CultureInfo("en-US");
            this.bankCodeDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ultraGrid1
            // 
            this.ultraGrid1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ultraGrid1.DataMember = "BANK_REC_BANKCODE_SELECT";
            this.ultraGrid1.DataSource = this.bankCodeDataSet1;
            BANK_CODE.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            BANK_CODE.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            BANK_CODE.Header.Caption = "Bank Code";
            BANK_CODE.Header.VisiblePosition = 0;
            BANK_CODE.Width = 48;
            CHECKBOOKID1.Header.VisiblePosition = 1;
            CHECKBOOKID1.Hidden = true;
            BANK_DESCRIPTION.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            BANK_DESCRIPTION.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            BANK_DESCRIPTION.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            BANK_DESCRIPTION.Header.Caption = "Description";
            BANK_DESCRIPTION.Header.VisiblePosition = 3;
            BANK_DESCRIPTION.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            BANK_DESCRIPTION.Width = 108;
            FL_SHOW_IN_FV.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            FL_SHOW_IN_FV.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            FL_SHOW_IN_FV.Header.VisiblePosition = 4;
            FL_SHOW_IN_FV.Hidden = true;
            POSITIVE_OR_NEGATIVE2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            POSITIVE_OR_NEGATIVE2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            POSITIVE_OR_NEGATIVE2.Header.Caption = "(+/-)";
            POSITIVE_OR_NEGATIVE2.Header.VisiblePosition = 5;
            POSITIVE_OR_NEGATIVE2.Width = 41;
            ID_ORDERBY.Header.VisiblePosition = 6;
            ID_ORDERBY.Hidden = true;
            ID_KEY.Header.VisiblePosition = 7;
            ID_KEY.Hidden = true;
            ACCOUNT_INDEX_FROM_COMP_CREDIT.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            ACCOUNT_INDEX_FROM_COMP_CREDIT.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ACCOUNT_INDEX_FROM_COMP_CREDIT.Header.Caption = "CRDT";
            ACCOUNT_INDEX_FROM_COMP_CREDIT.Header.VisiblePosition = 12;
            ACCOUNT_INDEX_FROM_COMP_CREDIT.Hidden = true;
            ACCOUNT_INDEX_FROM_COMP_CREDIT.Width = 95;
            ACCOUNT_INDEX_FROM_COMP_DEBIT.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            ACCOUNT_INDEX_FROM_COMP_DEBIT.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ACCOUNT_INDEX_FROM_COMP_DEBIT.Header.Caption = "DBT";
            ACCOUNT_INDEX_FROM_COMP_DEBIT.Header.VisiblePosition = 11;
            ACCOUNT_INDEX_FROM_COMP_DEBIT.Hidden = true;
            ACCOUNT_INDEX_FROM_COMP_DEBIT.Width = 104;
            COMPANY_TO.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            COMPANY_TO.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            COMPANY_TO.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            COMPANY_TO.Header.Caption = "Destination";
            COMPANY_TO.Header.VisiblePosition = 15;
            COMPANY_TO.Hidden = true;
            COMPANY_TO.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            COMPANY_TO.Width = 88;
            ACCOUNT_INDEX_TO_COMP_CREDIT.Header.Caption = "CRDT";
            ACCOUNT_INDEX_TO_COMP_CREDIT.Header.VisiblePosition = 2;
            ACCOUNT_INDEX_TO_COMP_CREDIT.Hidden = true;
            ACCOUNT_INDEX_TO_COMP_CREDIT.Width = 75;
            ACCOUNT_INDEX_TO_COMP_DEBIT.Header.Caption = "Debit";
            ACCOUNT_INDEX_TO_COMP_DEBIT.Header.VisiblePosition = 19;
            ACCOUNT_INDEX_TO_COMP_DEBIT.Hidden = true;
            ACCOUNT_DESC_TO_COMP_CREDIT.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ACCOUNT_DESC_TO_COMP_CREDIT.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ACCOUNT_DESC_TO_COMP_CREDIT.Header.Caption = "Credit";
            ACCOUNT_DESC_TO_COMP_CREDIT.Header.VisiblePosition = 18;
            ACCOUNT_DESC_TO_COMP_CREDIT.Hidden = true;
            ACCOUNT_DESC_TO_COMP_DEBIT.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ACCOUNT_DESC_TO_COMP_DEBIT.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ACCOUNT_DESC_TO_COMP_DEBIT.Header.Caption = "Debit";
            ACCOUNT_DESC_TO_COMP_DEBIT.Header.VisiblePosition = 17;
            ACCOUNT_DESC_TO_COMP_DEBIT.Hidden = true;
            COMPANY_TO_CHECKBOOKID.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            COMPANY_TO_CHECKBOOKID.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            COMPANY_TO_CHECKBOOKID.Header.Caption = "Check Book";
            COMPANY_TO_CHECKBOOKID.Header.VisiblePosition = 16;
            COMPANY_TO_CHECKBOOKID.Width = 72;
            ACCOUNT_NUMBER_TO_COMP_CREDIT.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ACCOUNT_NUMBER_TO_COMP_CREDIT.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ACCOUNT_NUMBER_TO_COMP_CREDIT.Header.Caption = "Credit";
            ACCOUNT_NUMBER_TO_COMP_CREDIT.Header.VisiblePosition = 21;
            ACCOUNT_NUMBER_TO_COMP_CREDIT.Hidden = true;
            ACCOUNT_NUMBER_TO_COMP_DEBIT.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ACCOUNT_NUMBER_TO_COMP_DEBIT.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ACCOUNT_NUMBER_TO_COMP_DEBIT.Header.Caption = "GL Account";
            ACCOUNT_NUMBER_TO_COMP_DEBIT.Header.VisiblePosition = 20;
            AUTOMATIC.Header.VisiblePosition = 22;
            AUTOMATIC.Hidden = true;
            COMPANY_NAME.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            COMPANY_NAME.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            COMPANY_NAME.Header.Caption = "Destination";
            COMPANY_NAME.Header.VisiblePosition = 14;
            COMPANY_NAME.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ACCOUNT_NUMBER_FROM_COMP_CREDIT.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ACCOUNT_NUMBER_FROM_COMP_CREDIT.Header.Caption = "GL Account";
            ACCOUNT_NUMBER_FROM_COMP_CREDIT.Header.VisiblePosition = 10;
            ACCOUNT_NUMBER_FROM_COMP_DEBIT.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ACCOUNT_NUMBER_FROM_COMP_DEBIT.Header.Caption = "Debit";
            ACCOUNT_NUMBER_FROM_COMP_DEBIT.Header.VisiblePosition = 9;
            ACCOUNT_NUMBER_FROM_COMP_DEBIT.Hidden = true;
            Column1.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            Column1.Header.Caption = "Setup Destination";
            Column1.Header.VisiblePosition = 13;
            Column1.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            Column1.Width = 99;
            clmFromComp.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            clmFromComp.Header.Caption = "Setup Source";
            clmFromComp.Header.VisiblePosition = 8;
            clmFromComp.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            clmFromComp.Width = 80;
            ultraGridBand1.Columns.AddRange(new object[] {
            BANK_CODE,
            CHECKBOOKID1,
            BANK_DESCRIPTION,
            FL_SHOW_IN_FV,
            POSITIVE_OR_NEGATIVE2,
            ID_ORDERBY,
            ID_KEY,
            ACCOUNT_INDEX_FROM_COMP_CREDIT,
            ACCOUNT_INDEX_FROM_COMP_DEBIT,
            COMPANY_TO,
            ACCOUNT_INDEX_TO_COMP_CREDIT,
            ACCOUNT_INDEX_TO_COMP_DEBIT,
            ACCOUNT_DESC_TO_COMP_CREDIT,
            ACCOUNT_DESC_TO_COMP_DEBIT,
            COMPANY_TO_CHECKBOOKID,
            ACCOUNT_NUMBER_TO_COMP_CREDIT,
            ACCOUNT_NUMBER_TO_COMP_DEBIT,
            AUTOMATIC,
            COMPANY_NAME,
            ACCOUNT_NUMBER_FROM_COMP_CREDIT,
            ACCOUNT_NUMBER_FROM_COMP_DEBIT,
            Column1,
            clmFromComp});
            this.ultraGrid1.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraGrid1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraGrid1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGrid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGrid1.Location = new System.Drawing.Point(0, 0);
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.Size = new System.Drawing.Size(993, 429);
            this.ultraGrid1.TabIndex = 0;
            this.ultraGrid1.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ultraGrid1_InitializeRow);
            this.ultraGrid1.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGrid1_ClickCellButton);
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.ImageListLarge = this.imageList1;
            this.ultraToolbarsManager1.ImageListSmall = this.imageList1;
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            btnSave1.InstanceProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            btnClose.InstanceProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            txtCompany,
            txtCheckBook,
            lblHelp,
            cboPN,
            btnChangeAcctView,
            btnSave1,
            btnSave,
            btnClose,
            lblHelp1});
            ultraToolbar1.Text = "UltraToolbar1";
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
            btnSave2.SharedPropsInternal.AppearancesSmall.Appearance = appearance1;
            btnSave2.SharedPropsInternal.Caption = "&Save";
            appearance2.Image = 1;
            btnClose1.SharedPropsInternal.AppearancesSmall.Appearance = appearance2;
            btnClose1.SharedPropsInternal.Caption = "&Close";
            cboPN1.SharedPropsInternal.Caption = "+ / -";
            cboPN1.ValueList = valueList2;
            lblPN.SharedPropsInternal.Caption = "Select + or - ";
            lblPN.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            txtCheckBook1.SharedPropsInternal.Caption = "Check Book";
            txtCheckBook1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            txtCompany1.SharedPropsInternal.Caption = "Source Company";
            txtCompany1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            btnChangeAcctView1.SharedPropsInternal.Caption = "Show Account Desc";
            btnChangeAcctView1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            btnSave3.SharedPropsInternal.Caption = "Print";
            btnSave3.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            lblHelp2.SharedPropsInternal.Caption = "&Help";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            btnSave2,
            btnClose1,
            cboPN1,
            lblPN,
            txtCheckBook1,
            txtCompany1,
            btnChangeAcctView1,
            btnSave3,
            lblHelp2});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            this.ultraToolbarsManager1.ToolValueChanged += new Infragistics.Win.UltraWinToolbars.ToolEventHandler(this.ultraToolbarsManager1_ToolValueChanged);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            // 
            // frmBankCodeMaintenance_Fill_Panel
            // 
            this.frmBankCodeMaintenance_Fill_Panel.Controls.Add(this.uddFromDebit);
            this.frmBankCodeMaintenance_Fill_Panel.Controls.Add(this.uddFromCredit);
            this.frmBankCodeMaintenance_Fill_Panel.Controls.Add(this.ultraGrid1);
            this.frmBankCodeMaintenance_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.frmBankCodeMaintenance_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frmBankCodeMaintenance_Fill_Panel.Location = new System.Drawing.Point(0, 25);
            this.frmBankCodeMaintenance_Fill_Panel.Name = "frmBankCodeMaintenance_Fill_Panel";
            this.frmBankCodeMaintenance_Fill_Panel.Size = new System.Drawing.Size(993, 429);
            this.frmBankCodeMaintenance_Fill_Panel.TabIndex = 0;
            // 
            // uddFromDebit
            // 
            this.uddFromDebit.Cursor = System.Windows.Forms.Cursors.Default;
            this.uddFromDebit.DataMember = "GL00105";
            this.uddFromDebit.DataSource = this.uddFromCreditDataSet;
            ACTINDX1.Header.Caption = "Account Index";
            ACTINDX1.Header.VisiblePosition = 0;
            ACTINDX1.Hidden = true;
            ACTNUMST1.Header.Caption = "Account Number";
            ACTNUMST1.Header.VisiblePosition = 1;
            ACTDESCR1.Header.Caption = "Description";
            ACTDESCR1.Header.VisiblePosition = 2;
            ACTFULLDESCR1.Header.VisiblePosition = 3;
            ultraGridBand2.Columns.AddRange(new object[] {
            ACTINDX1,
            ACTNUMST1,
            ACTDESCR1,
            ACTFULLDESCR1});
            this.uddFromDebit.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.uddFromDebit.DisplayMember = "ACTNUMST";
            this.uddFromDebit.Location = new System.Drawing.Point(488, 96);
            this.uddFromDebit.Name = "uddFromDebit";
            this.uddFromDebit.Size = new System.Drawing.Size(168, 120);
            this.uddFromDebit.TabIndex = 2;
            this.uddFromDebit.Text = "ultraDropDown1";
            this.uddFromDebit.ValueMember = "ACTINDX";
            this.uddFromDebit.Visible = false;
            // 
            // uddFromCreditDataSet
            // 
            this.uddFromCreditDataSet.DataSetName = "BankCodeDataSet";
            this.uddFromCreditDataSet.Locale = new System.Globalization.CultureInfo("en-US");
            this.uddFromCreditDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // uddFromCredit
            // 
            this.uddFromCredit.Cursor = System.Windows.Forms.Cursors.Default;
            this.uddFromCredit.DataMember = "GL00105";
            this.uddFromCredit.DataSource = this.uddFromCreditDataSet;
            ACTINDX2.Header.Caption = "Account Index";
            ACTINDX2.Header.VisiblePosition = 0;
            ACTINDX2.Hidden = true;
            ACTNUMST2.Header.Caption = "Account Number";
            ACTNUMST2.Header.VisiblePosition = 1;
            ACTDESCR2.Header.Caption = "Description";
            ACTDESCR2.Header.VisiblePosition = 2;
            ACTFULLDESCR2.Header.VisiblePosition = 3;
            ultraGridBand3.Columns.AddRange(new object[] {
            ACTINDX2,
            ACTNUMST2,
            ACTDESCR2,
            ACTFULLDESCR2});
            this.uddFromCredit.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.uddFromCredit.DisplayMember = "ACTNUMST";
            this.uddFromCredit.Location = new System.Drawing.Point(176, 104);
            this.uddFromCredit.Name = "uddFromCredit";
            this.uddFromCredit.Size = new System.Drawing.Size(184, 96);
            this.uddFromCredit.TabIndex = 1;
            this.uddFromCredit.ValueMember = "ACTINDX";
            this.uddFromCredit.Visible = false;
            // 
            // _frmBankCodeMaintenance_Toolbars_Dock_Area_Left
            // 
            this._frmBankCodeMaintenance_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmBankCodeMaintenance_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._frmBankCodeMaintenance_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._frmBankCodeMaintenance_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmBankCodeMaintenance_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 25);
            this._frmBankCodeMaintenance_Toolbars_Dock_Area_Left.Name = "_frmBankCodeMaintenance_Toolbars_Dock_Area_Left";
            this._frmBankCodeMaintenance_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 429);
            this._frmBankCodeMaintenance_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _frmBankCodeMaintenance_Toolbars_Dock_Area_Right
            // 
            this._frmBankCodeMaintenance_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmBankCodeMaintenance_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._frmBankCodeMaintenance_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._frmBankCodeMaintenance_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmBankCodeMaintenance_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(993, 25);
            this._frmBankCodeMaintenance_Toolbars_Dock_Area_Right.Name = "_frmBankCodeMaintenance_Toolbars_Dock_Area_Right";
            this._frmBankCodeMaintenance_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 429);
            this._frmBankCodeMaintenance_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _frmBankCodeMaintenance_Toolbars_Dock_Area_Top
            // 
            this._frmBankCodeMaintenance_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmBankCodeMaintenance_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._frmBankCodeMaintenance_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._frmBankCodeMaintenance_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmBankCodeMaintenance_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._frmBankCodeMaintenance_Toolbars_Dock_Area_Top.Name = "_frmBankCodeMaintenance_Toolbars_Dock_Area_Top";
            this._frmBankCodeMaintenance_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(993, 25);
            this._frmBankCodeMaintenance_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _frmBankCodeMaintenance_Toolbars_Dock_Area_Bottom
            // 
            this._frmBankCodeMaintenance_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmBankCodeMaintenance_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._frmBankCodeMaintenance_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._frmBankCodeMaintenance_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmBankCodeMaintenance_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 454);
            this._frmBankCodeMaintenance_Toolbars_Dock_Area_Bottom.Name = "_frmBankCodeMaintenance_Toolbars_Dock_Area_Bottom";
            this._frmBankCodeMaintenance_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(993, 0);
            this._frmBankCodeMaintenance_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // bankCodeDataSet2
            // 
            this.bankCodeDataSet2.DataSetName = "BankCodeDataSet";
            this.bankCodeDataSet2.Locale = new System.Globalization.CultureInfo("en-US");
            this.bankCodeDataSet2.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // frmBankCodeMaintenance
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(993, 454);
            this.Controls.Add(this.frmBankCodeMaintenance_Fill_Panel);
            this.Controls.Add(this._frmBankCodeMaintenance_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._frmBankCodeMaintenance_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._frmBankCodeMaintenance_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._frmBankCodeMaintenance_Toolbars_Dock_Area_Top);
            this.Name = "frmBankCodeMaintenance";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Setup Automated Bank Tape Transactions";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmBankCodeMaintenance_Closing);
            this.Load += new System.EventHandler(this.frmBankCodeMaintenance_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmBankCodeMaintenance_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.bankCodeDataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.frmBankCodeMaintenance_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uddFromDebit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uddFromCreditDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uddFromCredit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bankCodeDataSet2)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not when the finalizer
            // calls this method.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region Variables
        /// <summary>
        /// Gets and sets the check book for the currently open check book.
        /// </summary>
        public string CheckBookID
        {
            get { return m_CheckBookID; }
            set { m_CheckBookID = value; }
        }
        /// <summary>
        /// Gets or sets the grid used for printing to the form.
        /// </summary>
        public Infragistics.Win.UltraWinGrid.UltraGrid PrintGrid
        {
            // Assigning replaces the field every handler uses, so UpdateData, Refresh and the
            // column toggles then act on whatever grid was supplied.
            set { this.ultraGrid1 = value; }
            get { return this.ultraGrid1; }
        }
        #endregion

        #region Private methods and event handlers
        /// <summary>
        /// Fills the +/- combo and the read-only toolbar fields. The grid itself is not filled
        /// here; rows arrive through RefreshData from the PN branch of
        /// ultraToolbarsManager1_ToolValueChanged.
        /// </summary>
        private void frmBankCodeMaintenance_Load(object sender, System.EventArgs e)
        {
            bool bErrored = false;
            string sErrorMsg = "";

            try
            {
                Infragistics.Win.ValueList ComboList = new Infragistics.Win.ValueList();

                //populate the combo list
                bcData.PopulatePositiveNegative(bankCodeDataSet2);

                // Each row adds ValueText as the stored value and DisplayText as the visible text.
                // The stored value is what later reaches RefreshData as the sign filter.
                foreach (BankCodeDataSet.BANK_REC_POPULATE_POSORNEGDROPDOWN_SPRow r in bankCodeDataSet2.BANK_REC_POPULATE_POSORNEGDROPDOWN_SP.Rows)
                {

                    ComboList.ValueListItems.Add(r.ValueText, r.DisplayText);
                }


                //populate the data combo with the proper data
                Infragistics.Win.UltraWinToolbars.ComboBoxTool cbt;
                // The tool is found by its designer key "PN" on the first toolbar. If the tool
                // there is of another type, the cast throws InvalidCastException, which is
                // reported by the finally block below.
                cbt = (Infragistics.Win.UltraWinToolbars.ComboBoxTool)this.ultraToolbarsManager1.Toolbars[0].Tools["PN"];
                cbt.ValueList = ComboList;
                // Picks the first choice returned, so the row order in bankCodeDataSet2 decides
                // the sign shown by default.
                cbt.SelectedIndex = 0;


                Infragistics.Win.UltraWinToolbars.TextBoxTool tbt;
                tbt = (Infragistics.Win.UltraWinToolbars.TextBoxTool)this.ultraToolbarsManager1.Toolbars[0].Tools["CheckBook"];
                // Shows an empty string if CheckBookID was never assigned.
                tbt.Text = this.CheckBookID.ToString();
                // Locking keeps these fields display-only, since their values come from
                // CheckBookID and GPAddIn.CompanyName rather than from user input.
                tbt.Locked = true;

                tbt = (Infragistics.Win.UltraWinToolbars.TextBoxTool)this.ultraToolbarsManager1.Toolbars[0].Tools["Company"];
                tbt.Text = GPAddIn.CompanyName.ToString();
                tbt.Locked = true;
            }
            catch (System.InvalidCastException ex)
            {
                bErrored = true;
                sErrorMsg = ex.Message;
            }
            catch (SqlException ex)
            {
                bErrored = true;
                sErrorMsg = ex.Message;
            }
            catch (FormatException ex)
            {
                bErrored = true;
                sErrorMsg = ex.Message;
            }
            finally
            {
                // Only the three exception types caught above are shown here; any other exception
                // leaves Load. Activate runs in every case.
                if (bErrored)
                {
                    MessageBox.Show("Error loading data:  " + sErrorMsg, ConfigValues.AppSignature, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                this.Activate();
            }
        }
        /// <summary>
        /// Populates the combo boxes on the form.
        /// </summary>
        private void PopulateCombos()
        {
            // Fills the shared dataset that backs both source account drop-downs and the
            // source-side options dialog.
            bcData.PopulateAccounts(uddFromCreditDataSet);



        }
        /// <summary>
        /// Retrieves the bank tape settings
        /// </summary>
        private void RefreshData(string PNValue, string CheckBookID)
        {

            // Clearing first stops rows loaded for the previous sign from staying beside the new
            // ones. For example, switching from "+" to "-" would otherwise show both sets. Unsaved
            // edits are discarded here, so callers must save before calling.
            this.bankCodeDataSet1.Clear();
            bcData.GetBankCodes(this.bankCodeDataSet1, PNValue, CheckBookID);
        }
        /// <summary>
        /// Enables changes to be saved to the database.
        /// </summary>
        private void SaveData()
        {
            // Order matters. UpdateData first pushes any cell still being edited into the dataset,
            // so HasChanges sees it. GetChanges then sends only added, modified or deleted rows.
            // AcceptChanges clears the flags so the same rows are not sent again on the next save.
            // A SqlException rolls back every pending edit in the dataset, not just the failing
            // row. Other exception types propagate to the caller.
            try
            {
                //commit the changed values to the dataset before issuing the update
                this.ultraGrid1.UpdateData();

                //get only the changed rows for the update
                if (this.bankCodeDataSet1.HasChanges())
                {
                    bcData.UpdateBankCodes((BankCodeDataSet)this.bankCodeDataSet1.GetChanges());

                    //since the update succeeded reset the changed flag so future updates will be correct
                    this.bankCodeDataSet1.AcceptChanges();
                }

            }
            catch (SqlException ex)
            {
                //since the update failed reject everything in the dataset before proceeding
                this.bankCodeDataSet1.RejectChanges();
                MessageBox.Show(ex.Message, ConfigValues.AppSignature, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }
        /// <summary>
        /// Commits the active cell before any action, so Save, Print and Close all see the latest
        /// edit. InvalidCastException, SqlException and FormatException are turned into one warning
        /// message.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {

            bool bErrored = false;
            string sErrorMsg = "";
            try
            {
                this.ultraGrid1.UpdateData();

                switch (e.Tool.Key)
                {
                    case "Help":
                        this.ShowHelp();
                        break;
                    case "Save":
                        this.SaveData();
                        break;
                    case "Print":
                        // The print dialog is given this form's grid through PrintGrid and runs
                        // modally, so control returns here only after it closes.
                        frmPrint frmPrint1 = new frmPrint();
                        frmPrint1.PrintGrid = this.PrintGrid;
                        frmPrint1.ShowDialog();
                        break;
                    case "Close":
                        this.Close();
                        break;

                    // The caption holds the toggle state. The designer starts it at "Show Account
                    // Desc", so the first click takes the else branch: descriptions are shown and
                    // the caption becomes "Show Account#". A second click restores account
                    // numbers. Only the destination columns and the two source drop-downs switch;
                    // the visible source GL Account column is unchanged.
                    case "Account":
                        if (e.Tool.SharedProps.Caption == "Show Account#")
                        {
                            e.Tool.SharedProps.Caption = "Show Account Desc";
                            this.uddFromCredit.DisplayMember = "ACTNUMST";
                            this.uddFromDebit.DisplayMember = "ACTNUMST";
                            this.ultraGrid1.DisplayLayout.Bands["BANK_REC_BANKCODE_SELECT"].Columns["ACCOUNT_DESC_TO_COMP_CREDIT"].Hidden = true;
                            this.ultraGrid1.DisplayLayout.Bands["BANK_REC_BANKCODE_SELECT"].Columns["ACCOUNT_DESC_TO_COMP_DEBIT"].Hidden = true;
                            this.ultraGrid1.DisplayLayout.Bands["BANK_REC_BANKCODE_SELECT"].Columns["ACCOUNT_NUMBER_TO_COMP_CREDIT"].Hidden = false;
                            this.ultraGrid1.DisplayLayout.Bands["BANK_REC_BANKCODE_SELECT"].Columns["ACCOUNT_NUMBER_TO_COMP_DEBIT"].Hidden = false;
                            // Refresh repaints the grid so the changed column visibility shows at
                            // once.
                            this.ultraGrid1.Refresh();
                        }
                        else
                        {
                            e.Tool.SharedProps.Caption = "Show Account#";
                            this.uddFromCredit.DisplayMember = "ACTDESCR";
                            this.uddFromDebit.DisplayMember = "ACTDESCR";
                            this.ultraGrid1.DisplayLayout.Bands["BANK_REC_BANKCODE_SELECT"].Columns["ACCOUNT_DESC_TO_COMP_CREDIT"].Hidden = false;
                            this.ultraGrid1.DisplayLayout.Bands["BANK_REC_BANKCODE_SELECT"].Columns["ACCOUNT_DESC_TO_COMP_DEBIT"].Hidden = false;
                            this.ultraGrid1.DisplayLayout.Bands["BANK_REC_BANKCODE_SELECT"].Columns["ACCOUNT_NUMBER_TO_COMP_CREDIT"].Hidden = true;
                            this.ultraGrid1.DisplayLayout.Bands["BANK_REC_BANKCODE_SELECT"].Columns["ACCOUNT_NUMBER_TO_COMP_DEBIT"].Hidden = true;
                            this.ultraGrid1.Refresh();
                        }
                        break;

                }

            }
            catch (System.InvalidCastException ex)
            {
                bErrored = true;
                sErrorMsg = ex.Message;
            }
            catch (SqlException ex)
            {
                bErrored = true;
                sErrorMsg = ex.Message;
            }
            catch (FormatException ex)
            {
                bErrored = true;
                sErrorMsg = ex.Message;
            }
            finally
            {
                if (bErrored)
                {
                    MessageBox.Show("An error occurred in the process. " + sErrorMsg, ConfigValues.AppSignature, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        /// <summary>
        /// Only the "PN" key is handled; other tools that raise this event are ignored.
        /// </summary>
        private void ultraToolbarsManager1_ToolValueChanged(object sender, Infragistics.Win.UltraWinToolbars.ToolEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "PN":

                    // Saves before reloading because RefreshData clears bankCodeDataSet1, which
                    // would otherwise drop edits made under the previous sign.
                    this.SaveData();

                    Infragistics.Win.UltraWinToolbars.ComboBoxTool t;
                    t = (Infragistics.Win.UltraWinToolbars.ComboBoxTool)e.Tool;

                    // The combo's stored value, not its display text, is passed as the sign
                    // filter, together with the form's check book.
                    RefreshData(t.Value.ToString(), m_CheckBookID);
                    break;

            }
        }

        /// <summary>
        /// Dispatches on the key of the clicked column. FROMCOMP and TOCOMP open the options dialog
        /// for source or destination accounts. BANK_DESCRIPTION and COMPANY_NAME clear data after a
        /// Yes/No prompt.
        /// </summary>
        private void ultraGrid1_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {

            if (e.Cell.Column.Key == ("FROMCOMP"))
            {

                // The false argument and the source account dataset configure the dialog for the
                // current company. Existing indices are passed in only when they are not DBNull,
                // so a blank row opens with the dialog's own defaults.
                frmBankCodeOptions frmBankCodeOptions1 = new frmBankCodeOptions(false, uddFromCreditDataSet);
                frmBankCodeOptions1.CompanyCode = bcData.GetCurrentCompanyName();

                if (e.Cell.Row.Cells["ACCOUNT_INDEX_FROM_COMP_CREDIT"].Value != System.DBNull.Value)
                {
                    frmBankCodeOptions1.CreditIndex = Convert.ToInt32(e.Cell.Row.Cells["ACCOUNT_INDEX_FROM_COMP_CREDIT"].Value);
                }

                if (e.Cell.Row.Cells["ACCOUNT_INDEX_FROM_COMP_DEBIT"].Value != System.DBNull.Value)
                {
                    frmBankCodeOptions1.DebitIndex = Convert.ToInt32(e.Cell.Row.Cells["ACCOUNT_INDEX_FROM_COMP_DEBIT"].Value);
                }

                frmBankCodeOptions1.CheckBookID = m_CheckBookID;
                frmBankCodeOptions1.ShowDialog();

                // On OK, both indices and both account numbers are overwritten together and the
                // button cell is marked "Y". On cancel, the row is left untouched.
                if (frmBankCodeOptions1.DialogResult == DialogResult.OK)
                {
                    e.Cell.Row.Cells["ACCOUNT_INDEX_FROM_COMP_CREDIT"].Value = frmBankCodeOptions1.CreditIndex;
                    e.Cell.Row.Cells["ACCOUNT_INDEX_FROM_COMP_DEBIT"].Value = frmBankCodeOptions1.DebitIndex;
                    e.Cell.Row.Cells["ACCOUNT_NUMBER_FROM_COMP_CREDIT"].Value = frmBankCodeOptions1.CreditAccount;
                    e.Cell.Row.Cells["ACCOUNT_NUMBER_FROM_COMP_DEBIT"].Value = frmBankCodeOptions1.DebitAccount;
                    WriteYInCell(e.Cell.Row.Cells["FROMCOMP"]);
                }

                // Close is called after the modal dialog has returned; the dialog's properties
                // were read above, before this call.
                frmBankCodeOptions1.Close();


            }
            else if (e.Cell.Column.Key == "TOCOMP")
            {

                //make sure that the user has completed the first stage before attempting to auto bank recon to another company checkbook
                if (e.Cell.Row.Cells["ACCOUNT_INDEX_FROM_COMP_CREDIT"].Value != System.DBNull.Value && e.Cell.Row.Cells["ACCOUNT_INDEX_FROM_COMP_DEBIT"].Value != System.DBNull.Value)
                {
                    // The true argument selects destination mode. No account dataset is passed in
                    // this mode.
                    frmBankCodeOptions frmBankCodeOptions1 = new frmBankCodeOptions(true, null);


                    //pass the cell values so that the options window can reload the data in the others if
                    //the window had previously been filled in
                    if (e.Cell.Row.Cells["COMPANY_TO"].Value != System.DBNull.Value)
                    {
                        frmBankCodeOptions1.CompanyCode = e.Cell.Row.Cells["COMPANY_TO"].Value.ToString();

                        if (e.Cell.Row.Cells["ACCOUNT_INDEX_TO_COMP_CREDIT"].Value != System.DBNull.Value)
                        {
                            frmBankCodeOptions1.CreditIndex = Convert.ToInt32(e.Cell.Row.Cells["ACCOUNT_INDEX_TO_COMP_CREDIT"].Value);
                        }


                        if (e.Cell.Row.Cells["ACCOUNT_INDEX_TO_COMP_DEBIT"].Value != System.DBNull.Value)
                        {
                            frmBankCodeOptions1.DebitIndex = Convert.ToInt32(e.Cell.Row.Cells["ACCOUNT_INDEX_TO_COMP_DEBIT"].Value);
                        }
                        if (e.Cell.Row.Cells["COMPANY_TO_CHECKBOOKID"].Value != System.DBNull.Value)
                        {
                            frmBankCodeOptions1.CheckBookID = e.Cell.Row.Cells["COMPANY_TO_CHECKBOOKID"].Value.ToString();
                        }
                        else
                        {
                            frmBankCodeOptions1.CheckBookID = "";
                        }
                    }

                    frmBankCodeOptions1.ShowDialog();


                    if (frmBankCodeOptions1.DialogResult == DialogResult.OK)
                    {
                        // A null CompanyCode after OK means no destination was chosen, so the row
                        // keeps its values and no "Y" is written.
                        if (frmBankCodeOptions1.CompanyCode != null)
                        {
                            e.Cell.Row.Cells["COMPANY_NAME"].Value = frmBankCodeOptions1.CompanyName.Trim();
                            e.Cell.Row.Cells["COMPANY_TO"].Value = frmBankCodeOptions1.CompanyCode.Trim();

                            e.Cell.Row.Cells["ACCOUNT_INDEX_TO_COMP_CREDIT"].Value = frmBankCodeOptions1.CreditIndex;
                            e.Cell.Row.Cells["ACCOUNT_INDEX_TO_COMP_DEBIT"].Value = frmBankCodeOptions1.DebitIndex;

                            e.Cell.Row.Cells["COMPANY_TO_CHECKBOOKID"].Value = frmBankCodeOptions1.CheckBookID;
                            e.Cell.Row.Cells["ACCOUNT_DESC_TO_COMP_CREDIT"].Value = frmBankCodeOptions1.CreditDesc;
                            e.Cell.Row.Cells["ACCOUNT_DESC_TO_COMP_DEBIT"].Value = frmBankCodeOptions1.DebitDesc;
                            e.Cell.Row.Cells["ACCOUNT_NUMBER_TO_COMP_CREDIT"].Value = frmBankCodeOptions1.CreditAccount;
                            e.Cell.Row.Cells["ACCOUNT_NUMBER_TO_COMP_DEBIT"].Value = frmBankCodeOptions1.DebitAccount;
                            WriteYInCell(e.Cell.Row.Cells["TOCOMP"]);
                        }

                        frmBankCodeOptions1.Close();
                    }
                    else
                    {
                        frmBankCodeOptions1.Close();

                    }

                }
                else
                {
                    MessageBox.Show("This option is not available until the GL account for the source company on the left side are selected.", ConfigValues.AppSignature, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

            }
            else if (e.Cell.Column.Key == "BANK_DESCRIPTION")
            {

                // Clears both source and destination data for the row. Index, number and
                // description columns go to DBNull, while the two marker cells and COMPANY_NAME
                // are set to empty strings. The change stays in the dataset until a save.
                if (MessageBox.Show("Are you sure you wish to clear account information?", ConfigValues.AppSignature, System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    e.Cell.Row.Cells["ACCOUNT_INDEX_FROM_COMP_CREDIT"].Value = System.DBNull.Value;
                    e.Cell.Row.Cells["ACCOUNT_INDEX_FROM_COMP_DEBIT"].Value = System.DBNull.Value;
                    e.Cell.Row.Cells["ACCOUNT_INDEX_TO_COMP_CREDIT"].Value = System.DBNull.Value;
                    e.Cell.Row.Cells["ACCOUNT_INDEX_TO_COMP_DEBIT"].Value = System.DBNull.Value;
                    e.Cell.Row.Cells["ACCOUNT_DESC_TO_COMP_CREDIT"].Value = System.DBNull.Value;
                    e.Cell.Row.Cells["ACCOUNT_DESC_TO_COMP_DEBIT"].Value = System.DBNull.Value;

                    e.Cell.Row.Cells["ACCOUNT_NUMBER_FROM_COMP_CREDIT"].Value = System.DBNull.Value;
                    e.Cell.Row.Cells["ACCOUNT_NUMBER_FROM_COMP_DEBIT"].Value = System.DBNull.Value;
                    e.Cell.Row.Cells["ACCOUNT_NUMBER_TO_COMP_CREDIT"].Value = System.DBNull.Value;
                    e.Cell.Row.Cells["ACCOUNT_NUMBER_TO_COMP_DEBIT"].Value = System.DBNull.Value;

                    e.Cell.Row.Cells["COMPANY_TO"].Value = System.DBNull.Value;
                    e.Cell.Row.Cells["COMPANY_TO_CHECKBOOKID"].Value = System.DBNull.Value;
                    e.Cell.Row.Cells["FROMCOMP"].Value = "";
                    e.Cell.Row.Cells["TOCOMP"].Value = "";
                    e.Cell.Row.Cells["COMPANY_NAME"].Value = "";

                    this.ultraGrid1.Refresh();
                }


            }
            else if (e.Cell.Column.Key == "COMPANY_NAME")
            {
                // Clears the destination company, check book and account columns. The source
                // account indices and numbers are left in place.
                if (MessageBox.Show("Are you sure you wish to clear account information?", ConfigValues.AppSignature, System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    e.Cell.Row.Cells["ACCOUNT_INDEX_TO_COMP_CREDIT"].Value = System.DBNull.Value;
                    e.Cell.Row.Cells["ACCOUNT_INDEX_TO_COMP_DEBIT"].Value = System.DBNull.Value;
                    e.Cell.Row.Cells["ACCOUNT_DESC_TO_COMP_CREDIT"].Value = System.DBNull.Value;
                    e.Cell.Row.Cells["ACCOUNT_DESC_TO_COMP_DEBIT"].Value = System.DBNull.Value;

                    e.Cell.Row.Cells["ACCOUNT_NUMBER_TO_COMP_CREDIT"].Value = System.DBNull.Value;
                    e.Cell.Row.Cells["ACCOUNT_NUMBER_TO_COMP_DEBIT"].Value = System.DBNull.Value;

                    e.Cell.Row.Cells["COMPANY_TO"].Value = System.DBNull.Value;
                    e.Cell.Row.Cells["COMPANY_TO_CHECKBOOKID"].Value = System.DBNull.Value;
                    e.Cell.Row.Cells["FROMCOMP"].Value = "";
                    e.Cell.Row.Cells["TOCOMP"].Value = "";
                    e.Cell.Row.Cells["COMPANY_NAME"].Value = "";

                    this.ultraGrid1.Refresh();
                }

            }
        }
        /// <summary>
        /// Renders the cells as they are being built
        /// </summary>
        private void ultraGrid1_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {

            // A new DatabaseInterface is created for every row initialized.
            DatabaseInterface GPData = new DatabaseInterface();

            if (e.Row.Cells["ACCOUNT_INDEX_FROM_COMP_CREDIT"].Value != System.DBNull.Value && e.Row.Cells["ACCOUNT_INDEX_FROM_COMP_DEBIT"].Value != System.DBNull.Value)
            {
                WriteYInCell(e.Row.Cells["FROMCOMP"]);
                // int.Parse works on the cell's string form, so an index that is not a whole
                // number throws FormatException here.
                e.Row.Cells["ACCOUNT_NUMBER_FROM_COMP_CREDIT"].Value = GPData.GetAccountNumber(int.Parse(e.Row.Cells["ACCOUNT_INDEX_FROM_COMP_CREDIT"].Value.ToString()), "");
                e.Row.Cells["ACCOUNT_NUMBER_FROM_COMP_DEBIT"].Value = GPData.GetAccountNumber(int.Parse(e.Row.Cells["ACCOUNT_INDEX_FROM_COMP_DEBIT"].Value.ToString()), "");


            }

            if (e.Row.Cells["ACCOUNT_INDEX_TO_COMP_CREDIT"].Value != System.DBNull.Value && e.Row.Cells["ACCOUNT_INDEX_TO_COMP_DEBIT"].Value != System.DBNull.Value)
            {
                WriteYInCell(e.Row.Cells["TOCOMP"]);
                e.Row.Cells["ACCOUNT_NUMBER_TO_COMP_CREDIT"].Value = GPData.GetAccountNumber(int.Parse(e.Row.Cells["ACCOUNT_INDEX_TO_COMP_CREDIT"].Value.ToString()), e.Row.Cells["COMPANY_TO"].Value.ToString());
                e.Row.Cells["ACCOUNT_NUMBER_TO_COMP_DEBIT"].Value = GPData.GetAccountNumber(int.Parse(e.Row.Cells["ACCOUNT_INDEX_TO_COMP_DEBIT"].Value.ToString()), e.Row.Cells["COMPANY_TO"].Value.ToString());

            }
        }
        /// <summary>
        /// Styles only the given cell (centered, bold, red) and sets its text to "Y". Later clears
        /// reset the text but not this styling.
        /// </summary>
        private void WriteYInCell(Infragistics.Win.UltraWinGrid.UltraGridCell cell)
        {
            cell.Appearance.TextHAlign = Infragistics.Win.HAlign.Center;
            cell.Appearance.BackColor = System.Drawing.Color.Red;
            cell.ButtonAppearance.ForeColor = System.Drawing.Color.Red;
            cell.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            cell.Value = "Y";
        }

        /// <summary>
        /// Commits the active cell first, so an edit in progress counts toward HasChanges. The
        /// close is never cancelled: choosing No discards changes, and a SqlException during the
        /// save shows a message and rolls back before the form closes.
        /// </summary>
        private void frmBankCodeMaintenance_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.ultraGrid1.UpdateData();
            if (this.bankCodeDataSet1.HasChanges())
            {
                if (MessageBox.Show("Do you wish to save changes before exiting?.", ConfigValues.AppSignature, System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    SaveData();
                }
            }
            // The grid is disposed here during Closing, after the save prompt has been handled.
            this.ultraGrid1.Dispose();
        }
        /// <summary>
        /// Both the toolbar Help tool and the F1 HelpRequested event route here, so the help key
        /// passed to clsCommon.ShowHelp is kept in one place.
        /// </summary>
        private void ShowHelp()
        {
            clsCommon.ShowHelp(this, "31");
        }

        private void frmBankCodeMaintenance_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            this.ShowHelp();
        }
        #endregion
    }
}
