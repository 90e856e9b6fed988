using Microsoft.VisualBasic.Devices;
using Newtonsoft.Json;
using Sunny.UI;
using QRCoder;
using System.Drawing.Imaging;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using Wormhole.Enums;
using Wormhole.New;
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
    }

    internal class ArgNoData
    {
        public string info;
        public bool isShow;

        public ArgNoData()
        {
        }
    }
}
