using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Ixritra.Tests
{
	/// <summary>
	/// Starts the stand-in DW server (stubs/DWServer, built with the solution) with `dotnet` on a
	/// free loopback port, waits until it answers, and stops it by its process id. Use it as an
	/// xunit fixture (IClassFixture&lt;DWServerProcess&gt;): each instance is a fresh server with
	/// the state of its data file. Users: alice/wonderland (DW user sales/q1data) and
	/// bob/builder (DW user bob/tools); the view is "Sales".
	/// </summary>
	public sealed class DWServerProcess : IDisposable
	{
		private readonly int _processId;
		private readonly StringBuilder _output = new StringBuilder();

		public DWServerProcess()
		{
			string server = FindServer();
			Port = FreePort();
			ProcessStartInfo start = new ProcessStartInfo("dotnet", "\"" + server + "\" " + Port);
			start.UseShellExecute = false;
			start.CreateNoWindow = true;
			start.RedirectStandardOutput = true;
			start.RedirectStandardError = true;
			start.WorkingDirectory = Path.GetDirectoryName(server);
			Process process = Process.Start(start);
			process.OutputDataReceived += (sender, e) => { lock (_output) { _output.AppendLine(e.Data); } };
			process.ErrorDataReceived += (sender, e) => { lock (_output) { _output.AppendLine(e.Data); } };
			process.BeginOutputReadLine();
			process.BeginErrorReadLine();
			_processId = process.Id;

			DateTime giveUp = DateTime.UtcNow.AddSeconds(60);
			while (!Answers())
			{
				if (process.HasExited || DateTime.UtcNow > giveUp)
				{
					Dispose();
					lock (_output)
					{
						throw new InvalidOperationException("The stand-in DW server did not start: " + _output);
					}
				}
				Thread.Sleep(100);
			}
		}

		/// <summary>The loopback port the server listens on.</summary>
		public int Port { get; private set; }

		/// <summary>http://127.0.0.1:port/</summary>
		public string BaseUrl
		{
			get { return "http://127.0.0.1:" + Port + "/"; }
		}

		/// <summary>The URL of the DWebService; FAEngineService is beside it at CPMServices/FAEngineService.svc.</summary>
		public string DWebServiceUrl
		{
			get { return BaseUrl + "FPM/DWebService.asmx"; }
		}

		public void Dispose()
		{
			try
			{
				using (Process process = Process.GetProcessById(_processId))
				{
					process.Kill();
					process.WaitForExit(10000);
				}
			}
			catch (ArgumentException)
			{
				// it has exited already
			}
			catch (InvalidOperationException)
			{
				// it has exited already
			}
		}

		/// <summary>Whether the server answers an HTTP request (any status).</summary>
		private bool Answers()
		{
			try
			{
				HttpWebRequest request = (HttpWebRequest)WebRequest.Create(DWebServiceUrl);
				request.Timeout = 2000;
				request.Proxy = null;
				using (request.GetResponse())
				{
				}
				return true;
			}
			catch (WebException e)
			{
				if (e.Response != null)
				{
					e.Response.Close();
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// stubs/DWServer/bin/&lt;Configuration&gt;/net10.0/DWServer.dll of the checkout these tests
		/// run from, in the configuration the tests were built in.
		/// </summary>
		private static string FindServer()
		{
			DirectoryInfo testDirectory = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
			string configuration = testDirectory.Parent != null ? testDirectory.Parent.Name : "Debug";
			for (DirectoryInfo dir = testDirectory; dir != null; dir = dir.Parent)
			{
				if (File.Exists(Path.Combine(dir.FullName, "Ixritra.slnx")))
				{
					string server = Path.Combine(dir.FullName, "stubs", "DWServer", "bin", configuration, "net10.0", "DWServer.dll");
					if (!File.Exists(server))
					{
						throw new FileNotFoundException("The stand-in DW server is not built; build the solution first.", server);
					}
					return server;
				}
			}
			throw new DirectoryNotFoundException("No Ixritra.slnx above " + testDirectory.FullName);
		}

		private static int FreePort()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}
	}
}
