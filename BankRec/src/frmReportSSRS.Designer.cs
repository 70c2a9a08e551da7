namespace BankRec
{
    partial class frmReportSSRS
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
            this.lblReport = new System.Windows.Forms.Label();
            this.txtReportRequest = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblReport
            // 
            this.lblReport.Location = new System.Drawing.Point(12, 9);
            this.lblReport.Name = "lblReport";
            this.lblReport.Size = new System.Drawing.Size(660, 20);
            this.lblReport.TabIndex = 0;
            // 
            // txtReportRequest
            // 
            this.txtReportRequest.Location = new System.Drawing.Point(12, 32);
            this.txtReportRequest.Multiline = true;
            this.txtReportRequest.Name = "txtReportRequest";
            this.txtReportRequest.ReadOnly = true;
            this.txtReportRequest.Size = new System.Drawing.Size(660, 60);
            this.txtReportRequest.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(582, 104);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 27);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmReportSSRS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 143);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.txtReportRequest);
            this.Controls.Add(this.lblReport);
            this.Name = "frmReportSSRS";
            this.Text = "Report";
            this.Load += new System.EventHandler(this.frmReportSSRS_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblReport;
        private System.Windows.Forms.TextBox txtReportRequest;
        private System.Windows.Forms.Button btnClose;
    }
}
