/*
 * Runs HttpHelper against loopback servers to check that it sends requests through a set proxy,
 * retries after error statuses, reads compressed replies and downloads and uploads repeatedly.
 */
using System.Collections.Specialized;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Cobweb.GeneralInstaller.Assistant;
using Xunit;

namespace Cobweb.GeneralInstaller.Tests
{
    public class HttpHelperTests
    {
        [Fact]
        public void GetGoesThroughTheProxyThatIsSet()
        {
            // Port 0 lets the system pick a free port; the test reads it back from LocalEndpoint.
            TcpListener proxy = new TcpListener(IPAddress.Loopback, 0);
            proxy.Start();
            string requestLine = null;
            Thread thread = new Thread(delegate ()
            {
                using (TcpClient client = proxy.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                    requestLine = reader.ReadLine();
                    // All headers are read up to the blank line before answering, so the reply
                    // never comes before the request has been fully sent.
                    while (reader.ReadLine() != "")
                    {
                    }
                    // Content-Length 7 is the byte length of "proxied".
                    byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 7\r\nConnection: close\r\n\r\nproxied");
                    stream.Write(answer, 0, answer.Length);
                }
            });
            thread.IsBackground = true;
            thread.Start();

            HttpHelper helper = new HttpHelper(null);
            helper.SetProxy("127.0.0.1", ((IPEndPoint)proxy.LocalEndpoint).Port, null, null);
            // The .invalid host cannot be resolved, so a reply can only come through the proxy.
            Assert.Equal("proxied", helper.Get("http://cobweb.invalid/page"));
            // A request line that carries the absolute URL is the form a client sends to a proxy.
            Assert.StartsWith("GET http://cobweb.invalid/page ", requestLine);
            proxy.Stop();
        }

        [Fact]
        public void GetTriesAgainAfterAnErrorStatus()
        {
            int requests = 0;
            using (TestServer server = new TestServer(delegate (HttpListenerContext context)
            {
                requests++;
                // Odd requests get 500 and even ones 200. Default helper: 500 then 200, giving
                // "second" with 2 requests. With one try: request 3 gives 500 and null, request 4
                // on Post gives "second" and request 5 gives null.
                if (requests % 2 == 1)
                    TestServer.Reply(context, 500, Encoding.UTF8.GetBytes("first"));
                else
                    TestServer.Reply(context, 200, Encoding.UTF8.GetBytes("second"));
            }))
            {
                HttpHelper helper = new HttpHelper(null);
                Assert.Equal("second", helper.Get(server.Url));
                Assert.Equal(2, requests);

                helper.SetTryTimes(1);
                Assert.Null(helper.Get(server.Url));
                Assert.Equal(3, requests);
                Assert.Equal("second", helper.Post(server.Url, "a=1"));
                Assert.Null(helper.Post(server.Url, "a=1"));
            }
        }

        [Fact]
        public void GetAsksOnlyForTheCompressionItDecodes()
        {
            using (TestServer server = new TestServer(delegate (HttpListenerContext context)
            {
                string accept = context.Request.Headers["Accept-Encoding"] ?? "";
                MemoryStream body = new MemoryStream();
                Stream writer = body;
                // The server compresses only with an encoding the client listed, so the helper
                // must decode whatever it asks for, with IsGzip off and on.
                if (accept.Contains("deflate"))
                {
                    context.Response.AddHeader("Content-Encoding", "deflate");
                    writer = new DeflateStream(body, CompressionMode.Compress);
                }
                else if (accept.Contains("gzip"))
                {
                    context.Response.AddHeader("Content-Encoding", "gzip");
                    writer = new GZipStream(body, CompressionMode.Compress);
                }
                // 10 is the byte length of "plain text".
                writer.Write(Encoding.UTF8.GetBytes("plain text"), 0, 10);
                // Closing the compressor writes its remaining data into body before ToArray reads
                // it.
                writer.Close();
                TestServer.Reply(context, 200, body.ToArray());
            }))
            {
                HttpHelper helper = new HttpHelper(null);
                Assert.Equal("plain text", helper.Get(server.Url));
                helper.IsGzip = true;
                Assert.Equal("plain text", helper.Get(server.Url));
            }
        }

        [Fact]
        public void PostDownloadReplacesTheFileAndUploadsReleaseTheirConnections()
        {
            using (TestServer server = new TestServer(delegate (HttpListenerContext context)
            {
                TestServer.Reply(context, 200, Encoding.UTF8.GetBytes("package"));
            }))
            {
                HttpHelper helper = new HttpHelper(null);
                string fileName = Path.Combine(ZipHelperTests.NewFolder(), "demo.zip");
                Assert.True(helper.Download(server.Url, "a=1", "", fileName));
                // A second download to the same file must replace it, so the content is "package"
                // and not the reply twice.
                Assert.True(helper.Download(server.Url, "a=1", "", fileName));
                Assert.Equal("package", File.ReadAllText(fileName));

                NameValueCollection form = new NameValueCollection();
                form.Add("a", "1");
                string responseUrl;
                // Three uploads to the same server in a row must each return the reply, which the
                // test name links to each upload releasing its connection.
                for (int i = 0; i < 3; i++)
                    Assert.Equal("package", helper.Upload(server.Url, null, "file", null, form, out responseUrl));
            }
        }
    }
}
