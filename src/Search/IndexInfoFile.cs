/*
 * Finds an info file in ENV.appRoot whose text is a file path, and returns that file's folder when
 * the path exists, or an empty string otherwise.
 */
using System.IO;
using Wormhole.Util;

namespace Wormhole.Search
{
    public class IndexInfoFile
    {
        public bool IsValid = false;
        public string InfoFilePath = "";

        public IndexInfoFile()
        {
            InfoFilePath = Path.Combine(ENV.appRoot, "WormholeIndexEngine.info");
            // IsValid is set only here, and GetIndexRootDir checks the file again on each call.
            IsValid = File.Exists(InfoFilePath);
        }

        public string GetIndexRootDir()
        {
            if (File.Exists(InfoFilePath))
            {
                string p = UtilString.ReadTxt(InfoFilePath).Trim();
                if (File.Exists(p))
                {
                    return Path.GetDirectoryName(p);
                }
            }
            return "";
        }
    }
}
