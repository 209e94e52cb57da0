/*
 * Base session whose virtual members all log "Logic Error!" and return a neutral value, so a
 * subclass must override every operation it really supports. It also carries the server logic id,
 * UID and player id, which callers set on any session.
 */
using Google.Protobuf;
using System.Collections.Generic;

namespace Common
{
    public abstract class ASession : Disposer
    {
        //
        // 摘要:
        //     远端地址
        public virtual string RemoteEndPoint()
        {
            LoggerLib.Error("Logic Error!");

            return string.Empty;
        }

        public virtual Common.Network GetNetwork()
        {
            LoggerLib.Error("Logic Error!");

            // The default is null, not a fallback network, so callers must check the result before
            // using it.
            return null;
        }

        public virtual void Disconnect()
        {
            LoggerLib.Error("Logic Error!");
        }

        public virtual bool IsValid()
        {
            LoggerLib.Error("Logic Error!");

            // The default still reports the session as valid after logging, so a subclass without
            // its own IsValid never counts as dead.
            return true;
        }

        /// <summary>
        /// The send overloads differ in how many header params travel with the opcode (one long,
        /// two longs, or two longs plus four shorts) and in whether the body is raw bytes or a
        /// protobuf IMessage. Each default only logs, so nothing is sent.
        /// </summary>
        public virtual void SendMessage(ushort kOpCode)
        {
            LoggerLib.Error("Logic Error!");
        }

        public virtual void SendMessage(ushort kOpCode, byte[] kMessageData)
        {
            LoggerLib.Error("Logic Error!");
        }

        public virtual void SendMessage(ushort kOpCode, IMessage kMessage)
        {
            LoggerLib.Error("Logic Error!");
        }

        public virtual void SendMessage(ushort kOpCode, long iParam1, IMessage kMessage)
        {
            LoggerLib.Error("Logic Error!");
        }

        public virtual void SendMessage(ushort kOpCode, long iParam1, byte[] kMessageData)
        {
            LoggerLib.Error("Logic Error!");
        }

        public virtual void SendMessage(ushort kOpCode, long iParam1, long iParam2, short iParam3, short iParam4, short iParam5, short iParam6, byte[] kMessageData)
        {
            LoggerLib.Error("Logic Error!");
        }

        public virtual void SendMessage(ushort kOpCode, long iParam1, long iParam2, IMessage kMessage)
        {
            LoggerLib.Error("Logic Error!");
        }

        public virtual void SendMessage(ushort kOpCode, long iParam1, long iParam2, byte[] kMessageData)
        {
            LoggerLib.Error("Logic Error!");
        }

        public virtual void SendMessage(ushort kOpCode, long iParam1, long iParam2)
        {
            LoggerLib.Error("Logic Error!");
        }

        public virtual void SendMessage(byte[] kMessageData)
        {
            LoggerLib.Error("Logic Error!");
        }

        /// <summary>
        /// Takes a list of pre-serialized buffers with no opcode; the default drops them after
        /// logging.
        /// </summary>
        public virtual void SendMessage(List<byte[]> kBuffers)
        {
            LoggerLib.Error("Logic Error!");
        }

        public virtual void SendMessage(ushort kOpCode, long iParam1, long iParam2, short iParam3, short iParam4, short iParam5, short iParam6, IMessage kMessage)
        {
            LoggerLib.Error("Logic Error!");
        }

        //
        // 摘要:
        //     游戏服务器逻辑ID（1-n） -- 请注意，这并不是绝对唯一的，因为每个服设计为可以分离，分离时就有可能与其它逻辑ID重复了
        public int GameServerLogicID { get; set; } = 0;
        /// <summary>
        /// Zero until assigned; ProxySession fills it from its constructor and forwards it as the
        /// first header param on every send.
        /// </summary>
        public long UID { get; set; } = 0;

        //
        // 摘要:
        //     玩家ID
        public long PlayerID { get; set; } = 0;
    }
}
