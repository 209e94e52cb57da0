// Stand-ins for the host's version check (UpdateVersionManager) and update-server settings (NetWorkConfig).
// A version is "<major>.<minor>.<asset>": a different major.minor online needs a new install (manual update),
// a different asset number needs a bundle download. The local version is version.txt in persistentDataPath,
// else in streamingAssetsPath, else Application.version; the online one is NetWorkConfig.VersionUrl.
using System;
using System.Collections;
using System.IO;
using System.Text;
using UnityEngine;
using UnityEngine.Networking;

public static class NetWorkConfig
{
	/// <summary>The update server (stand-in setting); it serves version.txt and the bundles.</summary>
	public static string UpdateServer = "http://127.0.0.1:2080";

	public static string VersionUrl => UpdateServer + "/version.txt";
	public static string OnlineResPath => UpdateServer + "/StreamingAssets";
	public static string OnlineManifestPath => OnlineResPath + "/StreamingAssets";
	public static string LocalResPath => Application.persistentDataPath;
	public static string LocalManifestPath => LocalResPath + "/StreamingAssets";
	public static string Referer => UpdateServer + "/";
}

public class UpdateVersionManager
{
	public const string VersionFile = "version.txt";

	public static UpdateVersionManager Instance { get; } = new UpdateVersionManager();

	/// <summary>The version last fetched from the update server; null when none was fetched.</summary>
	private static string s_kOnlineVersion;

	public static string ReadLocalVersion()
	{
		foreach (var dir in new[] { Application.persistentDataPath, Application.streamingAssetsPath })
		{
			string path = Path.Combine(dir, VersionFile);
			if (File.Exists(path))
				return File.ReadAllText(path).Trim();
		}
		return Application.version;
	}

	/// <summary>False only when the online version is known and its major.minor differ from the local one.</summary>
	public static bool CheckVersionMatch()
	{
		return s_kOnlineVersion == null || Program(s_kOnlineVersion) == Program(ReadLocalVersion());
	}

	/// <summary>Fetches the online version and answers (needManual, needAsset); (false, false) when it cannot.</summary>
	public void CheckVersion(Action<bool, bool> onChecked)
	{
		if (App.Instance == null)
		{
			Debug.LogWarning("UpdateVersionManager: no App to run the version check on");
			onChecked(false, false);
			return;
		}
		App.Instance.StartCoroutine(Check(onChecked));
	}

	/// <summary>Writes the online version as the local one (after the assets were updated).</summary>
	public void UpdateLocalVersion()
	{
		if (s_kOnlineVersion == null)
			return;
		Directory.CreateDirectory(Application.persistentDataPath);
		File.WriteAllText(Path.Combine(Application.persistentDataPath, VersionFile), s_kOnlineVersion);
	}

	private IEnumerator Check(Action<bool, bool> onChecked)
	{
		var req = UnityWebRequest.Get(NetWorkConfig.VersionUrl);
		yield return req.SendWebRequest();
		string online = null;
		if (req.isNetworkError || req.isHttpError)
			Debug.Log("Version check: cannot fetch " + NetWorkConfig.VersionUrl + ": " + req.error);
		else
			online = Encoding.UTF8.GetString(req.downloadHandler.data ?? new byte[0]).Trim();
		req.Dispose();
		if (online != null && online.Split('.').Length != 3)
		{
			Debug.Log("Version check: bad online version '" + online + "'");
			online = null;
		}
		if (online == null)
		{
			onChecked(false, false);
			yield break;
		}
		s_kOnlineVersion = online;
		string local = ReadLocalVersion();
		Debug.Log("Version check: local " + local + ", online " + online);
		onChecked(Program(online) != Program(local), AssetPart(online) != AssetPart(local));
	}

	// "<major>.<minor>" of a version, and its asset part.
	private static string Program(string v)
	{
		var p = v.Split('.');
		return p.Length >= 2 ? p[0] + "." + p[1] : v;
	}

	private static string AssetPart(string v)
	{
		var p = v.Split('.');
		return p.Length >= 3 ? p[2] : "";
	}
}
