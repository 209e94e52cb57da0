// Stand-in for Unity's small services (Debug, Screen, Application, SystemInfo, Input, ...) and for the components
// that would draw, animate or play sound (Camera, Animator, Animation, AudioSource): they accept the calls and keep
// their state; nothing is drawn or heard.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message) { Console.Out.WriteLine("[Log] " + message); }
		public static void LogWarning(object message) { Console.Out.WriteLine("[Warn] " + message); }
		public static void LogError(object message) { Console.Out.WriteLine("[Error] " + message); }
	}

	public static class Screen
	{
		public static int width { get; set; } = 1920;
		public static int height { get; set; } = 1080;
		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class QualitySettings
	{
		public static int vSyncCount { get; set; } = 1;
	}

	public static class GUIUtility
	{
		public static string systemCopyBuffer { get; set; } = "";
	}

	public enum BatteryStatus { Unknown, Charging, Discharging, NotCharging, Full }

	/// <summary>A desktop has no battery: level -1, status Unknown.</summary>
	public static class SystemInfo
	{
		public static float batteryLevel { get { return -1f; } }
		public static BatteryStatus batteryStatus { get { return BatteryStatus.Unknown; } }
	}

	public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16 }

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public static RuntimePlatform platform
		{
			get
			{
				return RuntimeInformation.IsOSPlatform(OSPlatform.Windows) ? RuntimePlatform.WindowsPlayer
					: RuntimeInformation.IsOSPlatform(OSPlatform.OSX) ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;
			}
		}
		/// <summary>Stand-in: settable.</summary>
		public static string version { get; set; } = "1.0.0";
		/// <summary>Stand-in: settable.</summary>
		public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
		/// <summary>Stand-in: settable, default &lt;AppContext.BaseDirectory&gt;/PersistentData.</summary>
		public static string persistentDataPath { get; set; } = Path.Combine(AppContext.BaseDirectory, "PersistentData");
		/// <summary>Stand-in: settable, default &lt;AppContext.BaseDirectory&gt;/StreamingAssets.</summary>
		public static string streamingAssetsPath { get; set; } = Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
		public static void Quit() { EngineLoop.QuitRequested = true; }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position { get; }
		public TouchPhase phase { get; }
	}

	/// <summary>A desktop without touches; the host taps the screen (presses the mouse) through Press.</summary>
	public static class Input
	{
		static int s_iPressFrame = -1;
		public static Vector3 mousePosition { get { return Vector3.zero; } }
		public static int touchCount { get { return 0; } }
		public static Touch GetTouch(int index) { throw new ArgumentException("Index out of bounds."); }
		public static bool GetMouseButtonDown(int button) { return button == 0 && s_iPressFrame == Time.frameCount; }

		/// <summary>Stand-in only: presses the left mouse button in the next frame.</summary>
		public static void Press() { s_iPressFrame = Time.frameCount + 1; }
	}

	/// <summary>An orthographic camera showing 750 world units of height (the game's UI camera).</summary>
	public class Camera : Behaviour
	{
		const float k_fHalfHeight = 375f;

		/// <summary>The camera of the active object named "UICamera", else the first active enabled one.</summary>
		public static Camera main
		{
			get
			{
				Camera kFirst = null;
				foreach (var go in GameObject.Walk())
				{
					if (!go.activeInHierarchy) continue;
					foreach (var c in go.m_kComponents)
						if (c is Camera kCam && kCam.enabled)
						{
							if (go.name == "UICamera") return kCam;
							if (kFirst == null) kFirst = kCam;
						}
				}
				return kFirst;
			}
		}

		public Vector3 ScreenToViewportPoint(Vector3 position)
		{
			return new Vector3(position.x / Screen.width, position.y / Screen.height, position.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float k = 2f * k_fHalfHeight / Screen.height;
			Vector3 c = transform.position;
			return new Vector3(c.x + (position.x - Screen.width / 2f) * k, c.y + (position.y - Screen.height / 2f) * k, c.z + position.z);
		}
	}

	public class Animator : Behaviour
	{
		string m_kState;
		float m_fTime;
		public float speed { get; set; } = 1f;

		public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity)
		{
			m_kState = stateName;
			if (!float.IsNegativeInfinity(normalizedTime)) m_fTime = normalizedTime;
		}

		public void Update(float deltaTime) { if (m_kState != null) m_fTime += deltaTime * speed; }
	}

	public class AnimationState
	{
		public AnimationClip clip { get; internal set; }
	}

	/// <summary>Plays (for the clip's length in scaled time) without moving anything.</summary>
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> m_kStates = new Dictionary<string, AnimationState>();
		float m_fEnd = float.NegativeInfinity;

		public AnimationClip clip { get; set; }
		public bool isPlaying { get { return Time.time < m_fEnd; } }

		public bool Play()
		{
			if (clip == null) return false;
			m_fEnd = Time.time + clip.length;
			return true;
		}

		public AnimationState this[string name]
		{
			get
			{
				if (!m_kStates.TryGetValue(name, out var s))
					m_kStates[name] = s = new AnimationState { clip = clip != null && clip.name == name ? clip : new AnimationClip { name = name } };
				return s;
			}
		}
	}

	/// <summary>Plays (for the clip's length in real time) without sound.</summary>
	public class AudioSource : Behaviour
	{
		float m_fEnd = float.NegativeInfinity;
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public bool isPlaying { get { return Time.s_fUnscaledTime < m_fEnd; } }
		public void Play() { m_fEnd = clip == null ? float.NegativeInfinity : Time.s_fUnscaledTime + clip.length; }
		public void Stop() { m_fEnd = float.NegativeInfinity; }
	}
}
