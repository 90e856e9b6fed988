namespace Wormhole.Sharing
{
    partial class FormRemoteSharing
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
            this.lblHost = new System.Windows.Forms.Label();
            this.lblNoData = new System.Windows.Forms.Label();
            this.txtRemoteAccount = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtRemoteAccount
            // 
            this.txtRemoteAccount.Location = new System.Drawing.Point(12, 12);
            this.txtRemoteAccount.Name = "txtRemoteAccount";
            this.txtRemoteAccount.Size = new System.Drawing.Size(250, 25);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(270, 10);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(118, 27);
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lblHost
            // 
            this.lblHost.AutoSize = true;
            this.lblHost.Location = new System.Drawing.Point(12, 50);
            this.lblHost.Name = "lblHost";
            // 
            // lblNoData
            // 
            this.lblNoData.AutoSize = true;
            this.lblNoData.ForeColor = System.Drawing.Color.DarkRed;
            this.lblNoData.Location = new System.Drawing.Point(12, 80);
            this.lblNoData.Name = "lblNoData";
            this.lblNoData.Visible = false;
            // 
            // FormRemoteSharing
            // 
            this.ClientSize = new System.Drawing.Size(400, 120);
            this.Controls.Add(this.lblHost);
            this.Controls.Add(this.lblNoData);
            this.Controls.Add(this.txtRemoteAccount);
            this.Controls.Add(this.btnBrowse);
            this.AcceptButton = this.btnBrowse;
            this.Name = "FormRemoteSharing";
            this.Text = "Remote Sharing";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblHost;
        private System.Windows.Forms.Label lblNoData;
        private System.Windows.Forms.TextBox txtRemoteAccount;
        private System.Windows.Forms.Button btnBrowse;
    }
}
