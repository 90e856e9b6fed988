using System.IO;

namespace Wormhole.Util
{
    public class UtilShell
    {
        /// <summary>
        /// Makes the folder and any missing parents; an existing folder is left as it is.
        /// </summary>
        public static void createDir(string path)
        {
            Directory.CreateDirectory(path);
        }
    }
}
