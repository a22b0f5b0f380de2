/*
 * Tests several library helpers: turning an exception carried in a SOAP fault back into that
 * exception, loading an image from a URL, mirroring control layouts for right-to-left, and the
 * custom message box. The SOAP tests build their faults with FaultCarrying. The UI and network
 * tests act from a timer or a second thread while the call under test blocks.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Soap;
using System.Text;
using System.Threading;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using System.Xml;
using Ixritra.PM;
using Ixritra.PM.CUXStyling;
using Ixritra.PM.Web;
using Ixritra.PM.Web.Services;
using Xunit;

namespace Ixritra.Tests
{
    /// <summary>
    /// This type is never passed to ExceptionBinder. The Serializable attribute and the
    /// SerializationInfo constructor let SoapFormatter handle it.
    /// </summary>
    [Serializable]
    public class UnregisteredException : Exception
    {
        public UnregisteredException() { }
        protected UnregisteredException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }

    public class LibraryTests
    {
        /// <summary>
        /// Serializes the exception with SoapFormatter and puts its Base64 bytes in an Object
        /// element. That element sits inside an Exception element in the
        /// WebServiceExceptionXmlElement namespace, under a detail element of a server fault. This
        /// is the layout DeserializeSoapException reads.
        /// </summary>
        static SoapException FaultCarrying(Exception inner)
        {
            MemoryStream stream = new MemoryStream();
            new SoapFormatter().Serialize(stream, inner);
            XmlDocument doc = new XmlDocument();
            XmlElement detail = doc.CreateElement("detail");
            XmlElement ex = doc.CreateElement("ex", WebServiceExceptionXmlElement.Exception, WebServiceExceptionXmlElement.Namespace);
            XmlElement obj = doc.CreateElement("ex", WebServiceExceptionXmlElement.Object, WebServiceExceptionXmlElement.Namespace);
            obj.InnerText = System.Convert.ToBase64String(stream.ToArray());
            ex.AppendChild(obj);
            detail.AppendChild(ex);
            doc.AppendChild(detail);
            return new SoapException("fault", SoapException.ServerFaultCode, "", detail);
        }

        [Fact]
        public void SoapFaultTurnsBackIntoTheRegisteredException()
        {
            // The type is registered before deserializing. An unregistered type comes back as the
            // fault itself, as the next test shows.
            ExceptionBinder.Add(typeof(ConnectStateException));
            Exception back = ExceptionSerialization.DeserializeSoapException(FaultCarrying(new ConnectStateException("no link")));
            Assert.IsType<ConnectStateException>(back);
            Assert.Equal("no link", back.Message);
        }

        [Fact]
        public void SoapFaultWithUnregisteredTypeIsReturnedItself()
        {
            SoapException fault = FaultCarrying(new UnregisteredException());
            // With an unknown type, the same SoapException object is returned and not a wrapped
            // one.
            Assert.Same(fault, ExceptionSerialization.DeserializeSoapException(fault));
        }

        [Fact]
        public void GetImageReadsAPictureFromAUrlAndNullOnFailure()
        {
            // Port 0 yields a free loopback port, which HttpListener takes once the probe has
            // stopped.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            // The thread answers exactly one request with a 3 by 2 PNG and then ends, so the
            // second fetch, made after listener.Stop, finds nothing listening.
            Thread server = new Thread(() =>
            {
                HttpListenerContext context = listener.GetContext();
                MemoryStream png = new MemoryStream();
                new Bitmap(3, 2).Save(png, ImageFormat.Png);
                context.Response.ContentType = "image/png";
                context.Response.OutputStream.Write(png.ToArray(), 0, (int)png.Length);
                context.Response.Close();
            });
            server.Start();
            try
            {
                Image image = URL.GetImage("http://127.0.0.1:" + port + "/a.png", null);
                Assert.Equal(new Size(3, 2), image.Size);
            }
            finally
            {
                // Waiting for the thread before Stop lets the response finish. The wait is capped
                // at 5 seconds so that a failed fetch cannot hang the test.
                server.Join(5000);
                listener.Stop();
            }
            Assert.Null(URL.GetImage("http://127.0.0.1:" + port + "/gone.png", null));
        }

        [Fact]
        public void RightToLeftMirrorsChildrenAndPanelContents()
        {
            Panel outer = new Panel { Size = new Size(300, 200) };
            Panel inner = new Panel { Size = new Size(100, 50), Location = new Point(20, 10) };
            Button button = new Button { Size = new Size(30, 20), Location = new Point(5, 5) };
            inner.Controls.Add(button);
            outer.Controls.Add(inner);
            // Each child is mirrored within its parent's width while its top edge stays the same.
            // The inner panel, at 20 and 100 wide in a 300 wide panel, moves to 300 - 20 - 100 =
            // 180. The button, at 5 and 30 wide in a 100 wide panel, moves to 100 - 5 - 30 = 65.
            RightToLeftHelper.ApplyRTLRecursively(outer);
            Assert.Equal(new Point(180, 10), inner.Location);
            Assert.Equal(new Point(65, 5), button.Location);
        }

        [Fact]
        public void MessageBoxShowsItsTextAndReturnsTheButtonClicked()
        {
            string seen = null;
            int ticks = 0;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                CUXMessageBoxImp box = Application.OpenForms.Count > 0 ? Application.OpenForms[0] as CUXMessageBoxImp : null;
                if (box != null && box.Visible)
                {
                    ticks++;
                    // The text is read and Enter is sent on the second visible tick, about 100 ms
                    // after the box shows. Enter must then land on the button that yields Yes.
                    if (ticks == 2)
                    {
                        foreach (Control c in box.Controls)
                        {
                            if (c is Label) seen = c.Text;
                        }
                        // Enter as a user presses it (xdotool): the box's focused control gets it
                        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("xdotool", "windowfocus --sync " + box.Handle + " key Return") { UseShellExecute = false }).Dispose();
                    }
                    else if (ticks == 50)
                    {
                        // Enter did not close the box: close it, so the test fails instead of hanging
                        box.DialogResult = DialogResult.Abort;
                    }
                }
            };
            timer.Start();
            // Show blocks in the box's own message loop, and that is where the timer ticks.
            DialogResult result = CUXMessageBox.Show("Save changes?", "Title", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            timer.Dispose();
            Assert.Equal(DialogResult.Yes, result);
            Assert.Equal("Save changes?", seen);
        }
    }
}
