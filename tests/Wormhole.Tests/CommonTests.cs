/*
 * Unit tests for HttpParameter's query and JSON output, NewWebClient's timeout and
 * FileTransInfo.Reset.
 */
using System;
using System.Net;
using System.Net.Sockets;
using Wormhole.Transfer;
using Xunit;

namespace Wormhole.Tests
{
    public class CommonTests
    {
        [Fact]
        public void HttpParameter_FirstValueWins_NullGivesEmpty()
        {
            var p = new HttpParameter();
            p.Add("uid", "alice");
            // The second uid is dropped, and the null uname comes out as an empty value in both
            // the query and the JSON form.
            p.Add("uid", "bob");
            p.Add("uname", null);
            Assert.Equal("uid=alice&uname=", p.GetUri());
            Assert.Equal("{\"uid\":\"alice\",\"uname\":\"\"}", p.GetJson());
            Assert.Equal("", new HttpParameter().GetUri());
            var encoded = new HttpParameter();
            encoded.Add("uname", "Bob & Co=1 é");
            // Spaces become %20 rather than +, and & and = are escaped so they can't split the
            // pair.
            Assert.Equal("uname=Bob%20%26%20Co%3D1%20%C3%A9", encoded.GetUri());
        }

        [Fact]
        public void NewWebClient_GivesUpAfterItsTimeout()
        {
            // Port 0 picks a free port; the listener never accepts or answers, so the request
            // connects and then waits until NewWebClient's 500 ms timeout ends it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                var port = ((IPEndPoint)listener.LocalEndpoint).Port;
                var started = DateTime.Now;
                var e = Assert.Throws<WebException>(() =>
                    new NewWebClient(500).DownloadString("http://127.0.0.1:" + port + "/"));
                Assert.Equal(WebExceptionStatus.Timeout, e.Status);
                Assert.True(DateTime.Now - started < TimeSpan.FromSeconds(30));
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void FileTransInfo_ResetKeepsTargets()
        {
            var info = new FileTransInfo { session = "s", uuid = "u", fromUser = "bob", info = "i", iBusy = 1,
                log_txt = "t", log_progress = 50, log_isFinished = true, log_isCanceled = true, RemotePathRoot = "/r" };
            info.TransTargetList.Add("a.txt");
            // Reset is expected to clear the per-transfer fields to empty, zero and false while
            // leaving RemotePathRoot and TransTargetList as they were.
            info.Reset();
            Assert.Equal(new object[] { "", "", "", "", 0, "", 0, false, false },
                new object[] { info.session, info.uuid, info.fromUser, info.info, info.iBusy,
                    info.log_txt, info.log_progress, info.log_isFinished, info.log_isCanceled });
            Assert.Equal("/r", info.RemotePathRoot);
            Assert.Equal(new object[] { "a.txt" }, info.TransTargetList.ToArray());
        }
    }
}
