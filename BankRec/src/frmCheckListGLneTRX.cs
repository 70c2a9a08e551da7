/*
 * A Windows Forms dialog that lists one checkbook's transactions from the
 * BANK_REC_UPDATE_GLPOSTDATE__SP table of a ReconcileDataSet and offers to update their TRXDATE
 * from GLPOSTDT. The caller sets CheckBookID, StartDate and EndDate, and may merge rows in through
 * the ReconcileDataSet property, before showing the form. On Load the update button is enabled
 * only if the table has rows. The update path asks for confirmation, then calls the data layer for
 * the same checkbook and date range. Print passes the grid to frmPrint.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;
using System.Drawing;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Data;

namespace BankRec
{
	public class frmCheckListGLneTRX : System.Windows.Forms.Form, iPrintOptions
	{
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.GroupBox groupBox2;
		private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox txtCheckBookID;
		private System.Windows.Forms.Label label1;
		private ReconcileDataSet reconcileDataSet1;
		private System.Windows.Forms.Button btnUpdate;
		private System.Windows.Forms.Button btnPrint;
		private System.Windows.Forms.Button btnHelp;
        private DateTime m_CMCutoffDate;
        private DateTime m_StartDate;
        private DateTime m_EndDate;
    	/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Data-access object shared by the grid reload in RefreshGrid and the update call, so both
        /// use the same checkbook and date arguments.
        /// </summary>
        DatabaseInterface data = new DatabaseInterface();


        /// <summary>
        /// Starts empty and is set only through CheckBookID; it is the key passed to both the
        /// select and the update call.
        /// </summary>
        private string m_CheckBookID = "";

		public frmCheckListGLneTRX()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        private void InitializeComponent()
		{
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("BANK_REC_UPDATE_GLPOSTDATE__SP", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHEKBKID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CMTRXNUM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CMTRXTYPE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TRXDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GLPOSTDT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TRXAMNT");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PAIDTORCVDFROM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DSCRIPTN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RECOND");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CLRDAMT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CLEAREDATE");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("VOIDED");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("VOIDDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCABREV");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn48 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("USERDEF1");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn49 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("USERDEF2");
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.reconcileDataSet1 = new ReconcileDataSet();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtCheckBookID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reconcileDataSet1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(728, 472);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Close";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ultraGrid1);
            this.groupBox2.Location = new System.Drawing.Point(4, 52);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(796, 412);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Check List where GLPOSTDT <> TRXDATE";
            this.groupBox2.Enter += new System.EventHandler(this.groupBox2_Enter);
            // 
            // ultraGrid1
            // 
            this.ultraGrid1.Cursor = System.Windows.Forms.Cursors.Default;
            this.ultraGrid1.DataSource = this.reconcileDataSet1.BANK_REC_UPDATE_GLPOSTDATE__SP;
            ultraGridBand4.AddButtonCaption = "BANK_REC_DESC_CODE_MAPPING_SELECT";
            ultraGridColumn34.Header.VisiblePosition = 0;
            ultraGridColumn34.Hidden = true;
            ultraGridColumn35.AutoEdit = false;
            ultraGridColumn35.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn35.Header.Caption = "Doc #";
            ultraGridColumn35.Header.VisiblePosition = 1;
            ultraGridColumn35.Width = 79;
            ultraGridColumn36.Header.Caption = "Type";
            ultraGridColumn36.Header.VisiblePosition = 3;
            ultraGridColumn36.Hidden = true;
            ultraGridColumn37.AutoEdit = false;
            ultraGridColumn37.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn37.Header.Caption = "Doc Date";
            ultraGridColumn37.Header.VisiblePosition = 4;
            ultraGridColumn37.Width = 70;
            ultraGridColumn38.AutoEdit = false;
            ultraGridColumn38.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn38.Header.Caption = "GL Date";
            ultraGridColumn38.Header.VisiblePosition = 5;
            ultraGridColumn38.Width = 67;
            ultraGridColumn39.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            ultraGridColumn39.AutoEdit = false;
            ultraGridColumn39.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance10.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance10.TextVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn39.CellAppearance = appearance10;
            ultraGridColumn39.Format = "C";
            ultraGridColumn39.Header.Caption = "Amount";
            ultraGridColumn39.Header.VisiblePosition = 6;
            ultraGridColumn39.Width = 66;
            ultraGridColumn40.AutoEdit = false;
            ultraGridColumn40.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn40.Header.Caption = "Paid To";
            ultraGridColumn40.Header.VisiblePosition = 7;
            ultraGridColumn40.Width = 92;
            ultraGridColumn41.Header.Caption = "Des";
            ultraGridColumn41.Header.VisiblePosition = 8;
            ultraGridColumn41.Hidden = true;
            ultraGridColumn42.Header.VisiblePosition = 9;
            ultraGridColumn42.Hidden = true;
            ultraGridColumn43.AutoEdit = false;
            ultraGridColumn43.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn43.Header.Caption = "Cleared Amount";
            ultraGridColumn43.Header.VisiblePosition = 10;
            ultraGridColumn43.Width = 92;
            ultraGridColumn44.AutoEdit = false;
            ultraGridColumn44.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance11.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance11.TextVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn44.CellAppearance = appearance11;
            ultraGridColumn44.Format = "C";
            ultraGridColumn44.Header.Caption = "Cleared Date";
            ultraGridColumn44.Header.VisiblePosition = 11;
            ultraGridColumn44.Width = 77;
            ultraGridColumn45.Header.Caption = "Voided";
            ultraGridColumn45.Header.VisiblePosition = 12;
            ultraGridColumn45.Width = 55;
            ultraGridColumn46.Header.Caption = "Void Date";
            ultraGridColumn46.Header.VisiblePosition = 13;
            ultraGridColumn46.Width = 78;
            ultraGridColumn47.Header.Caption = "Type";
            ultraGridColumn47.Header.VisiblePosition = 2;
            ultraGridColumn47.Width = 64;
            ultraGridColumn48.Header.VisiblePosition = 14;
            ultraGridColumn48.Hidden = true;
            ultraGridColumn49.Header.VisiblePosition = 15;
            ultraGridColumn49.Hidden = true;
            ultraGridBand4.Columns.AddRange(new object[] {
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
            ultraGridColumn49});
            this.ultraGrid1.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.ultraGrid1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraGrid1.Location = new System.Drawing.Point(8, 19);
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.Size = new System.Drawing.Size(776, 381);
            this.ultraGrid1.TabIndex = 0;
            this.ultraGrid1.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGrid1_InitializeLayout);
            // 
            // reconcileDataSet1
            // 
            this.reconcileDataSet1.DataSetName = "ReconcileDataSet";
            this.reconcileDataSet1.Locale = new System.Globalization.CultureInfo("en-US");
            this.reconcileDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtCheckBookID);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(4, -1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(796, 48);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // txtCheckBookID
            // 
            this.txtCheckBookID.BackColor = System.Drawing.SystemColors.Menu;
            this.txtCheckBookID.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCheckBookID.Location = new System.Drawing.Point(112, 16);
            this.txtCheckBookID.Name = "txtCheckBookID";
            this.txtCheckBookID.ReadOnly = true;
            this.txtCheckBookID.Size = new System.Drawing.Size(232, 20);
            this.txtCheckBookID.TabIndex = 1;
            this.txtCheckBookID.TextChanged += new System.EventHandler(this.txtCheckBookID_TextChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Check Book ID";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnUpdate.Enabled = false;
            this.btnUpdate.Location = new System.Drawing.Point(117, 472);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(184, 23);
            this.btnUpdate.TabIndex = 11;
            this.btnUpdate.Text = "Update TRXDATE with GLDATE";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(36, 472);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 12;
            this.btnPrint.Text = "&Print";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Font = new System.Drawing.Font("Arial Black", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelp.ForeColor = System.Drawing.Color.RoyalBlue;
            this.btnHelp.Location = new System.Drawing.Point(4, 471);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(26, 24);
            this.btnHelp.TabIndex = 16;
            this.btnHelp.Text = "?";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // frmCheckListGLneTRX
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(808, 502);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "frmCheckListGLneTRX";
            this.Text = "Check List where GLPOSTDT <> TRXDATE";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmCheckListGLneTRX_HelpRequested);
            this.Load += new System.EventHandler(this.frmCheckListGLneTRX_Load);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reconcileDataSet1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

		}
		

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
        /// The setter replaces only this field reference; the control already placed in groupBox2
        /// stays on the form.
        /// </summary>
        public Infragistics.Win.UltraWinGrid.UltraGrid PrintGrid
        {
            get { return ultraGrid1; }
            set { ultraGrid1 = value; }
        }


        public string CheckBookID
        {
            get { return m_CheckBookID; }
            set 
            {
                m_CheckBookID = value;
                // Mirrored into the read-only text box so the user can see which checkbook the
                // list and the update apply to.
                txtCheckBookID.Text = value;
            }
        }

        public DateTime CMCutoffDate
        {
            get { return m_CMCutoffDate; }
            set { m_CMCutoffDate = value; }
        }

        public DateTime StartDate
        {
            get { return m_StartDate; }
            set { m_StartDate = value; }
        }

        public DateTime EndDate
        {
            get { return m_EndDate; }
            set { m_EndDate = value; }
        }
        /// <summary>
        /// Write-only: incoming rows are merged into the designer-created data set instead of
        /// replacing it, so the grid's DataSource binding to that table stays valid.
        /// </summary>
        public ReconcileDataSet ReconcileDataSet
        {
            set { reconcileDataSet1.Merge(value); }
        }


        private void RefreshGrid()
        {
            // Cleared first so a reload does not stack new rows on top of rows from an earlier
            // load or merge.
            reconcileDataSet1.BANK_REC_UPDATE_GLPOSTDATE__SP.Clear();
            // The button state is re-evaluated only when the select reports success; on false it
            // keeps its previous state.
            if (data.BANK_REC_UPDATE_GLPOSTDATE_SELECT(m_CheckBookID, StartDate, EndDate, reconcileDataSet1))
            {
                EnableUpdateButton();
            }
        }

        private void EnableUpdateButton()
        {
            // For example, with 0 rows the button stays disabled, so an update cannot be started
            // from an empty list.
            btnUpdate.Enabled = reconcileDataSet1.BANK_REC_UPDATE_GLPOSTDATE__SP.Rows.Count > 0;
        }
        private void BANK_REC_UPDATE_GLPOSTDATE_SP(string CheckBookID, DateTime FirstDate, DateTime LastDate)
        {
            data.BANK_REC_UPDATE_GLPOSTDATE_SP(CheckBookID, FirstDate, LastDate);
        }
        /// <summary>
        /// Returns true only when the user answers Yes and the update call throws none of the three
        /// caught exception types. A No answer returns false. Any other exception passes through
        /// the finally block without a message and reaches the caller.
        /// </summary>
        private bool UpdateDate()
        {
            bool answer = false;
            bool sqlError = false;
            string strError = "";
            try
            {
                if (MessageBox.Show("Do you want to Update TRXDATE with GLPOSTDT?", ConfigValues.AppSignature, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    BANK_REC_UPDATE_GLPOSTDATE_SP(m_CheckBookID, StartDate, EndDate);
                    MessageBox.Show("Update TRXDATE with GLPOSTDT process completed successfully.", ConfigValues.AppSignature, MessageBoxButtons.OK);

                    answer = true;
                }
                else
                    answer = false; ;
            }
            catch (System.InvalidCastException iEx)
            {
                sqlError = true;
                strError = iEx.Message;
            }
            catch (System.Data.SqlClient.SqlException SQLex)
            {
                sqlError = true;
                strError = SQLex.Message;
            }
            catch (System.FormatException frmtEx)
            {
                sqlError = true;
                strError = frmtEx.Message;
            }
            finally
            {
                // One shared message covers all three caught exception types and forces the result
                // to false.
                if (sqlError)
                {
                    MessageBox.Show("Error:  " + strError, ConfigValues.AppSignature, MessageBoxButtons.OK
                        , MessageBoxIcon.Exclamation);
                    answer = false;
                }
            }

            return answer;
        }
        /// <summary>
        /// The designer gives btnUpdate DialogResult.OK, so the form's result is OK on success.
        /// Otherwise it is overwritten with Cancel, so a caller using ShowDialog can tell the cases
        /// apart.
        /// </summary>
        private void btnUpdate_Click(object sender, System.EventArgs e)
        {
            if (UpdateDate())
            {
                Hide();
            }
            else
            { DialogResult = DialogResult.Cancel; ;}
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Hiding rather than disposing keeps the instance and its data available to whoever
            // holds it.
            Hide();
        }

        private void frmCheckListGLneTRX_Load(object sender, System.EventArgs e)
        {
            // Covers rows merged in before the form is shown, since RefreshGrid is not called
            // here.
            EnableUpdateButton();
            Activate();
        }

        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            frmPrint c = new frmPrint();
            c.PrintGrid = PrintGrid;
            c.ShowDialog();
        }

        private void txtCheckBookID_TextChanged(object sender, System.EventArgs e)
        {

        }

        private void groupBox2_Enter(object sender, System.EventArgs e)
        {

        }

        private void ultraGrid1_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {

        }


        private void groupBox1_Enter(object sender, System.EventArgs e)
        {

        }

        private void label1_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Both F1 (HelpRequested) and the "?" button route through here, so they open the same
        /// help target.
        /// </summary>
        private void ShowHelp()
        {
            clsCommon.ShowHelp(this, @"1");

        }

        private void frmCheckListGLneTRX_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHelp();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }

	}


}
