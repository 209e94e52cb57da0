// Stand-in for Unity's asset types and loaders. Art is missing, so an AssetBundle holds no real assets: LoadAsset
// gives a blank object of the asked type (a placeholder prefab for GameObject). The manifest bundle's content is
// plain text, one "<bundleName> <hash>" per line, which LoadAsset<AssetBundleManifest> parses.
// Resources.Load reads text files under <AppContext.BaseDirectory>/Resources.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		public TextAsset() : this("") { }
		public TextAsset(string text) { this.text = text; }
		public string text { get; }
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }

	public class Sprite : Object
	{
		public Vector4 border { get; internal set; }
	}

	public class AudioClip : Object
	{
		/// <summary>Seconds; a blank clip lasts 0.</summary>
		public float length { get; internal set; }
	}

	public class AnimationClip : Object
	{
		public float length { get; internal set; }
	}

	public static class Resources
	{
		/// <summary>A TextAsset of the file Resources/&lt;path&gt;.&lt;any extension&gt;, or null.</summary>
		public static Object Load(string path)
		{
			string kDir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path) ?? "");
			string kName = Path.GetFileName(path);
			if (!Directory.Exists(kDir)) return null;
			foreach (string f in Directory.GetFiles(kDir))
				if (Path.GetFileNameWithoutExtension(f) == kName) return new TextAsset(File.ReadAllText(f)) { name = kName };
			return null;
		}
	}

	public class AssetBundle : Object
	{
		byte[] m_kData;
		bool m_bUnloaded;
		readonly Dictionary<(string, Type), Object> m_kLoaded = new Dictionary<(string, Type), Object>();

		/// <summary>The bundle in that file, or null when there is no such file.</summary>
		public static AssetBundle LoadFromFile(string path)
		{
			if (!File.Exists(path)) { Debug.LogError("Unable to open archive file: " + path); return null; }
			return new AssetBundle { name = Path.GetFileName(path), m_kData = File.ReadAllBytes(path) };
		}

		public static AssetBundle LoadFromMemory(byte[] binary)
		{
			return binary == null ? null : new AssetBundle { name = "", m_kData = binary };
		}

		public T LoadAsset<T>(string name) where T : Object { return LoadAsset(name, typeof(T)) as T; }

		/// <summary>Without a type the asset is taken to be a prefab (a placeholder GameObject).</summary>
		public Object LoadAsset(string name) { return LoadAsset(name, typeof(GameObject)); }

		/// <summary>The same object for the same name and type until Unload.</summary>
		public Object LoadAsset(string name, Type type)
		{
			if (m_bUnloaded) return null;
			if (m_kLoaded.TryGetValue((name, type), out var o) && o != null) return o;
			if (type == typeof(AssetBundleManifest)) o = AssetBundleManifest.Parse(m_kData);
			else if (type == typeof(Object) || type == typeof(GameObject)) o = GameObject.CreateAsset(name);
			else if (typeof(Component).IsAssignableFrom(type)) o = GameObject.CreateAsset(name).GetComponent(type);
			else if (typeof(Object).IsAssignableFrom(type) && !type.IsAbstract) o = (Object)Activator.CreateInstance(type, true);
			if (o == null) return null;
			o.name = name;
			return m_kLoaded[(name, type)] = o;
		}

		/// <summary>Frees the bundle; with true the objects loaded from it are destroyed too.</summary>
		public void Unload(bool unloadAllLoadedObjects)
		{
			m_bUnloaded = true;
			m_kData = null;
			if (unloadAllLoadedObjects) foreach (var o in m_kLoaded.Values) o.DestroyNow();
			m_kLoaded.Clear();
		}
	}

	public class AssetBundleManifest : Object
	{
		readonly List<string> m_kNames = new List<string>();
		readonly Dictionary<string, Hash128> m_kHashes = new Dictionary<string, Hash128>();

		internal static AssetBundleManifest Parse(byte[] kData)
		{
			var m = new AssetBundleManifest();
			string kText = kData == null ? "" : Encoding.UTF8.GetString(kData);
			foreach (string kLine in kText.Split('\n'))
			{
				string[] p = kLine.Split(new[] { ' ', '\t', '\r' }, StringSplitOptions.RemoveEmptyEntries);
				if (p.Length < 2 || m.m_kHashes.ContainsKey(p[0])) continue;
				m.m_kNames.Add(p[0]);
				m.m_kHashes[p[0]] = Hash128.Parse(p[1]);
			}
			return m;
		}

		public string[] GetAllAssetBundles() { return m_kNames.ToArray(); }

		public Hash128 GetAssetBundleHash(string assetBundleName)
		{
			m_kHashes.TryGetValue(assetBundleName, out var h);
			return h;
		}
	}

	/// <summary>128 bits written as 32 hex digits.</summary>
	public struct Hash128
	{
		readonly ulong m_u0, m_u1;
		Hash128(ulong u0, ulong u1) { m_u0 = u0; m_u1 = u1; }

		/// <summary>Reads up to 32 hex digits (missing ones are 0); anything not hex gives the zero hash.</summary>
		public static Hash128 Parse(string hashString)
		{
			string s = (hashString ?? "").Trim();
			s = (s.Length > 32 ? s.Substring(0, 32) : s).PadRight(32, '0');
			if (!ulong.TryParse(s.Substring(0, 16), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out ulong u0)
				|| !ulong.TryParse(s.Substring(16), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out ulong u1))
				return default;
			return new Hash128(u0, u1);
		}

		public override string ToString() { return m_u0.ToString("x16") + m_u1.ToString("x16"); }
		public static bool operator ==(Hash128 a, Hash128 b) { return a.m_u0 == b.m_u0 && a.m_u1 == b.m_u1; }
		public static bool operator !=(Hash128 a, Hash128 b) { return !(a == b); }
		public override bool Equals(object o) { return o is Hash128 h && h == this; }
		// The same in every run: callers persist it.
		public override int GetHashCode() { return unchecked((int)(m_u0 ^ (m_u0 >> 32)) * 31 + (int)(m_u1 ^ (m_u1 >> 32))); }
	}
}
