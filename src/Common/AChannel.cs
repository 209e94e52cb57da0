using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Common
{
	/// <summary>
	/// One connection of a service. Recv yields one packet of [opcode][body] at a time; Send takes
	/// the parts of one packet. A failed connection raises ErrorCallback once.
	/// </summary>
	public abstract class AChannel : IDisposable
	{
		public long Id { get; set; }

		public ChannelType ChannelType { get; }

		public IPEndPoint RemoteAddress { get; protected set; }

		public Session CurrentSession { get; set; }

		public NetworkProtocol CurrentNetworkProtocol { get; set; }

		public bool ShortConnectionFlag { get; set; }

		/// <summary>
		/// Set by Session.Start; OnConnect calls it once the connection is up.
		/// </summary>
		public Action<Session> m_kOnConnectFunc;

		public event Action<AChannel, SocketError> ErrorCallback;

		protected AChannel(ChannelType kChannelType)
		{
			Id = IDGenerater.NextID();
			ChannelType = kChannelType;
		}

		protected void OnError(SocketError kError)
		{
			ErrorCallback?.Invoke(this, kError);
		}

		public abstract Task<Packet> Recv();

		public abstract void Send(byte[] kBuffer);

		public abstract void Send(List<byte[]> kBuffers);

		public abstract bool IsConnected();

		public virtual void OnConnect(Session kSession)
		{
			m_kOnConnectFunc?.Invoke(kSession);
		}

		public virtual void OnAccepted()
		{
		}

		public abstract void Dispose();
	}
}
