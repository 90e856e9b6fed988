/*
 * Feeds JSON messages to HelperWs_P2PClient.ProcessMessage and checks its effect on the two
 * windows, the waiting flag and the stored peer details. All this state is static, so the
 * constructor rebuilds the windows before each test and Dispose closes every form and resets the
 * flags, keeping one test's leftovers out of the next.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using Wormhole.Common;
using Wormhole.Contact;
using Wormhole.Enums;
using Wormhole.Lang;
using Wormhole.Sharing;
using Wormhole.WsMsgProcess;
using Xunit;

namespace Wormhole.Tests
{
    /// <summary>
    /// Drives HelperWs_P2PClient with the program's own windows, as Program creates them.
    /// </summary>
    public class P2PClientTests : IDisposable
    {
        public P2PClientTests()
        {
            FormLogin.activeFormRemoteSharing = new FormRemoteSharing();
            FormLogin.activeFormContact = new FormContact();
            FormLogin.activeFormRemoteSharing.Show();
            FormLogin.activeFormContact.Show();
            // Each test starts with the waiting dialog not yet told to close, so it can see
            // whether a message set the flag.
            FormWaiting.isHide = false;
        }

        public void Dispose()
        {
            // Copied to a list first because closing a form removes it from Application.OpenForms;
            // this also closes any warning tips.
            foreach (var form in Application.OpenForms.Cast<Form>().ToList()) form.Close();
            HelperWs_P2PClient.CurrentWorking = P2PWorking.None;
            FormRemoteSharing.IsBusy = FormContact.IsBusy = false;
        }

        private static void Process(string json)
        {
            HelperWs_P2PClient.ProcessMessage(JsonConvert.DeserializeObject<dynamic>(json));
        }

        internal static bool TipShown(string key)
        {
            // ShowWarningTip sets its window's Text to the message, so an open form with that text
            // shows the tip was raised.
            return Application.OpenForms.Cast<Form>().Any(f => f.Text == Language.GetString(key));
        }

        internal static Control Find(Form form, string name)
        {
            // Searches nested controls too; Single fails the test when the name matches none or
            // more than one.
            return form.Controls.Find(name, true).Single();
        }

        [Fact]
        public void IsP2PBusy_FollowsTheWindowOfTheCurrentWork()
        {
            // Busy follows the current work: RemoteSharing reads FormRemoteSharing.IsBusy,
            // ContactSend reads FormContact.IsBusy, None is not busy even with both flags set, and
            // ReceivingFile is busy with both false.
            FormRemoteSharing.IsBusy = true;
            HelperWs_P2PClient.CurrentWorking = P2PWorking.RemoteSharing;
            Assert.True(HelperWs_P2PClient.IsP2PBusy());
            HelperWs_P2PClient.CurrentWorking = P2PWorking.ContactSend;
            Assert.False(HelperWs_P2PClient.IsP2PBusy());
            FormContact.IsBusy = true;
            Assert.True(HelperWs_P2PClient.IsP2PBusy());
            HelperWs_P2PClient.CurrentWorking = P2PWorking.None;
            Assert.False(HelperWs_P2PClient.IsP2PBusy());
            HelperWs_P2PClient.CurrentWorking = P2PWorking.ReceivingFile;
            FormRemoteSharing.IsBusy = FormContact.IsBusy = false;
            Assert.True(HelperWs_P2PClient.IsP2PBusy());
        }

        [Fact]
        public void ConFailed_WhileRemoteSharing_ShowsTipAndMessageInWindow()
        {
            HelperWs_P2PClient.CurrentWorking = P2PWorking.RemoteSharing;
            Process("{\"Type\":\"P2PConFailed\"}");
            var noData = Find(FormLogin.activeFormRemoteSharing, "lblNoData");
            Assert.Equal(Language.GetString("RemoteShare_ConFailed"), noData.Text);
            Assert.True(noData.Visible);
            Assert.True(TipShown("RemoteShare_ConFailed"));
            Assert.True(FormWaiting.isHide);
        }

        [Theory]
        [InlineData(P2PWorking.ContactSend, "Contact_NotOnline")]
        [InlineData(P2PWorking.None, "RemoteShare_ConFailed")]
        public void ConFailed_OtherwiseShowsTipOnly(P2PWorking working, string key)
        {
            HelperWs_P2PClient.CurrentWorking = working;
            Process("{\"Type\":\"P2PConFailed\"}");
            // ContactSend shows the Contact_NotOnline tip, no work falls back to
            // RemoteShare_ConFailed, and the sharing window's message stays hidden in both.
            Assert.True(TipShown(key));
            Assert.False(Find(FormLogin.activeFormRemoteSharing, "lblNoData").Visible);
            Assert.True(FormWaiting.isHide);
        }

        /// <summary>
        /// Shaped like the P2P server's match reply as alice sees it: ClientID1 is her own
        /// connection and ClientID2 bob's.
        /// </summary>
        private const string Matched = "{\"Type\":\"GetShareHost6Client\",\"Msg\":{\"ulocal\":\"alice\",\"uremote\":\"bob\"," +
            "\"ClientID1\":\"a1\",\"ClientID2\":\"b2\",\"uname\":\"Bob\",\"source\":\"127.0.0.1\"}}";

        [Fact]
        public void Matched_WhileRemoteSharing_ShowsHostAndHidesMessage()
        {
            HelperWs_P2PClient.CurrentWorking = P2PWorking.RemoteSharing;
            // Shows a message first so the test can see the match hide it again.
            FormLogin.activeFormRemoteSharing.CheckNoDataShow("old");
            Process(Matched);
            // Session joins the two connection ids with a bar, giving a1|b2, and the label shows
            // nickname then address in brackets.
            Assert.Equal(new[] { "alice", "bob", "a1", "b2", "Bob", "127.0.0.1", "a1|b2" },
                new[] { HelperWs_P2PClient.Id_user1, HelperWs_P2PClient.Id_user2, HelperWs_P2PClient.ClientID1,
                    HelperWs_P2PClient.ClientID2, HelperWs_P2PClient.RemoteNickName, HelperWs_P2PClient.IPS, HelperWs_P2PClient.Session });
            Assert.Equal("Bob (127.0.0.1)", Find(FormLogin.activeFormRemoteSharing, "lblHost").Text);
            Assert.False(Find(FormLogin.activeFormRemoteSharing, "lblNoData").Visible);
            Assert.True(FormWaiting.isHide);
        }

        [Fact]
        public void Matched_WhileContactSend_ShowsPeerInContactWindow()
        {
            HelperWs_P2PClient.CurrentWorking = P2PWorking.ContactSend;
            Process(Matched);
            Assert.Equal("Bob (127.0.0.1)", Find(FormLogin.activeFormContact, "lblPeer").Text);
            Assert.Equal("", Find(FormLogin.activeFormRemoteSharing, "lblHost").Text);
            Assert.True(FormWaiting.isHide);
        }

        [Fact]
        public void Matched_WithNoWork_OnlyStoresThePeer()
        {
            Process(Matched.Replace("Bob", "Carol"));
            Assert.Equal("Carol", HelperWs_P2PClient.RemoteNickName);
            Assert.Equal("", Find(FormLogin.activeFormContact, "lblPeer").Text);
            // With no current work the peer is still stored, but no window changes and the waiting
            // flag keeps its false from the constructor.
            Assert.False(FormWaiting.isHide);
        }
    }
}
