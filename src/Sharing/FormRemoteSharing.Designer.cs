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
            this.SuspendLayout();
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
            this.Name = "FormRemoteSharing";
            this.Text = "Remote Sharing";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblHost;
        private System.Windows.Forms.Label lblNoData;
    }
}
