/*
 * Keeps per-opcode receive statistics in one shared instance, created on first access. Add
 * increments the message count and adds the body size for an opcode, updating both dictionaries
 * under one lock.
 */
using System.Collections.Generic;

namespace Common
{
	/// <summary>
	/// Counts received messages and body bytes per opcode.
	/// </summary>
	public class NetworkMessageTracker
	{
		private static NetworkMessageTracker m_kInstance;
		public static NetworkMessageTracker Instance => m_kInstance ?? (m_kInstance = new NetworkMessageTracker());

		public readonly Dictionary<ushort, long> m_kCountDict = new Dictionary<ushort, long>();
		public readonly Dictionary<ushort, long> m_kBytesDict = new Dictionary<ushort, long>();

		public void Add(ushort iOpCode, int iBytes)
		{
			// The single lock on m_kCountDict also covers m_kBytesDict, so the two totals for an
			// opcode always change together.
			lock (m_kCountDict)
			{
				// TryGetValue leaves 0 for an unseen opcode, so the first Add stores a count of 1
				// and a byte total equal to iBytes.
				m_kCountDict.TryGetValue(iOpCode, out long iCount);
				m_kCountDict[iOpCode] = iCount + 1;
				m_kBytesDict.TryGetValue(iOpCode, out long iTotal);
				m_kBytesDict[iOpCode] = iTotal + iBytes;
			}
		}
	}
}
