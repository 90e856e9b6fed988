/*
 * Gets the folder for received files from the cached setting. If that folder is gone, it falls
 * back to a subfolder of the OS Downloads folder and saves that path so later calls reuse it.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Wormhole.Sqlite;
using Wormhole.Util;

namespace Wormhole.Setting
{
    class HelperSettings
    {
        public static string GetReceiveSaveFolder()
        {
            string path = HelperCache.Instance.configLoad( "txtReceiveSaveAt" );
            // This branch also runs when no value was stored, since Directory.Exists is false for
            // an empty or null path.
            if ( ! System.IO.Directory.Exists(path) )
            {
                // The default is a "Lorvelia" subfolder of the Downloads folder.
                path = HelperSettings.GetDefaultDownloadFolder() + "\\Lorvelia";
                UtilShell.createDir(path);
                HelperCache.Instance.configSave("txtReceiveSaveAt", path);
            }
            return path;
        }
        public static string GetDefaultDownloadFolder()
        {
            string downloadFolder;
            // Try to retrieve the default download folder as configured in the OS
            SHGetKnownFolderPath(KnownFolder.Downloads, 0, IntPtr.Zero, out downloadFolder);
            return downloadFolder;
        }

        public static class KnownFolder
        {
            /// <summary>
            /// The KNOWNFOLDERID GUID for the user's Downloads folder.
            /// </summary>
            public static readonly Guid Downloads = new Guid("374DE290-123F-4565-9164-39C4925E467B");
        }

        /// <summary>
        /// This shell API returns a known folder's path, with the Guid marshalled by reference and
        /// the string returned as Unicode.
        /// </summary>
        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        static extern int SHGetKnownFolderPath([MarshalAs(UnmanagedType.LPStruct)] Guid rfid,
            uint dwFlags, IntPtr hToken, out string pszPath);
    }
}
