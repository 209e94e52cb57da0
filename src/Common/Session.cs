/*
 * Wraps one channel connection as a session. Start binds the session to its Network and channel,
 * wires the channel callbacks and launches a receive loop, which splits the opcode from each
 * packet and passes the payload to a replaceable receive handler. Each send builds a small list of
 * byte arrays (the opcode, optional long and short parameters, then the payload) and hands it to
 * the channel. Dispose does its work once per live session: it notifies the network's close
 * handler, releases the ID and the channel, and schedules removal. The receive loop stops once Id
 * becomes zero, so disposal also ends it.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Google.Protobuf;

namespace Common
{
	// 每次ws连接，tcp连接都算一次session
	public class Session: ASession
	{
		public  Network NetworkObject { get; private set; }
		private AChannel channel;
		public bool IsIdle { get; set; }
		public bool IsClosing { get; set; }
        public long StartTime { get; set; }

        // 用于发送消息的临时容器
        private readonly List<byte[]> m_kOneTempByteses = new List<byte[]> { null };
		/// <summary>
		/// Each list's length matches the part count of the sends that use it, and a call
		/// overwrites its slots in place rather than allocating a new list.
		/// </summary>
		private readonly List<byte[]> m_kTwoTempByteses = new List<byte[]> { null, null };
		private readonly List<byte[]> m_kThreeTempByteses = new List<byte[]> { null, null, null };
		private readonly List<byte[]> m_kFourTempByteses = new List<byte[]> { null, null, null, null };
		private readonly List<byte[]> m_kEightTempByteses = new List<byte[]> { null, null, null, null, null, null, null, null };

		//不同app之间收到消息的处理函数
		private System.Action<Session, AppType, AppType, short, byte[], int, int> m_kOnReceive;

        public override Network GetNetwork()
        {
			return NetworkObject;
        }
		
		/// <summary>
		/// Returns only the IP address text, without the port, or an empty string before Start has
		/// set a channel.
		/// </summary>
		public override string RemoteEndPoint()
        {
			if (channel == null) 
			{
				return string.Empty; 
			}
			return channel.RemoteAddress.Address.ToString();
        }

		//添加新的消息处理函数
		public void ResetOnReceiveFunction(System.Action<Session, AppType, AppType, short, byte[], int, int> OnReceive)
        {
			// A null handler is rejected and the previous one is kept, because the receive path
			// logs an error and drops messages when no handler is set.
			if (OnReceive == null)
            {
				LoggerLib.Error("Logic Error!");
				return;
			}

			m_kOnReceive = OnReceive;
        }

		/// <summary>
		/// The receive loop is started without awaiting it, before the channel's protocol, error
		/// and connect callbacks are assigned. StartTime uses the logical Tick clock.
		/// </summary>
		public void Start(Network net, AChannel c, System.Action<Session, AppType, AppType, short, byte[], int, int> OnReceive)
		{
			NetworkObject = net;
			this.channel = c;
            StartTime = TimerManager.Instance.Tick;

			m_kOnReceive = OnReceive;

			c.CurrentSession = this;

			Task kTask = StartRecv();
			
			this.channel.CurrentNetworkProtocol = net.CurrentNetworkProtocol;
			// A channel error removes this session from the network, using its Id at the moment
			// the error fires.
			this.channel.ErrorCallback += (channel, e) => { net.Remove(Id); };
			this.channel.m_kOnConnectFunc = (Session kSession) => 
			{
				this.channel.ShortConnectionFlag = net.CurrentShortConnectionFlag;
				net.m_kOnConnectFunc?.Invoke(kSession);
			};

			this.channel.OnConnect(this);
			this.channel.OnAccepted();
        }

		public override void Disconnect()
        {
			Dispose();
		}

		/// <summary>
		/// Two guards apply: an Id of zero means the session is already disposed, and IsClosing
		/// blocks re-entry while the close handler and the channel disposal run. The Id is saved
		/// first because base.Dispose sets it to 0 and may recycle this object into the pool.
		/// </summary>
		public override void Dispose()
		{
			if (this.Id == 0)
			{
				return;
			}
			if (IsClosing)
			{
				return;
			}

			IsClosing = true;

			this.NetworkObject.m_kOnCloseFunc?.Invoke(this);
			
			long id = Id;
			
			base.Dispose();
			
			this.channel.Dispose();

			this.NetworkObject.RemoveLater(id);
		}

		/// <summary>
		/// A disposed session (Id 0) counts as invalid without the channel being consulted.
		/// </summary>
		public override bool IsValid()
        {
            if (Id != 0)
            {
				return channel.IsConnected();
            }
			return false;	
        }

	    public IPEndPoint RemoteAddress => this.channel.RemoteAddress;

	    public ChannelType ChannelType => this.channel.ChannelType;

	    /// <summary>
	    /// Loops until the session is disposed. The Id check after each await catches a disposal
	    /// that happened while waiting, and a failed Recv is logged and retried.
	    /// </summary>
	    private async Task StartRecv()
		{
			while (true)
			{
				//这里取消Session的保留，断网Session也会被销毁的
				if (this.Id == 0)
				{
					return;
				}
				Packet packet;
				try
				{
					packet = await this.channel.Recv();
					if (this.Id == 0)
					{
						return;
					}
				}
				catch (Exception e)
				{
					LoggerLib.Error(e.ToString());
					continue;
				}

				// HTTP and HTTPS carry a single response with no opcode prefix, so the whole
				// packet goes to the handler as opcode 0 and the loop then ends.
				if (NetworkProtocol.HTTP == this.channel.CurrentNetworkProtocol ||
					NetworkProtocol.HTTPS == this.channel.CurrentNetworkProtocol)
				{
					//回包消息需要解包
					try
                    {
						RunDecompressedBytes(0, packet.Bytes, 0, packet.Length);
					}
					catch (Exception e)
					{
						LoggerLib.Error(e.ToString());
					}
					return;
				}

				// Every other protocol needs at least the 2-byte opcode, and a shorter packet
				// drops the connection.
				if (packet.Length < 2)
				{
					LoggerLib.Error($"message error length < 2, ip: {this.RemoteAddress}");
					this.Disconnect();
					return;
				}
				
				// The opcode is read in the platform byte order, matching BitConverter.GetBytes in
				// SendMessage; for example, bytes 0x01 0x02 give opcode 513 on a little-endian
				// host.
				ushort opcode = BitConverter.ToUInt16(packet.Bytes, 0);

				try
				{
					RunDecompressedBytes(opcode, packet.Bytes, 2, packet.Length);
				}
				catch (Exception e)
				{
					LoggerLib.Error(e.ToString());
				}
			}
		}

        /// <summary>
        /// Drops WebSocket heartbeats by a fixed opcode, records the opcode and payload size, and
        /// calls the handler with the network's source and target app types. A handler exception is
        /// logged with the remote address and does not stop the loop.
        /// </summary>
        private void RunDecompressedBytes(ushort opcode, byte[] messageBytes, int offset, int count)
        {
            if (m_kOnReceive == null)
            {
				LoggerLib.Error("Logic Error!");
				return;
			}

			if (NetworkProtocol.WEBSOCKET == this.channel.CurrentNetworkProtocol)
			{
				//WebSocket的心跳包
				if (opcode == 59651)
                {
					return;
                }
            }

			try
			{
                // Here count is the payload's end position, not its length, so the recorded size
                // is count - offset; for example, a 10-byte packet with offset 2 records 8 bytes.
                NetworkMessageTracker.Instance.Add(opcode, count - offset);

                m_kOnReceive(this, NetworkObject.m_kFromAppType, NetworkObject.m_kToAppType, (short)opcode, messageBytes, offset, count);
            }
			catch (Exception e)
			{
				LoggerLib.Error($"message deserialize error, ip: {this.RemoteAddress} {opcode} {e}");
			}
		}

		/// <summary>
		/// Sends a bare 2-byte opcode with no body.
		/// </summary>
		public override void SendMessage(ushort kOpCode)
        {
			byte[] kOpCodes = BitConverter.GetBytes(kOpCode);
			m_kOneTempByteses[0] = kOpCodes;

			this.channel.Send(m_kOneTempByteses);
		}

		public override void SendMessage(ushort kOpCode, byte[] kMessageData)
        {
			byte[] kOpCodes = BitConverter.GetBytes(kOpCode);
			m_kTwoTempByteses[0] = kOpCodes;
			m_kTwoTempByteses[1] = kMessageData;

			this.channel.Send(m_kTwoTempByteses);
		}

		public override void SendMessage(ushort kOpCode, IMessage kMessage)
		{
			byte[] kMessageData = kMessage.ToByteArray();
			byte[] kOpCodes = BitConverter.GetBytes(kOpCode);
			m_kTwoTempByteses[0] = kOpCodes;
			m_kTwoTempByteses[1] = kMessageData;
			this.channel.Send(m_kTwoTempByteses);
		}

		/// <summary>
		/// Parts go out in order: opcode (2 bytes), parameter (8 bytes), then payload, each in the
		/// platform byte order.
		/// </summary>
		public override void SendMessage(ushort kOpCode, long iParam1, IMessage kMessage)
		{
			byte[] kOpCodes = BitConverter.GetBytes(kOpCode);
			byte[] kParam1Bytes = BitConverter.GetBytes(iParam1);
			byte[] kMessageData = kMessage.ToByteArray();

			m_kThreeTempByteses[0] = kOpCodes;
			m_kThreeTempByteses[1] = kParam1Bytes;
			m_kThreeTempByteses[2] = kMessageData;
			this.channel.Send(m_kThreeTempByteses);
		}

		public override void SendMessage(ushort kOpCode, long iParam1, byte[] kMessageData)
		{
			byte[] kOpCodes = BitConverter.GetBytes(kOpCode);
			byte[] kParam1Bytes = BitConverter.GetBytes(iParam1);

			m_kThreeTempByteses[0] = kOpCodes;
			m_kThreeTempByteses[1] = kParam1Bytes;
			m_kThreeTempByteses[2] = kMessageData;

			this.channel.Send(m_kThreeTempByteses);
		}

		public override void SendMessage(ushort kOpCode, long iParam1, long iParam2, IMessage kMessage)
		{
			byte[] kOpCodes = BitConverter.GetBytes(kOpCode);
			byte[] kParam1Bytes = BitConverter.GetBytes(iParam1);
			byte[] kParam2Bytes = BitConverter.GetBytes(iParam2);
			byte[] kMessageData = kMessage.ToByteArray();

			m_kFourTempByteses[0] = kOpCodes;
			m_kFourTempByteses[1] = kParam1Bytes;
			m_kFourTempByteses[2] = kParam2Bytes;
			m_kFourTempByteses[3] = kMessageData;

			this.channel.Send(m_kFourTempByteses);
		}

		/// <summary>
		/// The layout puts 2 + 8 + 8 + 4 × 2 = 26 header bytes before the serialized message.
		/// </summary>
		public override void SendMessage(ushort kOpCode, long iParam1, long iParam2, short iParam3, short iParam4, short iParam5, short iParam6, IMessage kMessage)
		{
			byte[] kOpCodes = BitConverter.GetBytes(kOpCode);
			byte[] kParam1Bytes = BitConverter.GetBytes(iParam1);
			byte[] kParam2Bytes = BitConverter.GetBytes(iParam2);
			byte[] kParam3Bytes = BitConverter.GetBytes(iParam3);
			byte[] kParam4Bytes = BitConverter.GetBytes(iParam4);
			byte[] kParam5Bytes = BitConverter.GetBytes(iParam5);
			byte[] kParam6Bytes = BitConverter.GetBytes(iParam6);
			byte[] kMessageData = kMessage.ToByteArray();

			m_kEightTempByteses[0] = kOpCodes;
			m_kEightTempByteses[1] = kParam1Bytes;
			m_kEightTempByteses[2] = kParam2Bytes;
			m_kEightTempByteses[3] = kParam3Bytes;
			m_kEightTempByteses[4] = kParam4Bytes;
			m_kEightTempByteses[5] = kParam5Bytes;
			m_kEightTempByteses[6] = kParam6Bytes;
			m_kEightTempByteses[7] = kMessageData;

			this.channel.Send(m_kEightTempByteses);
		}

		public override void SendMessage(ushort kOpCode, long iParam1, long iParam2, byte[] kMessageData)
		{
			byte[] kOpCodes = BitConverter.GetBytes(kOpCode);
			byte[] kParam1Bytes = BitConverter.GetBytes(iParam1);
			byte[] kParam2Bytes = BitConverter.GetBytes(iParam2);

			m_kFourTempByteses[0] = kOpCodes;
			m_kFourTempByteses[1] = kParam1Bytes;
			m_kFourTempByteses[2] = kParam2Bytes;
			m_kFourTempByteses[3] = kMessageData;

			this.channel.Send(m_kFourTempByteses);
		}

		public override void SendMessage(ushort kOpCode, long iParam1, long iParam2, short iParam3, short iParam4, short iParam5, short iParam6, byte[] kMessageData)
		{
			byte[] kOpCodes = BitConverter.GetBytes(kOpCode);
			byte[] kParam1Bytes = BitConverter.GetBytes(iParam1);
			byte[] kParam2Bytes = BitConverter.GetBytes(iParam2);
			byte[] kParam3Bytes = BitConverter.GetBytes(iParam3);
			byte[] kParam4Bytes = BitConverter.GetBytes(iParam4);
			byte[] kParam5Bytes = BitConverter.GetBytes(iParam5);
			byte[] kParam6Bytes = BitConverter.GetBytes(iParam6);

			m_kEightTempByteses[0] = kOpCodes;
			m_kEightTempByteses[1] = kParam1Bytes;
			m_kEightTempByteses[2] = kParam2Bytes;
			m_kEightTempByteses[3] = kParam3Bytes;
			m_kEightTempByteses[4] = kParam4Bytes;
			m_kEightTempByteses[5] = kParam5Bytes;
			m_kEightTempByteses[6] = kParam6Bytes;
			m_kEightTempByteses[7] = kMessageData;

			this.channel.Send(m_kEightTempByteses);
		}

		public override void SendMessage(ushort kOpCode, long iParam1, long iParam2)
		{
			byte[] kOpCodes = BitConverter.GetBytes(kOpCode);
			byte[] kParam1Bytes = BitConverter.GetBytes(iParam1);
			byte[] kParam2Bytes = BitConverter.GetBytes(iParam2);

			m_kThreeTempByteses[0] = kOpCodes;
			m_kThreeTempByteses[1] = kParam1Bytes;
			m_kThreeTempByteses[2] = kParam2Bytes;

			this.channel.Send(m_kThreeTempByteses);
		}

		/// <summary>
		/// The raw overloads send the caller's bytes unchanged, with no opcode prepended.
		/// </summary>
		public override void SendMessage(byte[] kMessageData)
        {
			this.channel.Send(kMessageData);
		}
		public override void SendMessage(List<byte[]> kBuffers)
		{
			this.channel.Send(kBuffers);
		}
	}
}
