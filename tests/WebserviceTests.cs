/*
 * Starts an HttpListener on a free loopback port for each test and answers every request with its
 * method, content type, whether the user agent contains Mozilla, and body, joined by bars. The
 * tests compare what Webservice.GetResponse and PostResponse return with that echo. Port 1 on
 * loopback has no listener, so requests there are expected to throw WebException.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace FootScanner.Tests
{
    /// <summary>
    /// Webservice against a listener on 127.0.0.1 that echoes what it was sent.
    /// </summary>
    public class WebserviceTests : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        readonly string url;

        public WebserviceTests()
        {
            // Port 0 makes the system choose a free port, which is read and released for the
            // HttpListener.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/api/";
            probe.Stop();
            listener.Prefixes.Add(url);
            listener.Start();
            Task.Run(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    // GetContext throws once Dispose closes the listener, which ends the loop and
                    // the task.
                    try { context = listener.GetContext(); } catch (Exception) { return; }
                    string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                    byte[] answer = Encoding.UTF8.GetBytes(context.Request.HttpMethod + "|" + context.Request.ContentType + "|" + context.Request.UserAgent.Contains("Mozilla") + "|" + body);
                    context.Response.OutputStream.Write(answer, 0, answer.Length);
                    context.Response.Close();
                }
            });
        }

        public void Dispose()
        {
            listener.Close();
        }

        [Fact]
        public void GetResponse_ReturnsTheBody_AndThrowsOnFailure()
        {
            // A GET with no content type and no body echoes as "GET||True|".
            Assert.Equal("GET||True|", Webservice.GetResponse(url + "scans"));
            Assert.Throws<WebException>(() => Webservice.GetResponse("http://127.0.0.1:1/api/scans"));
        }

        [Fact]
        public void PostResponse_SendsJson_AndThrowsOnFailure()
        {
            // The ö checks that the body round-trips as UTF-8 in both directions.
            Assert.Equal("POST|application/json|True|{\"name\":\"Asha ö\"}", Webservice.PostResponse(url + "scans", "{\"name\":\"Asha ö\"}"));
            Assert.Throws<WebException>(() => Webservice.PostResponse("http://127.0.0.1:1/api/scans", "{}"));
        }
    }
}
