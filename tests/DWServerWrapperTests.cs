/*
 * Tests DWServerWrapper over HTTP against the server process that the DWServerProcess fixture
 * starts once for this class, so all its tests share that server's state. Each test builds its own
 * wrapper with the web login alice/wonderland and the DW login sales/q1data. The tests cover view
 * settings, dataset round trips, the virtual grid XML, and how refusals and unreachable hosts
 * surface as exceptions.
 */
using System.Data;
using System.Net;
using System.Net.Sockets;
using System.Xml;
using Ixritra.PM.Decision.UIControls;
using Xunit;

namespace Ixritra.Tests
{
	/// <summary>
	/// DWServerWrapper against the stand-in DW server: view "Sales", web user alice, DW user sales.
	/// </summary>
	public class DWServerWrapperTests : IClassFixture<DWServerProcess>
	{
		private readonly DWServerProcess _server;

		public DWServerWrapperTests(DWServerProcess server)
		{
			_server = server;
		}

		/// <summary>
		/// Each call makes a new wrapper, so a second call can only see what the server kept, not
		/// what one wrapper object holds.
		/// </summary>
		private DWServerWrapper Connect(string view)
		{
			DWServerWrapper wrapper = new DWServerWrapper(_server.DWebServiceUrl, new NetworkCredential("alice", "wonderland"));
			wrapper.Connect(view, "sales", "q1data");
			return wrapper;
		}

		[Fact]
		public void ViewSettingIsReadAndSet()
		{
			DWServerWrapper wrapper = Connect("Sales");
			Assert.Equal("Standard", wrapper.GetGridStyle);
			wrapper.GetGridStyle = "Compact";
			// A fresh connection reads the setting back, which shows that the setter stored it on
			// the server.
			Assert.Equal("Compact", Connect("Sales").GetGridStyle);
		}

		[Fact]
		public void UpdateDatasetChangesTheTableReadNext()
		{
			DWServerWrapper wrapper = Connect("Sales");
			string query = "SELECT * FROM OffGridMembers WHERE Dimension = [[ Time ]]";
			DataSet dataset = wrapper.GetDataset(query);
			Assert.Equal("Year", dataset.Tables[0].Rows[0]["UniqueName"]);
			dataset.Tables[0].Rows[0]["UniqueName"] = "Q2";
			// GetChanges sends only the modified row, and the query is run again to read the
			// server's copy.
			wrapper.UpdateDataset(dataset.GetChanges());
			Assert.Equal("Q2", wrapper.GetDataset(query).Tables[0].Rows[0]["UniqueName"]);
		}

		[Fact]
		public void VirtualGridXmlHoldsTheView()
		{
			// Only the shape of the result is checked: the text must parse as XML and hold exactly
			// one CSView element.
			string xml = Connect("Sales").GetVirtualGridXML((int)DataManager.VirtualGridType.Grid, 0, 0, 0, 0, 0, -2, -2, true);
			XmlDocument document = new XmlDocument();
			document.LoadXml(xml);
			Assert.Single(document.GetElementsByTagName("CSView"));
		}

		[Fact]
		public void RefusedCallRaisesTheServersError()
		{
			DWServerWrapper wrapper = new DWServerWrapper(_server.DWebServiceUrl, new NetworkCredential("alice", "wonderland"));
			DWServerException error = Assert.Throws<DWServerException>(() => wrapper.Connect("NoSuchView", "sales", "q1data"));
			Assert.NotEqual(0, error.ErrorCode);
			Assert.Equal(wrapper.LastErrorCode, error.ErrorCode);
			Assert.Contains("NoSuchView", error.Message);
		}

		[Fact]
		public void UnreachableServerRaisesCommunicationException()
		{
			// Binding to port 0 and stopping at once leaves a loopback port with nothing
			// listening, so the connect fails at the socket rather than with a server error.
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int closedPort = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			DWServerWrapper wrapper = new DWServerWrapper("http://127.0.0.1:" + closedPort + "/FPM/DWebService.asmx", new NetworkCredential("alice", "wonderland"));
			Assert.Throws<CommunicationException>(() => wrapper.Connect("Sales", "sales", "q1data"));
		}
	}
}
