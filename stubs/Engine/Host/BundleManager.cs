// Stand-in for the host's BundleManager (asset-bundle loading). A bundle file found in persistentDataPath, else in
// streamingAssetsPath, is opened for real; an asset it cannot give (or of a bundle that is absent, as the art is
// missing) is a blank placeholder of the type that bundle holds.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using UnityEngine;

public class BundleManager
{
	public static BundleManager Instance { get; } = new BundleManager();

	public static AssetBundleManifest AssetBundleManifestObject;

	private readonly Dictionary<string, AssetBundle> m_kBundles = new Dictionary<string, AssetBundle>();
	private readonly Dictionary<string, UnityEngine.Object> m_kPlaceholders = new Dictionary<string, UnityEngine.Object>();

	/// <summary>Opens the bundle file once; null when there is no such file.</summary>
	public AssetBundle LoadOneBundle(string bundleName)
	{
		if (m_kBundles.TryGetValue(bundleName, out var ab))
			return ab;
		foreach (var dir in new[] { Application.persistentDataPath, Application.streamingAssetsPath })
		{
			string path = Path.Combine(dir, bundleName);
			if (File.Exists(path))
			{
				ab = AssetBundle.LoadFromFile(path);
				break;
			}
		}
		m_kBundles[bundleName] = ab;
		return ab;
	}

	public Task LoadBunleAsync(string bundleName)
	{
		LoadOneBundle(bundleName);
		return Task.CompletedTask;
	}

	public UnityEngine.Object LoadAsset(string bundleName, string assetName)
	{
		switch (bundleName)
		{
			case "audio": return Load<AudioClip>(bundleName, assetName);
			case "spineassets": return Load<Spine.Unity.SkeletonDataAsset>(bundleName, assetName);
			case "uiprefab":
			case "effect": return Load<GameObject>(bundleName, assetName);
			case "StreamingAssets": return assetName == "AssetBundleManifest" ? Load<AssetBundleManifest>(bundleName, assetName) : null;
			default: return Load<Sprite>(bundleName, assetName);
		}
	}

	private T Load<T>(string bundleName, string assetName) where T : UnityEngine.Object
	{
		var ab = LoadOneBundle(bundleName);
		T asset = ab != null ? ab.LoadAsset<T>(assetName) : null;
		if (asset != null)
			return asset;
		string key = bundleName + "/" + assetName;
		if (m_kPlaceholders.TryGetValue(key, out var blank) && blank != null)
			return (T)blank;
		T made;
		if (typeof(T) == typeof(GameObject))
			made = GameObject.CreateAsset(assetName) as T;	// a prefab: outside the scene
		else
		{
			made = (T)Activator.CreateInstance(typeof(T), true);
			made.name = assetName;
		}
		m_kPlaceholders[key] = made;
		return made;
	}
}
