/*
 * Keeps one queue of recycled Disposer instances per concrete type, creating each queue on first
 * use. Fetch reuses a queued instance with a fresh ID or builds a new one through a parameterless
 * constructor, and Recycle files an object by its runtime type.
 */
using System;
using System.Collections.Generic;

namespace Common
{
	public class ObjectPool
	{
		private static ObjectPool instance;
		public static ObjectPool Instance => instance ?? (instance = new ObjectPool());

		private readonly Dictionary<Type, EQueue<Disposer>> dictionary = new Dictionary<Type, EQueue<Disposer>>();

		private ObjectPool()
		{

		}

		/// <summary>
		/// Drops the singleton reference, so the next Instance access builds an empty pool.
		/// </summary>
		public static void Close()
		{
			instance = null;
		}

		private Disposer fetch(Type type)
		{
			EQueue<Disposer> queue;

			if (!dictionary.TryGetValue(type, out queue))
			{
				queue = new EQueue<Disposer>();
				dictionary.Add(type, queue);
			}

			Disposer obj;

			if (queue.Count > 0)
			{
				obj = queue.Dequeue();
				obj.Id = IDGenerater.NextID();
				return obj;
			}

			obj = (Disposer)Activator.CreateInstance(type);

			return obj;
		}

		public T Fetch<T>() where T : Disposer
		{
			T component = (T)fetch(typeof(T));
			component.IsFromPool = true;
			return component;
		}

		public void Recycle(Disposer obj)
		{
			Type type = obj.GetType();
			EQueue<Disposer> queue;

			if (!dictionary.TryGetValue(type, out queue))
			{
				queue = new EQueue<Disposer>();
				dictionary.Add(type, queue);
			}

			queue.Enqueue(obj);
		}
	}
}
