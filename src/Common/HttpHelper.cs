using System;
using System.Net.Http;

namespace Common
{
	public static class HttpHelper
	{
		private static readonly HttpClient m_kHttpClient = new HttpClient();

		/// <summary>
		/// Blocks for a HEAD request (a GET for the headers when HEAD gives no size) and returns
		/// its Content-Length; 0 when the size is unknown or the request fails.
		/// </summary>
		public static long GetContentSize(string kUrl, string kReferer)
		{
			try
			{
				long? iSize = RequestContentSize(HttpMethod.Head, kUrl, kReferer);
				if (iSize == null)
				{
					iSize = RequestContentSize(HttpMethod.Get, kUrl, kReferer);
				}
				return iSize ?? 0;
			}
			catch (Exception e)
			{
				LoggerLib.Error($"GetContentSize {kUrl}: {e.Message}");
				return 0;
			}
		}

		private static long? RequestContentSize(HttpMethod kMethod, string kUrl, string kReferer)
		{
			using (HttpRequestMessage kRequest = new HttpRequestMessage(kMethod, kUrl))
			{
				if (!string.IsNullOrEmpty(kReferer))
				{
					kRequest.Headers.TryAddWithoutValidation("Referer", kReferer);
				}
				using (HttpResponseMessage kResponse = m_kHttpClient.SendAsync(kRequest, HttpCompletionOption.ResponseHeadersRead).GetAwaiter().GetResult())
				{
					kResponse.EnsureSuccessStatusCode();
					return kResponse.Content.Headers.ContentLength;
				}
			}
		}
	}
}
