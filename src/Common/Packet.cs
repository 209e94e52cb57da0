/*
 * Value type pairing a byte buffer with the count of bytes in use.
 */
namespace Common
{
	public struct Packet
	{
		public byte[] Bytes { get; set; }

		public int Length { get; set; }

		public Packet(int length)
		{
			Length = 0;
			Bytes = new byte[length];
		}

		public Packet(byte[] bytes)
		{
			Bytes = bytes;
			Length = bytes.Length;
		}
	}
}
