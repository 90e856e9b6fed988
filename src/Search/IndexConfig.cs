/*
 * Loads indexing settings from a newline-separated text file under ENV.datRoot in the constructor,
 * and Save writes them back in the same line order. The field defaults stay in place whenever the
 * file is missing or has fewer than five lines.
 */
using System;
using System.IO;
using Wormhole.Util;

namespace Wormhole.Search
{
    public class IndexConfig
    {
        string configFileName = "WormholeIndexSetting.config";
        public bool Enabled = false;
        public bool IsFirstRun = false;
        public bool IsHotKey = true;
        public int iFreq = 1;
        public string Drives = "";
        public string config = "";
        public int speed = 50;
        public string iSpeed = "0";
        public IndexConfig()
        {
            string configFilePath = Path.Combine(ENV.datRoot, configFileName);
            if (File.Exists(configFilePath))
            {
                config = UtilString.ReadTxt(configFilePath);
                string[] values = config.Split('\n');
                // Five lines are required, and a sixth line holding the hot-key flag is optional.
                if (values.Length >= 5)
                {
                    Enabled = (values[0] == "1");
                    // Convert throws on a non-numeric line, so a malformed file stops
                    // construction.
                    iFreq = Convert.ToInt16(values[1]);
                    Drives = values[2];
                    iSpeed = values[3];
                    // The raw code is kept in iSpeed for Save, while speed holds the mapped value:
                    // "1" gives 300, and any unlisted code gives 30.
                    switch (values[3])
                    {
                        case "0":
                            speed = 99999999;
                            break;
                        case "1":
                            speed = 300;
                            break;
                        case "2":
                            speed = 100;
                            break;
                        default:
                            speed = 30;
                            break;
                    }
                    IsFirstRun = (Convert.ToInt32(values[4]) == 1);
                    // The hot key stays on when the sixth line is absent or empty, so a five-line
                    // file keeps the default of true.
                    IsHotKey = values.Length < 6 || values[5] == "" || Convert.ToInt32(values[5]) == 1;
                }
            }
        }
        public void Save()
        {
            string path = Path.Combine(ENV.datRoot, configFileName);
            string str = "";
            str += Enabled ? "1" : "0";
            str += "\n";
            str += iFreq.ToString() + "\n";
            str += Drives + "\n";
            str += iSpeed + "\n";
            str += IsFirstRun ? "1\n" : "0\n";
            str += IsHotKey ? "1" : "0\n";
            UtilString.WriteTxt(str, path);
        }
    }
}
