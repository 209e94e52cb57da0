using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Common
{
	/// <summary>
	/// TCP service: connects out with ConnectChannel, and, when built with a listen address,
	/// accepts with AcceptChannel.
	/// </summary>
	public sealed class TService : AService
	{
		private Socket m_kAcceptor;

		private readonly Dictionary<long, TChannel> m_kChannels = new Dictionary<long, TChannel>();

		/// <summary>
		/// As a client.
		/// </summary>
		public TService()
		{
		}

		/// <summary>
		/// Listens on kListenEndPoint at once; throws when the address is taken.
		/// </summary>
		public TService(IPEndPoint kListenEndPoint)
		{
			m_kAcceptor = new Socket(kListenEndPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
			m_kAcceptor.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
			m_kAcceptor.Bind(kListenEndPoint);
			m_kAcceptor.Listen(100);
		}

		/// <summary>
		/// The bound address, with the real port when the listen port was 0.
		/// </summary>
		public IPEndPoint ListenEndPoint => (IPEndPoint)m_kAcceptor?.LocalEndPoint;

		public override AChannel GetChannel(long id)
		{
			TChannel kChannel;
			m_kChannels.TryGetValue(id, out kChannel);
			return kChannel;
		}

		/// <summary>
		/// Waits for the next client. Throws ObjectDisposedException once the service is disposed.
		/// </summary>
		public override async Task<AChannel> AcceptChannel()
		{
			if (m_kAcceptor == null)
			{
				throw new Exception("service construct must use host and port param");
			}
			Socket kSocket = await m_kAcceptor.AcceptAsync();
			TChannel kChannel = new TChannel(kSocket, (IPEndPoint)kSocket.RemoteEndPoint, this, ChannelType.Accept);
			m_kChannels[kChannel.Id] = kChannel;
			return kChannel;
		}

		/// <summary>
		/// Returns a connected channel; a failed connect throws the SocketException.
		/// </summary>
		public override async Task<AChannel> ConnectChannel(IPEndPoint ipEndPoint)
		{
			Socket kSocket = new Socket(ipEndPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
			try
			{
				await kSocket.ConnectAsync(ipEndPoint);
			}
			catch
			{
				kSocket.Close();
				throw;
			}
			TChannel kChannel = new TChannel(kSocket, ipEndPoint, this, ChannelType.Connect);
			m_kChannels[kChannel.Id] = kChannel;
			return kChannel;
		}

		public override void Remove(long id)
		{
			TChannel kChannel;
			if (!m_kChannels.TryGetValue(id, out kChannel))
			{
				return;
			}
			m_kChannels.Remove(id);
			kChannel.Dispose();
		}

		/// <summary>
		/// Sends and receives run on their own awaits, so there is nothing to do per frame.
		/// </summary>
		public override void Update()
		{
		}

		public override void Dispose()
		{
			foreach (TChannel kChannel in m_kChannels.Values.ToArray())
			{
				kChannel.Dispose();
			}
			m_kChannels.Clear();

			if (m_kAcceptor != null)
			{
				m_kAcceptor.Close();
				m_kAcceptor = null;
			}
		}
	}
}
