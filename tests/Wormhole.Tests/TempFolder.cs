using System;
using System.IO;
using Wormhole.Util;
using Xunit;

// The tests share the program's static state (ENV, the P2P fields, the windows), so they run one
// at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Wormhole.Tests
{
    /// <summary>
    /// Points ENV.appRoot and ENV.datRoot at a new temporary folder for one test.
    /// </summary>
    public class TempFolder : IDisposable
    {
        protected readonly string dir = Directory.CreateDirectory(
            Path.Combine(Path.GetTempPath(), "wormhole-test-" + Guid.NewGuid().ToString("N"))).FullName;

        public TempFolder()
        {
            ENV.appRoot = dir;
            ENV.datRoot = dir;
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }
    }
}
