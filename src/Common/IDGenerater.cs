using System.Threading;

namespace Common
{
	/// <summary>
	/// Process-wide ids counting up from 1, so 0 stays free to mean "disposed".
	/// </summary>
	public static class IDGenerater
	{
		private static long m_iLastID = 0;

		public static long NextID()
		{
			return Interlocked.Increment(ref m_iLastID);
		}
	}
}
