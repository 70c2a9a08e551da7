/*
 * Partial declaration of a Windows form holding the state of a monthly bank reconciliation: sort
 * and print settings, grid position and saved sort order, values kept while matching checks, and
 * references to related forms. The public properties are plain pass-throughs to private fields
 * with no validation. The constructor builds the designer controls before any of this state is
 * used.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

using Infragistics.Win.UltraWinGrid;
using Microsoft.Dynamics.GP.eConnect;
using Microsoft.Dynamics.GP.eConnect.Serialization;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using GPConnector;
using BusinessLayer;

namespace BankRec
{
	public partial class MonthlyBankRec : System.Windows.Forms.Form, ISortOptions, iPrintOptions
	{
    private string strCheckNumberUserInput;
    private DateTime dtCheckCleared;
    private int m_sortOption = 0;
    private int ID_KEY;
    private int ID_KEY_TOP;
    private int firstVisibleRowIndex;
    private Infragistics.Win.UltraWinGrid.ColumnHeader[] columnHeaders = null;
    private Infragistics.Win.UltraWinGrid.SortedColumnsCollection sortedColumns = null;
    private bool bRestoringSortOrder = false;
    private bool startDateChangedByHand = false;
    private bool loadingForm = false;
    private bool showClicked = false;
    private Point rightClickPoint;
    private Infragistics.Win.UltraWinGrid.UltraGridCell cellToMatch = null;
    private bool matchOnBothSides = false;
    /// <summary>
    /// Starts at -1, below any valid grid row index.
    /// </summary>
    private int lastRowClicked = -1;
    private ContextMenu ctxMenu;
    private string strCheckNumberToMatch = string.Empty;
    private decimal dAmountToMatch = 0;
    private string strMerchantIDToMatch;
    private string strLocationToMatch;
    private DatabaseInterface data = new DatabaseInterface();
    private ReportsData ReportData = new ReportsData();
    private System.Windows.Forms.GroupBox grpTotals;
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;


    private string m_WithinRange = "";
    private bool m_elimLessThan5;
    public bool ElimLessThan5
    {
        get { return m_elimLessThan5; }
        set { m_elimLessThan5 = value; }
    }

    private string m_SearchOptionCaption = "";

    public int SortOption
    {
      get { return m_sortOption; }
      set { m_sortOption = value; }
    }

    public Infragistics.Win.UltraWinGrid.UltraGrid PrintGrid
    {
      // Returns the form's own dgChecks grid rather than a copy, and the setter replaces that
      // field, so whatever is assigned becomes the grid the rest of the form refers to.
      get{ return dgChecks;}
      set{ dgChecks = value;}
    }

    public string SearchOptionCaption
    {
      get{ return m_SearchOptionCaption;}
      set{ m_SearchOptionCaption = value;}
    }

    private int m_diffAmnt = 0;

    public int DiffAmnt
    {
      get{ return m_diffAmnt;}
      set{ m_diffAmnt = value;}
    }


	
	private string IsFunlCurr = "0";
	private string MsgFunlCurr = "This function is currently disabled for Non-Functional Currency Checkbook IDs.";
    private DateTime m_BankRecDate;
    private DateTime m_LastBankRecDate;
    private frmPrint printOptions;
    /// <summary>
    /// The string is parsed with the current culture, but 01/01/1900 reads the same whether the day
    /// or the month comes first.
    /// </summary>
    private DateTime NullDate = Convert.ToDateTime("01/01/1900");

    public MonthlyBankRec()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
      // Set after InitializeComponent, so the index is zero once the designer controls exist.
      firstVisibleRowIndex = 0;
    }

    string m_MonthClosed = "";

    /// <summary>
    /// These related-form references start as null and hold no form until one is assigned.
    /// </summary>
    frmImportBankStatement mfrmImportBankStatement = null;
    frmBankCodeMaintenance mfrmBankCodeMaintenance = null;
    frmMonthlySummary mfrmMonthlySummary = null;
    frmSetup mfrmSetup = null;
    frmUnidentifiedTrx mfrmUnidentifiedTrx = null;
}
}
