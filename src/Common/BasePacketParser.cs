namespace Common
{
	/// <summary>
	/// Parse returns true once a whole packet is buffered; GetPacket hands it out and lets the
	/// next Parse start a new one.
	/// </summary>
	internal abstract class BasePacketParser
	{
		public abstract bool Parse();

		public abstract Packet GetPacket();
	}
}
