/*
 * Decodes WebSocket frames sent by a server, reading them step by step from a shared
 * Circularbuffer. A state machine resumes at the same step when too few bytes have arrived yet.
 * Parse reads the two-byte header, then an optional extended length, then the payload. It copies
 * the payload into one reusable Packet and returns true once that payload is complete. Callers
 * take the result with GetPacket after Parse returns true; until then, Parse keeps returning true
 * without reading more. Fragmented or masked frames are logged and end the call with false.
 */
using System;

namespace Common
{


    internal class WebSocketClientPacketParser : BasePacketParser
    {
        /// <summary>
        /// Input for Parse; Count is checked before each read, so a step only runs once all of its
        /// bytes are present.
        /// </summary>
        private readonly Circularbuffer buffer;

        //数据长度逐层递增
        private int payload_len;
        private ushort payload_len_ex;//额外长度(2或8字节)

        /// <summary>
        /// Current decoding step; kept between Parse calls so an incomplete frame resumes where it
        /// stopped.
        /// </summary>
        private ParserState state;//解析状态

        /// <summary>
        /// Set when a full payload sits in packet; only GetPacket clears it.
        /// </summary>
        private bool isOK;//是否解析完成

        /// <summary>
        /// Reused for every frame. Header and extended-length bytes are read into its start first,
        /// then the payload overwrites them. Its 32767-byte size caps the payload length accepted.
        /// </summary>
        private Packet packet = new Packet(32767);
        private byte[] masks = new byte[4];

        public WebSocketClientPacketParser(Circularbuffer buffer)
        {
            this.buffer = buffer;
        }

        //解析数据包
        public override bool Parse()
        {
            // A finished payload not yet taken by GetPacket is kept; parsing further would
            // overwrite it.
            if (isOK) return true;

            bool finished = false;

            while (!finished)
            {
                switch (state)
                {
                    case ParserState.PacketSize:
                        if (buffer.Count < 2)//解析出FIN和第二字节的payloadlength
                        {
                            // Not enough bytes yet: state is unchanged and false is returned, so
                            // the next call retries.
                            finished = true;
                            break;
                        }

                        //读取帧头两个字节
                        buffer.RecvFrom(packet.Bytes, 2);
                        //FIN    为1表示这是消息（message）的最后一个分片（fragment）
                        // 为0表示这不是消息（message）的最后一个分片（fragment）
                        bool fin = (packet.Bytes[0] & 0x80) == 0x80;

                        if (!fin)
                        {
                            //不支持消息分片
                            LoggerLib.Error("Server provides for message framing in data transfer");
                            finished = true;
                            break;
                        }

                        //mask是否启用掩码
                        bool mask = (packet.Bytes[1] & 0x80) == 0x80;
                        if (mask)
                        {
                            //服务器发过来的包不应有掩码
                            LoggerLib.Error("Server msg have mask");
                            finished = true;
                            break;
                        }
                        //payloadLength 获取数据长度
                        payload_len = packet.Bytes[1] & 0x7f;

                        if (0 > payload_len)
                        {
                            LoggerLib.Error("Client msg length error");
                            finished = true;
                            break;
                        }

                        if (payload_len < 126) //数据长度小于126的话第二个字节的payloadLength就是实际数据长度
                            state = ParserState.PacketBody;
                        else if (payload_len == 126) //此时payloadLength的值为126
                        {
                            state = ParserState.PacketSizeEx;
                            payload_len_ex = 2;
                        }
                        else if (payload_len == 127) //这里payloadLength的值为127
                        {
                            state = ParserState.PacketSizeEx;
                            payload_len_ex = 8;
                        }
                        else
                        {
                            LoggerLib.Error("Logic Error!"); //逻辑错误
                            finished = true;
                        }

                        break;

                    //获取额外数据大小
                    case ParserState.PacketSizeEx:

                        if (0 >= payload_len_ex) //长度不可能为0
                        {
                            LoggerLib.Error("Logic Error!"); //逻辑错误
                            finished = true;
                            break;
                        }

                        //如果不是2字节或者8字节大小,则报错
                        if (2 != payload_len_ex && 8 != payload_len_ex)
                        {
                            LoggerLib.Error($"Logic Error! payload_len_ex: {payload_len_ex}"); //逻辑错误
                            finished = true;
                            break;
                        }

                        //如果2字节或者8字节数据没有准备好,则继续等待
                        if (buffer.Count < payload_len_ex)
                        {
                            // Extended length incomplete: payload_len_ex is kept, so the next call
                            // resumes at this step.
                            finished = true;
                            break;
                        }

                        //读取扩展长度
                        buffer.RecvFrom(packet.Bytes, payload_len_ex);
                        if (2 == payload_len_ex)
                        {
                            // Big-endian 16-bit length; for example, bytes 0x01 0x2C give 300.
                            payload_len = (packet.Bytes[0] << 8) | packet.Bytes[1];
                        }
                        else if (8 == payload_len_ex)
                        {
                            payload_len = (packet.Bytes[0] << 24) |
                                          (packet.Bytes[1] << 16) |
                                          (packet.Bytes[2] << 8) |
                                          packet.Bytes[3] |
                                          (packet.Bytes[4] << 24) |
                                          (packet.Bytes[5] << 16) |
                                          (packet.Bytes[6] << 8) |
                                          packet.Bytes[7];
                        }

                        //数据长度超出包缓冲区大小,则报错
                        if (payload_len < 0 || payload_len > packet.Bytes.Length)
                        {
                            // Also rejects lengths larger than the 32767-byte buffer, such as a
                            // 16-bit length of 40000.
                            LoggerLib.Error($"Server msg length error! payload_len: {payload_len}");
                            finished = true;
                            break;
                        }

                        state = ParserState.PacketBody;
                        break;

                    case ParserState.PacketBody:
                        if (buffer.Count < payload_len)
                        {
                            finished = true;
                            break;
                        }

                        // The payload lands at offset 0 of packet.Bytes, overwriting the header
                        // bytes read earlier.
                        buffer.RecvFrom(packet.Bytes, payload_len);

                        packet.Length = payload_len;

                        isOK = true;
                        // The next frame starts at its header once GetPacket has cleared isOK.
                        state = ParserState.PacketSize;
                        finished = true;
                        break;
                }
            }

            return isOK;
        }
        //获取包
        public override Packet GetPacket()
        {
            // Lets the next Parse call decode another frame. The returned struct shares the same
            // byte array, so its contents change when that frame is read.
            isOK = false;

            return packet;
        }
    }
}
