/*
 * Fills a fixed-size dialog on load with the add-in signature, the running assembly's version and
 * the registration values GPAddIn holds at that moment. Its button opens the registration form
 * modally. InitializeComponent must run first in the constructor, because the Load handler writes
 * to the labels it creates.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace BankRec
{
    /// <summary>
    /// Shows the add-in's name, its assembly version and the registration state that GPAddIn read
    /// when the window was opened. Update Registration opens the registration form.
    /// </summary>
    public class AboutBox : Form
    {
        #region Windows Form Designer generated code
        private System.Windows.Forms.Label lblProductName;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.GroupBox grpRegistration;
        private System.Windows.Forms.Label lblRegisteredCaption;
        private System.Windows.Forms.Label lblRegistered;
        private System.Windows.Forms.Label lblStatusCaption;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblRenewalDateCaption;
        private System.Windows.Forms.Label lblRenewalDate;
        private System.Windows.Forms.Button btnRegister;
        private System.Windows.Forms.Button btnOK;
        private System.ComponentModel.Container components = null;
        #endregion

        public AboutBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// When disposing is true, this releases the designer component container and then the base
        /// form's resources.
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

        #region Windows Form Designer generated code
        /// <summary>
        /// OK is both the accept button and the cancel button and carries DialogResult.OK, so
        /// Enter, Escape and a click all close the box with OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblProductName = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.grpRegistration = new System.Windows.Forms.GroupBox();
            this.lblRegisteredCaption = new System.Windows.Forms.Label();
            this.lblRegistered = new System.Windows.Forms.Label();
            this.lblStatusCaption = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblRenewalDateCaption = new System.Windows.Forms.Label();
            this.lblRenewalDate = new System.Windows.Forms.Label();
            this.btnRegister = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.grpRegistration.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblProductName
            // 
            this.lblProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblProductName.Location = new System.Drawing.Point(12, 12);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Size = new System.Drawing.Size(340, 20);
            this.lblProductName.TabIndex = 0;
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new System.Drawing.Point(12, 36);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(340, 18);
            this.lblVersion.TabIndex = 1;
            // 
            // grpRegistration
            // 
            this.grpRegistration.Controls.Add(this.lblRegisteredCaption);
            this.grpRegistration.Controls.Add(this.lblRegistered);
            this.grpRegistration.Controls.Add(this.lblStatusCaption);
            this.grpRegistration.Controls.Add(this.lblStatus);
            this.grpRegistration.Controls.Add(this.lblRenewalDateCaption);
            this.grpRegistration.Controls.Add(this.lblRenewalDate);
            this.grpRegistration.Location = new System.Drawing.Point(12, 62);
            this.grpRegistration.Name = "grpRegistration";
            this.grpRegistration.Size = new System.Drawing.Size(340, 92);
            this.grpRegistration.TabIndex = 2;
            this.grpRegistration.TabStop = false;
            this.grpRegistration.Text = "Registration";
            // 
            // lblRegisteredCaption
            // 
            this.lblRegisteredCaption.Location = new System.Drawing.Point(10, 20);
            this.lblRegisteredCaption.Name = "lblRegisteredCaption";
            this.lblRegisteredCaption.Size = new System.Drawing.Size(100, 18);
            this.lblRegisteredCaption.TabIndex = 0;
            this.lblRegisteredCaption.Text = "Registered:";
            // 
            // lblRegistered
            // 
            this.lblRegistered.Location = new System.Drawing.Point(116, 20);
            this.lblRegistered.Name = "lblRegistered";
            this.lblRegistered.Size = new System.Drawing.Size(214, 18);
            this.lblRegistered.TabIndex = 1;
            // 
            // lblStatusCaption
            // 
            this.lblStatusCaption.Location = new System.Drawing.Point(10, 42);
            this.lblStatusCaption.Name = "lblStatusCaption";
            this.lblStatusCaption.Size = new System.Drawing.Size(100, 18);
            this.lblStatusCaption.TabIndex = 2;
            this.lblStatusCaption.Text = "Status:";
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(116, 42);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(214, 18);
            this.lblStatus.TabIndex = 3;
            // 
            // lblRenewalDateCaption
            // 
            this.lblRenewalDateCaption.Location = new System.Drawing.Point(10, 64);
            this.lblRenewalDateCaption.Name = "lblRenewalDateCaption";
            this.lblRenewalDateCaption.Size = new System.Drawing.Size(100, 18);
            this.lblRenewalDateCaption.TabIndex = 4;
            this.lblRenewalDateCaption.Text = "Renewal Date:";
            // 
            // lblRenewalDate
            // 
            this.lblRenewalDate.Location = new System.Drawing.Point(116, 64);
            this.lblRenewalDate.Name = "lblRenewalDate";
            this.lblRenewalDate.Size = new System.Drawing.Size(214, 18);
            this.lblRenewalDate.TabIndex = 5;
            // 
            // btnRegister
            // 
            this.btnRegister.Location = new System.Drawing.Point(12, 164);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(140, 23);
            this.btnRegister.TabIndex = 3;
            this.btnRegister.Text = "Update Registration";
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(264, 164);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(88, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            // 
            // AboutBox
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(364, 199);
            this.Controls.Add(this.lblProductName);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.grpRegistration);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.Load += new System.EventHandler(this.AboutBox_Load);
            this.grpRegistration.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private void AboutBox_Load(object sender, System.EventArgs e)
        {
            this.Text = "About " + ConfigValues.AppSignature;
            lblProductName.Text = ConfigValues.AppSignature;
            lblVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            lblRegistered.Text = GPAddIn.Registered ? "Yes" : "No";
            lblStatus.Text = GPAddIn.Status;
            // A date of DateTime.MinValue means no registration was read.
            lblRenewalDate.Text = GPAddIn.RenewalDate == DateTime.MinValue ? "" : GPAddIn.RenewalDate.ToString("MMMM dd, yyyy");
        }

        private void btnRegister_Click(object sender, System.EventArgs e)
        {
            frmProductRegistration frm = new frmProductRegistration();
            // ShowDialog blocks until the registration form closes, with this box as its owner.
            frm.ShowDialog(this);
        }
    }
}
