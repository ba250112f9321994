/*
 * Serves HTTP on a free loopback port for tests: a background thread takes each request, passes it
 * to the handler and then closes the response. Dispose closes the listener, which makes the
 * waiting GetContext throw and ends the thread.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Cobweb.GeneralInstaller.Tests
{
    /// <summary>
    /// An HttpListener on 127.0.0.1 that answers each request with the given handler.
    /// </summary>
    public class TestServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();

        public string Url { private set; get; }

        public TestServer(Action<HttpListenerContext> handle)
        {
            Url = "http://127.0.0.1:" + FreePort() + "/";
            _listener.Prefixes.Add(Url);
            _listener.Start();
            Thread thread = new Thread(delegate ()
            {
                while (_listener.IsListening)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = _listener.GetContext();
                    }
                    catch (Exception)
                    {
                        // GetContext throws once Dispose closes the listener; returning here ends
                        // the serving thread.
                        return;
                    }
                    handle(context);
                    // The response is closed after the handler, so handlers only set status and
                    // write the body.
                    context.Response.Close();
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        public static void Reply(HttpListenerContext context, int status, byte[] body)
        {
            context.Response.StatusCode = status;
            // The length is set before the first write because the headers go out with the body.
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
        }

        public static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            // Stopping the probe frees the port for the caller to bind.
            probe.Stop();
            return port;
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
