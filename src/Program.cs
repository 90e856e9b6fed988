using System;
using System.Windows.Forms;
using Wormhole.Contact;
using Wormhole.Sharing;

namespace Wormhole
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            FormLogin.acriveFormRemoteSharing = new FormRemoteSharing();
            FormLogin.acriveFormContact = new FormContact();
            FormLogin.acriveFormContact.Show();
            Application.Run(FormLogin.acriveFormRemoteSharing);
        }
    }
}
