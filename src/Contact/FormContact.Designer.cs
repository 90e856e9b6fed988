namespace Wormhole.Contact
{
    partial class FormContact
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
            this.lblPeer = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblPeer
            // 
            this.lblPeer.AutoSize = true;
            this.lblPeer.Location = new System.Drawing.Point(12, 50);
            this.lblPeer.Name = "lblPeer";
            // 
            // FormContact
            // 
            this.ClientSize = new System.Drawing.Size(400, 120);
            this.Controls.Add(this.lblPeer);
            this.Name = "FormContact";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblPeer;
    }
}
