using System;
using System.Windows.Forms;
using Wormhole.Contact;
using Wormhole.Sharing;
using Wormhole.WsMsgProcess;

namespace Wormhole
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            FormLogin.activeFormRemoteSharing = new FormRemoteSharing();
            FormLogin.activeFormContact = new FormContact();
            // The account and nickname come from the command line, else the machine's user name
            // serves for both; signing in to the server is not part of this source.
            var account = args.Length > 0 ? args[0] : Environment.UserName;
            _ = HelperWs.Connect(account, args.Length > 1 ? args[1] : account);
            FormLogin.activeFormContact.Show();
            Application.Run(FormLogin.activeFormRemoteSharing);
        }
    }
}
