using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Common
{
	/// <summary>
	/// A TCP connection framed by PacketParser. Socket reads and writes are awaited without
	/// ConfigureAwait(false), so on a thread with a SynchronizationContext (the game's main thread)
	/// received packets come back on that thread.
	/// </summary>
	public class TChannel : AChannel
	{
		private readonly TService m_kService;

		private readonly Socket m_kSocket;

		private readonly Circularbuffer m_kRecvBuffer = new Circularbuffer();

		private readonly Circularbuffer m_kSendBuffer = new Circularbuffer();

		private readonly PacketParser m_kParser;

		private readonly Queue<Packet> m_kPackets = new Queue<Packet>();

		private readonly byte[] m_kSizeBytes = new byte[PacketParser.PacketSizeLength];

		private TaskCompletionSource<Packet> m_kRecvTcs;

		private bool m_bReceiving;

		private bool m_bSending;

		private bool m_bDisposed;

		/// <summary>
		/// kSocket is already connected: by ConnectChannel for ChannelType.Connect, by AcceptChannel
		/// for ChannelType.Accept.
		/// </summary>
		public TChannel(Socket kSocket, IPEndPoint kRemoteAddress, TService kService, ChannelType kChannelType) : base(kChannelType)
		{
			m_kSocket = kSocket;
			m_kSocket.NoDelay = true;
			m_kService = kService;
			m_kParser = new PacketParser(m_kRecvBuffer);
			RemoteAddress = kRemoteAddress;
			CurrentNetworkProtocol = NetworkProtocol.TCP;
		}

		/// <summary>
		/// Calls the connect callback, then starts reading, so the callback comes before any packet.
		/// </summary>
		public override void OnConnect(Session kSession)
		{
			base.OnConnect(kSession);
			StartRecv();
		}

		public override bool IsConnected()
		{
			return !m_bDisposed && m_kSocket.Connected;
		}

		/// <summary>
		/// The packets of one read are parsed at once; each Recv takes the oldest.
		/// </summary>
		public override Task<Packet> Recv()
		{
			if (m_kPackets.Count > 0)
			{
				return Task.FromResult(m_kPackets.Dequeue());
			}
			m_kRecvTcs = new TaskCompletionSource<Packet>();
			return m_kRecvTcs.Task;
		}

		public override void Send(byte[] kBuffer)
		{
			if (m_bDisposed)
			{
				return;
			}
			if (!WriteSize(kBuffer.Length))
			{
				return;
			}
			m_kSendBuffer.SendTo(kBuffer, 0, kBuffer.Length);
			StartSend();
		}

		/// <summary>
		/// All parts form one packet; they are copied at once, so the caller may reuse the list.
		/// </summary>
		public override void Send(List<byte[]> kBuffers)
		{
			if (m_bDisposed)
			{
				return;
			}
			int iSize = 0;
			foreach (byte[] kBuffer in kBuffers)
			{
				iSize += kBuffer.Length;
			}
			if (!WriteSize(iSize))
			{
				return;
			}
			foreach (byte[] kBuffer in kBuffers)
			{
				m_kSendBuffer.SendTo(kBuffer, 0, kBuffer.Length);
			}
			StartSend();
		}

		private bool WriteSize(int iSize)
		{
			if (iSize > PacketParser.MaxPacketSize)
			{
				LoggerLib.Error($"packet too large, size: {iSize}");
				return false;
			}
			m_kSizeBytes[0] = (byte)iSize;
			m_kSizeBytes[1] = (byte)(iSize >> 8);
			m_kSendBuffer.SendTo(m_kSizeBytes, 0, m_kSizeBytes.Length);
			return true;
		}

		private async void StartSend()
		{
			if (m_bSending)
			{
				return;
			}
			m_bSending = true;
			try
			{
				while (!m_bDisposed && m_kSendBuffer.Count > 0)
				{
					int iCount = m_kSendBuffer.Count;
					if (iCount > m_kSendBuffer.ChunkSize - m_kSendBuffer.FirstIndex)
					{
						iCount = m_kSendBuffer.ChunkSize - m_kSendBuffer.FirstIndex;
					}
					int iSent = await m_kSocket.SendAsync(new ArraySegment<byte>(m_kSendBuffer.First, m_kSendBuffer.FirstIndex, iCount), SocketFlags.None);
					m_kSendBuffer.Consume(iSent);
				}
			}
			catch (Exception e)
			{
				Fail(e);
			}
			finally
			{
				m_bSending = false;
			}
		}

		private async void StartRecv()
		{
			if (m_bReceiving || m_bDisposed)
			{
				return;
			}
			m_bReceiving = true;
			try
			{
				while (!m_bDisposed)
				{
					m_kRecvBuffer.PrepareLast();
					int iCount = await m_kSocket.ReceiveAsync(new ArraySegment<byte>(m_kRecvBuffer.Last, m_kRecvBuffer.LastIndex, m_kRecvBuffer.ChunkSize - m_kRecvBuffer.LastIndex), SocketFlags.None);
					if (m_bDisposed)
					{
						return;
					}
					if (iCount == 0)
					{
						// The peer closed the connection.
						OnError(SocketError.Disconnecting);
						Dispose();
						return;
					}
					m_kRecvBuffer.LastIndex += iCount;

					while (m_kParser.Parse())
					{
						m_kPackets.Enqueue(m_kParser.GetPacket());
					}

					if (m_kRecvTcs != null && m_kPackets.Count > 0)
					{
						TaskCompletionSource<Packet> kTcs = m_kRecvTcs;
						m_kRecvTcs = null;
						kTcs.SetResult(m_kPackets.Dequeue());
					}
				}
			}
			catch (Exception e)
			{
				Fail(e);
			}
		}

		/// <summary>
		/// Errors after Dispose are the socket closing under a pending call and are ignored.
		/// </summary>
		private void Fail(Exception e)
		{
			if (m_bDisposed)
			{
				return;
			}
			SocketException kSocketException = e as SocketException;
			if (kSocketException == null)
			{
				LoggerLib.Error($"channel {Id} {RemoteAddress}: {e}");
			}
			OnError(kSocketException != null ? kSocketException.SocketErrorCode : SocketError.SocketError);
			Dispose();
		}

		public override void Dispose()
		{
			if (m_bDisposed)
			{
				return;
			}
			m_bDisposed = true;
			m_kService.Remove(Id);
			m_kSocket.Close();
		}
	}
}
