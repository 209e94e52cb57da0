using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Common
{
	/// <summary>
	/// HService's channel: raw bytes over one TcpClient, no framing. Recv returns everything the
	/// peer sends until it closes its side, as one packet (one HTTP exchange).
	/// </summary>
	public class HChannel : AChannel
	{
		private readonly TcpClient m_kTcpClient;

		private bool m_bDisposed;

		public HChannel(TcpClient kTcpClient, HService kService) : base(ChannelType.Accept)
		{
			m_kTcpClient = kTcpClient;
			RemoteAddress = (IPEndPoint)kTcpClient.Client.RemoteEndPoint;
		}

		public HChannel(TcpClient kTcpClient, IPEndPoint kRemoteAddress, HService kService) : base(ChannelType.Connect)
		{
			m_kTcpClient = kTcpClient;
			RemoteAddress = kRemoteAddress;
		}

		public override async Task<Packet> Recv()
		{
			MemoryStream kStream = new MemoryStream();
			await m_kTcpClient.GetStream().CopyToAsync(kStream);
			return new Packet(kStream.ToArray());
		}

		public override void Send(byte[] kBuffer)
		{
			m_kTcpClient.GetStream().Write(kBuffer, 0, kBuffer.Length);
		}

		public override void Send(List<byte[]> kBuffers)
		{
			foreach (byte[] kBuffer in kBuffers)
			{
				Send(kBuffer);
			}
		}

		public override bool IsConnected()
		{
			return !m_bDisposed && m_kTcpClient.Connected;
		}

		public override void Dispose()
		{
			if (m_bDisposed)
			{
				return;
			}
			m_bDisposed = true;
			m_kTcpClient.Close();
		}
	}
}
