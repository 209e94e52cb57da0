// Stand-in for UnityEngine.Networking's UnityWebRequest: real HTTP through .NET's HttpClient, run off the main
// thread; the caller polls isDone or yields the operation from a coroutine.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
	public class UnityWebRequest : IDisposable
	{
		static readonly HttpClient s_kClient = new HttpClient();
		readonly Dictionary<string, string> m_kHeaders = new Dictionary<string, string>();
		readonly CancellationTokenSource m_kCancel = new CancellationTokenSource();
		UnityWebRequestAsyncOperation m_kOperation;
		volatile bool m_bDone;
		long m_iDownloaded;

		string url;
		public DownloadHandler downloadHandler { get; } = new DownloadHandler();
		public bool isDone { get { return m_bDone; } }
		public bool isNetworkError { get; private set; }
		public bool isHttpError { get; private set; }
		public string error { get; private set; }
		public long responseCode { get; private set; }
		public ulong downloadedBytes { get { return (ulong)Interlocked.Read(ref m_iDownloaded); } }

		public static UnityWebRequest Get(string uri) { return new UnityWebRequest { url = uri }; }

		public void SetRequestHeader(string name, string value) { m_kHeaders[name] = value; }

		public UnityWebRequestAsyncOperation SendWebRequest()
		{
			if (m_kOperation == null)
			{
				m_kOperation = new UnityWebRequestAsyncOperation(this);
				Task.Run(Run);
			}
			return m_kOperation;
		}

		async Task Run()
		{
			try
			{
				using (var kReq = new HttpRequestMessage(HttpMethod.Get, url))
				{
					foreach (var h in m_kHeaders) kReq.Headers.TryAddWithoutValidation(h.Key, h.Value);
					// The shared HttpClient keeps its default timeout of 100 seconds. A server
					// that takes longer than that to send headers ends here as a network error,
					// while Unity's request waits with no limit under its default timeout of 0.
					using (var kResp = await s_kClient.SendAsync(kReq, HttpCompletionOption.ResponseHeadersRead, m_kCancel.Token).ConfigureAwait(false))
					using (var kStream = await kResp.Content.ReadAsStreamAsync(m_kCancel.Token).ConfigureAwait(false))
					{
						responseCode = (long)kResp.StatusCode;
						var kBody = new MemoryStream();
						var kBuf = new byte[81920];
						int n;
						while ((n = await kStream.ReadAsync(kBuf, 0, kBuf.Length, m_kCancel.Token).ConfigureAwait(false)) > 0)
						{
							kBody.Write(kBuf, 0, n);
							Interlocked.Add(ref m_iDownloaded, n);
						}
						downloadHandler.m_kData = kBody.ToArray();
						if (responseCode >= 400)
						{
							isHttpError = true;
							error = "HTTP/1.1 " + responseCode + " " + kResp.ReasonPhrase;
						}
					}
				}
			}
			catch (Exception e)
			{
				isNetworkError = true;
				error = e.Message;
			}
			m_bDone = true;
		}

		/// <summary>Cancels a request still running.</summary>
		public void Dispose() { m_kCancel.Cancel(); }
	}

	public class DownloadHandler
	{
		internal byte[] m_kData;
		public byte[] data { get { return m_kData; } }
		public string text { get { return m_kData == null ? null : Encoding.UTF8.GetString(m_kData); } }
	}

	public class UnityWebRequestAsyncOperation : AsyncOperation
	{
		readonly UnityWebRequest m_kRequest;
		internal UnityWebRequestAsyncOperation(UnityWebRequest kRequest) { m_kRequest = kRequest; }
		public override bool isDone { get { return m_kRequest.isDone; } }
	}
}
