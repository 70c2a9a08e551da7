/******************************************************/
/* Description:    This class is invoked when the     */
/* user imports an Amex file which has 1 or more rows */
/* for which no mapping/transaction code exists.      */
/* This form allows the user to enter the missing     */
/* transaction codes and then reimport the file.      */
/******************************************************/

#region NameSpaces

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using System.Data;
#endregion


namespace BankRecStatementImport
{
    /// <summary>
    /// Form that lists statement rows held back for lack of a transaction code and lets the user
    /// edit the credit card mapping table in a grid. When built with afterImport false, it only
    /// maintains that mapping. Each cell edit is written to the database at once by the
    /// AfterCellUpdate handler. The OK and Reimport buttons close the dialog with DialogResult OK
    /// or Retry for the caller to act on.
    /// </summary>
    public class frmPostAmexImportReport : System.Windows.Forms.Form
    {
        private string strCheckBookID;
        /// <summary>
        /// Shared by every query here. The adapter Fill calls open and close a closed connection
        /// themselves, but the ExecuteNonQuery calls in the cell-update handler need it to be open
        /// already.
        /// </summary>
        private SqlConnection myConnection;
        private System.Windows.Forms.Button btnOK;
        private UltraGrid dgNotImported;
        private System.Windows.Forms.Label lblRecordsNotImported;
        private UltraGrid dgAmexTransactionCodes;
        private UltraCombo cmbVendorIDs;
        private UltraDataSource ultraDataSource1;
        private System.Windows.Forms.Label lblEnterTransactionCodes;
        private System.Windows.Forms.Button btnReimport;
        private UltraDataSource ultraDataSource2;
        private UltraCombo cmbTransactionCodes;
        private System.Windows.Forms.Button btnEditBankCodes;
        /// <summary>
        /// True shows the not-imported report and limits the mapping grid to rows without a code.
        /// False turns the form into a plain code maintenance screen.
        /// </summary>
        private bool bAfterImport = true;
        /// <summary>
        /// Set while the cell-update handler changes cell values itself, so the AfterCellUpdate
        /// events those changes raise return at once instead of writing to the database again.
        /// </summary>
        private bool bEditing = false;
        /// <summary>
        /// Optional form shown modally by the edit button; when it is null the button is disabled
        /// and hidden.
        /// </summary>
        private Form frm = null;
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Private, so the form can only be built with the connection, checkbook and mode the other
        /// constructor takes.
        /// </summary>
        private frmPostAmexImportReport()
        {
        }

        public frmPostAmexImportReport(SqlConnection cn, string checkBookID, bool afterImport, Form invokeForm)
        {
            myConnection = cn;
            strCheckBookID = checkBookID;
            bAfterImport = afterImport;
            frm = invokeForm;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();


            // Both dropdown lists are filled here, before the Load handler binds the mapping grid
            // that uses them as cell editors.
            LoadVendorIDs();
            LoadTransactionCodes();

            if (!bAfterImport)
            {
                this.Text = "Maintain AMEX Transaction Codes";
                lblRecordsNotImported.Visible = false;
                dgNotImported.Visible = false;
                lblEnterTransactionCodes.Visible = false;
                btnReimport.Enabled = false;
                // Height must change before Location, since it reads the grid's old Y. With the
                // designer layout the grid sits at Y 263 and the label at Y 18, so the grid gains
                // 245 pixels, growing from 195 to 440 high, and then moves up to Y 18.
                dgAmexTransactionCodes.Height += (dgAmexTransactionCodes.Location.Y - lblRecordsNotImported.Location.Y);
                dgAmexTransactionCodes.Location = lblRecordsNotImported.Location;

            }

            if (frm == null)
            {
                btnEditBankCodes.Enabled = false;
                btnEditBankCodes.Visible = false;
            }

        }

    


        /// <summary>
        /// Runs after the constructor has set the mode. In report mode the held-back rows load
        /// first, and Reimport is disabled when there are none.
        /// </summary>
        private void frmPostAmexImportReport_Load(object sender, System.EventArgs e)
        {
            if (bAfterImport)
            {
                LoadRecordsNotImported();
                if (dgNotImported.Rows.Count == 0)
                {
                    btnReimport.Enabled = false;
                }
            }

            LoadAmexTransactionCodesForEdit();
        }

        /// <summary>
        /// Fills the upper grid with the staged rows of the current checkbook that had no bank
        /// code, ordered by document number.
        /// </summary>
        private void LoadRecordsNotImported()
        {
            DataSet ds = new DataSet();
            SqlDataAdapter myCommand = new SqlDataAdapter();
            SqlCommand cmd = new SqlCommand(
                "SELECT DOCNUMBER, DESCRIPTION, " +
                "        DOCDATE, DOCAMOUNT, " +
                "        MEMO, CATEGORY, " +
                "        USERDEF1, USERDEF2, USERDEF3" +
                " FROM GPCBANKRECFILEWOBANKCODE" +
                " WHERE CHECKBOOKID = @CheckBookID" +
                " ORDER BY DOCNUMBER", myConnection);
            // A null checkbook ID is sent as DBNull, and an equality test against SQL NULL matches
            // no rows.
            cmd.Parameters.AddWithValue("@CheckBookID", (object)strCheckBookID ?? DBNull.Value);

            try
            {
                myCommand.SelectCommand = cmd;
                myCommand.Fill(ds);

                dgNotImported.DataSource = ds;

            }

            catch (SqlException SQLex)
            {
            }

        }

        /// <summary>
        /// Binds the mapping grid. The Original columns are copies of the key columns, so the
        /// update handler can still find a row in the database after the user has changed its
        /// vendor or category.
        /// </summary>
        private void LoadAmexTransactionCodesForEdit()
        {
            DataSet ds = new DataSet();
            SqlDataAdapter myCommand = new SqlDataAdapter();
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText =
                "SELECT VENDORDBA, " +
                    "CATEGORY, " +
                    "BANK_CODE, " +
                    "SUBSTRING(VENDORID, 1, LEN(VENDORID)) AS VENDORID, " +
                "       VENDORDBA AS OriginalVendorDBA, " +
                "CATEGORY AS OriginalCategory " +
                "FROM GPCBANKRECCREDITCARDMAPPING";
            if (bAfterImport)
            {
                // In report mode only mappings still lacking a code are listed: NULL, or all
                // blanks, since RTRIM of an all-blank string has length 0.
                cmd.CommandText += " WHERE BANK_CODE IS NULL OR LEN(RTRIM(BANK_CODE)) = 0";
            }
            cmd.CommandText +=
                " ORDER BY VENDORDBA, CATEGORY";
            cmd.Connection = myConnection;

            try
            {
                myCommand.SelectCommand = cmd;
                myCommand.Fill(ds);

                dgAmexTransactionCodes.DataSource = ds;
            }

            catch (SqlException SQLex)
            {
            }

        }

        /// <summary>
        /// Vendor list for the VENDORID cell dropdown. The VENDORID edit also casts this DataSource
        /// to a DataSet and checks typed values against its first table.
        /// </summary>
        private void LoadVendorIDs()
        {
            SqlCommand cmd = new SqlCommand(
                        " SELECT VENDORID [Vendor ID], VENDNAME [Vendor Name] " +
                        " FROM   PM00200 " +
                        " ORDER  BY 1, 2 ",
                            myConnection);

            SqlDataAdapter myCommand = new SqlDataAdapter();
            myCommand.SelectCommand = cmd;
            DataSet ds = new DataSet();
            try
            {
                myCommand.Fill(ds);
                cmbVendorIDs.DataSource = ds;

            }

            catch (SqlException SQLex)
            {
            }

        }

        /// <summary>
        /// Code list for the BANK_CODE dropdown: master-list codes outside the '000' to '999' range
        /// plus every code already used in a mapping, described as vendor -- category. UNION drops
        /// duplicate rows. It is called again after a new code is inserted.
        /// </summary>
        private void LoadTransactionCodes()
        {
            SqlCommand cmd = new SqlCommand(
                " SELECT BANK_CODE [Transaction Code], BANK_DESCRIPTION [Description] " +
                " FROM   GPCBANKRECTRANSCODESMASTERLIST " +
                " WHERE  BANK_CODE NOT BETWEEN '000' AND '999' " +
                " UNION " +
                " SELECT BANK_CODE [Transaction Code], " +
                "        RTRIM(VENDORDBA) + ' -- ' + RTRIM(CATEGORY) [Description] " +
                " FROM   GPCBANKRECCREDITCARDMAPPING " +
                " WHERE  BANK_CODE IS NOT NULL " +
                " ORDER  BY 1, 2 ",
                    myConnection);

            SqlDataAdapter myCommand = new SqlDataAdapter();
            myCommand.SelectCommand = cmd;
            DataSet ds = new DataSet();
            try
            {
                myCommand.Fill(ds);
                cmbTransactionCodes.DataSource = ds;

            }

            catch (SqlException SQLex)
            {
            }
        }

        /// <summary>
        /// Writes one edited mapping cell straight to the database. Each case fills cmd only when
        /// there is something to write; an empty CommandText after the switch means nothing runs.
        /// Rows are found by the (VENDORDBA, CATEGORY) pair, taken from the hidden Original column
        /// for the field being changed and from the current cell for the other.
        /// </summary>
        private void dgAmexTransactionCodes_AfterCellUpdate(object sender, CellEventArgs e)
        {
            string strOriginalVendorDBA = "";
            string strOriginalCategory = "";

            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = "";
            cmd.Connection = myConnection;

            strOriginalVendorDBA = 
                e.Cell.Row.Cells["VENDORDBA"].Value.ToString();
            strOriginalCategory = 
                e.Cell.Row.Cells["CATEGORY"].Value.ToString();

            // Events raised by the handler's own value changes stop here, after the two reads
            // above.
            if (bEditing) return;
            switch (e.Cell.Column.Key)
            {
                case "VENDORDBA":

                    string strVendorDBA = e.Cell.Value.ToString();
                    // The cell already holds the new name, so the old one comes from the hidden
                    // copy. Renaming ACME to ACME CO runs the update WHERE VENDORDBA = 'ACME'.
                    strOriginalVendorDBA = 
                        e.Cell.Row.Cells["OriginalVendorDBA"].Value.ToString();
                    cmd.CommandText = "UPDATE GPCBANKRECCREDITCARDMAPPING " +
                        "SET    VENDORDBA = @VendorDBA " +
                        "WHERE  VENDORDBA = @OriginalVendorDBA " +
                        "AND    CATEGORY = @OriginalCategory";
                    cmd.Parameters.AddWithValue("@VendorDBA", strVendorDBA);
                    cmd.Parameters.AddWithValue("@OriginalVendorDBA", strOriginalVendorDBA);
                    cmd.Parameters.AddWithValue("@OriginalCategory", strOriginalCategory);
                    break;
                case "CATEGORY":
                    string strCategory = e.Cell.Value.ToString();
                    strOriginalCategory = 
                        e.Cell.Row.Cells["OriginalCategory"].Value.ToString();
                    cmd.CommandText = "UPDATE GPCBANKRECCREDITCARDMAPPING " +
                        "SET    CATEGORY = @Category " +
                        "WHERE  VENDORDBA = @OriginalVendorDBA " +
                        "AND    CATEGORY = @OriginalCategory";
                    cmd.Parameters.AddWithValue("@Category", strCategory);
                    cmd.Parameters.AddWithValue("@OriginalVendorDBA", strOriginalVendorDBA);
                    cmd.Parameters.AddWithValue("@OriginalCategory", strOriginalCategory);
                    break;
                case "BANK_CODE":
                    string strBankCode = e.Cell.Value.ToString();
                    // Codes of up to three characters pass, such as '12'. A longer entry such as
                    // '1234' is rolled back and the cell cleared under bEditing, so that change
                    // raises no new write. The break leaves CommandText empty.
                    if (strBankCode.Length > 3)
                    {
                        MessageBox.Show(
                            "AMEX Transaction Code cannot exceed 3 characters in length", "Easy e-Bank Rec™",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        bEditing = true;
                        e.Cell.Row.Cells["BANK_CODE"].CancelUpdate();
                        e.Cell.Row.Cells["BANK_CODE"].Value = "";
                        e.Cell.Row.Cells["BANK_CODE"].Activate();
                        bEditing = false;
                        break;
                    }

                    cmd.Parameters.AddWithValue("@BankCode", strBankCode);
                    cmd.Parameters.AddWithValue("@CheckBookID", (object)strCheckBookID ?? DBNull.Value);
                    // Uses the same 'vendor -- category' format that LoadTransactionCodes builds
                    // for mapping rows, taken from the current cell values.
                    cmd.Parameters.AddWithValue("@Description", strOriginalVendorDBA + " -- " + strOriginalCategory);
                    cmd.Parameters.AddWithValue("@OriginalVendorDBA", strOriginalVendorDBA);
                    cmd.Parameters.AddWithValue("@OriginalCategory", strOriginalCategory);

                    // if it is a new one, then add it to the table too.
                    cmd.CommandText =
                      "INSERT INTO GPCBANKRECTRANSCODES" +
                      "(BANK_CODE, CHECKBOOKID) " +
                      "VALUES (@BankCode, @CheckBookID)";

                    try
                    {
                        // A SqlException from either insert is caught here, so the mapping update
                        // set below still runs.
                        cmd.ExecuteNonQuery();

                        
                        cmd.CommandText =
                        "INSERT INTO GPCBANKRECTRANSCODESMASTERLIST" +
                            "(BANK_CODE, [TYPE], DBCR, BANK_DESCRIPTION, " +
                            "POSITIVE_OR_NEGATIVE, MOVE_TO_PNI) " +
                            "VALUES " +
                            "(@BankCode, " +
                            "'DETAIL', 'DB', @Description, -1, " +
                            "'N')";
                        cmd.ExecuteNonQuery();

                        // Update the Combo
                        LoadTransactionCodes();
                    }
                    catch (SqlException SQLex)
                    {
                    }

                    // Left in cmd for the shared execute after the switch, reusing the @BankCode
                    // and original-key parameters added above.
                    cmd.CommandText = "UPDATE GPCBANKRECCREDITCARDMAPPING " +
                        " SET    BANK_CODE = @BankCode" +
                        " WHERE  VENDORDBA = @OriginalVendorDBA " +
                        " AND    CATEGORY = @OriginalCategory";
                    break;
                case "VENDORID":
                    // Text is used rather than Value, so what the user typed or picked is compared
                    // after trimming.
                    string strVendorID = e.Cell.Text.Trim();
                    DataSet ds = (DataSet)cmbVendorIDs.DataSource;
                    bool bFound = false;
                    // An empty entry counts as valid, so a vendor ID can be cleared and saved as
                    // an empty string.
                    if (strVendorID.Length == 0)
                    {
                        bFound = true;
                    }
                    // Linear search over the loaded vendor list that stops as soon as bFound turns
                    // true.
                    for (int i = 0; !bFound && i < ds.Tables[0].Rows.Count; i++)
                    {
                        if (ds.Tables[0].Rows[i]["Vendor ID"].ToString().Trim() == strVendorID)
                        {
                            bFound = true;
                        }
                    }
                    // Unknown IDs are rolled back and the cell cleared under bEditing. No command
                    // is set, so nothing is written.
                    if (!bFound)
                    {
                        MessageBox.Show("Please select an existing vendor ID from the list.", "Easy e-Bank Rec™",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                        bEditing = true;
                        e.Cell.Row.Cells["VENDORID"].CancelUpdate();
                        e.Cell.Row.Cells["VENDORID"].Value = "";
                        e.Cell.Row.Cells["VENDORID"].Activate();
                        bEditing = false;
                    }
                    else
                    {
                        cmd.CommandText = "UPDATE GPCBANKRECCREDITCARDMAPPING " +
                            "SET    VENDORID = @VendorID " +
                            "WHERE  VENDORDBA = @OriginalVendorDBA " +
                            "AND    CATEGORY = @OriginalCategory";
                        cmd.Parameters.AddWithValue("@VendorID", strVendorID);
                        cmd.Parameters.AddWithValue("@OriginalVendorDBA", strOriginalVendorDBA);
                        cmd.Parameters.AddWithValue("@OriginalCategory", strOriginalCategory);
                    }
                    break;
                default:
                    break;
            }

            // Runs the single statement chosen above. On success the hidden Original columns take
            // the current vendor and category, so the next edit on this row finds it by its new
            // key. SQL errors are shown to the user.
            if (cmd.CommandText.Length > 0)
            {
                try
                {
                    cmd.ExecuteNonQuery();
                    bEditing = true;
                    e.Cell.Row.Cells["OriginalVendorDBA"].Value = e.Cell.Row.Cells["VENDORDBA"].Value;
                    e.Cell.Row.Cells["OriginalCategory"].Value = e.Cell.Row.Cells["CATEGORY"].Value;
                    bEditing = false;
                }
                catch (SqlException SQLex)
                {
                    MessageBox.Show(SQLex.Message);
                }
            }


        }

        /// <summary>
        /// Opens the supplied form modally, owned by this one; the handler returns once that form
        /// closes.
        /// </summary>
        private void btnEditBankCodes_Click(object sender, System.EventArgs e)
        {
            if (frm != null)
            {
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Disposes the designer container, which holds the data sources. Controls added to the
        /// form are disposed by the base Form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The BANK_CODE column edits through cmbTransactionCodes and VENDORID
        /// through cmbVendorIDs, both hidden combos. The Original columns are hidden.
        /// AfterCellUpdate and Load are wired here, and OK and Reimport close the form with
        /// DialogResult OK and Retry.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinGrid.UltraGridBand bandTransactionCodes = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn colTransactionCode = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Transaction Code");
            Infragistics.Win.UltraWinGrid.UltraGridColumn colDescription = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn dataColTransactionCode = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Transaction Code");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn dataColDescription = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Description");
            Infragistics.Win.UltraWinGrid.UltraGridBand bandVendorIDs = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn colVendorID = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Vendor ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn colVendorName = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Vendor Name");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn dataColVendorID = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Vendor ID");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn dataColVendorName = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Vendor Name");
            Infragistics.Win.UltraWinGrid.UltraGridBand bandNotImported = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn colNIDescription = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DESCRIPTION");
            Infragistics.Win.UltraWinGrid.UltraGridColumn colNIDocDate = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn colNIDocAmount = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCAMOUNT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn colNIMemo = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MEMO");
            Infragistics.Win.UltraWinGrid.UltraGridColumn colNICategory = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CATEGORY");
            Infragistics.Win.UltraWinGrid.UltraGridColumn colNIUserDef1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("USERDEF1");
            Infragistics.Win.UltraWinGrid.UltraGridColumn colNIUserDef2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("USERDEF2");
            Infragistics.Win.UltraWinGrid.UltraGridColumn colNIUserDef3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("USERDEF3");
            Infragistics.Win.UltraWinGrid.UltraGridColumn colNIDocNumber = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCNUMBER", 0);
            Infragistics.Win.UltraWinGrid.UltraGridBand bandAmexCodes = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn colVendorDBA = new Infragistics.Win.UltraWinGrid.UltraGridColumn("VENDORDBA");
            Infragistics.Win.UltraWinGrid.UltraGridColumn colCategory = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CATEGORY");
            Infragistics.Win.UltraWinGrid.UltraGridColumn colBankCode = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BANK_CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn colMappingVendorID = new Infragistics.Win.UltraWinGrid.UltraGridColumn("VENDORID", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn colOriginalVendorDBA = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OriginalVendorDBA", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn colOriginalCategory = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OriginalCategory", 2);
            this.cmbTransactionCodes = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraDataSource2 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.cmbVendorIDs = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.btnOK = new System.Windows.Forms.Button();
            this.dgNotImported = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.lblRecordsNotImported = new System.Windows.Forms.Label();
            this.dgAmexTransactionCodes = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.lblEnterTransactionCodes = new System.Windows.Forms.Label();
            this.btnReimport = new System.Windows.Forms.Button();
            this.btnEditBankCodes = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTransactionCodes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbVendorIDs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgNotImported)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgAmexTransactionCodes)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbTransactionCodes
            // 
            this.cmbTransactionCodes.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbTransactionCodes.DataSource = this.ultraDataSource2;
            colTransactionCode.Header.VisiblePosition = 0;
            colDescription.Header.VisiblePosition = 1;
            colDescription.Width = 400;
            bandTransactionCodes.Columns.AddRange(new object[] {
            colTransactionCode,
            colDescription});
            this.cmbTransactionCodes.DisplayLayout.BandsSerializer.Add(bandTransactionCodes);
            this.cmbTransactionCodes.DisplayMember = "Transaction Code";
            this.cmbTransactionCodes.DropDownWidth = 500;
            this.cmbTransactionCodes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTransactionCodes.Location = new System.Drawing.Point(809, 495);
            this.cmbTransactionCodes.Name = "cmbTransactionCodes";
            this.cmbTransactionCodes.Size = new System.Drawing.Size(100, 22);
            this.cmbTransactionCodes.TabIndex = 8;
            this.cmbTransactionCodes.Text = "ultraCombo2";
            this.cmbTransactionCodes.ValueMember = "Transaction Code";
            this.cmbTransactionCodes.Visible = false;
            // 
            // ultraDataSource2
            // 
            this.ultraDataSource2.Band.Columns.AddRange(new object[] {
            dataColTransactionCode,
            dataColDescription});
            // 
            // cmbVendorIDs
            // 
            this.cmbVendorIDs.AllowDrop = true;
            this.cmbVendorIDs.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbVendorIDs.DataSource = this.ultraDataSource1;
            colVendorID.Header.VisiblePosition = 0;
            colVendorName.Header.VisiblePosition = 1;
            colVendorName.Width = 200;
            bandVendorIDs.Columns.AddRange(new object[] {
            colVendorID,
            colVendorName});
            this.cmbVendorIDs.DisplayLayout.BandsSerializer.Add(bandVendorIDs);
            this.cmbVendorIDs.DisplayMember = "Vendor ID";
            this.cmbVendorIDs.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cmbVendorIDs.DropDownWidth = 300;
            this.cmbVendorIDs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbVendorIDs.Location = new System.Drawing.Point(659, 407);
            this.cmbVendorIDs.Name = "cmbVendorIDs";
            this.cmbVendorIDs.Size = new System.Drawing.Size(250, 22);
            this.cmbVendorIDs.TabIndex = 4;
            this.cmbVendorIDs.ValueMember = "Vendor ID";
            this.cmbVendorIDs.Visible = false;
            // 
            // ultraDataSource1
            // 
            this.ultraDataSource1.AllowAdd = false;
            this.ultraDataSource1.AllowDelete = false;
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            dataColVendorID,
            dataColVendorName});
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(393, 486);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(86, 28);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // dgNotImported
            // 
            this.dgNotImported.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgNotImported.Cursor = System.Windows.Forms.Cursors.Default;
            colNIDescription.Header.VisiblePosition = 1;
            colNIDocDate.Header.VisiblePosition = 2;
            colNIDocAmount.Header.VisiblePosition = 3;
            colNIMemo.Header.VisiblePosition = 4;
            colNICategory.Header.VisiblePosition = 5;
            colNIUserDef1.Header.VisiblePosition = 6;
            colNIUserDef2.Header.VisiblePosition = 7;
            colNIUserDef3.Header.VisiblePosition = 8;
            colNIDocNumber.Header.VisiblePosition = 0;
            colNIDocNumber.Width = 150;
            bandNotImported.Columns.AddRange(new object[] {
            colNIDescription,
            colNIDocDate,
            colNIDocAmount,
            colNIMemo,
            colNICategory,
            colNIUserDef1,
            colNIUserDef2,
            colNIUserDef3,
            colNIDocNumber});
            this.dgNotImported.DisplayLayout.BandsSerializer.Add(bandNotImported);
            this.dgNotImported.Location = new System.Drawing.Point(12, 40);
            this.dgNotImported.Name = "dgNotImported";
            this.dgNotImported.Size = new System.Drawing.Size(1009, 167);
            this.dgNotImported.TabIndex = 1;
            // 
            // lblRecordsNotImported
            // 
            this.lblRecordsNotImported.AutoSize = true;
            this.lblRecordsNotImported.ForeColor = System.Drawing.Color.Crimson;
            this.lblRecordsNotImported.Location = new System.Drawing.Point(12, 18);
            this.lblRecordsNotImported.Name = "lblRecordsNotImported";
            this.lblRecordsNotImported.Size = new System.Drawing.Size(447, 13);
            this.lblRecordsNotImported.TabIndex = 2;
            this.lblRecordsNotImported.Text = "The following records were not imported because no AMEX transaction codes were provided:";
            // 
            // dgAmexTransactionCodes
            // 
            this.dgAmexTransactionCodes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgAmexTransactionCodes.Cursor = System.Windows.Forms.Cursors.Default;
            colVendorDBA.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            colVendorDBA.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
            colVendorDBA.Header.Caption = "Vendor";
            colVendorDBA.Header.VisiblePosition = 0;
            colVendorDBA.Width = 274;
            colCategory.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            colCategory.Header.Caption = "Category";
            colCategory.Header.VisiblePosition = 1;
            colCategory.Width = 321;
            colBankCode.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            colBankCode.EditorComponent = this.cmbTransactionCodes;
            colBankCode.Header.Caption = "AMEX Transaction Code";
            colBankCode.Header.VisiblePosition = 2;
            colBankCode.Width = 141;
            colMappingVendorID.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            colMappingVendorID.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
            colMappingVendorID.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            colMappingVendorID.EditorComponent = this.cmbVendorIDs;
            colMappingVendorID.Header.Caption = "Vendor ID";
            colMappingVendorID.Header.VisiblePosition = 3;
            colMappingVendorID.Width = 250;
            colOriginalVendorDBA.Header.Caption = "";
            colOriginalVendorDBA.Header.VisiblePosition = 4;
            colOriginalVendorDBA.Hidden = true;
            colOriginalCategory.Header.Caption = "";
            colOriginalCategory.Header.VisiblePosition = 5;
            colOriginalCategory.Hidden = true;
            bandAmexCodes.Columns.AddRange(new object[] {
            colVendorDBA,
            colCategory,
            colBankCode,
            colMappingVendorID,
            colOriginalVendorDBA,
            colOriginalCategory});
            this.dgAmexTransactionCodes.DisplayLayout.BandsSerializer.Add(bandAmexCodes);
            this.dgAmexTransactionCodes.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dgAmexTransactionCodes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgAmexTransactionCodes.Location = new System.Drawing.Point(12, 263);
            this.dgAmexTransactionCodes.Name = "dgAmexTransactionCodes";
            this.dgAmexTransactionCodes.Size = new System.Drawing.Size(1009, 195);
            this.dgAmexTransactionCodes.TabIndex = 3;
            this.dgAmexTransactionCodes.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgAmexTransactionCodes_AfterCellUpdate);
            // 
            // lblEnterTransactionCodes
            // 
            this.lblEnterTransactionCodes.AutoSize = true;
            this.lblEnterTransactionCodes.ForeColor = System.Drawing.Color.Crimson;
            this.lblEnterTransactionCodes.Location = new System.Drawing.Point(12, 237);
            this.lblEnterTransactionCodes.Name = "lblEnterTransactionCodes";
            this.lblEnterTransactionCodes.Size = new System.Drawing.Size(325, 13);
            this.lblEnterTransactionCodes.TabIndex = 5;
            this.lblEnterTransactionCodes.Text = "You can enter the transaction codes here and then reimport the file.";
            // 
            // btnReimport
            // 
            this.btnReimport.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnReimport.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.btnReimport.Location = new System.Drawing.Point(553, 486);
            this.btnReimport.Name = "btnReimport";
            this.btnReimport.Size = new System.Drawing.Size(86, 28);
            this.btnReimport.TabIndex = 6;
            this.btnReimport.Text = "Reimport";
            this.btnReimport.UseVisualStyleBackColor = true;
            // 
            // btnEditBankCodes
            // 
            this.btnEditBankCodes.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnEditBankCodes.Location = new System.Drawing.Point(447, 531);
            this.btnEditBankCodes.Name = "btnEditBankCodes";
            this.btnEditBankCodes.Size = new System.Drawing.Size(139, 23);
            this.btnEditBankCodes.TabIndex = 9;
            this.btnEditBankCodes.Text = "&Edit Transaction Codes";
            this.btnEditBankCodes.UseVisualStyleBackColor = true;
            this.btnEditBankCodes.Click += new System.EventHandler(this.btnEditBankCodes_Click);
            // 
            // frmPostAmexImportReport
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1033, 572);
            this.Controls.Add(this.btnEditBankCodes);
            this.Controls.Add(this.cmbTransactionCodes);
            this.Controls.Add(this.btnReimport);
            this.Controls.Add(this.lblEnterTransactionCodes);
            this.Controls.Add(this.cmbVendorIDs);
            this.Controls.Add(this.dgAmexTransactionCodes);
            this.Controls.Add(this.lblRecordsNotImported);
            this.Controls.Add(this.dgNotImported);
            this.Controls.Add(this.btnOK);
            this.Name = "frmPostAmexImportReport";
            this.Text = "AMEX Post-Import Report";
            this.Load += new System.EventHandler(this.frmPostAmexImportReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cmbTransactionCodes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbVendorIDs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgNotImported)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgAmexTransactionCodes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
