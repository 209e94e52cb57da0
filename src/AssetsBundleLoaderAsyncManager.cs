/*
 * Keeps one shared list of asynchronous bundle loaders, which are created through Create and
 * advanced on each call to Update; a loader is dropped once its own Update returns true.
 */
using UnityEngine;
using System.Collections.Generic;

public class AssetsBundleLoaderAsyncManager {
    static AssetsBundleLoaderAsyncManager _instance;
    static public AssetsBundleLoaderAsyncManager Instance {
        get {
            if (_instance == null)
            {
                _instance = new AssetsBundleLoaderAsyncManager();
            }
            return _instance;
        }
    }

    List<AssetsBundleLoaderAsync> allLoader = new List<AssetsBundleLoaderAsync>();

    public void Update()
    {
        // The index advances only when nothing was removed, because RemoveAt shifts the next
        // loader into slot i.
        for (int i = 0; i < allLoader.Count; )
        {
            // 更新
            if (allLoader[i].Update())
            {
                allLoader.RemoveAt(i);
            }
            else
            {
                i++;
            }
        }
    }

    public AssetsBundleLoaderAsync Create()
    {
        AssetsBundleLoaderAsync loader = new AssetsBundleLoaderAsync();
        allLoader.Add(loader);
        return loader;
    }
}
