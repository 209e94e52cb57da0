// Stand-in for DOTween (DG.Tweening): tweens and sequences advanced by the engine stand-in's frame loop
// (UnityEngine.EngineLoop.OnFrame). Only the members the game code calls.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening.Plugins.Options
{
	public struct FloatOptions { public bool snapping; }
	public struct VectorOptions { public bool snapping; }
}

namespace DG.Tweening.Core
{
	using DG.Tweening.Plugins.Options;

	/// <summary>A tweener from a getter/setter pair; the start value is read on the first update.</summary>
	public class TweenerCore<T1, T2, TPlugOptions> : Tweener where TPlugOptions : struct
	{
		internal DOGetter<T1> getter;
		internal DOSetter<T1> setter;
		internal T2 endValue;
		internal T1 startValue;
		internal Func<T1, T2, float, T1> lerp;

		internal TweenerCore(DOGetter<T1> g, DOSetter<T1> s, T2 end, float duration, Func<T1, T2, float, T1> l)
		{
			getter = g; setter = s; endValue = end; this.duration = duration; lerp = l;
		}

		internal override void Startup() { startValue = getter(); }
		internal override void Apply(float e) { setter(lerp(startValue, endValue, e)); }
	}
}

namespace DG.Tweening
{
	using DG.Tweening.Core;
	using DG.Tweening.Plugins.Options;

	public delegate void TweenCallback();
	public delegate T DOGetter<out T>();
	public delegate void DOSetter<in T>(T pNewValue);

	public enum Ease
	{
		Unset, Linear, InSine, OutSine, InOutSine, InQuad, OutQuad, InOutQuad, InCubic, OutCubic, InOutCubic,
		InQuart, OutQuart, InOutQuart, InQuint, OutQuint, InOutQuint, InCirc, OutCirc, InOutCirc
	}

	public abstract class Tween
	{
		internal float duration, position;
		internal bool isPlaying = true, started, isIndependentUpdate, nested;
		internal Ease ease = Ease.OutQuad;

		/// <summary>False once the tween is killed (a completed tween is killed automatically).</summary>
		public bool active { get; internal set; } = true;

		internal Tween() { DOTween.Register(this); }

		public float Duration(bool includeLoops = true) { return duration; }

		public void Kill(bool complete = false)
		{
			if (!active)
				return;
			if (complete)
				Goto(duration, true);
			active = false;
			DOTween.Unregister(this);
		}

		/// <summary>Moves to the given position (seconds); at the end the tween completes and is killed.</summary>
		internal void Goto(float to, bool fireCallbacks)
		{
			if (!active)
				return;
			position = Math.Min(Math.Max(to, 0f), duration);
			if (!started)
			{
				started = true;
				Startup();
			}
			Update(fireCallbacks);
			if (position >= duration && !nested && active)
			{
				active = false;
				DOTween.Unregister(this);
			}
		}

		internal virtual void Startup() { }
		internal abstract void Update(bool fireCallbacks);
	}

	public abstract class Tweener : Tween
	{
		internal override void Update(bool fireCallbacks)
		{
			Apply(duration <= 0 ? 1f : DOTween.Evaluate(ease, position / duration));
		}

		internal abstract void Apply(float easedTime);
	}

	/// <summary>Applies a delta each update, so several of them on one target add up (DOBlendable*).</summary>
	internal sealed class BlendTweener : Tweener
	{
		private readonly Action<float> m_kAddDelta;
		private float m_fLast;

		internal BlendTweener(Action<float> addDelta, float duration) { m_kAddDelta = addDelta; this.duration = duration; }

		internal override void Apply(float e)
		{
			m_kAddDelta(e - m_fLast);
			m_fLast = e;
		}
	}

	public sealed class Sequence : Tween
	{
		private sealed class Item { public float at; public Tween tween; public TweenCallback callback; public bool fired; }
		private readonly List<Item> m_kItems = new List<Item>();

		internal Sequence() { ease = Ease.Linear; }

		public Sequence Append(Tween t)
		{
			if (Lock() || t == null)
				return this;
			t.nested = true;
			DOTween.Unregister(t);
			m_kItems.Add(new Item { at = duration, tween = t });
			duration += t.duration;
			return this;
		}

		public Sequence AppendInterval(float interval)
		{
			if (!Lock())
				duration += interval;
			return this;
		}

		public Sequence AppendCallback(TweenCallback callback)
		{
			if (!Lock() && callback != null)
				m_kItems.Add(new Item { at = duration, callback = callback });
			return this;
		}

		// As DOTween, a sequence cannot be changed once it has started.
		private bool Lock() { return started || !active; }

		/// <summary>
		/// This stub ignores the sequence's own ease and drives nested items by the raw position,
		/// unlike DOTween, where SetEase on a Sequence eases its whole timeline.
		/// </summary>
		internal override void Update(bool fireCallbacks)
		{
			foreach (var it in m_kItems)
			{
				if (!active || it.at > position)
					break;
				if (it.tween != null)
				{
					// A nested tween that has reached its end is left alone.
					if (!it.tween.started || it.tween.position < it.tween.duration)
						it.tween.Goto(position - it.at, fireCallbacks);
				}
				else if (!it.fired)
				{
					it.fired = true;
					if (fireCallbacks)
						it.callback();
				}
			}
		}
	}

	public static class DOTween
	{
		private static readonly List<Tween> s_kTweens = new List<Tween>();
		private static bool s_bHooked;

		internal static void Register(Tween t)
		{
			if (!s_bHooked)
			{
				s_bHooked = true;
				EngineLoop.OnFrame += Tick;
			}
			s_kTweens.Add(t);
		}

		internal static void Unregister(Tween t) { s_kTweens.Remove(t); }

		/// <summary>Advances every live, playing tween by this frame's (scaled or unscaled) time.</summary>
		private static void Tick()
		{
			foreach (var t in s_kTweens.ToArray())
			{
				if (t.active && t.isPlaying && !t.nested)
					t.Goto(t.position + (t.isIndependentUpdate ? Time.unscaledDeltaTime : Time.deltaTime), true);
			}
		}

		public static Sequence Sequence() { return new Sequence(); }

		public static TweenerCore<float, float, FloatOptions> To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
		{
			return new TweenerCore<float, float, FloatOptions>(getter, setter, endValue, duration, (a, b, e) => a + (b - a) * e);
		}

		/// <summary>Completes every live tween, paused ones too; sequence callbacks fire only when asked.</summary>
		public static int CompleteAll(bool withCallbacks = false)
		{
			var all = s_kTweens.ToArray();
			foreach (var t in all)
			{
				if (t.active && !t.nested)
					t.Goto(t.duration, withCallbacks || !(t is Sequence));
			}
			return all.Length;
		}

		/// <summary>
		/// This does nothing in this stub, unlike DOTween, which sets the capacity of its tweener
		/// and sequence pools.
		/// </summary>
		public static void SetTweensCapacity(int tweenersCapacity, int sequencesCapacity) { }

		internal static float Evaluate(Ease ease, float t)
		{
			switch (ease)
			{
				case Ease.Linear: return t;
				case Ease.InSine: return 1f - (float)Math.Cos(t * Math.PI / 2);
				case Ease.OutSine: return (float)Math.Sin(t * Math.PI / 2);
				case Ease.InOutSine: return (float)(1 - Math.Cos(t * Math.PI)) / 2f;
				case Ease.InCirc: return 1f - (float)Math.Sqrt(1 - t * t);
				case Ease.OutCirc: return (float)Math.Sqrt(1 - (t - 1) * (t - 1));
				case Ease.InOutCirc:
					return t < 0.5f ? (1f - (float)Math.Sqrt(1 - 4 * t * t)) / 2f
						: ((float)Math.Sqrt(1 - (2 * t - 2) * (2 * t - 2)) + 1f) / 2f;
			}
			// The power families: Quad 2, Cubic 3, Quart 4, Quint 5 (Unset = DOTween's default, OutQuad).
			int e = ease == Ease.Unset ? (int)Ease.OutQuad : (int)ease;
			int p = 2 + (e - (int)Ease.InQuad) / 3;
			switch ((e - (int)Ease.InQuad) % 3)
			{
				case 0: return (float)Math.Pow(t, p);
				case 1: return 1f - (float)Math.Pow(1 - t, p);
				default: return t < 0.5f ? (float)Math.Pow(2 * t, p) / 2f : 1f - (float)Math.Pow(2 - 2 * t, p) / 2f;
			}
		}
	}

	public static class TweenSettingsExtensions
	{
		public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
		public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween { t.isIndependentUpdate = isIndependentUpdate; return t; }
	}

	public static class TweenExtensions
	{
		public static T Play<T>(this T t) where T : Tween { t.isPlaying = true; return t; }
		public static T Pause<T>(this T t) where T : Tween { t.isPlaying = false; return t; }
	}

	public static class ShortcutExtensions
	{
		private static TweenerCore<Vector3, Vector3, VectorOptions> V3(DOGetter<Vector3> g, DOSetter<Vector3> s, Vector3 end, float d)
		{
			return new TweenerCore<Vector3, Vector3, VectorOptions>(g, s, end, d,
				(a, b, e) => new Vector3(a.x + (b.x - a.x) * e, a.y + (b.y - a.y) * e, a.z + (b.z - a.z) * e));
		}

		private static TweenerCore<float, float, FloatOptions> F(DOGetter<float> g, DOSetter<float> s, float end, float d)
		{
			return DOTween.To(g, s, end, d);
		}

		/// <summary>
		/// The snapping argument is ignored here and in the other shortcuts that take it, so values
		/// are never rounded to whole numbers. In DOTween, snapping set to true rounds them.
		/// </summary>
		public static TweenerCore<Vector3, Vector3, VectorOptions> DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
		{
			return V3(() => target.position, v => target.position = v, endValue, duration);
		}

		public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
		{
			return V3(() => target.localPosition, v => target.localPosition = v, endValue, duration);
		}

		public static TweenerCore<float, float, FloatOptions> DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
		{
			return F(() => target.localPosition.x, x => { var p = target.localPosition; target.localPosition = new Vector3(x, p.y, p.z); }, endValue, duration);
		}

		public static TweenerCore<float, float, FloatOptions> DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
		{
			return F(() => target.localPosition.y, y => { var p = target.localPosition; target.localPosition = new Vector3(p.x, y, p.z); }, endValue, duration);
		}

		public static TweenerCore<Vector3, Vector3, VectorOptions> DOScale(this Transform target, Vector3 endValue, float duration)
		{
			return V3(() => target.localScale, v => target.localScale = v, endValue, duration);
		}

		public static Tweener DOBlendableMoveBy(this Transform target, Vector3 byValue, float duration, bool snapping = false)
		{
			return new BlendTweener(d => { var p = target.position; target.position = new Vector3(p.x + byValue.x * d, p.y + byValue.y * d, p.z + byValue.z * d); }, duration);
		}

		public static Tweener DOBlendableLocalMoveBy(this Transform target, Vector3 byValue, float duration, bool snapping = false)
		{
			return new BlendTweener(d => { var p = target.localPosition; target.localPosition = new Vector3(p.x + byValue.x * d, p.y + byValue.y * d, p.z + byValue.z * d); }, duration);
		}

		/// <summary>Shakes the scale around its start by a damped sine and ends where it began.</summary>
		public static Tweener DOPunchScale(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1f)
		{
			// The elasticity argument is ignored in this stub, unlike DOTween, where it sets how
			// far the punch swings back past the starting scale.
			var tw = V3(() => target.localScale, v => target.localScale = v, punch, duration);
			tw.lerp = (a, b, e) =>
			{
				float k = (float)Math.Sin(Math.PI * e * (vibrato + 1)) * (1f - e);
				return new Vector3(a.x + b.x * k, a.y + b.y * k, a.z + b.z * k);
			};
			tw.ease = Ease.Linear;
			return tw;
		}

		public static TweenerCore<float, float, FloatOptions> DOFillAmount(this Image target, float endValue, float duration)
		{
			return F(() => target.fillAmount, v => target.fillAmount = v, endValue, duration);
		}

		public static TweenerCore<float, float, FloatOptions> DOFade(this Graphic target, float endValue, float duration)
		{
			return F(() => target.color.a, a => { var c = target.color; target.color = new Color(c.r, c.g, c.b, a); }, endValue, duration);
		}

		public static TweenerCore<Vector3, Vector3, VectorOptions> DOSizeDelta(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
		{
			// This returns a Vector3 tweener, with the Vector2 end value widened to a Vector3,
			// unlike DOTween, whose DOSizeDelta returns a TweenerCore of Vector2.
			return V3(() => target.sizeDelta, v => target.sizeDelta = v, endValue, duration);
		}
	}
}
