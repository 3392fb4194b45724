/*
 * Checks that HttpGetInfo sends a GET carrying the query to a local HttpListener and returns the
 * response body as a string. The server echoes the path and the id query value, so "/info 用户42"
 * shows that both reached it and that non-ASCII UTF-8 text comes back intact.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace melbeVo.Tests
{
    public class HttpTests
    {
        [Fact]
        public void HttpGetInfoReturnsTheBodyMadeFromTheQuery()
        {
            // Binding port 0 lets the OS pick a free port; the probe is stopped so HttpListener
            // can take that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Task serve = Task.Run(() =>
            {
                // Serves exactly one request on a pool thread while the test thread waits in
                // HttpGetInfo.
                HttpListenerContext context = listener.GetContext();
                byte[] body = Encoding.UTF8.GetBytes(context.Request.Url.AbsolutePath + " 用户" + context.Request.QueryString["id"]);
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            });
            try
            {
                Assert.Equal("/info 用户42", Facade.instance.HttpGetInfo("http://127.0.0.1:" + port + "/info", "id=42&n=x"));
            }
            finally
            {
                listener.Stop();
            }
        }
    }
}
