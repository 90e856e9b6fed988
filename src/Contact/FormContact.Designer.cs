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
            this.txtContact = new System.Windows.Forms.TextBox();
            this.btnSendFile = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtContact
            // 
            this.txtContact.Location = new System.Drawing.Point(12, 12);
            this.txtContact.Name = "txtContact";
            this.txtContact.Size = new System.Drawing.Size(250, 25);
            // 
            // btnSendFile
            // 
            this.btnSendFile.Location = new System.Drawing.Point(270, 10);
            this.btnSendFile.Name = "btnSendFile";
            this.btnSendFile.Size = new System.Drawing.Size(118, 27);
            this.btnSendFile.Click += new System.EventHandler(this.btnSendFile_Click);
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
            this.Controls.Add(this.txtContact);
            this.Controls.Add(this.btnSendFile);
            this.AcceptButton = this.btnSendFile;
            this.Name = "FormContact";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblPeer;
        private System.Windows.Forms.TextBox txtContact;
        private System.Windows.Forms.Button btnSendFile;
    }
}
