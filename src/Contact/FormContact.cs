using Sunny.UI;
using Wormhole.Common;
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
