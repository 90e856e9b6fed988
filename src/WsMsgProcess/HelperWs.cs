using System;
using System.Configuration;
using System.IO;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Wormhole.Common;
using Wormhole.Helpers;
using Wormhole.Lang;

namespace Wormhole.WsMsgProcess
{
    /// <summary>
    /// The program's WebSocket connection to the server, at the WsServer app setting. Messages are
    /// read on the thread that connected, the UI thread, and handed to HelperWs_P2PClient.
    /// </summary>
    class HelperWs
    {
        private static ClientWebSocket ws = new ClientWebSocket();

        public static async Task Connect(string account, string nickname)
        {
            var p = new HttpParameter();
            p.Add("uid", account);
            p.Add("uname", nickname);
            ws = new ClientWebSocket();
            try
            {
                await ws.ConnectAsync(new Uri(ConfigurationManager.AppSettings["WsServer"] + "?" + p.GetUri()), CancellationToken.None);
            }
            catch (Exception)
            {
                HelperUI.ShowWarningTip(Language.GetString("Login_CantConServer"), 2500);
                return;
            }
            _ = Receive(ws);
        }

        private static async Task Receive(ClientWebSocket socket)
        {
            var buffer = new byte[8192];
            while (socket.State == WebSocketState.Open)
            {
                var message = new MemoryStream();
                WebSocketReceiveResult result;
                do
                {
                    result = await socket.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None);
                    message.Write(buffer, 0, result.Count);
                } while (!result.EndOfMessage);
                if (result.MessageType == WebSocketMessageType.Close) break;

                HelperWs_P2PClient.ProcessMessage(JsonConvert.DeserializeObject<dynamic>(Encoding.UTF8.GetString(message.ToArray())));
            }
        }

        /// <summary>
        /// Asks the server to match this client with the account's, and waits in a modal dialog
        /// until its answer closes it.
        /// </summary>
        public static void GetShareHost(IWin32Window owner, string uremote)
        {
            FormWaiting.isHide = false;
            var p = new HttpParameter();
            p.Add("Type", "GetShareHost6Client");
            p.Add("uremote", uremote);
            Send(p);
            using (var waiting = new FormWaiting()) waiting.ShowDialog(owner);
        }

        /// <summary>
        /// Sends the parameters as JSON; without a connection it says so and lets the waiting
        /// dialog close, as no answer will come.
        /// </summary>
        public static void Send(HttpParameter p)
        {
            if (ws.State != WebSocketState.Open)
            {
                HelperUI.ShowWarningTip(Language.GetString("Login_CantConServer"), 2500);
                FormWaiting.isHide = true;
                return;
            }
            _ = ws.SendAsync(new ArraySegment<byte>(Encoding.UTF8.GetBytes(p.GetJson())), WebSocketMessageType.Text, true, CancellationToken.None);
        }
    }
}
