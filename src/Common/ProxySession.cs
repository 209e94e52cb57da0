/*
 * Stands in for a client reached through a gateway Session. Every send is forwarded through
 * RealSession with this proxy's UID and Id as the first two header params, and OnSendFinish is
 * invoked with Id after each forward. Whether the proxy counts as valid depends wholly on the real
 * session.
 */
using System;
using Google.Protobuf;

namespace Common
{
    //
    // 摘要:
    //     网关时的代理会话（请注意，ProxySession和Session必须运行在同一个Net下）
    public class ProxySession : ASession
    {

        public ProxySession(long iSessionID, long iUID, Session kGatewaySession, string kEndPoint)
        {
            Id = iSessionID;
            UID = iUID;
            RealSession = kGatewaySession;
            CurrentRemoteEndPoint = kEndPoint;
        }

        //
        // 摘要:
        //     获得真实的远端地址
        public override string RemoteEndPoint()
        {
            return CurrentRemoteEndPoint;
        }

        public override void Disconnect()
        {
            if (!IsValid())
                return;

            // Opcode 0, carrying only UID and Id, is sent through the gateway before the proxy
            // disposes itself.
            RealSession.SendMessage((ushort)0, UID, Id);
            Dispose();
        }

        public override bool IsValid()
        {
            if (RealSession == null)
            {
                LoggerLib.Error("Logic Error!");
                return false;
            }

            // A non-positive Id on the real session counts as invalid, even if that session itself
            // would report valid.
            if (RealSession.Id <= 0)
            {
                LoggerLib.Error("Logic Error!");
                return false;
            }

            return RealSession.IsValid();
        }

        /// <summary>
        /// 发送不含消息体数据
        /// </summary>
        public override void SendMessage(ushort kOpCode)
        {
            if (!IsValid())
                return;

            RealSession.SendMessage(kOpCode, UID, Id);
            // This callback runs only after a forward has been made; an invalid proxy returns
            // early and never raises it.
            OnSendFinish?.Invoke(Id);
        }

        //
        // 摘要:
        //     发送裸字节流数据
        public override void SendMessage(ushort kOpCode, byte[] kMessageData)
        {
            if (!IsValid())
                return;

            // 带消息体uid
            RealSession.SendMessage(kOpCode, UID, Id, kMessageData);
            OnSendFinish?.Invoke(Id);
        }

        /// <summary>
        /// Pb格式发送消息
        /// </summary>
        public override void SendMessage(ushort kOpCode, IMessage kMessage)
        {
            if (!IsValid())
                return;

            // 带消息体uid
            RealSession.SendMessage(kOpCode, UID, Id, kMessage);
            OnSendFinish?.Invoke(Id);
        }

        public Session RealSession { get; set; } = null;
        public string CurrentRemoteEndPoint { get; set; } = string.Empty;
        public Action<long> OnSendFinish { get; set; } = null;
    }
}
