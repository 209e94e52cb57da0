// Stand-in for what the Unity player does each frame, and for Time, the coroutine yield types and AsyncOperation.
// EngineLoop is stand-in only: the host calls Init() once on its main thread and then Frame(dt) once per frame.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

namespace UnityEngine
{
	public static class EngineLoop
	{
		internal static readonly List<GameObject> s_kRoots = new List<GameObject>();
		internal static readonly List<MonoBehaviour> s_kUpdatables = new List<MonoBehaviour>();
		internal static readonly List<Coroutine> s_kCoroutines = new List<Coroutine>();
		internal static readonly List<(Object, float)> s_kDestroyQueue = new List<(Object, float)>();
		static MainThreadContext s_kContext;

		/// <summary>Raised once a frame after Update and coroutines (tweens advance here).</summary>
		public static event Action OnFrame;
		/// <summary>Set by Application.Quit(); the host loop then stops.</summary>
		public static bool QuitRequested { get; set; }
		/// <summary>The scene's root objects, in sibling order.</summary>
		public static IReadOnlyList<GameObject> Roots { get { return s_kRoots; } }

		/// <summary>Makes the calling thread the main thread: awaits resume there, in Frame. Resets time.</summary>
		public static void Init()
		{
			s_kContext = new MainThreadContext();
			SynchronizationContext.SetSynchronizationContext(s_kContext);
			Time.Reset();
			QuitRequested = false;
		}

		public static void Frame(float dt)
		{
			Time.Advance(dt);
			s_kContext?.Run();
			MonoBehaviour[] kList = s_kUpdatables.ToArray();
			foreach (var mb in kList) if (mb.m_bOn && !mb.m_bStarted) { mb.m_bStarted = true; mb.Send("Start"); }
			foreach (var mb in kList) if (mb.m_bOn && mb.m_bStarted) mb.Send("Update");
			RunCoroutines(false);
			try { OnFrame?.Invoke(); }
			catch (Exception e) { Debug.LogError(e); }
			RunCoroutines(true);
			foreach (var kItem in s_kDestroyQueue.ToArray())
				if (kItem.Item2 <= Time.time) { s_kDestroyQueue.Remove(kItem); kItem.Item1.DestroyNow(); }
			s_kUpdatables.RemoveAll(mb => mb.m_bDestroyed);
		}

		static void RunCoroutines(bool bEndOfFrame)
		{
			foreach (var co in s_kCoroutines.ToArray())
			{
				if (co.m_bDone || co.m_kOwner.m_bDestroyed || (co.m_kWait is WaitForEndOfFrame) != bEndOfFrame) continue;
				if (bEndOfFrame || Ready(co)) Step(co);
			}
			s_kCoroutines.RemoveAll(co => co.m_bDone || co.m_kOwner.m_bDestroyed);
		}

		static bool Ready(Coroutine co)
		{
			if (Time.frameCount <= co.m_iFrame) return false;
			switch (co.m_kWait)
			{
				case WaitForSeconds w: return Time.time >= co.m_fUntil;
				case CustomYieldInstruction c: return !c.keepWaiting;
				case AsyncOperation a: return a.isDone;
				case Coroutine c: return c.m_bDone;
				default: return true;
			}
		}

		// Runs the coroutine until its next yield; a yielded IEnumerator runs nested, at once.
		internal static void Step(Coroutine co)
		{
			try
			{
				while (co.m_kStack.Count > 0)
				{
					IEnumerator e = co.m_kStack.Peek();
					if (!e.MoveNext()) { co.m_kStack.Pop(); continue; }
					object y = e.Current;
					if (y is IEnumerator kNested) { co.m_kStack.Push(kNested); continue; }
					co.m_kWait = y;
					co.m_iFrame = Time.frameCount;
					if (y is WaitForSeconds w) co.m_fUntil = Time.time + w.m_fSeconds;
					return;
				}
			}
			catch (Exception ex) { Debug.LogError(ex); }
			co.m_bDone = true;
		}

		sealed class MainThreadContext : SynchronizationContext
		{
			readonly ConcurrentQueue<(SendOrPostCallback, object)> m_kQueue = new ConcurrentQueue<(SendOrPostCallback, object)>();
			readonly int m_iThread = Environment.CurrentManagedThreadId;

			public override void Post(SendOrPostCallback d, object state) { m_kQueue.Enqueue((d, state)); }

			public override void Send(SendOrPostCallback d, object state)
			{
				if (Environment.CurrentManagedThreadId == m_iThread) { d(state); return; }
				using (var kDone = new ManualResetEventSlim())
				{
					Post(_ => { try { d(state); } finally { kDone.Set(); } }, null);
					kDone.Wait();
				}
			}

			public override SynchronizationContext CreateCopy() { return this; }

			// Runs what was posted before this frame's turn; later posts wait for the next frame.
			internal void Run()
			{
				for (int n = m_kQueue.Count; n > 0 && m_kQueue.TryDequeue(out var w); n--)
				{
					try { w.Item1(w.Item2); }
					catch (Exception e) { Debug.LogError(e); }
				}
			}
		}
	}

	public static class Time
	{
		public static float timeScale { get; set; } = 1f;
		public static float deltaTime { get; private set; }
		public static float unscaledDeltaTime { get; private set; }
		/// <summary>Scaled seconds since EngineLoop.Init.</summary>
		public static float time { get; private set; }
		public static int frameCount { get; private set; }
		internal static float s_fUnscaledTime;

		internal static void Reset() { timeScale = 1f; deltaTime = unscaledDeltaTime = time = s_fUnscaledTime = 0f; frameCount = 0; }

		internal static void Advance(float dt)
		{
			frameCount++;
			unscaledDeltaTime = dt;
			// No cap is applied here, unlike Unity, which limits deltaTime to
			// Time.maximumDeltaTime, so one long frame advances timers and tweens in a single
			// step.
			deltaTime = dt * timeScale;
			time += deltaTime;
			s_fUnscaledTime += dt;
		}
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float m_fSeconds;
		public WaitForSeconds(float seconds) { m_fSeconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public abstract class CustomYieldInstruction
	{
		public abstract bool keepWaiting { get; }
	}

	public sealed class WaitWhile : CustomYieldInstruction
	{
		readonly Func<bool> m_kPredicate;
		public WaitWhile(Func<bool> predicate) { m_kPredicate = predicate; }
		public override bool keepWaiting { get { return m_kPredicate(); } }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour m_kOwner;
		internal IEnumerator m_kRoot;
		internal readonly Stack<IEnumerator> m_kStack = new Stack<IEnumerator>();
		internal object m_kWait;
		internal int m_iFrame;
		internal float m_fUntil;
		internal bool m_bDone;
		internal Coroutine() { }
	}

	public class AsyncOperation : YieldInstruction
	{
		internal int m_iDoneFrame = int.MaxValue;
		public virtual bool isDone { get { return Time.frameCount >= m_iDoneFrame; } }
		/// <summary>
		/// This gives only 0 or 1 in this stub, unlike Unity, where progress passes through the
		/// values in between while the operation runs.
		/// </summary>
		public virtual float progress { get { return isDone ? 1f : 0f; } }
	}
}
