/*
 * Base for pooled objects: construction takes a fresh ID, and Dispose zeroes the Id and returns
 * pool-fetched instances to ObjectPool.
 */
using System;

namespace Common
{
	public abstract class Disposer : IObject, IDisposable
	{
		public long Id { get; set; }

		public bool IsFromPool { get; set; }

		protected Disposer()
		{
			Id = IDGenerater.NextID();
		}

		protected Disposer(long id)
		{
			this.Id = id;
		}

		public virtual void Dispose()
		{
            Id = 0L;
			if (!IsFromPool)
			{
				return;
			}
			ObjectPool.Instance.Recycle(this);
		}
	}
}
