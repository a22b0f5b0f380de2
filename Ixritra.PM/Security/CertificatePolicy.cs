using System;
using System.Net;
using System.Security.Authentication;

namespace Ixritra.PM.Security
{
	/// <summary>
	/// Settings of the secure connections to the servers.
	/// </summary>
	public static class CertificatePolicy
	{
		/// <summary>
		/// Turns on, for the connections to the servers, the TLS versions that the runtime offers.
		/// A runtime left to the system default already lets the system pick its versions, so it is
		/// left alone.
		/// </summary>
		/// <param name="includeTls11">Whether TLS 1.1 is turned on as well as TLS 1.2.</param>
		public static void DetectAndSetServerTls(bool includeTls11)
		{
			SecurityProtocolType protocols = ServicePointManager.SecurityProtocol;
			if (protocols == SecurityProtocolTypeExtensions.SystemDefault)
			{
				return;
			}
			if (Enum.IsDefined(typeof(SslProtocols), SslProtocolsExtensions.Tls12))
			{
				protocols |= SecurityProtocolTypeExtensions.Tls12;
			}
			if (includeTls11 && Enum.IsDefined(typeof(SslProtocols), SslProtocolsExtensions.Tls11))
			{
				protocols |= SecurityProtocolTypeExtensions.Tls11;
			}
			ServicePointManager.SecurityProtocol = protocols;
		}
	}
}
