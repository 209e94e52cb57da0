/*
 * Creates Disposer-derived objects by fetching them from the shared ObjectPool, so every result is
 * flagged as pool-owned and goes back to the pool when it is disposed.
 */
namespace Common
{
	public static class ObjectFactory
	{
		public static T Create<T>() where T : Disposer
		{
			T component = ObjectPool.Instance.Fetch<T>();
			return component;
		}

		public static T Create<T, A>(A a) where T: Disposer
		{
			T component = ObjectPool.Instance.Fetch<T>();
			return component;
		}

		public static T Create<T, A, B>(A a, B b) where T : Disposer
		{
			T component = ObjectPool.Instance.Fetch<T>();
			return component;
		}

		public static T Create<T, A, B, C>(A a, B b, C c) where T : Disposer
		{
			T component = ObjectPool.Instance.Fetch<T>();
			return component;
		}


		/// <summary>
		/// Overwrites the ID the pool assigned (a fresh one for a reused object, the constructor's
		/// one for a new object) with the caller's id.
		/// </summary>
		public static T CreateWithId<T>(long id) where T : Disposer
		{
			T component = ObjectPool.Instance.Fetch<T>();
			component.Id = id;
			return component;
		}

		public static T CreateWithId<T, A>(long id, A a) where T : Disposer
		{
			T component = ObjectPool.Instance.Fetch<T>();
			component.Id = id;
			return component;
		}

		public static T CreateWithId<T, A, B>(long id, A a, B b) where T : Disposer
		{
			T component = ObjectPool.Instance.Fetch<T>();
			component.Id = id;
			return component;
		}

		public static T CreateWithId<T, A, B, C>(long id, A a, B b, C c) where T : Disposer
		{
			T component = ObjectPool.Instance.Fetch<T>();
			component.Id = id;
			return component;
		}
	}
}
