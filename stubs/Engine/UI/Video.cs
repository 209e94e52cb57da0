// Stand-in for Unity's UnityEngine.Video.VideoPlayer. The videos are missing, so a clip has no frames: Prepare
// completes on the next frame, and a playing clip reaches its end on the frame after.
namespace UnityEngine.Video
{
	public sealed class VideoPlayer : Behaviour
	{
		public delegate void EventHandler(VideoPlayer source);

		public event EventHandler prepareCompleted;
		public event EventHandler loopPointReached;

		private int m_iPrepareFrame = -1, m_iPlayFrame;
		private bool m_bHooked;

		public bool isPrepared { get; private set; }
		public bool isPlaying { get; private set; }
		// No frames, so no texture.
		public Texture texture { get { return null; } }

		public void Prepare()
		{
			if (isPrepared || m_iPrepareFrame >= 0)
				return;
			m_iPrepareFrame = Time.frameCount;
			Hook();
		}

		public void Play()
		{
			isPlaying = true;
			m_iPlayFrame = Time.frameCount;
			Prepare();
			Hook();
		}

		public void Stop()
		{
			isPlaying = false;
			isPrepared = false;
			m_iPrepareFrame = -1;
		}

		private void Hook()
		{
			if (m_bHooked)
				return;
			m_bHooked = true;
			EngineLoop.OnFrame += OnFrame;
		}

		private void OnFrame()
		{
			if (this == null)
			{
				m_bHooked = false;
				EngineLoop.OnFrame -= OnFrame;
				return;
			}
			// The end is checked before the preparation, so it comes a frame after both Play and prepareCompleted.
			if (isPlaying && isPrepared && Time.frameCount > m_iPlayFrame)
			{
				isPlaying = false;
				loopPointReached?.Invoke(this);
			}
			if (m_iPrepareFrame >= 0 && Time.frameCount > m_iPrepareFrame)
			{
				m_iPrepareFrame = -1;
				isPrepared = true;
				prepareCompleted?.Invoke(this);
			}
			if (!isPlaying && m_iPrepareFrame < 0)
			{
				m_bHooked = false;
				EngineLoop.OnFrame -= OnFrame;
			}
		}
	}
}
