/*
 * Holds the state of one peer-to-peer session in static fields and routes incoming P2P messages by
 * their Type string. CurrentWorking picks which form handles each message. A connection failure
 * shows a warning that matches the current task. A host reply stores the user and client ids, the
 * nickname and the source, then asks the active remote-sharing or contact form to run CheckUPC.
 * CurrentWorking should be set before these messages arrive, because the handlers read it to
 * choose their target.
 */
using System;
using System.Windows.Forms;
using Wormhole.Common;
using Wormhole.Contact;
using Wormhole.Enums;
using Wormhole.Lang;
using Wormhole.Helpers;
using Wormhole.Sharing;

namespace Wormhole.WsMsgProcess
{
    class HelperWs_P2PClient
    {
        public static string Id_user1 = "";
        public static string Id_user2 = "";
        public static string ClientID1 = "";
        public static string ClientID2 = "";
        public static string RemoteNickName = "";
        public static string IPS = "";
        public static string Session = "";
        public static P2PWorking CurrentWorking = P2PWorking.None;

        /// <summary>
        /// Busy state comes from the form that owns the current task. Receiving a file always
        /// counts as busy, and None or any other value counts as idle.
        /// </summary>
        public static bool IsP2PBusy()
        {
            switch (CurrentWorking)
            {
                case P2PWorking.RemoteSharing:
                    return FormRemoteSharing.IsBusy;
                case P2PWorking.ContactSend:
                    return FormContact.IsBusy;
                case P2PWorking.ReceivingFile:
                    return true;
                default:
                    return false;
            }
        }

        public static void ProcessMessage(dynamic data)
        {
            string type = data.Type;//message type
            switch (type)
            {
                case "P2PConFailed":
                    switch (CurrentWorking)
                    {
                        case P2PWorking.RemoteSharing:
                            HelperUI.ShowWarningTip(Language.GetString("RemoteShare_ConFailed"),2500);
                            // Besides the warning tip, the remote-sharing form is also given the
                            // failure text for its own display.
                            FormLogin.activeFormRemoteSharing.CheckNoDataShow(Language.GetString("RemoteShare_ConFailed"));
                            break;
                        case P2PWorking.ContactSend:
                            HelperUI.ShowWarningTip(Language.GetString("Contact_NotOnline"),2500);
                            break;
                        default:
                            HelperUI.ShowWarningTip(Language.GetString("RemoteShare_ConFailed"), 2500);
                            break;
                    }
                    // This runs after the warning in every case, so the waiting form is flagged to
                    // hide whichever task failed.
                    FormWaiting.isHide = true;
                    break;

                case "GetShareHost6Client":
                    Id_user1 = data.Msg.ulocal;
                    Id_user2 = data.Msg.uremote;
                    ClientID1 = data.Msg.ClientID1;
                    ClientID2 = data.Msg.ClientID2;
                    RemoteNickName = data.Msg.uname;
                    IPS = data.Msg.source;
                    // The session key joins both client ids with a pipe, so "A" and "B" give
                    // "A|B".
                    Session = ClientID1 + "|" + ClientID2;
                    // For any other working state the values are stored but no form is notified.
                    switch (CurrentWorking)
                    {
                        case P2PWorking.RemoteSharing:
                            FormLogin.activeFormRemoteSharing.CheckUPC();
                            break;
                        case P2PWorking.ContactSend:
                            FormLogin.activeFormContact.CheckUPC();
                            break;
                    }
                    break;
                default:
                    // Unrecognised types are only logged to the console.
                    Console.WriteLine("P2P Msg Not Processed:" + type);
                    break;
            }
        }
    }
}
