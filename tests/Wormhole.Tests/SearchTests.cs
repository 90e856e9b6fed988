/*
 * Tests that IndexConfig writes and reads its settings file in dir, maps speed levels to speeds,
 * and that IndexInfoFile finds the engine's folder.
 */
using System.IO;
using Wormhole.Search;
using Wormhole.Util;
using Xunit;

namespace Wormhole.Tests
{
    public class SearchTests : TempFolder
    {
        [Fact]
        public void IndexConfig_SavedAndReadBack()
        {
            var saved = new IndexConfig { Enabled = true, iFreq = 3, Drives = "C:|D:", iSpeed = "1", IsFirstRun = true, IsHotKey = false };
            saved.Save();
            var read = new IndexConfig();
            // The saved level "1" reads back as speed 300.
            Assert.Equal(new object[] { true, 3, "C:|D:", "1", 300, true, false },
                new object[] { read.Enabled, read.iFreq, read.Drives, read.iSpeed, read.speed, read.IsFirstRun, read.IsHotKey });
        }

        [Theory]
        [InlineData("0", 99999999)]
        [InlineData("2", 100)]
        [InlineData("7", 30)]
        public void IndexConfig_SpeedLevelGivesSpeed(string level, int speed)
        {
            // The level sits on the fourth of five lines; for example "2" gives 100 and "7" gives
            // 30.
            UtilString.WriteTxt("0\n1\n\n" + level + "\n0", Path.Combine(dir, "WormholeIndexSetting.config"));
            Assert.Equal(speed, new IndexConfig().speed);
        }

        [Fact]
        public void IndexConfig_ShortFileKeepsDefaults()
        {
            // Only four lines, so every setting keeps its default, even the values the file does
            // give.
            UtilString.WriteTxt("1\n5\nC:\n1", Path.Combine(dir, "WormholeIndexSetting.config"));
            var read = new IndexConfig();
            Assert.Equal(new object[] { false, 1, "", "0", 50, true },
                new object[] { read.Enabled, read.iFreq, read.Drives, read.iSpeed, read.speed, read.IsHotKey });
        }

        [Fact]
        public void IndexInfoFile_GivesFolderOfTheNamedFile()
        {
            var engine = Path.Combine(dir, "engine", "index.exe");
            Directory.CreateDirectory(Path.GetDirectoryName(engine));
            var info = Path.Combine(dir, "WormholeIndexEngine.info");
            // The info file names the engine exe with a trailing line break; until that file
            // exists the root is "", then it is the exe's folder.
            UtilString.WriteTxt(engine + "\r\n", info);
            Assert.Equal("", new IndexInfoFile().GetIndexRootDir());
            File.WriteAllText(engine, "");
            Assert.Equal(Path.GetDirectoryName(engine), new IndexInfoFile().GetIndexRootDir());
        }
    }
}
