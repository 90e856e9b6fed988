using System;
using Sunny.UI;
using Wormhole.Common;
using Wormhole.Enums;
using Wormhole.Lang;
using Wormhole.WsMsgProcess;

namespace Wormhole.Contact
{
    public partial class FormContact : UIForm
    {
        /// <summary>
        /// Static, so every FormContact window in the process reads and writes this one flag.
        /// </summary>
        public static bool IsBusy = false;

        public FormContact()
        {
            InitializeComponent();
            Text = Language.GetString("Contact_TitleMyContact");
            btnSendFile.Text = Language.GetString("Contact_BtnSendFile");
        }

        /// <summary>
        /// Asks the server for the contact's connection and waits for its answer; the file transfer
        /// that follows is not part of this source.
        /// </summary>
        private void btnSendFile_Click(object sender, EventArgs e)
        {
            HelperWs_P2PClient.CurrentWorking = P2PWorking.ContactSend;
            IsBusy = true;
            HelperWs.GetShareHost(this, txtContact.Text);
            IsBusy = false;
        }

        /// <summary>
        /// The peer is matched: closes the waiting dialog and shows the peer.
        /// </summary>
        public void CheckUPC()
        {
            FormWaiting.isHide = true;
            lblPeer.Text = HelperWs_P2PClient.RemoteNickName + " (" + HelperWs_P2PClient.IPS + ")";
        }
    }
}
