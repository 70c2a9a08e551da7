/*
 * Shows the site, product and current registration state held by GPAddIn, and on Update asks
 * ProductRegistrationClient for a fresh registration. A usable answer is written through
 * DatabaseInterface: first the registration row, then each returned module in order, stopping at
 * the first failed write. Success is reported and closes the form; the status label here is not
 * refreshed after a save.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using ProductRegister;
using ProductRegister.DTO;

namespace BankRec
{
    /// <summary>
    /// Asks the licensing service for this site's registration and, when it answers, stores the
    /// registration and its modules for GPAddIn to read the next time the window is opened.
    /// </summary>
    public class frmProductRegistration : Form
    {
        private string m_FormParent = "";

        #region Windows Form Designer generated code
        private System.Windows.Forms.Label lblSiteNameCaption;
        private System.Windows.Forms.TextBox txtSiteName;
        private System.Windows.Forms.Label lblProductCaption;
        private System.Windows.Forms.TextBox txtProduct;
        private System.Windows.Forms.Label lblStatusCaption;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnClose;
        private System.ComponentModel.Container components = null;
        #endregion

        public frmProductRegistration()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set by the form that opens this one.
        /// </summary>
        public string FormParent
        {
            get { return m_FormParent; }
            set { m_FormParent = value; }
        }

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

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lblSiteNameCaption = new System.Windows.Forms.Label();
            this.txtSiteName = new System.Windows.Forms.TextBox();
            this.lblProductCaption = new System.Windows.Forms.Label();
            this.txtProduct = new System.Windows.Forms.TextBox();
            this.lblStatusCaption = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSiteNameCaption
            // 
            this.lblSiteNameCaption.Location = new System.Drawing.Point(12, 15);
            this.lblSiteNameCaption.Name = "lblSiteNameCaption";
            this.lblSiteNameCaption.Size = new System.Drawing.Size(90, 18);
            this.lblSiteNameCaption.TabIndex = 0;
            this.lblSiteNameCaption.Text = "Site Name";
            // 
            // txtSiteName
            // 
            this.txtSiteName.Location = new System.Drawing.Point(108, 12);
            this.txtSiteName.Name = "txtSiteName";
            this.txtSiteName.ReadOnly = true;
            this.txtSiteName.Size = new System.Drawing.Size(244, 20);
            this.txtSiteName.TabIndex = 1;
            // 
            // lblProductCaption
            // 
            this.lblProductCaption.Location = new System.Drawing.Point(12, 41);
            this.lblProductCaption.Name = "lblProductCaption";
            this.lblProductCaption.Size = new System.Drawing.Size(90, 18);
            this.lblProductCaption.TabIndex = 2;
            this.lblProductCaption.Text = "Product";
            // 
            // txtProduct
            // 
            this.txtProduct.Location = new System.Drawing.Point(108, 38);
            this.txtProduct.Name = "txtProduct";
            this.txtProduct.ReadOnly = true;
            this.txtProduct.Size = new System.Drawing.Size(244, 20);
            this.txtProduct.TabIndex = 3;
            // 
            // lblStatusCaption
            // 
            this.lblStatusCaption.Location = new System.Drawing.Point(12, 67);
            this.lblStatusCaption.Name = "lblStatusCaption";
            this.lblStatusCaption.Size = new System.Drawing.Size(90, 18);
            this.lblStatusCaption.TabIndex = 4;
            this.lblStatusCaption.Text = "Status";
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(108, 67);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(244, 18);
            this.lblStatus.TabIndex = 5;
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(108, 96);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(150, 23);
            this.btnUpdate.TabIndex = 6;
            this.btnUpdate.Text = "Update Registration";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(264, 96);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(88, 23);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmProductRegistration
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(364, 131);
            this.Controls.Add(this.lblSiteNameCaption);
            this.Controls.Add(this.txtSiteName);
            this.Controls.Add(this.lblProductCaption);
            this.Controls.Add(this.txtProduct);
            this.Controls.Add(this.lblStatusCaption);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProductRegistration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Product Registration";
            this.Load += new System.EventHandler(this.frmProductRegistration_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Reads GPAddIn's values as they stand when the form opens; nothing in this form changes
        /// them after a save.
        /// </summary>
        private void frmProductRegistration_Load(object sender, System.EventArgs e)
        {
            txtSiteName.Text = GPAddIn.SiteName;
            txtProduct.Text = GPAddIn.APPNAME;
            lblStatus.Text = GPAddIn.Registered ? "Registered" : "Not registered";
        }

        private void btnUpdate_Click(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            ProductRegisteredMainInformationDTO info = new ProductRegistrationClient().ProductRegistration(GPAddIn.SiteName, GPAddIn.APPNAME);
            Cursor.Current = Cursors.Default;

            // The client returns null when the licensing service cannot be reached or gives no
            // readable answer. Nothing is stored then.
            if (info == null || info.ProductRegistration == null)
            {
                MessageBox.Show("The registration could not be updated. The licensing service did not answer.", ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // A false result means a write failed; no message is shown and the form stays open.
            if (SaveRegistration(info))
            {
                MessageBox.Show("The registration has been updated. It takes effect the next time " + ConfigValues.AppSignature + " is opened.", ConfigValues.AppSignature, MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
        }

        private bool SaveRegistration(ProductRegisteredMainInformationDTO info)
        {
            DatabaseInterface data = new DatabaseInterface();
            ProductRegistrationDTO reg = info.ProductRegistration;
            // The registration is written before any module, so a failure here returns before the
            // module list is touched; null dates become empty strings and a null NoticeDays is
            // sent as 0.
            if (!data.BANK_REC_UPDATE_PRODUCTREGISTRATION(reg.RegisteredName, reg.ProductName, reg.VersionNumber,
                DateText(reg.LastCheckedDate), DateText(reg.NewUpdateDate), DateText(reg.RenewalDate),
                (short)reg.NoticeDays.GetValueOrDefault(), reg.Status))
            {
                return false;
            }

            // The first module replaces the stored list; the others are added to it.
            bool initial = true;
            // With a null or empty module list no module write is made, so no call replaces the
            // stored list.
            if (info.ProductModules != null)
            {
                foreach (ProductModuleDTO module in info.ProductModules)
                {
                    // initial is true only for the first module, e.g. with modules A, B, C the
                    // flags are true, false, false; a failed write on B returns false with A
                    // already stored.
                    if (!data.BANK_REC_UPDATE_PRODUCTMODULE(module.RegisteredName, module.ProductName, module.ModuleCode, module.ModuleDescription, module.Status, initial))
                    {
                        return false;
                    }
                    initial = false;
                }
            }
            return true;
        }

        /// <summary>
        /// Dates are stored as yyyy-MM-dd, which DateTime.TryParse reads back under any culture.
        /// </summary>
        private static string DateText(DateTime? date)
        {
            // March 5 is written as yyyy-03-05 with month and day zero-padded; a null date gives
            // an empty string.
            return date.HasValue ? date.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) : "";
        }

        /// <summary>
        /// btnClose is also the form's CancelButton, so Escape runs this handler too.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
    }
}
