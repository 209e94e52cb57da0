/*
 * Turns raw bytes from a shared Circularbuffer into WebSocket messages sent by a client. Parse is
 * a resumable state machine that moves from PacketSize (two header bytes) through PacketSizeEx (2
 * or 8 extended length bytes, only for lengths 126 and 127) and PacketMask (4 key bytes) to
 * PacketBody. When too few bytes are buffered it returns false and keeps its state, so the next
 * call picks up at the same step. A finished message sets isOK, and later Parse calls return true
 * without reading until GetPacket clears the flag. One Packet instance is reused for every header
 * field and body, so a caller must use a returned packet before parsing again.
 */
using System;

namespace Common
{

    /// <summary>
    /// Web Sockets RFC6455
    /// [https://zh.wikipedia.org/wiki/WebSocket]
    ///
    /// 数据帧格式 - [https://zh.wikipedia.org/wiki/WebSocket#.E5.B8.A7.E6.A0.BC.E5.BC.8F]
    ///
    ///         0                   1                   2                   3
    ///         0 1 2 3 4 5 6 7 8 9 0 1 2 3 4 5 6 7 8 9 0 1 2 3 4 5 6 7 8 9 0 1
    ///        +-+-+-+-+-------+-+-------------+-------------------------------+
    ///        |F|R|R|R| opcode|M| Payload len |    Extended payload length    |
    ///        |I|S|S|S|  (4)  |A|     (7)     |             (16/64)           |
    ///        |N|V|V|V|       |S|             |   (if payload len==126/127)   |
    ///        | |1|2|3|       |K|             |                               |
    ///        +-+-+-+-+-------+-+-------------+ - - - - - - - - - - - - - - - +
    ///        |     Extended payload length continued, if payload len == 127  |
    ///        + - - - - - - - - - - - - - - - +-------------------------------+
    ///        |                               |Masking-key, if MASK set to 1  |
    ///        +-------------------------------+-------------------------------+
    ///        | Masking-key (continued)       |          Payload Data         |
    ///        +-------------------------------- - - - - - - - - - - - - - - - +
    ///        :                     Payload Data continued ...                :
    ///        + - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - +
    ///        |                     Payload Data continued ...                |
    ///        +---------------------------------------------------------------+
    ///
    ///   F:      1 bit -- 表示是否为消息(later)的末尾(fin位)
    ///
    ///   RSV1,RSV2,RSV3:  1 bit 分别都是0,且必须为0(除非扩展了非0含义)
    ///
    ///   Opcode:  4 bits -- 表示操作代码
    ///            Opcode的值决定了应该如何解析后续的数据载荷（data payload）。
    ///            如果操作代码是不认识的，那么接收端应该断开连接（fail the connection）
    ///       %x0 表示一个* 延续* 消息片断
    ///       %x1 表示一个*正文*消息片断 - [文本]
    ///       %x2 表示一个*正文*消息片断 - [二进制]
    ///       %x3-7 保留的*正文*消息片断 == 备留给以后非控制帧使用
    ///       %x8 表示来*关闭*连接的消息片断
    ///       %x9 表示一个*ping*消息片断
    ///       %xA 表示一个*pong*消息片断
    ///       %xB-F 保留的*控制*消息片断 == 备留给以后控制帧使用
    ///
    ///   Mask:  1 bit -- 掩码(Masks)
    ///          "Masking（掩盖）"表示是否要对载荷数据进行掩码异或操作。
    ///          如果设置为1，那么掩码键（Masking-key）（见下述）必须放在掩码位后面，且为了解码还要向下看掩码键。
    ///          客户端必须掩盖它们发送到服务端的所有帧
    ///          （如果接收到的帧中没有使用掩码[mask位值设置为0]，那么服务端必须关闭连接）。
    ///          服务端可能不掩盖发送到客户端的任何帧。
    ///
    ///   Payload length:  7 bits, 7+16 bits, or 7+64 bits
    ///                    以字节为单位的载荷数据（payload data）长度：扩展数据长度（extension data）和应用数据长度（application data）之和，
    ///                    扩展数据长度可能是0，
    ///                    所以这种情况下载荷数据长度即为应用数据长度。
    ///           0-125: 载荷数据长度就是这{7位}的值
    ///           126:   如果是126则{后面2个字节}形成的16位无符号整型数的值是实际的payload数据长度
    ///           127:   如果是127则{后面8个字节}形成的64位无符号整形数的值是实际的payload数据长度
    ///
    ///                    多字节长度数值采用的是最高有效字节优先（most significant byte first，MSB，高位先至）。
    ///
    ///  Masking-key:  0 or 4 bytes
    ///                所有来自客户端的帧都包含一个32位的掩码键（Masking-key），如果Mask位为1则掩码键存在，为0时没有掩码键。
    ///                如果服务端收到未掩码的数据帧，必须关闭连接
    ///
    ///
    ///              大体上有这样两种情况：
    ///              1)MASK=0&PayLoad len=0-125，则数据帧头部最少2个字节
    ///              2)MASK=1&PayLoad len=127，则数据帧头部最多14个字节
    /// </summary>
    class WebSocketServerPacketParser : BasePacketParser
    {
        /// <summary>
        /// Shared with whatever fills it; each RecvFrom consumes bytes, so a header step only reads
        /// once enough bytes for it are present.
        /// </summary>
        private readonly Circularbuffer buffer;

        /// <summary>
        ///  Payload length; 
        ///   0-125: 载荷数据长度就是这{7位}的值
        /// </summary>
        private int payload_len;
        /// <summary>
        ///  Payload length Ex（扩展长度的字节数）;
        ///           126:   2 -- {后面2个字节}形成的16位无符号整型数的值是实际的payload数据长度
        ///           127:   8 -- {后面8个字节}形成的64位无符号整形数的值是实际的payload数据长度
        /// </summary>
        private ushort payload_len_ex;
        /// <summary>
        /// 数据解析状态
        /// </summary>
        private ParserState state;
        /// <summary>
        /// 数据是否解析完成
        /// </summary>
        private bool isOK;

        /// <summary>
        /// Scratch space for header bytes, the extended length and the mask key as well as the
        /// body; GetPacket returns this same object each time.
        /// </summary>
        private Packet packet = new Packet(32767);

        /// <summary>
        /// 掩码(Masking-key，如果MASK==1)
        /// </summary>
        private byte[] masks = new byte[4];

        /// <summary>
        /// Sets both the byte count that must be buffered and the byte count read for the masking
        /// key.
        /// </summary>
        private int masks_size = 4;

        /// <summary>
        /// 当前帧的操作代码
        /// </summary>
        private int opcode;

        public WebSocketServerPacketParser(Circularbuffer buffer)
        {
            this.buffer = buffer;
        }

        /// <summary>
        /// 解析
        /// </summary>
        public override bool Parse()
        {
            // 之前数据是解析过的
            if (isOK)
                return true;

            // A break inside the switch only leaves the switch, so this flag is what ends the
            // while loop: when data runs short, on a length error, or once a message is complete.
            bool Condition = false;

            while (!Condition)
            {
                // Because state survives between calls, a header split across two TCP reads is
                // resumed here instead of being read again.
                switch (state)
                {
                    case ParserState.PacketSize:
                        {
                            if (buffer.Count < 2)
                            {
                                // 数据长度小于2不足以解析出数据体长
                                Condition = true;
                                break;
                            }

                            // The two header bytes land at packet.Bytes[0..1] and are checked at
                            // once; later reads overwrite them.
                            buffer.RecvFrom(packet.Bytes, 2);

                            // 读取头部前2位，确定FIN、OPCODE、MASK是否符合要求
                            var b = packet.Bytes[0];
                            var fin = ((b & 0x80) == 0x80);
                            // Bit 7 of the first byte is FIN and the low nibble is the opcode; for
                            // example 0x81 gives fin true and opcode 1.
                            opcode = b & 0x0F;
                            if (!fin)
                            {
                                // Frames without FIN, meaning fragmented messages, are rejected by
                                // throwing rather than being put back together.
                                throw new Exception("Client provides for message framing in data transfer");
                            }

                            // 是否有Mask
                            var mask = (packet.Bytes[1] & 0x80) == 0x80;
                            if (!mask)
                            {
                                // Every client frame must carry a masking key, so an unmasked
                                // frame ends parsing with an exception.
                                throw new Exception("Client msg have not mask");
                            }

                            // The low seven bits of the second byte give the base length; for
                            // example 0x85 gives 5, which goes straight to reading the mask.
                            payload_len = packet.Bytes[1] & 127;
                            if (payload_len < 0)
                            {
                                LoggerLib.Error("Client msg length error");

                                Condition = true;
                                break;
                            }
                            else if (payload_len < 126)
                                // 更改到等待读取掩码
                                state = ParserState.PacketMask;
                            else if (126 == payload_len)
                            {
                                state = ParserState.PacketSizeEx;
                                // 126 means a 16-bit length follows.
                                payload_len_ex = 2;
                            }
                            else if (payload_len == 127)
                            {
                                state = ParserState.PacketSizeEx;
                                // 127 means a 64-bit length follows.
                                payload_len_ex = 8;
                            }
                            else
                            {
                                LoggerLib.Error("Logic Error!");

                                Condition = true;
                                break;
                            }
                            break;
                        }
                    case ParserState.PacketSizeEx:
                        {
                            if (payload_len_ex <= 0)
                            {
                                LoggerLib.Error("Logic Error!");

                                Condition = true;
                                break;
                            }

                            // 验证载荷数据的额外长度数据的大小
                            if ((payload_len_ex != 2) && (payload_len_ex != 8))
                            {
                                LoggerLib.Error($"Logic Error! payload_len_ex: {payload_len_ex}");

                                Condition = true;
                                break;
                            }

                            // 超出包的长度
                            if (buffer.Count < payload_len_ex)
                            {
                                Condition = true;
                                break;
                            }

                            // The extended length is big-endian; with 126 followed by 0x01 0x2C,
                            // payload_len becomes 0x012C = 300.
                            buffer.RecvFrom(packet.Bytes, payload_len_ex);

                            // 小端需要调整数据
                            if (payload_len_ex == 2)
                            {
                                // 从packet读取数据体长
                                payload_len = packet.Bytes[0] << 8 | packet.Bytes[1];
                            }
                            else if (payload_len_ex == 8)
                            {
                                // ORing the upper four bytes is nonzero exactly when the 64-bit
                                // length is 2^32 or more.
                                var high = packet.Bytes[0] | packet.Bytes[1] | packet.Bytes[2] | packet.Bytes[3];
                                // The lower four bytes are put together most significant first.
                                var low = (uint)(packet.Bytes[4] << 24 |
                                    packet.Bytes[5] << 16 |
                                    packet.Bytes[6] << 8 |
                                    packet.Bytes[7]);
                                // Lengths that do not fit in an int are refused with false.
                                if (high != 0 || low > int.MaxValue)
                                {
                                    LoggerLib.Error("Client msg length error");

                                    return false;
                                }
                                payload_len = (int)low;
                            }

                            state = ParserState.PacketMask;
                            break;
                        }
                    case ParserState.PacketMask:
                        {
                            // This check also covers lengths from the 7-bit and 16-bit paths,
                            // which set no upper limit themselves.
                            if ((ushort)ushort.MaxValue < payload_len)
                            {
                                LoggerLib.Error($"Error! Msg is too big， size: {payload_len}");

                                return false;
                            }
                            // 未接收到遮罩4字节
                            if (buffer.Count < masks_size)
                            {
                                Condition = true;
                                break;
                            }

                            // 接收mask
                            buffer.RecvFrom(packet.Bytes, masks_size);

                            // The key is copied out of packet.Bytes because the body read that
                            // follows overwrites those bytes.
                            Array.Copy(packet.Bytes, 0, masks, 0, 4);
                            state = ParserState.PacketBody;
                            break;
                        }
                    case ParserState.PacketBody:
                        {
                            // [剩余]数据长度小于数据体长，则退出
                            if (buffer.Count < payload_len)
                            {
                                // The whole body must be buffered before any of it is read, so a
                                // body that arrives in pieces waits here over several calls.
                                Condition = true;
                                break;
                            }

                            // 从缓冲区读取数据
                            buffer.RecvFrom(packet.Bytes, payload_len);

                            // 控制帧(关闭、ping、pong)不是消息，读完即丢弃
                            if ((opcode & 0x08) == 0x08)
                            {
                                // Opcodes with bit 3 set (0x8 close, 0x9 ping, 0xA pong) are
                                // consumed without unmasking, and the loop goes straight on to the
                                // next frame header in the same call.
                                state = ParserState.PacketSize;
                                break;
                            }

                            // The saved key and the payload length go to MiscHelper.Mask before
                            // the body is exposed as the packet.
                            MiscHelper.Mask(masks, packet.Bytes, payload_len);
                            // 从packet接收数据体
                            packet.Length = payload_len;
                            // 则switch外while退出
                            isOK = true;
                            // The state is reset here, so once GetPacket clears isOK the next
                            // Parse starts on a new frame header.
                            state = ParserState.PacketSize;

                            Condition = true;
                            break;
                        }
                    default:
                        break;
                }
            }
            // False means more bytes are needed; true means packet holds one complete text or
            // binary message.
            return isOK;
        }

        public override Packet GetPacket()
        {
            // Clearing the flag lets the next Parse read a new frame; the returned packet is still
            // overwritten by that read.
            isOK = false;

            return packet;
        }
    }

}
