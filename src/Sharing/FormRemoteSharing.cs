using Microsoft.VisualBasic.Devices;
using Newtonsoft.Json;
using Sunny.UI;
using QRCoder;
using System;
using System.Drawing.Imaging;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using Wormhole.Common;
using Wormhole.Enums;
using Wormhole.Lang;
using Wormhole.Sharing;
using Wormhole.WsMsgProcess;

namespace Wormhole.Sharing
{
    public partial class FormRemoteSharing : UIForm
    {
        /// <summary>
        /// Static, so every FormRemoteSharing window in the process reads and writes this one flag.
        /// </summary>
        public static bool IsBusy = false;

        public FormRemoteSharing()
        {
            InitializeComponent();
            btnBrowse.Text = Language.GetString("RemoteShare_BrowseRemote");
        }

        /// <summary>
        /// Asks the server for the remote host of the account and waits for its answer.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            HelperWs_P2PClient.CurrentWorking = P2PWorking.RemoteSharing;
            IsBusy = true;
            HelperWs.GetShareHost(this, txtRemoteAccount.Text);
            IsBusy = false;
        }

        /// <summary>
        /// Shows the message in place of the remote host's data; safe from any thread.
        /// </summary>
        public void CheckNoDataShow(string info)
        {
            ShowNoData(new ArgNoData { info = info, isShow = true });
        }

        /// <summary>
        /// The remote host is matched: hides the no-data message, closes the waiting dialog and
        /// shows the host.
        /// </summary>
        public void CheckUPC()
        {
            ShowNoData(new ArgNoData { info = "", isShow = false });
            FormWaiting.isHide = true;
            lblHost.Text = HelperWs_P2PClient.RemoteNickName + " (" + HelperWs_P2PClient.IPS + ")";
        }

        private void ShowNoData(ArgNoData arg)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<ArgNoData>(ShowNoData), arg);
                return;
            }
            lblNoData.Text = arg.info;
            lblNoData.Visible = arg.isShow;
        }
    }

    internal class ArgNoData
    {
        public string info;
        public bool isShow;
    }
}
