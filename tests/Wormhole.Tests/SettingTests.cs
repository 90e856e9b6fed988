/*
 * Checks where HelperSettings puts received files, with the ENV roots pointed at a fresh temporary
 * folder by TempFolder.
 */
using System;
using System.IO;
using Wormhole.Setting;
using Wormhole.Sqlite;
using Xunit;

namespace Wormhole.Tests
{
    public class SettingTests : TempFolder
    {
        [Fact]
        public void GetReceiveSaveFolder_KeepsAStoredExistingFolder()
        {
            HelperCache.Instance.configSave("txtReceiveSaveAt", dir);
            Assert.Equal(dir, HelperSettings.GetReceiveSaveFolder());
        }

        [Fact]
        public void GetReceiveSaveFolder_MakesAndStoresTheDefaultUnderDownloads()
        {
            var downloads = Path.Combine(dir, "Downloads");
            // This is set so the default download folder lands inside the temporary folder. The
            // stored path below names a folder that does not exist.
            Environment.SetEnvironmentVariable("XDG_DOWNLOAD_DIR", downloads);
            HelperCache.Instance.configSave("txtReceiveSaveAt", Path.Combine(dir, "deleted"));

            var path = HelperSettings.GetReceiveSaveFolder();

            // The expected path is joined with a backslash whatever the platform.
            Assert.Equal(downloads + "\\Lorvelia", path);
            Assert.True(Directory.Exists(Path.Combine(downloads, "Lorvelia")));
            Assert.Equal(path, HelperCache.Instance.configLoad("txtReceiveSaveAt"));
        }
    }
}
