// Stand-in for Unity's UnityEngine.Events (UnityAction, UnityEvent): listener lists invoked in order.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);
	public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
	public delegate void UnityAction<T0, T1, T2>(T0 arg0, T1 arg1, T2 arg2);
	public delegate void UnityAction<T0, T1, T2, T3>(T0 arg0, T1 arg1, T2 arg2, T3 arg3);

	public abstract class UnityEventBase
	{
		/// <summary>
		/// Holds only listeners added from code, whereas Unity's UnityEventBase also keeps the
		/// persistent listeners set in the inspector.
		/// </summary>
		private readonly List<Delegate> m_kCalls = new List<Delegate>();

		protected void AddCall(Delegate kCall) { if (kCall != null) m_kCalls.Add(kCall); }
		protected void RemoveCall(Delegate kCall) { m_kCalls.RemoveAll(c => c.Equals(kCall)); }
		public void RemoveAllListeners() { m_kCalls.Clear(); }
		// Invoke walks a copy, so a listener may add or remove listeners (itself too) while it runs.
		protected Delegate[] Calls() { return m_kCalls.ToArray(); }
	}

	public class UnityEvent : UnityEventBase
	{
		public void AddListener(UnityAction call) { AddCall(call); }
		public void RemoveListener(UnityAction call) { RemoveCall(call); }
		public void Invoke() { foreach (Delegate d in Calls()) ((UnityAction)d)(); }
	}

	public class UnityEvent<T0> : UnityEventBase
	{
		public void AddListener(UnityAction<T0> call) { AddCall(call); }
		public void RemoveListener(UnityAction<T0> call) { RemoveCall(call); }
		public void Invoke(T0 arg0) { foreach (Delegate d in Calls()) ((UnityAction<T0>)d)(arg0); }
	}

	/// <summary>
	/// Unity also has three- and four-argument UnityEvent classes, but this stub stops at two.
	/// </summary>
	public class UnityEvent<T0, T1> : UnityEventBase
	{
		public void AddListener(UnityAction<T0, T1> call) { AddCall(call); }
		public void RemoveListener(UnityAction<T0, T1> call) { RemoveCall(call); }
		public void Invoke(T0 arg0, T1 arg1) { foreach (Delegate d in Calls()) ((UnityAction<T0, T1>)d)(arg0, arg1); }
	}
}
