using System.Collections.Generic;

namespace Common
{
	/// <summary>
	/// A byte queue made of ChunkSize chunks: bytes are read from First at FirstIndex and written to
	/// Last at LastIndex. There is always at least one chunk.
	/// </summary>
	public class Circularbuffer
	{
		public int ChunkSize = 8192;

		private readonly Queue<byte[]> m_kBufferQueue = new Queue<byte[]>();

		private readonly Queue<byte[]> m_kBufferCache = new Queue<byte[]>();

		private byte[] m_kLastBuffer;

		public int FirstIndex { get; set; }

		public int LastIndex { get; set; }

		public Circularbuffer()
		{
			AddLast();
		}

		public int Count
		{
			get
			{
				return (m_kBufferQueue.Count - 1) * ChunkSize + LastIndex - FirstIndex;
			}
		}

		public byte[] First
		{
			get
			{
				return m_kBufferQueue.Peek();
			}
		}

		public byte[] Last
		{
			get
			{
				return m_kLastBuffer;
			}
		}

		public void AddLast()
		{
			byte[] kBuffer = m_kBufferCache.Count > 0 ? m_kBufferCache.Dequeue() : new byte[ChunkSize];
			m_kBufferQueue.Enqueue(kBuffer);
			m_kLastBuffer = kBuffer;
		}

		public void RemoveFirst()
		{
			m_kBufferCache.Enqueue(m_kBufferQueue.Dequeue());
		}

		/// <summary>
		/// Makes Last writable at LastIndex, starting a new chunk when the current one is full.
		/// </summary>
		public void PrepareLast()
		{
			if (LastIndex == ChunkSize)
			{
				AddLast();
				LastIndex = 0;
			}
		}

		/// <summary>
		/// Marks iCount bytes at the front as consumed. A used-up chunk is dropped, and an emptied
		/// last chunk starts over at 0, so FirstIndex stays below ChunkSize.
		/// </summary>
		public void Consume(int iCount)
		{
			FirstIndex += iCount;
			if (m_kBufferQueue.Count == 1 && FirstIndex == LastIndex)
			{
				FirstIndex = 0;
				LastIndex = 0;
			}
			else if (FirstIndex == ChunkSize)
			{
				RemoveFirst();
				FirstIndex = 0;
			}
		}

		/// <summary>
		/// Moves iCount bytes from the front of this buffer into kBuffer[0..iCount); the caller
		/// checks Count first.
		/// </summary>
		public void RecvFrom(byte[] kBuffer, int iCount)
		{
			int iDone = 0;
			while (iDone < iCount)
			{
				int iPart = ChunkSize - FirstIndex;
				if (iPart > iCount - iDone)
				{
					iPart = iCount - iDone;
				}
				System.Array.Copy(First, FirstIndex, kBuffer, iDone, iPart);
				iDone += iPart;
				Consume(iPart);
			}
		}

		/// <summary>
		/// Appends iCount bytes of kBuffer, from iOffset, to the end of this buffer.
		/// </summary>
		public void SendTo(byte[] kBuffer, int iOffset, int iCount)
		{
			int iDone = 0;
			while (iDone < iCount)
			{
				PrepareLast();
				int iPart = ChunkSize - LastIndex;
				if (iPart > iCount - iDone)
				{
					iPart = iCount - iDone;
				}
				System.Array.Copy(kBuffer, iOffset + iDone, Last, LastIndex, iPart);
				iDone += iPart;
				LastIndex += iPart;
			}
		}
	}
}
