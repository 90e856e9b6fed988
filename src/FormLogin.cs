using Wormhole.Contact;
using Wormhole.Sharing;

namespace Wormhole
{
    /// <summary>
    /// Holds the program's open windows; the sign-in window itself is not part of this source.
    /// </summary>
    class FormLogin
    {
        public static FormRemoteSharing activeFormRemoteSharing;
        public static FormContact activeFormContact;
    }
}
