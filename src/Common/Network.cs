using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace Common
{
	/// <summary>
	/// The sessions of one service: a client connection (AutoConnect) or a listener (Listen).
	/// Callbacks run where the awaits resume, i.e. on the caller's SynchronizationContext.
	/// </summary>
	public class Network : IDisposable
	{
		public Action<Session> m_kOnConnectFunc;

		public Action<Session> m_kOnCloseFunc;

		public AppType m_kFromAppType;

		public AppType m_kToAppType;

		public NetworkProtocol CurrentNetworkProtocol { get; set; } = NetworkProtocol.NONE;

		public bool CurrentShortConnectionFlag { get; set; } = false;

		private AService m_kService;

		private readonly Dictionary<long, Session> m_kSessions = new Dictionary<long, Session>();

		private Session m_kAutoConnectedSession;

		private bool m_bDisposed;

		/// <summary>
		/// Connects to kIPEndPoint. On success a Session is started and kOnConnect gets it; on
		/// failure the error is logged and kOnError is called. Never throws; after Dispose no
		/// callback is made.
		/// </summary>
		public async Task AutoConnect(AppType kFromAppType, AppType kToAppType, NetworkProtocol kNetworkProtocol, IPEndPoint kIPEndPoint,
			Action<Session, AppType, AppType, short, byte[], int, int> kOnReceive, Action<Session> kOnConnect, Action<Session> kOnClose, Action kOnError)
		{
			m_kFromAppType = kFromAppType;
			m_kToAppType = kToAppType;
			CurrentNetworkProtocol = kNetworkProtocol;
			m_kOnConnectFunc = kOnConnect;
			m_kOnCloseFunc = kOnClose;

			AChannel kChannel = null;
			try
			{
				m_kService = CreateService(null);
				kChannel = await m_kService.ConnectChannel(kIPEndPoint);
			}
			catch (Exception e)
			{
				LoggerLib.Error($"connect {kIPEndPoint} failed: {e.Message}");
			}

			if (m_bDisposed)
			{
				kChannel?.Dispose();
				return;
			}
			if (kChannel == null)
			{
				kOnError?.Invoke();
				return;
			}

			StartSession(kChannel, kOnReceive, true);
		}

		/// <summary>
		/// Listens on kIPEndPoint (throws when it cannot) and starts a Session for each client;
		/// kOnAccept gets it first. Accepting stops at Dispose.
		/// </summary>
		public void Listen(AppType kFromAppType, AppType kToAppType, NetworkProtocol kNetworkProtocol, IPEndPoint kIPEndPoint,
			Action<Session, AppType, AppType, short, byte[], int, int> kOnReceive, Action<Session> kOnAccept, Action<Session> kOnClose)
		{
			m_kFromAppType = kFromAppType;
			m_kToAppType = kToAppType;
			CurrentNetworkProtocol = kNetworkProtocol;
			m_kOnConnectFunc = kOnAccept;
			m_kOnCloseFunc = kOnClose;
			m_kService = CreateService(kIPEndPoint);
			AcceptLoop(kOnReceive);
		}

		/// <summary>
		/// The listen address actually bound (the real port when 0 was asked); null for a client.
		/// </summary>
		public IPEndPoint ListenEndPoint => (m_kService as TService)?.ListenEndPoint;

		private AService CreateService(IPEndPoint kListenEndPoint)
		{
			if (CurrentNetworkProtocol != NetworkProtocol.TCP)
			{
				throw new NotSupportedException($"network protocol {CurrentNetworkProtocol}");
			}
			return kListenEndPoint == null ? new TService() : new TService(kListenEndPoint);
		}

		private async void AcceptLoop(Action<Session, AppType, AppType, short, byte[], int, int> kOnReceive)
		{
			while (!m_bDisposed)
			{
				AChannel kChannel;
				try
				{
					kChannel = await m_kService.AcceptChannel();
				}
				catch (Exception e)
				{
					if (!m_bDisposed)
					{
						LoggerLib.Error($"accept failed: {e.Message}");
					}
					return;
				}
				if (m_bDisposed)
				{
					kChannel.Dispose();
					return;
				}
				StartSession(kChannel, kOnReceive, false);
			}
		}

		/// <summary>
		/// The session is known (and, for bAutoConnected, returned by GetAutoConnectedSession) before it
		/// starts: packets already waiting are handled inside Start.
		/// </summary>
		private void StartSession(AChannel kChannel, Action<Session, AppType, AppType, short, byte[], int, int> kOnReceive, bool bAutoConnected)
		{
			Session kSession = new Session();
			m_kSessions[kSession.Id] = kSession;
			if (bAutoConnected)
			{
				m_kAutoConnectedSession = kSession;
			}
			try
			{
				kSession.Start(this, kChannel, kOnReceive);
			}
			catch (Exception e)
			{
				LoggerLib.Error(e.ToString());
			}
		}

		/// <summary>
		/// The connected client session; null before the connection is up and after it closed.
		/// </summary>
		public Session GetAutoConnectedSession()
		{
			if (m_kAutoConnectedSession == null || m_kAutoConnectedSession.Id == 0)
			{
				return null;
			}
			return m_kAutoConnectedSession;
		}

		/// <summary>
		/// Called on a channel error: disposing the session closes the channel and calls
		/// m_kOnCloseFunc.
		/// </summary>
		public void Remove(long iSessionID)
		{
			Session kSession;
			if (!m_kSessions.TryGetValue(iSessionID, out kSession))
			{
				return;
			}
			kSession.Dispose();
		}

		/// <summary>
		/// Called from Session.Dispose; the entry is dropped on the next post of the current
		/// SynchronizationContext, or at once without one.
		/// </summary>
		public void RemoveLater(long iSessionID)
		{
			SynchronizationContext kContext = SynchronizationContext.Current;
			if (kContext == null)
			{
				m_kSessions.Remove(iSessionID);
				return;
			}
			kContext.Post(_ => m_kSessions.Remove(iSessionID), null);
		}

		/// <summary>
		/// Closes every session (each calls m_kOnCloseFunc) and the service.
		/// </summary>
		public void Dispose()
		{
			if (m_bDisposed)
			{
				return;
			}
			m_bDisposed = true;

			foreach (Session kSession in m_kSessions.Values.ToArray())
			{
				kSession.Dispose();
			}

			m_kService?.Dispose();
			m_kService = null;
		}
	}
}
