/*
 * Runs IxritraWebServiceCredentialsTester against a loopback HTTP server that imitates the
 * TestCredentials SOAP method, checking which CredentialsState the tester reports for each kind of
 * answer. LoopbackService takes a free port and serves requests on a background thread. Its Status
 * field is changed between calls to steer the answers. CreateTester points a
 * SoapHttpClientProtocol proxy at that server and hands it to the tester. One tester is reused
 * across all calls, including a final call after the server is disposed.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Protocols;
using Ixritra.PM.Windows.Forms;
using Xunit;

namespace Ixritra.Tests
{
    public class CredentialsTesterTests
    {
        [Fact]
        public void MapsTheAnswersOfTheService()
        {
            IxritraWebServiceCredentialsTester tester;
            using (LoopbackService server = new LoopbackService())
            {
                tester = server.CreateTester();
                tester.Credentials = new NetworkCredential("good", "secret");
                // With Status 0 and the right password, the server answers the user name "good",
                // which maps to ValidCredentials.
                Assert.Equal(CredentialsState.ValidCredentials, tester.TestCredentials());
                tester.Credentials = new NetworkCredential("good", "wrong");
                // The Basic header no longer matches, so the server answers 401 and the tester
                // reports ServiceInvalid.
                Assert.Equal(CredentialsState.ServiceInvalid, tester.TestCredentials());
                server.Status = 407;
                // A Status other than 0 or 200 is sent back as the HTTP code, so 407 reaches the
                // tester as a proxy authentication failure.
                Assert.Equal(CredentialsState.ProxyInvalid, tester.TestCredentials());
                server.Status = 200;
                tester.InvalidWhenAnonymous = true;
                // Status 200 makes the server answer an empty user name whatever credentials were
                // sent. With InvalidWhenAnonymous set, that anonymous answer counts as
                // ServiceInvalid.
                Assert.Equal(CredentialsState.ServiceInvalid, tester.TestCredentials());
            }
            // The listener is closed after Dispose, so nothing answers on the port and the tester
            // reports Unknown.
            Assert.Equal(CredentialsState.Unknown, tester.TestCredentials());
        }
    }

    /// <summary>
    /// The TestCredentials web method as the service proxies call it.
    /// </summary>
    [WebServiceBinding(Name = "DWebServiceSoap", Namespace = "http://dorveren.com/WebServices/")]
    public class TestCredentialsService : SoapHttpClientProtocol
    {
        /// <summary>
        /// The action and namespaces match the envelope that LoopbackService writes, so Invoke can
        /// read TestCredentialsResult from the answer.
        /// </summary>
        [SoapDocumentMethod("http://dorveren.com/WebServices/TestCredentials", RequestNamespace = "http://dorveren.com/WebServices/", ResponseNamespace = "http://dorveren.com/WebServices/")]
        public string TestCredentials()
        {
            return (string)Invoke("TestCredentials", new object[0])[0];
        }
    }

    /// <summary>
    /// A loopback HTTP server answering TestCredentials: with Status 0 it checks Basic
    /// authentication of the user good/secret and answers the user name (401 otherwise); with
    /// 200 it answers an empty name, as an anonymous server does; any other Status is answered as is.
    /// </summary>
    public class LoopbackService : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        public readonly string Url;
        /// <summary>
        /// Written by the test thread and read by the serving thread.
        /// </summary>
        public volatile int Status;

        public LoopbackService()
        {
            // Binding to port 0 lets the system pick a free port. The probe is stopped so that
            // HttpListener can take that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port + "/DWebService.asmx";
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            _listener.Start();
            // A background thread does not keep the process alive while it waits in GetContext.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public IxritraWebServiceCredentialsTester CreateTester()
        {
            TestCredentialsService service = new TestCredentialsService();
            service.Url = Url;
            return new IxritraWebServiceCredentialsTester(service, service.TestCredentials, "Tests");
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                // GetContext throws once Dispose has closed the listener, which ends the loop.
                try { context = _listener.GetContext(); }
                catch (Exception) { return; }
                new StreamReader(context.Request.InputStream).ReadToEnd();
                string user = null;
                string authorization = context.Request.Headers["Authorization"];
                // User selection: Status 200 always yields an empty name. Status 0 yields "good"
                // only for the exact Basic header of good:secret. Any other case leaves null.
                if (Status == 200)
                    user = string.Empty;
                else if (Status == 0 && authorization == "Basic " + System.Convert.ToBase64String(Encoding.ASCII.GetBytes("good:secret")))
                    user = "good";
                HttpListenerResponse response = context.Response;
                // For example, Status 0 with a wrong header gives null and so 401, while Status
                // 407 gives 407.
                response.StatusCode = (user != null) ? 200 : (Status != 0 ? Status : 401);
                // The Basic challenge makes the client send its NetworkCredential in a second
                // request.
                if (response.StatusCode == 401)
                    response.AddHeader("WWW-Authenticate", "Basic realm=\"dw\"");
                // Failures get an empty body. Successes wrap the user name in the SOAP response
                // the proxy expects.
                byte[] body = Encoding.UTF8.GetBytes(user == null ? string.Empty :
                    "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                    + "<TestCredentialsResponse xmlns=\"http://dorveren.com/WebServices/\"><TestCredentialsResult>" + user
                    + "</TestCredentialsResult></TestCredentialsResponse></soap:Body></soap:Envelope>");
                response.ContentType = "text/xml; charset=utf-8";
                response.ContentLength64 = body.Length;
                response.OutputStream.Write(body, 0, body.Length);
                response.Close();
            }
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
