// Stand-in for the warehouse server: not the real DW server (an OLAP engine that cannot be had
// here) but a small ASP.NET Core program that serves the SOAP web methods the client calls,
// answering from one small view that it keeps in memory, loaded from DWServerData.xml beside it.
//
// Usage: dotnet DWServer.dll <port>   (binds http://127.0.0.1:<port>)
//   /FPM/DWebService.asmx              DWebService, namespace http://dorveren.com/WebServices/
//   /CPMServices/FAEngineService.svc   FAEngineService, namespace Dorveren.PM.FAEngineService
using System;
using System.IO;
using System.Text;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using SoapCore;

namespace DWServer
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			if (args.Length < 1)
			{
				Console.Error.WriteLine("usage: DWServer <port>");
				Environment.Exit(2);
			}
			int port = int.Parse(args[0]);
			ServerState state = new ServerState(Path.Combine(AppContext.BaseDirectory, "DWServerData.xml"));

			WebApplicationBuilder builder = WebApplication.CreateBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
			builder.WebHost.UseUrls("http://127.0.0.1:" + port);
			builder.Logging.SetMinimumLevel(LogLevel.Warning);
			builder.Services.AddSoapCore();
			builder.Services.AddSingleton(state);
			builder.Services.AddSingleton<DWebService>();
			builder.Services.AddSingleton<FAEngineService>();
			builder.Services.AddHttpContextAccessor();
			WebApplication app = builder.Build();

			// Basic authentication against the users of the data file; anonymous calls only when
			// the data file lets them in.
			app.Use(async (context, next) =>
			{
				string user = Authenticate(state, context.Request.Headers["Authorization"]);
				if (user == null)
				{
					context.Response.StatusCode = 401;
					context.Response.Headers["WWW-Authenticate"] = "Basic realm=\"DWServer\"";
					return;
				}
				context.Items["user"] = user;
				await next();
			});
			((IApplicationBuilder)app).UseSoapEndpoint<DWebService>("/FPM/DWebService.asmx", new SoapEncoderOptions(), SoapSerializer.XmlSerializer);
			((IApplicationBuilder)app).UseSoapEndpoint<FAEngineService>("/CPMServices/FAEngineService.svc", new SoapEncoderOptions(), SoapSerializer.XmlSerializer);
			Console.WriteLine("DWServer listening on http://127.0.0.1:" + port);
			app.Run();
		}

		/// <summary>
		/// Returns the authenticated user name, string.Empty for an anonymous call that is let in,
		/// or null when the call is refused.
		/// </summary>
		private static string Authenticate(ServerState state, string header)
		{
			if (string.IsNullOrEmpty(header))
			{
				return state.AllowAnonymous ? string.Empty : null;
			}
			if (!header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
			{
				return null;
			}
			string pair;
			try
			{
				pair = Encoding.UTF8.GetString(System.Convert.FromBase64String(header.Substring(6).Trim()));
			}
			catch (FormatException)
			{
				return null;
			}
			int colon = pair.IndexOf(':');
			if (colon < 0)
			{
				return null;
			}
			string user = pair.Substring(0, colon);
			// A domain given as DOMAIN\user is not part of the user name here.
			int slash = user.LastIndexOf('\\');
			if (slash >= 0)
			{
				user = user.Substring(slash + 1);
			}
			return state.CheckWebUser(user, pair.Substring(colon + 1)) ? user : null;
		}
	}
}
