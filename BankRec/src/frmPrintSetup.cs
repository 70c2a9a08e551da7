/*
 * A print-setup dialog that lets the user choose which columns of another grid are shown and what
 * their headers read, then preview that grid or mail its rows as an HTML table. load_data must be
 * called first: it stores the target grid in grdQuery and fills grdColumns with one row per
 * non-chaptered column, holding a checkbox, the header text and the column key. Edits in
 * grdColumns are written straight to grdQuery's columns by the CellChange handler. The page
 * settings live in m_pdSetup, which the page-setup dialog edits and the preview reads.
 */
namespace BankRec
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
	using System.IO;
	using System.Reflection;
	using System.Drawing.Printing;
	using Infragistics.Win.UltraWinGrid;
	using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

	public class frmPrintSetup : System.Windows.Forms.Form
	{
		private System.Data.DataSet dataSet1;
		private System.Windows.Forms.Button btnPrinterSetup;
		private System.Windows.Forms.Button btnPreview;
		private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
		private System.Windows.Forms.Button btnCheckAll;
		private System.Windows.Forms.Button btnUncheck;
		private System.Windows.Forms.Button cmdPrintHTML;
		/// <summary>
		/// Shared page settings, so margins and paper chosen in Printer Setup carry into Print
		/// Preview for as long as the form lives.
		/// </summary>
		private PrintDocument m_pdSetup = new PrintDocument();
		private System.Windows.Forms.CheckBox chkShowColumns;
		private UltraGrid grdColumns;
		private System.Windows.Forms.Button cmdRefresh;
		/// <summary>
		/// Holds an empty grid until load_data replaces it with the caller's grid.
		/// </summary>
		private UltraGrid grdQuery = new UltraGrid();
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private int mlCount = 0;
		private System.Windows.Forms.Button btnHelp;

		public frmPrintSetup()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			dataSet1 = new System.Data.DataSet();
			btnPrinterSetup = new System.Windows.Forms.Button();
			btnPreview = new System.Windows.Forms.Button();
			pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
			btnCheckAll = new System.Windows.Forms.Button();
			btnUncheck = new System.Windows.Forms.Button();
			cmdPrintHTML = new System.Windows.Forms.Button();
			chkShowColumns = new System.Windows.Forms.CheckBox();
			grdColumns = new UltraGrid();
			cmdRefresh = new System.Windows.Forms.Button();
			btnHelp = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(dataSet1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(grdColumns)).BeginInit();
			this.SuspendLayout();
			// 
			// dataSet1
			// 
			dataSet1.DataSetName = "NewDataSet";
			dataSet1.Locale = new System.Globalization.CultureInfo("en-US");
			// 
			// btnPrinterSetup
			// 
			this.btnPrinterSetup.Location = new System.Drawing.Point(306, 512);
			this.btnPrinterSetup.Name = "btnPrinterSetup";
			this.btnPrinterSetup.Size = new System.Drawing.Size(88, 23);
			this.btnPrinterSetup.TabIndex = 1;
			this.btnPrinterSetup.Text = "Printer Setup";
			this.btnPrinterSetup.Click += new System.EventHandler(this.btnPrinterSetup_Click);
			// 
			// btnPreview
			// 
			this.btnPreview.Location = new System.Drawing.Point(218, 512);
			this.btnPreview.Name = "btnPreview";
			this.btnPreview.Size = new System.Drawing.Size(88, 23);
			this.btnPreview.TabIndex = 2;
			this.btnPreview.Text = "Print Preview";
			this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
			// 
			// pageSetupDialog1
			// 
			this.pageSetupDialog1.ShowHelp = true;
			this.pageSetupDialog1.HelpRequest += new System.EventHandler(this.pageSetupDialog1_HelpRequest);
			// 
			// btnCheckAll
			// 
			this.btnCheckAll.Location = new System.Drawing.Point(42, 512);
			this.btnCheckAll.Name = "btnCheckAll";
			this.btnCheckAll.Size = new System.Drawing.Size(88, 23);
			this.btnCheckAll.TabIndex = 3;
			this.btnCheckAll.Text = "Check All";
			this.btnCheckAll.Visible = false;
			this.btnCheckAll.Click += new System.EventHandler(this.btnCheckAll_Click);
			// 
			// btnUncheck
			// 
			this.btnUncheck.Location = new System.Drawing.Point(130, 512);
			this.btnUncheck.Name = "btnUncheck";
			this.btnUncheck.Size = new System.Drawing.Size(88, 23);
			this.btnUncheck.TabIndex = 4;
			this.btnUncheck.Text = "Uncheck All";
			this.btnUncheck.Visible = false;
			this.btnUncheck.Click += new System.EventHandler(this.btnUncheck_Click);
			// 
			// cmdPrintHTML
			// 
			this.cmdPrintHTML.Location = new System.Drawing.Point(144, 584);
			this.cmdPrintHTML.Name = "cmdPrintHTML";
			this.cmdPrintHTML.Size = new System.Drawing.Size(88, 23);
			this.cmdPrintHTML.TabIndex = 6;
			this.cmdPrintHTML.Text = "Mail HTML";
			this.cmdPrintHTML.Visible = false;
			this.cmdPrintHTML.Click += new System.EventHandler(this.cmdPrintHTML_Click);
			// 
			// chkShowColumns
			// 
			this.chkShowColumns.Location = new System.Drawing.Point(13, 475);
			this.chkShowColumns.Name = "chkShowColumns";
			this.chkShowColumns.Size = new System.Drawing.Size(112, 16);
			this.chkShowColumns.TabIndex = 36;
			this.chkShowColumns.Text = "Show Columns";
			this.chkShowColumns.Visible = false;
			this.chkShowColumns.CheckedChanged += new System.EventHandler(this.chkShowColumns_CheckedChanged);
			// 
			// grdColumns
			// 
			this.grdColumns.Cursor = System.Windows.Forms.Cursors.Default;
			appearance1.BackColor = System.Drawing.Color.White;
			appearance1.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(61)), ((System.Byte)(149)), ((System.Byte)(255)));
			appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
			this.grdColumns.DisplayLayout.Appearance = appearance1;
			this.grdColumns.DisplayLayout.InterBandSpacing = 10;
			appearance2.BackColor = System.Drawing.Color.Transparent;
			this.grdColumns.DisplayLayout.Override.CardAreaAppearance = appearance2;
			appearance3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(61)), ((System.Byte)(149)), ((System.Byte)(255)));
			appearance3.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(1)), ((System.Byte)(68)), ((System.Byte)(208)));
			appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance3.ForeColor = System.Drawing.Color.White;
			appearance3.TextHAlign = Infragistics.Win.HAlign.Left;
			appearance3.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
			this.grdColumns.DisplayLayout.Override.HeaderAppearance = appearance3;
			appearance4.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(1)), ((System.Byte)(68)), ((System.Byte)(208)));
			this.grdColumns.DisplayLayout.Override.RowAppearance = appearance4;
			appearance5.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(61)), ((System.Byte)(149)), ((System.Byte)(255)));
			appearance5.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(1)), ((System.Byte)(68)), ((System.Byte)(208)));
			appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.grdColumns.DisplayLayout.Override.RowSelectorAppearance = appearance5;
			this.grdColumns.DisplayLayout.Override.RowSelectorWidth = 12;
			this.grdColumns.DisplayLayout.Override.RowSpacingBefore = 2;
			appearance6.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(129)), ((System.Byte)(169)), ((System.Byte)(226)));
			appearance6.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(221)), ((System.Byte)(235)), ((System.Byte)(254)));
			appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance6.ForeColor = System.Drawing.Color.Black;
			this.grdColumns.DisplayLayout.Override.SelectedRowAppearance = appearance6;
			this.grdColumns.DisplayLayout.RowConnectorColor = System.Drawing.Color.FromArgb(((System.Byte)(1)), ((System.Byte)(68)), ((System.Byte)(208)));
			this.grdColumns.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.Solid;
			this.grdColumns.Location = new System.Drawing.Point(8, 8);
			this.grdColumns.Name = "grdColumns";
			this.grdColumns.Size = new System.Drawing.Size(392, 456);
			this.grdColumns.TabIndex = 35;
			this.grdColumns.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdColumns_CellChange);
			// 
			// cmdRefresh
			// 
			this.cmdRefresh.Location = new System.Drawing.Point(152, 472);
			this.cmdRefresh.Name = "cmdRefresh";
			this.cmdRefresh.Size = new System.Drawing.Size(88, 23);
			this.cmdRefresh.TabIndex = 34;
			this.cmdRefresh.Text = "Refresh";
			this.cmdRefresh.Visible = false;
			this.cmdRefresh.Click += new System.EventHandler(this.cmdRefresh_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.Font = new System.Drawing.Font("Arial Black", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnHelp.ForeColor = System.Drawing.Color.RoyalBlue;
			this.btnHelp.Location = new System.Drawing.Point(10, 511);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(26, 24);
			this.btnHelp.TabIndex = 37;
			this.btnHelp.Text = "?";
			this.btnHelp.UseVisualStyleBackColor = true;
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// frmPrintSetup
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(402, 544);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.chkShowColumns);
			this.Controls.Add(this.grdColumns);
			this.Controls.Add(this.cmdRefresh);
			this.Controls.Add(this.cmdPrintHTML);
			this.Controls.Add(this.btnUncheck);
			this.Controls.Add(this.btnCheckAll);
			this.Controls.Add(this.btnPreview);
			this.Controls.Add(this.btnPrinterSetup);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmPrintSetup";
			this.Text = "Printer Setup";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmPrintSetup_Closing);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmPrintSetup_HelpRequested);
			((System.ComponentModel.ISupportInitialize)(dataSet1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(grdColumns)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Sets the grid to be printed and loads its column list.
		/// </summary>
		/// <param name="p_grid">Grid object which is printing</param>
		public void load_data(UltraGrid p_grid)
		{
			// Only the reference is stored, so hiding or renaming columns here changes the
			// caller's own grid.
			grdQuery = p_grid;
			LoadColumnList();
		}

		private void btnPrinterSetup_Click(object sender, System.EventArgs e)
		{
			// The shared document is attached each time so the dialog edits m_pdSetup.
			pageSetupDialog1.Document = m_pdSetup;
			pageSetupDialog1.ShowDialog();
		}

		private void btnPreview_Click(object sender, System.EventArgs e)
		{
			bool bErr = false;
			string strErrorMsg = "";
			try
			{
				// The preview uses the grid's current layout, so columns hidden or renamed in this
				// dialog show that way. Only the three exception types below are caught and shown.
				grdQuery.PrintPreview(grdQuery.DisplayLayout, m_pdSetup);
			}
			catch (InvalidCastException iexp)
			{
				bErr = true;
				strErrorMsg = iexp.Message;
			}
			catch (System.Data.SqlClient.SqlException exp)
			{
				bErr = true;
				strErrorMsg = exp.Message;
			}
			catch (FormatException fexp)
			{
				bErr = true;
				strErrorMsg = fexp.Message;
			}
			finally
			{
				if (bErr)
				{
					MessageBox.Show(strErrorMsg, ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
		}

		private void btnCheckAll_Click(object sender, System.EventArgs e)
		{
			check_uncheck_Filter(true);
		}

		/// <summary>
		/// Only visits rows inside child bands, which exist only in the hierarchical layout; in the
		/// flat layout the inner loops do not run.
		/// </summary>
		private void check_uncheck_Filter(bool check)
		{
			for (int i = 0; i < grdColumns.Rows.Count; i++)
			{
				for (int c = 0; c < grdColumns.Rows[i].ChildBands.Count; c++)
				{
					for (int r = 0; r < grdColumns.Rows[i].ChildBands[c].Rows.Count; r++)
					{
						grdColumns.Rows[i].ChildBands[c].Rows[r].Cells["Hidden"].Value = check;
					}
				}
			}
		}

		private void btnUncheck_Click(object sender, System.EventArgs e)
		{
			check_uncheck_Filter(false);
		}

		private void btnPrintCurrentView_Click(object sender, System.EventArgs e)
		{
		}

		private void cmdPrintHTML_Click(object sender, System.EventArgs e)
		{
			bool bErr = false;
			string strErrorMsg="";

			// Answering No returns before the wait cursor is set.
			if (MessageBox.Show("It is not feasible to use this option if the total number of rows is more than 5000. Do you want to continue?",
				"Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				return;

            
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				clsCommon common = new clsCommon();
				string HTMLString;
				string sNewline;
				string sQuote;
				string sFileName;
				
				// build html string
				sNewline = "\r\n";
				sQuote = "\"";
				sQuote = "<FONT SIZE=1 FACE= " + sQuote + "MS Sans Serif" + sQuote + ">";
				HTMLString = "<TABLE CELLSPACING=0 CELLPADDING=0 BORDER=1 RULES=ALL COLS=500>";
				HTMLString = HTMLString + sNewline + "<TR>";
					
				// Only the first top-level row gets a header row; top-level rows are numbered from
				// 1.
				bool bHeader = true;
				int ui = 1;
				foreach (UltraGridRow oRow in grdQuery.Rows)
				{
					HTMLString = HTMLString + sNewline + ReturnLoop(oRow, bHeader, ui);
					bHeader = false;
					ui++;
				}
				
				HTMLString = HTMLString + sNewline + "</TABLE>";
				
				// put the html string in a file
				sFileName = "FileToSend.html";
				common.CreateTextFile(sFileName, HTMLString);

				// find full path of the file
				sFileName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
				sFileName = sFileName.Replace("file:" + "\\", "");
				sFileName += "\\" + "FileToSend.html";

				// email the html string
				common.SendMail("", "", "", sFileName);
			}
			catch (InvalidCastException iexp)
			{
				bErr = true;
				strErrorMsg = iexp.Message;
			}
			catch (System.Data.SqlClient.SqlException exp)
			{
				bErr = true;
				strErrorMsg = exp.Message;
			}
			catch (FormatException fexp)
			{
				bErr = true;
				strErrorMsg = fexp.Message;
			}
			finally
			{
				if (bErr)
				{
					MessageBox.Show(strErrorMsg, ConfigValues.AppSignature,
						MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Returns the row's HTML followed, depth-first, by the rows of its first child band only.
		/// Each child group starts with its own header row and numbers its rows from 1.
		/// </summary>
		private string ReturnLoop(UltraGridRow oRow, bool bHeader, int iRowNumber)
		{
			string sHTMLString = "";
			string sNewline;
			string sQuote;

			sNewline = "\r\n";
			sQuote = "\"";
			sQuote = "<FONT SIZE=1 FACE= " + sQuote + "MS Sans Serif" + sQuote + ">";

			sHTMLString = sHTMLString + sNewline + ReturnHTMLRow(oRow, bHeader, iRowNumber);		

			if (oRow.HasChild())
			{
				// These are value parameters, so resetting them leaves the caller's header flag
				// and numbering untouched.
				bHeader = true;
				iRowNumber = 1;

				foreach(UltraGridRow oCRow in oRow.ChildBands[0].Rows)
				{
					sHTMLString = sHTMLString + sNewline + ReturnLoop(oCRow, bHeader, iRowNumber);
					bHeader = false;
					iRowNumber = iRowNumber + 1;
				}

			}

			return sHTMLString;

		}

		/// <summary>
		/// Renders one grid row as a table row, preceded by an empty spacer row and a header row
		/// when bHeader is set. Each row is indented by one blank cell per band level, so a row in
		/// band 2 gets two blank cells before its number cell. The header cells show column keys,
		/// not captions.
		/// </summary>
		private string ReturnHTMLRow(UltraGridRow oRow1, bool bHeader, int iRowNumber)
		{
			mlCount ++;
			string sHTMLString = "";
			string sNewline;
			string sQuote;
			string sQuote3;
			string sAlign = "";

			sNewline = "\r\n";
			sQuote = "\"";

			sQuote3 = "<FONT SIZE=1 FACE= " + sQuote + "MS Sans Serif" + sQuote + ">";

			if (bHeader == true)
			{
				sHTMLString = sHTMLString + sNewline + "<TR>";
				sHTMLString = sHTMLString + sNewline + "</TR>";
				sHTMLString = sHTMLString + sNewline + "<TR>";

				for (int ui = 1; ui <= oRow1.Band.Index; ui++)
				{
					sHTMLString = sHTMLString + sNewline + "<TD ALIGN=RIGHT BGCOLOR=" + sQuote + "#FFFFCC" + sQuote + " VALIGN=TOP >" + sQuote3 + "           </FONT>\t</TD>";
				}
				sHTMLString = sHTMLString + sNewline + "<TD ALIGN=RIGHT BGCOLOR=" + sQuote + "#FFFFCC" + sQuote + " VALIGN=TOP >" + sQuote3 + "           </FONT>\t</TD>";

				foreach (UltraGridCell oCell in oRow1.Cells)
				{
					if (oCell.Column.Hidden == false)
					{
	
						// Button-style columns are skipped here and in the data cells, so header
						// and data cells stay aligned.
						if (oCell.Column.Style == ColumnStyle.Button)
						{
						}
						else
						{
							sAlign = "CENTER";
							sHTMLString = sHTMLString + sNewline + "<TD ALIGN=CENTER BGCOLOR=" + sQuote + "#FFFFCC" + sQuote + " VALIGN=TOP >" + sQuote3 + oCell.Column.Key.ToString().Trim() + " </FONT>\t</TD>";
						}
	
					}
				}
				sHTMLString = sHTMLString + sNewline + "</TR>";
			}

			sHTMLString = sHTMLString + sNewline + "<TR>";

			for (int ui = 1; ui <= oRow1.Band.Index; ui++)
			{
				sHTMLString = sHTMLString + sNewline + "<TD ALIGN=RIGHT BGCOLOR=" + sQuote + "#FFFFCC" + sQuote + " VALIGN=TOP >" + sQuote3 + "           </FONT>\t</TD>";
			}
			
			sHTMLString = sHTMLString + sNewline + "<TD ALIGN=RIGHT VALIGN=TOP >" + sQuote3 + iRowNumber + " </FONT>\t</TD>";
			
			foreach (UltraGridCell oCell in oRow1.Cells)
			{
				if (oCell.Column.Hidden == false)
				{				
					if (oCell.Column.Style == ColumnStyle.Button)
					{
					}
					else
					{
						sAlign = "LEFT";
						// Right and center alignment are copied from the column; anything else is
						// rendered LEFT.
						if (oCell.Column.CellAppearance.TextHAlign ==	Infragistics.Win.HAlign.Right)
						{
							sAlign = "RIGHT";
						}
						if (oCell.Column.CellAppearance.TextHAlign == Infragistics.Win.HAlign.Center)
						{
							sAlign = "CENTER";
						}

						sHTMLString = sHTMLString + sNewline + "<TD ALIGN=" + sAlign + " VALIGN=TOP >" + sQuote3 + oCell.Text.Trim() + " </FONT>\t</TD>";
					}

				}
			}

			sHTMLString = sHTMLString + sNewline + "</TR>";
			return sHTMLString;

		}

		private void cmdRefresh_Click(object sender, System.EventArgs e)
		{
			LoadColumnList();
		}

		/// <summary>
		/// Builds a DataSet with a "Parent" table listing "Band0" to "BandN-1" and one table per
		/// band listing that band's columns. The tables are related by band name, so grdColumns
		/// shows one top row per band with that band's columns beneath it.
		/// </summary>
		private void LoadHierarchicalColumnList()
		{
			DataSet oDS = new DataSet();

			DataTable oDT = new DataTable("Parent");
			oDT.Columns.Add("Parent");
			object[] Row = new object[1];
			for (int i=0; i < grdQuery.DisplayLayout.Bands.Count; i++)
			{
				// Every band must have a TableName column, and every band after the first must
				// have Parent and LinkID columns; these are hidden in grdQuery and left out of the
				// list.
				grdQuery.DisplayLayout.Bands[i].Columns["TableName"].Hidden = true;
				if (i > 0)
				{
					grdQuery.DisplayLayout.Bands[i].Columns["Parent"].Hidden = true;
					grdQuery.DisplayLayout.Bands[i].Columns["LinkID"].Hidden = true;
				}

				Row[0] = "Band" + i.ToString();
				oDT.Rows.Add(Row);
			}

			oDS.Tables.Add(oDT);

			for (int i=0; i < grdQuery.DisplayLayout.Bands.Count; i++)
			{
				string sTableName = "Band" + i.ToString();

				DataTable oCDT = new DataTable(sTableName);
				oCDT.Columns.Add("Child");
				oCDT.Columns.Add("Hidden");
				oCDT.Columns.Add("Header");
				oCDT.Columns.Add("ColumnKey");
				oCDT.Columns["ColumnKey"].ReadOnly = true;

				object[] CRow = new object[4];
				foreach (UltraGridColumn oC in grdQuery.DisplayLayout.Bands[i].Columns)
				{
					if (oC.IsChaptered == false)
						if (oC.Key != "TableName" && oC.Key != "Parent" && oC.Key != "LinkID")
						{
							CRow[0] = sTableName;
							// Starts checked; the real state is copied from grdQuery further down.
							CRow[1] = true;
							CRow[2] = oC.Header.Caption.ToString().Trim();
							CRow[3] = oC.Key.ToString().Trim();
							oCDT.Rows.Add(CRow);
						}
				}

				oDS.Tables.Add(oCDT);
			}

			for (int i=0; i < grdQuery.DisplayLayout.Bands.Count; i++)
			{
				// Relation i links the Parent table to table i+1, so top row "Band1" has rows only
				// in its child band 1, and the other child bands stay empty.
				oDS.Relations.Add(oDS.Tables[0].Columns["Parent"], oDS.Tables[i + 1].Columns["Child"]);
			}

			grdColumns.DataSource = oDS;
			// Hides the band-name column of the top rows.
			grdColumns.DisplayLayout.Bands[0].Columns[0].Hidden = true;

			// Starts at 1 because band 0 of grdColumns is the list of bands, not columns.
			for (int i=1; i < grdColumns.DisplayLayout.Bands.Count; i++)
			{
				grdColumns.DisplayLayout.Bands[i].Indentation = 0;
				grdColumns.DisplayLayout.Bands[i].Columns["Hidden"].Style = ColumnStyle.CheckBox;
				grdColumns.DisplayLayout.Bands[i].Columns["Hidden"].Width = 20;
				grdColumns.DisplayLayout.Bands[i].Columns["ColumnKey"].Hidden = !chkShowColumns.Checked;
				grdColumns.DisplayLayout.Bands[i].Columns["Child"].Hidden = true;
			}

			for (int i=0; i < grdQuery.DisplayLayout.Bands.Count; i++)
			{
				foreach (UltraGridColumn oC in grdQuery.DisplayLayout.Bands[i].Columns)
				{
					// Rows[i].ChildBands[i] is the only child band of top row i that holds rows,
					// as set up by the relations above.
					foreach (UltraGridRow oCR in grdColumns.Rows[i].ChildBands[i].Rows)
					{
						if (oC.Key.ToString().Trim() == oCR.Cells["ColumnKey"].Text.ToString().Trim())
							oCR.Cells["Hidden"].Value = !oC.Hidden;
					}
				}
			}

			grdColumns.Rows.ExpandAll(true);
		}

		/// <summary>
		/// Grids with more than one band use the hierarchical list; the rest get a flat list of
		/// their first band's columns.
		/// </summary>
		private void LoadColumnList()
		{
			if (grdQuery.DisplayLayout.Bands.Count > 1)
			{
				LoadHierarchicalColumnList();
				return;
			}

			DataTable oDT = new DataTable();

			oDT.Columns.Add("Hidden");
			oDT.Columns.Add("Header");
			oDT.Columns.Add("ColumnKey");

			oDT.Columns["ColumnKey"].ReadOnly = true;

			object[] Row = new object[3];
			foreach (UltraGridColumn oC in grdQuery.DisplayLayout.Bands[0].Columns)
			{
				if (!oC.IsChaptered)
				{
					// Starts checked; the real state is copied from grdQuery below.
					Row[0] = true;
					Row[1] = oC.Header.Caption.ToString().Trim();
					Row[2] = oC.Key.ToString().Trim();
					oDT.Rows.Add(Row);
				}
			}
			grdColumns.DataSource = oDT;
			grdColumns.DisplayLayout.Bands[0].Columns["Hidden"].Style = ColumnStyle.CheckBox;
			grdColumns.DisplayLayout.Bands[0].Columns["Hidden"].Width = 20;
			grdColumns.DisplayLayout.Bands[0].Columns["ColumnKey"].Hidden = !chkShowColumns.Checked;

			foreach (UltraGridColumn oC in grdQuery.DisplayLayout.Bands[0].Columns)
			{
				foreach (UltraGridRow oCR in grdColumns.Rows)
				{
					if (oC.Key.ToString().Trim() == oCR.Cells["ColumnKey"].Text.ToString().Trim())
						oCR.Cells["Hidden"].Value = !oC.Hidden;
				}
			}

			foreach (UltraGridRow oCR in grdColumns.Rows)
			{
				// Columns added by name alone are string-typed, so the checkbox is stored as the
				// text True or False. Columns already hidden in grdQuery are not offered.
				if (oCR.Cells["Hidden"].Value.ToString() == "False")
					oCR.Hidden = true;
			}

			// Commits pending cell edits to the DataTable.
			grdColumns.UpdateData();
		}

		private void chkShowColumns_CheckedChanged(object sender, System.EventArgs e)
		{
			if (grdColumns.DisplayLayout.Bands.Count > 1)
			{
				// Child bands start at 1; band 0 holds the band names and has no ColumnKey column.
				for (int i = 1; i < grdColumns.DisplayLayout.Bands.Count; i++)
					grdColumns.DisplayLayout.Bands[i].Columns["ColumnKey"].Hidden = !chkShowColumns.Checked;

				return;
			}

			grdColumns.DisplayLayout.Bands[0].Columns["ColumnKey"].Hidden = !chkShowColumns.Checked;
		}

		private void grdColumns_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			// In the hierarchical layout band k+1 of grdColumns lists band k of grdQuery, so
			// editing a row in band 2 changes grdQuery band 1; the flat layout maps band 0 to band
			// 0.
			int i = 0;
			if (grdColumns.DisplayLayout.Bands.Count > 1)
				i = 1;

			switch(e.Cell.Column.Key.ToString().Trim())
			{
				case "Hidden" :
					// Cell.Text holds the edited text, True or False; a checked box makes the
					// column visible.
					grdQuery.DisplayLayout.Bands[e.Cell.Band.Index - i].Columns[e.Cell.Row.Cells["ColumnKey"].Value.ToString()].Hidden = !bool.Parse(e.Cell.Text.ToString().Trim());
					break;
				case "Header" :
					grdQuery.DisplayLayout.Bands[e.Cell.Band.Index - i].Columns[e.Cell.Row.Cells["ColumnKey"].Value.ToString()].Header.Caption = e.Cell.Text.ToString().Trim();
					break;
			}
		}

		private void frmPrintSetup_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// We have to unhide the columns that were made visible
			foreach (UltraGridRow oR in grdColumns.Rows)
			{
				// Only in the flat layout: each row still listed is a column that was visible on
				// opening, so columns unchecked here are shown again on close, while columns
				// hidden beforehand stay hidden. Nothing is restored in the hierarchical layout.
				if (oR.Hidden == false && grdColumns.DisplayLayout.Bands.Count == 1)
				{
					grdQuery.DisplayLayout.Bands[0].Columns[oR.Cells["ColumnKey"].Value.ToString()].Hidden = false;
				}
			}

			// Update the changes to the grid
			grdColumns.UpdateData();
		}

        private void ShowHelp()
        {
            // F1 on the form and the ? button open the same help topic.
            clsCommon.ShowHelp(this, "19");
        }

		private void pageSetupDialog1_HelpRequest(object sender, EventArgs e)
		{
            // The page-setup dialog's own Help button opens a different topic.
            clsCommon.ShowHelp(this, "18");
		}

		private void frmPrintSetup_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
            ShowHelp();
		}

		private void btnHelp_Click(object sender, EventArgs e)
		{
            ShowHelp();
		}
	}
}
