/*
 * Runs the P2P server as a separate process on port 18181 and drives the remote-sharing and
 * contact windows against it from the test thread. The constructor waits for the server's first
 * output line, then installs a Windows Forms synchronization context before creating both windows.
 * Connect and Click pump messages so that continuations posted to that context can run. Dispose
 * closes every open window and kills the server if it is still running.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.WebSockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Wormhole.Common;
using Wormhole.Contact;
using Wormhole.Lang;
using Wormhole.Sharing;
using Wormhole.WsMsgProcess;
using Xunit;

namespace Wormhole.Tests
{
    /// <summary>
    /// The windows' requests through HelperWs to the P2P stand-in in stubs/P2PServer, at the
    /// WsServer address of this project's App.config; the UI thread is the test's own.
    /// </summary>
    public class ServerTests : IDisposable
    {
        private readonly Process server;

        public ServerTests()
        {
            // The first P2PServer.dll found anywhere under the bin folder five levels up is used,
            // and First throws when none has been built.
            var bin = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "stubs", "P2PServer", "bin");
            var dll = Directory.GetFiles(bin, "P2PServer.dll", SearchOption.AllDirectories).First();
            server = Process.Start(new ProcessStartInfo("dotnet", "\"" + dll + "\" 18181") { UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks until the server prints its first line, so no test connects before the port
            // is open.
            server.StandardOutput.ReadLine(); // it says so once it listens

            // This is set before the windows exist so their awaits resume on this thread, which
            // runs them only while messages are pumped.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            FormLogin.activeFormRemoteSharing = new FormRemoteSharing();
            FormLogin.activeFormContact = new FormContact();
            FormLogin.activeFormRemoteSharing.Show();
            FormLogin.activeFormContact.Show();
        }

        public void Dispose()
        {
            foreach (var form in Application.OpenForms.Cast<Form>().ToList()) form.Close();
            if (!server.HasExited) server.Kill();
        }

        private static void Connect(string account, string nickname)
        {
            var connecting = HelperWs.Connect(account, nickname);
            // The loop ends without failing after 20 s, so a connection that never completes shows
            // up in the assertions instead.
            var until = DateTime.Now.AddSeconds(20);
            while (!connecting.IsCompleted && DateTime.Now < until) Application.DoEvents();
        }

        /// <summary>
        /// Clicks the button, which waits in a modal dialog for the server's answer; should none
        /// come, the dialog is let go after 20 s and the test fails on what the window shows.
        /// </summary>
        private static void Click(Form form, string textBox, string text, string button)
        {
            P2PClientTests.Find(form, textBox).Text = text;
            // The timer fires on a pool thread while PerformClick is still blocked. Disposing the
            // timer once the click returns stops a later firing.
            using (new System.Threading.Timer(_ => FormWaiting.isHide = true, null, 20000, Timeout.Infinite))
            {
                ((Button)P2PClientTests.Find(form, button)).PerformClick();
            }
        }

        [Fact]
        public void Browse_ForAConnectedHost_ShowsIt()
        {
            using (var bob = new ClientWebSocket())
            {
                // Task.Run keeps ConnectAsync's continuation off the Windows Forms context, which
                // Wait would otherwise block. The query gives the account and nickname that the
                // label later shows.
                Task.Run(() => bob.ConnectAsync(new Uri("ws://localhost:18181/?uid=bob&uname=Bob"), CancellationToken.None)).Wait();
                Connect("alice", "Alice");
                Click(FormLogin.activeFormRemoteSharing, "txtRemoteAccount", "bob", "btnBrowse");
            }
            Assert.Equal("Bob (127.0.0.1)", P2PClientTests.Find(FormLogin.activeFormRemoteSharing, "lblHost").Text);
            Assert.False(FormRemoteSharing.IsBusy);
        }

        [Fact]
        public void Browse_ForNoConnectedHost_ShowsConnectionFailed()
        {
            Connect("alice", "Alice");
            Click(FormLogin.activeFormRemoteSharing, "txtRemoteAccount", "", "btnBrowse");
            var noData = P2PClientTests.Find(FormLogin.activeFormRemoteSharing, "lblNoData");
            Assert.True(noData.Visible);
            Assert.Equal(Language.GetString("RemoteShare_ConFailed"), noData.Text);
            Assert.True(P2PClientTests.TipShown("RemoteShare_ConFailed"));
        }

        [Fact]
        public void SendFile_ToAContactNotOnline_SaysSo()
        {
            Connect("alice", "Alice");
            Click(FormLogin.activeFormContact, "txtContact", "carol", "btnSendFile");
            Assert.True(P2PClientTests.TipShown("Contact_NotOnline"));
            Assert.False(FormContact.IsBusy);
        }

        [Fact]
        public void WithoutServer_SaysSoAndDoesNotWait()
        {
            // WaitForExit makes sure the port is closed before Connect tries it.
            server.Kill();
            server.WaitForExit();
            Connect("alice", "Alice");
            Assert.True(P2PClientTests.TipShown("Login_CantConServer"));
            var started = DateTime.Now;
            Click(FormLogin.activeFormRemoteSharing, "txtRemoteAccount", "bob", "btnBrowse");
            // Ten seconds is well below the 20 s timer in Click, so passing means the window did
            // not sit waiting for an answer.
            Assert.True(DateTime.Now - started < TimeSpan.FromSeconds(10));
        }
    }
}
