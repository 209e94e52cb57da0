using System.Threading.Tasks;
using UnityEngine;

/// <summary>
/// 通过路径加载bundle: the loader made by AssetsBundleLoaderAsyncManager.Create. The bundle is
/// loaded on the manager's next Update after LoadAssetBundleAsync, and the task then completes with
/// it (null if the file cannot be loaded).
/// </summary>
public class AssetsBundleLoaderAsync
{
    string m_kBundlePath;
    TaskCompletionSource<AssetBundle> tcs;

    public Task<AssetBundle> LoadAssetBundleAsync(string kBundlePath)
    {
        m_kBundlePath = kBundlePath;
        tcs = new TaskCompletionSource<AssetBundle>();
        return tcs.Task;
    }

    public bool Update()
    {
        // A loader that was never asked to load stays registered and waits.
        if (tcs == null)
        {
            return false;
        }
        tcs.SetResult(AssetBundle.LoadFromFile(m_kBundlePath));
        return true;
    }
}
