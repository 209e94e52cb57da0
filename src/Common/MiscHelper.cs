namespace Common
{
	public static class MiscHelper
	{
		/// <summary>
		/// XORs the first iLength bytes of kData with the 4-byte WebSocket masking key, in place.
		/// </summary>
		public static void Mask(byte[] kMasks, byte[] kData, int iLength)
		{
			for (int i = 0; i < iLength; i++)
			{
				kData[i] ^= kMasks[i % 4];
			}
		}
	}
}
