using System;
using System.IO;

namespace Wormhole.Util
{
    public class ENV
    {
        /// <summary>
        /// The folder of the program's exe.
        /// </summary>
        public static string appRoot = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// The program's data folder under the user's application data, made when missing.
        /// </summary>
        public static string datRoot = Directory.CreateDirectory(Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Wormhole")).FullName;
    }
}
