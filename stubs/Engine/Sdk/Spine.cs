// Stand-in for the Spine runtime (Spine, Spine.Unity). The skeleton art is missing, so skeleton data is blank:
// every animation asked for exists and lasts one second. Animation tracks still advance and queue for real.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Spine
{
	public class Animation
	{
		public Animation(string name, float duration) { Name = name; Duration = duration; }
		public string Name { get; }
		public float Duration { get; set; }
	}

	public class SkeletonData
	{
		/// <summary>Length of every animation of the blank data.</summary>
		public const float BlankDuration = 1f;
		private readonly Dictionary<string, Animation> m_kAnimations = new Dictionary<string, Animation>();

		public string Name { get; set; }

		public Animation FindAnimation(string animationName)
		{
			if (animationName == null)
				return null;
			if (!m_kAnimations.TryGetValue(animationName, out var a))
				m_kAnimations[animationName] = a = new Animation(animationName, BlankDuration);
			return a;
		}
	}

	public class TrackEntry
	{
		public Animation Animation { get; internal set; }
		public bool Loop { get; set; }
		public float Delay { get; set; }
		public float TrackTime { get; set; }
		public float AnimationEnd { get; set; }
		internal TrackEntry next;
	}

	/// <summary>Per-track current entry plus the queue built by AddAnimation.</summary>
	public class AnimationState
	{
		private readonly SkeletonData m_kData;
		private readonly Dictionary<int, TrackEntry> m_kTracks = new Dictionary<int, TrackEntry>();

		public AnimationState(SkeletonData data) { m_kData = data; }

		public float TimeScale { get; set; } = 1f;

		public TrackEntry GetCurrent(int trackIndex)
		{
			m_kTracks.TryGetValue(trackIndex, out var e);
			return e;
		}

		public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
		{
			var e = NewEntry(animationName, loop);
			m_kTracks[trackIndex] = e;
			return e;
		}

		/// <summary>A delay of 0 or less starts the entry when the one before it ends, plus the delay.</summary>
		public TrackEntry AddAnimation(int trackIndex, string animationName, bool loop, float delay)
		{
			var e = NewEntry(animationName, loop);
			var last = GetCurrent(trackIndex);
			if (last == null)
			{
				m_kTracks[trackIndex] = e;
				return e;
			}
			while (last.next != null)
				last = last.next;
			e.Delay = delay <= 0 ? System.Math.Max(0f, last.AnimationEnd + delay) : delay;
			last.next = e;
			return e;
		}

		public void Update(float delta)
		{
			foreach (var k in new List<int>(m_kTracks.Keys))
			{
				var e = m_kTracks[k];
				e.TrackTime += delta * TimeScale;
				while (e.next != null && e.TrackTime >= e.next.Delay)
				{
					e.next.TrackTime = e.TrackTime - e.next.Delay;
					e = e.next;
				}
				m_kTracks[k] = e;
			}
		}

		private TrackEntry NewEntry(string animationName, bool loop)
		{
			var a = m_kData.FindAnimation(animationName);
			return new TrackEntry { Animation = a, Loop = loop, AnimationEnd = a.Duration };
		}
	}
}

namespace Spine.Unity
{
	public class SkeletonDataAsset : UnityEngine.Object
	{
		private SkeletonData m_kSkeletonData;

		public SkeletonData GetSkeletonData(bool quiet)
		{
			return m_kSkeletonData ?? (m_kSkeletonData = new SkeletonData { Name = name });
		}
	}

	public class SkeletonGraphic : MaskableGraphic
	{
		public SkeletonDataAsset skeletonDataAsset;
		public string initialSkinName;
		public bool initialFlipX;
		public bool unscaledTime;

		private Spine.AnimationState m_kState;
		private SkeletonData m_kSkeletonData;

		public SkeletonData SkeletonData
		{
			get { if (m_kSkeletonData == null) Initialize(false); return m_kSkeletonData; }
		}

		public Spine.AnimationState AnimationState
		{
			get { if (m_kState == null) Initialize(false); return m_kState; }
		}

		public void Initialize(bool overwrite)
		{
			if (m_kState != null && !overwrite)
				return;
			m_kSkeletonData = skeletonDataAsset != null ? skeletonDataAsset.GetSkeletonData(false) : new SkeletonData();
			m_kState = new Spine.AnimationState(m_kSkeletonData);
		}

		/// <summary>Called each frame by the frame loop, and by the game to step the animation.</summary>
		public void Update()
		{
			Update(unscaledTime ? Time.unscaledDeltaTime : Time.deltaTime);
		}

		public void Update(float deltaTime)
		{
			AnimationState.Update(deltaTime);
		}
	}
}
