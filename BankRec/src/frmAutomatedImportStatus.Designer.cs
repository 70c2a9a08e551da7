namespace BankRec
{
    partial class frmAutomatedImportStatus
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbStatusMessages = new System.Windows.Forms.ListBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbStatusMessages
            // 
            this.lbStatusMessages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbStatusMessages.HorizontalScrollbar = true;
            this.lbStatusMessages.Location = new System.Drawing.Point(12, 12);
            this.lbStatusMessages.Name = "lbStatusMessages";
            this.lbStatusMessages.Size = new System.Drawing.Size(680, 394);
            this.lbStatusMessages.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(602, 418);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 27);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmAutomatedImportStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(704, 457);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lbStatusMessages);
            this.Name = "frmAutomatedImportStatus";
            this.Text = "Automated Import Status";
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.ListBox lbStatusMessages;
        private System.Windows.Forms.Button btnClose;
    }
}
