using System.Net;

namespace Common
{
	public static class NetworkHelper
	{
		/// <summary>
		/// The host must be an IP literal such as 127.0.0.1; names are not resolved.
		/// </summary>
		public static IPEndPoint ToIPEndPoint(string kHost, int iPort)
		{
			return new IPEndPoint(IPAddress.Parse(kHost), iPort);
		}
	}
}
