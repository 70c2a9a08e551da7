/*
 * Lets the user export a grid to an Excel workbook, print that grid through a setup dialog, or
 * print a picture of the whole screen. The caller hands in the grid through PrintGrid. On Load the
 * form sends a Print Screen keystroke, reads the bitmap back from the clipboard into PrintImage,
 * and enables the grid buttons only when a grid is present. Export runs in two steps: a save
 * dialog picks the name and parks it in a hidden text box, then the Infragistics exporter writes
 * the file and the shell opens it. Print Screen picks the page orientation, calls pd.Print, which
 * raises pd_PrintPage to draw the image, and then closes the form. Handlers catch a fixed set of
 * exception types, and most of them show the message in a warning box.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Configuration;
using System.Diagnostics;
using Infragistics.Win.UltraWinGrid;

namespace BankRec
{
    /// <summary>
    /// Print and export dialog. Set PrintGrid before showing it. It may stay null, which disables
    /// the grid buttons.
    /// </summary>
    public class frmPrint : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button btnPrint;
        /// <summary>
        /// Holds the grid reference exactly as the caller passed it. Load reads it to enable
        /// buttons, btnPrint_Click hands it to frmPrintSetup, and cmdExport_Click passes it to the
        /// exporter.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid m_Grid;
        private System.Windows.Forms.Label lblExporttoExcel;
        /// <summary>
        /// Hidden and read-only, this box carries the chosen file name from the file-choice step of
        /// cmdExport_Click to its export step. cmdExportExcelFileName_Click writes to it too.
        /// </summary>
        private System.Windows.Forms.TextBox txtExcelFileName;
        private System.Windows.Forms.Button cmdExportExcelFileName;
        private System.Windows.Forms.Button cmdExport;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// One dialog instance serves both file-choice handlers, so properties set by one stay set
        /// when the other shows it.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog dlgSaveDFAS;
        private Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter ugrdExcelExporter;
        private System.Windows.Forms.Button btnPrintScreen;
        /// <summary>
        /// Printing goes through this document, whose PrintPage handler draws PrintImage.
        /// btnPrintScreen_Click sets its orientation before each Print call.
        /// </summary>
        private System.Drawing.Printing.PrintDocument pd;
        private BankRec.iPrintOptions m_PrintOptions;
        private Button btnHelp;
        /// <summary>
        /// Load overwrites this, so a value assigned through PrintImage before the form loads is
        /// replaced. It stays null when the clipboard held no bitmap, and then Print Screen does
        /// nothing.
        /// </summary>
        private Image m_PrintImage;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public frmPrint()
        {
            // Creates the controls and wires every event handler, so no handler runs until this
            // has finished.
            InitializeComponent();
        }
        private void InitializeComponent()
        {
            this.btnPrint = new System.Windows.Forms.Button();
            this.lblExporttoExcel = new System.Windows.Forms.Label();
            this.txtExcelFileName = new System.Windows.Forms.TextBox();
            this.cmdExportExcelFileName = new System.Windows.Forms.Button();
            this.cmdExport = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnPrintScreen = new System.Windows.Forms.Button();
            this.dlgSaveDFAS = new System.Windows.Forms.SaveFileDialog();
            this.ugrdExcelExporter = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter();
            this.pd = new System.Drawing.Printing.PrintDocument();
            this.btnHelp = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(61, 16);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(159, 23);
            this.btnPrint.TabIndex = 0;
            this.btnPrint.Text = "Print &Grid";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // lblExporttoExcel
            // 
            this.lblExporttoExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblExporttoExcel.AutoSize = true;
            this.lblExporttoExcel.Location = new System.Drawing.Point(-112, 44);
            this.lblExporttoExcel.Name = "lblExporttoExcel";
            this.lblExporttoExcel.Size = new System.Drawing.Size(78, 13);
            this.lblExporttoExcel.TabIndex = 48;
            this.lblExporttoExcel.Text = "Export to Excel";
            // 
            // txtExcelFileName
            // 
            this.txtExcelFileName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtExcelFileName.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtExcelFileName.Location = new System.Drawing.Point(16, 24);
            this.txtExcelFileName.Name = "txtExcelFileName";
            this.txtExcelFileName.ReadOnly = true;
            this.txtExcelFileName.Size = new System.Drawing.Size(400, 20);
            this.txtExcelFileName.TabIndex = 51;
            this.txtExcelFileName.Visible = false;
            // 
            // cmdExportExcelFileName
            // 
            this.cmdExportExcelFileName.Location = new System.Drawing.Point(424, 24);
            this.cmdExportExcelFileName.Name = "cmdExportExcelFileName";
            this.cmdExportExcelFileName.Size = new System.Drawing.Size(24, 20);
            this.cmdExportExcelFileName.TabIndex = 52;
            this.cmdExportExcelFileName.Text = "...";
            this.cmdExportExcelFileName.Visible = false;
            this.cmdExportExcelFileName.Click += new System.EventHandler(this.cmdExportExcelFileName_Click);
            // 
            // cmdExport
            // 
            this.cmdExport.Location = new System.Drawing.Point(152, 24);
            this.cmdExport.Name = "cmdExport";
            this.cmdExport.Size = new System.Drawing.Size(232, 23);
            this.cmdExport.TabIndex = 49;
            this.cmdExport.Text = "&Export to Excel";
            this.cmdExport.Click += new System.EventHandler(this.cmdExport_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmdExportExcelFileName);
            this.groupBox1.Controls.Add(this.cmdExport);
            this.groupBox1.Controls.Add(this.txtExcelFileName);
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(560, 56);
            this.groupBox1.TabIndex = 53;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Export to Excel";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnHelp);
            this.groupBox2.Controls.Add(this.btnPrintScreen);
            this.groupBox2.Controls.Add(this.btnPrint);
            this.groupBox2.Location = new System.Drawing.Point(0, 56);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(560, 48);
            this.groupBox2.TabIndex = 54;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Print";
            // 
            // btnPrintScreen
            // 
            this.btnPrintScreen.Location = new System.Drawing.Point(349, 16);
            this.btnPrintScreen.Name = "btnPrintScreen";
            this.btnPrintScreen.Size = new System.Drawing.Size(151, 23);
            this.btnPrintScreen.TabIndex = 1;
            this.btnPrintScreen.Text = "&Print Screen";
            this.btnPrintScreen.Click += new System.EventHandler(this.btnPrintScreen_Click);
            // 
            // pd
            // 
            this.pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.pd_PrintPage);
            // 
            // btnHelp
            // 
            this.btnHelp.Font = new System.Drawing.Font("Arial Black", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelp.ForeColor = System.Drawing.Color.RoyalBlue;
            this.btnHelp.Location = new System.Drawing.Point(10, 15);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(26, 24);
            this.btnHelp.TabIndex = 25;
            this.btnHelp.Text = "?";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // frmPrint
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(562, 106);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblExporttoExcel);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmPrint";
            this.Text = "Print Options";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmPrint_HelpRequested);
            this.Load += new System.EventHandler(this.frmPrint_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose call and not from a
            // finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region Property definitions
        /// <summary>
        /// The setter stores the reference and does not copy the grid. Export and grid printing
        /// therefore use the grid's state at the moment of the click.
        /// </summary>
        public Infragistics.Win.UltraWinGrid.UltraGrid PrintGrid
        {
            get
            {
                return m_Grid;
            }
            set
            {
                m_Grid = value;
            }
        }

        public System.Drawing.Image PrintImage
        {
            get { return m_PrintImage; }
            set { m_PrintImage = value; }
        } 

        public iPrintOptions PrintOptions
        {
            get { return m_PrintOptions; }
            set { m_PrintOptions = value; }
        }
        #endregion

        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            // The listed exception types are swallowed with no message. Any other type propagates
            // to the caller.
            try
            {
                // load_data receives the grid before the modal ShowDialog, which blocks until the
                // setup dialog closes.
                frmPrintSetup frm = new frmPrintSetup();
                frm.load_data(PrintGrid);
                frm.ShowDialog();
            }
            catch (System.InvalidCastException)
            {
            }
            catch (System.Data.SqlClient.SqlException)
            {
            }
            catch (System.FormatException)
            {
            }
            catch (System.ExecutionEngineException)
            {
            }
            catch (System.EntryPointNotFoundException)
            {
            }
            catch (System.NullReferenceException)
            {
            }
            catch (System.ObjectDisposedException)
            {
            }
            catch (System.OutOfMemoryException)
            {
            }
            catch (System.OverflowException)
            {
            }
            catch (System.StackOverflowException)
            {
            }
        }

        private void cmdExport_Click(object sender, System.EventArgs e)
        {
            // These two locals collect the last caught error so that the finally block can show at
            // most one warning for the file-choice step.
            bool bErrFlag = false;
            String ls_errmsg = "";
            clsCommon cls = new clsCommon();

            try
            {
                AppSettingsReader configurationAppSettings = new System.Configuration.AppSettingsReader();

                this.dlgSaveDFAS.RestoreDirectory = true;
                this.dlgSaveDFAS.DefaultExt = ".xls";
                // The filter string pairs a display label with a pattern, separated by "|", so the
                // dialog lists only .xls files.
                this.dlgSaveDFAS.Filter = "Excel 97-2003 Workbook (*.xls)|*.xls";
                this.dlgSaveDFAS.SupportMultiDottedExtensions = true;
                this.dlgSaveDFAS.CheckPathExists = true;
                this.dlgSaveDFAS.OverwritePrompt = true;

                // Cancel ends the handler, so nothing is exported.
                if (this.dlgSaveDFAS.ShowDialog() != DialogResult.OK)
                    return;

                // Make sure they picked a file
                if (dlgSaveDFAS.FileName.Trim() == "")
                    return;

                // For a single-selection save dialog, FileNames[0] is the same path as FileName.
                // It is trimmed before it is stored.
                this.txtExcelFileName.Text = dlgSaveDFAS.FileNames[0].ToString().Trim();
                // Case-insensitive check, so "Recon" becomes "Recon.xls" and "Recon.XLS" is kept
                // as it is.
                if (!this.txtExcelFileName.Text.ToUpper().EndsWith(".XLS")) this.txtExcelFileName.Text += ".xls";

            }
            catch (System.InvalidCastException err)
            {
                bErrFlag = true;
                ls_errmsg = err.Message;
            }
            catch (System.Data.SqlClient.SqlException err)
            {
                bErrFlag = true;
                ls_errmsg = err.Message;
            }
            catch (System.FormatException err)
            {
                bErrFlag = true;
                ls_errmsg = err.Message;
            }
            finally
            {
                // Only the three caught exception types show a warning. Any other exception
                // propagates after this block.
                if (bErrFlag == true)
                {
                    System.Windows.Forms.MessageBox.Show(ls_errmsg,
                        ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            // Resetting the flag keeps an error from the file-choice step from being reported
            // again after the export.
            bErrFlag = false;
            ls_errmsg = "";
            // If the first step failed after an earlier export from this form, the text box still
            // holds the earlier name, and this step exports to that name.
            try
            {
                // An empty name skips the export with no message.
                if (this.txtExcelFileName.Text.Trim() != "")
                {
                    // An existing file is overwritten. The save dialog already asked the user to
                    // confirm that.
                    this.ugrdExcelExporter.Export(this.PrintGrid, this.txtExcelFileName.Text.Trim());

                    // Opens the new workbook in whatever application the shell associates with
                    // .xls.
                    System.Diagnostics.Process.Start(this.txtExcelFileName.Text.Trim());
                }
            }
            catch (System.IO.IOException err)
            {
                // Failures writing the workbook surface here and are shown with their message.
                bErrFlag = true;
                ls_errmsg = err.Message;
            }
            catch (System.ComponentModel.Win32Exception err)
            {
                // Process.Start throws this when nothing can open the file. By then the workbook
                // has already been written.
                bErrFlag = true;
                ls_errmsg = err.Message;
            }
            catch (System.InvalidCastException err)
            {
                bErrFlag = true;
                ls_errmsg = err.Message;
            }
            catch (System.Data.SqlClient.SqlException err)
            {
                bErrFlag = true;
                ls_errmsg = err.Message;
            }
            catch (System.FormatException err)
            {
                bErrFlag = true;
                ls_errmsg = err.Message;
            }
            finally
            {
                // Each step has its own warning, so one click can show up to two messages.
                if (bErrFlag == true)
                {
                    System.Windows.Forms.MessageBox.Show(ls_errmsg,
                        ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Only records the chosen name in the hidden text box. It does not export.
        /// </summary>
        private void cmdExportExcelFileName_Click(object sender, System.EventArgs e)
        {
            // Uses the same error-collection pattern as cmdExport_Click, with a single warning in
            // the finally block.
            bool bErrFlag = false;
            String ls_errmsg = "";
            try
            {
                AppSettingsReader configurationAppSettings = new System.Configuration.AppSettingsReader();                

                this.dlgSaveDFAS.RestoreDirectory = true;
                this.dlgSaveDFAS.ShowDialog();

                this.dlgSaveDFAS.CheckPathExists = true;
                this.dlgSaveDFAS.OverwritePrompt = true;

                // Make sure they picked a file
                if (dlgSaveDFAS.FileName.Trim() == "")
                    return;

                // Only the text box changes. cmdExport_Click shows its own dialog and replaces
                // this value before it exports.
                this.txtExcelFileName.Text = dlgSaveDFAS.FileNames[0].ToString().Trim();
            }
            catch (System.InvalidCastException err)
            {
                bErrFlag = true;
                ls_errmsg = err.Message;
            }
            catch (System.Data.SqlClient.SqlException err)
            {
                bErrFlag = true;
                ls_errmsg = err.Message;
            }
            catch (System.FormatException err)
            {
                bErrFlag = true;
                ls_errmsg = err.Message;
            }
            finally
            {
                if (bErrFlag == true)
                {
                    System.Windows.Forms.MessageBox.Show(ls_errmsg,
                        ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void btnPrintScreen_Click(object sender, System.EventArgs e)
        {
            // A wider-than-tall capture prints landscape. A square one stays in the default
            // orientation.
            if (PrintImage == null)
                return;
            // For example, a 1920×1080 capture gives 1920 > 1080 and switches to landscape, while
            // a 1080×1920 capture keeps the default orientation.
            if (PrintImage.Width > PrintImage.Height)
            {
                pd.DefaultPageSettings.Landscape = true;
            }
            pd.Print();
            // Print runs synchronously, so the dialog closes only after every page has been sent.
            this.Close();
        }

        private void frmPrint_Load(object sender, System.EventArgs e)
        {
            // Captured during Load, before the dialog is first shown, so the printed image holds
            // the screen as it was when the dialog was opened, without this form in it.
            PrintImage = GetScreenCapture();
            // Grid printing and export need a grid, but Print Screen stays enabled without one.
            btnPrint.Enabled = m_Grid != null;
            // Both grid buttons follow the same null test, so export and grid printing are never
            // offered without a grid.
            cmdExport.Enabled = m_Grid != null;
            // Brings this dialog to the foreground once the capture and button setup are done.
            this.Activate();
        }

        private Image GetScreenCapture()
        {
            // Sending Print Screen replaces whatever the user had on the clipboard with a bitmap
            // of the screen.
            System.Windows.Forms.SendKeys.SendWait("{PRTSC}");
            // GetDataObject reads whatever is on the clipboard right after the keystroke. If
            // another program changes the clipboard in between, that content is read instead.
            System.Windows.Forms.IDataObject iData = System.Windows.Forms.Clipboard.GetDataObject();
            // If the clipboard holds no data or no bitmap, this method returns null.
            return (Image)(iData?.GetData(System.Windows.Forms.DataFormats.Bitmap));
        }

        /// <summary>
        /// HasMorePages is never set, so the default of false applies and each Print call produces
        /// exactly one page.
        /// </summary>
        private void pd_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Stretches the capture to fill the printable area without keeping its aspect ratio,
            // so the orientation chosen in btnPrintScreen_Click decides how much it is distorted.
            e.Graphics.DrawImage(PrintImage, e.Graphics.VisibleClipBounds);
        }

        /// <summary>
        /// F1 and the "?" button both open the same help topic.
        /// </summary>
        private void ShowHelp()
        {
            // The topic key goes as a string to clsCommon.ShowHelp, with this form passed as the
            // owner.
            clsCommon.ShowHelp(this, "20");
        }

        private void frmPrint_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Responds to F1 on this form by routing to the shared help method.
            ShowHelp();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // The "?" button reaches the same help method that F1 does.
            ShowHelp();
        }
    }
}
