/*
 * Small helpers: a null-to-default conversion and reading and writing whole text files in UTF-8.
 */
using System.IO;
using System.Text;

namespace Wormhole.Util
{
    public class UtilString
    {
        /// <summary>
        /// Null gives the default; anything else gives its text.
        /// </summary>
        public static string NullFilter(object v, string def)
        {
            return v == null ? def : v.ToString();
        }

        public static string ReadTxt(string path)
        {
            return File.ReadAllText(path, Encoding.UTF8);
        }

        public static void WriteTxt(string text, string path)
        {
            // Overwrites any existing file; Encoding.UTF8 writes a byte order mark, which ReadTxt
            // skips.
            File.WriteAllText(path, text, Encoding.UTF8);
        }
    }
}
