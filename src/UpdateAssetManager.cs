/*
 * Brings local asset bundles in line with a remote build. CheckAsset only stores a callback and
 * raises a flag. Update, fed elapsed unscaled time, starts the CheckAssetProgress coroutine once
 * its countdown runs out. That coroutine reads the local manifest from disk, fetches the online
 * manifest over HTTP, and runs DownloadRes, which asks GetDownloadFileName which bundles to fetch
 * and writes each one under the local resource folder. The shared flag m_bNeedDownload drives
 * retries: failures set it again so a later Update repeats the check, and a completed batch clears
 * it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Networking;

public class UpdateAssetManager
{
    private static UpdateAssetManager _instance;
    AssetBundleManifest kCurManifest;
    AssetBundleManifest kOnlineManifest;
    /// <summary>
    /// Decremented by Update; a new check can start only once this reaches zero or below.
    /// </summary>
    private float m_iCutDownTime = 0f;
    private UnityAction onCheckAssetCompletely;
    /// <summary>
    /// Set when a check is requested or a request fails. Cleared when a check starts and after a
    /// whole batch has been downloaded.
    /// </summary>
    private bool m_bNeedDownload;

    public static UpdateAssetManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new UpdateAssetManager();
            }
            return _instance;
        }
    }

    public void CheckAsset(UnityAction onComplete = null)
    {
        Common.EventLib.Broadcast("CheckResource", "检测资源...");
        // Only one callback is kept, so a second call replaces the first.
        onCheckAssetCompletely = onComplete;
        m_bNeedDownload = true;
    }

    IEnumerator CheckAssetProgress(UnityAction onComplete)
    {
        //读取local的manifest.

        if (File.Exists(NetWorkConfig.LocalManifestPath))
        {
            AssetBundle manifestAB = AssetBundle.LoadFromFile(NetWorkConfig.LocalManifestPath);
            kCurManifest = manifestAB.LoadAsset<AssetBundleManifest>("AssetBundleManifest");
            // Unloading with false releases the bundle but keeps the manifest object already
            // loaded from it usable.
            manifestAB.Unload(false);

        }
        else
        {
            Common.LoggerLib.Info("本地资源文件丢失:" + NetWorkConfig.LocalManifestPath);
        }

        UnityWebRequest webReq = UnityWebRequest.Get(NetWorkConfig.OnlineManifestPath);
        webReq.SetRequestHeader("referer", NetWorkConfig.Referer);
        yield return webReq.SendWebRequest();

        if (webReq.isNetworkError || webReq.isHttpError)
        {
            Common.LoggerLib.Info("获取服务器manifest失败:" + NetWorkConfig.OnlineManifestPath + webReq.error);
            // Raising the flag again makes Update restart the whole check after the countdown.
            m_bNeedDownload = true;
        }
        else
        {
            if (webReq.responseCode == 200)
            {
                Common.LoggerLib.Info("获取服务器manifest成功:" + NetWorkConfig.OnlineManifestPath);
                byte[] result = webReq.downloadHandler.data;
                AssetBundle onlineManifestAB = AssetBundle.LoadFromMemory(result);
                kOnlineManifest = onlineManifestAB.LoadAsset<AssetBundleManifest>("AssetBundlemanifest");
                onlineManifestAB.Unload(false);
                // Waits for every download; DownloadRes clears m_bNeedDownload only when the whole
                // batch completes without a request error.
                yield return App.Instance.StartCoroutine(DownloadRes());
            }
            // If the response code was not 200, no download ran and the flag is still false as
            // Update left it, so this block runs as well.
            if (!m_bNeedDownload)
            {
                if (onComplete != null)
                {
                    Common.LoggerLib.Info("下载完成");
                    // The online manifest replaces the local one only here, after downloads. The
                    // per-bundle hash codes recorded during the download are then cleared and
                    // saved.
                    writeFile(NetWorkConfig.LocalManifestPath, webReq.downloadHandler.data);
                    UpdateVersionManager.Instance.UpdateLocalVersion();
                    LocalSave.Instance.m_kSaveData.m_kLocalAssetBundleHash.Clear();
                    LocalSave.Instance.DoThreadSave();
                    onComplete.Invoke();
                }
            }
        }
    }

    public void Update(float unscaledDeltaTime)
    {
        m_iCutDownTime -= unscaledDeltaTime;
        if (m_iCutDownTime <= 0)
        {
            // A check starts only when a callback was supplied, so CheckAsset with no argument
            // never starts one.
            if (onCheckAssetCompletely != null&&m_bNeedDownload)
            {
                // Blocks further starts until 2000 units of unscaled delta time have been
                // subtracted.
                m_iCutDownTime = 2000;
                m_bNeedDownload = false;
                App.Instance.StartCoroutine(CheckAssetProgress(onCheckAssetCompletely));
            }
        }
    }

    IEnumerator DownloadRes()
    {
        Dictionary<string, Hash128> kDirtyABHashDic = GetDownloadFileName();
        var totalCount = kDirtyABHashDic.Count;
        int count = 0;
        if (totalCount <= 0)
        {
            Common.EventLib.Broadcast("DownloadResource", "没有需要更新的资源...");
            Common.LoggerLib.Info("没有需要更新的资源");
        }
        else
        {
            Common.LoggerLib.Info(string.Format("共有{0}个资源需要下载，开始下载", totalCount));

            Common.EventLib.Broadcast("DownloadResource", "更新资源...");
            var kNameList = kDirtyABHashDic.Keys.ToList();
            var kHashList = kDirtyABHashDic.Values.ToList();
            long kContentLength = 0;
            // The first pass adds up the content sizes of all pending bundles, waiting a frame
            // between requests, so progress events can show bytes against a known total.
            for (int Index = 0; Index < kNameList.Count; Index++)
            {
                var kABName = kNameList[Index];
                var kPath = NetWorkConfig.OnlineResPath + "/" + kABName;
                kContentLength += Common.HttpHelper.GetContentSize(kPath, NetWorkConfig.Referer);
                yield return new WaitForEndOfFrame();
            }

            for (int Index = 0; Index < kNameList.Count; Index++)
            {
                var kABName = kNameList[Index];
                var kDownloadPath = NetWorkConfig.LocalResPath + "/" + kABName;
                var kPath = NetWorkConfig.OnlineResPath + "/" + kABName;
                // Bundle names come from the online manifest. Any name that resolves outside
                // LocalResPath is logged and skipped without a download.
                if (!IsInsideFolder(NetWorkConfig.LocalResPath, kDownloadPath))
                {
                    Common.LoggerLib.Info("资源路径无效:" + kABName);
                    continue;
                }
                UnityWebRequest req = UnityWebRequest.Get(kPath);
                req.SetRequestHeader("referer", NetWorkConfig.Referer);
                // The request is polled every frame rather than yielded on directly, so progress
                // can be broadcast while it runs.
                req.SendWebRequest();
                while (!req.isDone)
                {
                    // The event carries the 1-based file position and the count. Downloaded bytes
                    // cover only the current file, while the content length is the total for all
                    // files.
                    Common.EventLib.Broadcast("DownloadProgress", "更新资源..." , kABName,Index+1 ,totalCount,(long)req.downloadedBytes, (long)kContentLength);
                    yield return null;
                }

                if (req.isNetworkError || req.isHttpError)
                {
                    Common.LoggerLib.Info(req.error);
                    m_bNeedDownload = true;
                    // Abandons the rest of the batch. Bundles written before this keep their
                    // recorded hash codes, so the retry skips them.
                    yield break;
                }

                if (req.responseCode == 200)
                {
                    byte[] result = req.downloadHandler.data;
                    writeFile(kDownloadPath, result);
                    Common.LoggerLib.Info(string.Format("写入:{0} 成功 -> {1} | len =[{2}]", kPath, kDownloadPath,result.Length));
                    // Records the hash code right after each write so that a batch that stops
                    // partway does not fetch this bundle again.
                    LocalSave.Instance.m_kSaveData.m_kLocalAssetBundleHash.Add(kHashList[Index].GetHashCode());
                    LocalSave.Instance.DoThreadSave();
                }
                count++;
                req.Dispose();
                yield return new WaitForEndOfFrame();
            }
            // Reached only after every bundle was attempted without a request error.
            m_bNeedDownload = false;
        }
    }

    /// <summary>
    /// Returns the bundle names mapped to their online hashes for the bundles that need fetching.
    /// The result is empty when there is no online manifest.
    /// </summary>
    Dictionary<string, Hash128> GetDownloadFileName()
    {
        Dictionary<string, Hash128> pict = new Dictionary<string, Hash128>();
        if (kOnlineManifest == null)
        {
            return pict;
        }
        string[] onlineArrABName = kOnlineManifest.GetAllAssetBundles();
        var kLocalAssetBundleHash = LocalSave.Instance.m_kSaveData.m_kLocalAssetBundleHash;

        if (kCurManifest == null)//第一次安装，who cares, download all assetBundle.
        {
            for (int i = 0; i < onlineArrABName.Length; i++)
            {
                var kRemoteManifestHash = kOnlineManifest.GetAssetBundleHash(onlineArrABName[i]);
                var kRemoteManifestHashCode = kRemoteManifestHash.GetHashCode();
                // Skips bundles whose online hash code is already recorded from an earlier batch
                // that stopped partway.
                if (kLocalAssetBundleHash.Contains(kRemoteManifestHashCode))
                    continue;
                pict.Add(onlineArrABName[i],kRemoteManifestHash);
            }
            return pict;
        }


        Dictionary<string, Hash128> dictHash = new Dictionary<string, Hash128>();

        var kCurManifestHashCode = kCurManifest.GetHashCode();
        var kOnlineManifestHashCode = kOnlineManifest.GetHashCode();
        // When the two manifest objects give equal hash codes, nothing is selected and the empty
        // dictionary is returned.
        if (kCurManifestHashCode != kOnlineManifestHashCode)//manifest文件不一致，说明有文件更新；
        {
            string[] arrABName = kCurManifest.GetAllAssetBundles();//当前内部的文件索引。
            //临时保存下本地文件索引。
            for (int i = 0; i < arrABName.Length; i++)
            {
                //保存摘要
                dictHash.Add(arrABName[i], kCurManifest.GetAssetBundleHash(arrABName[i]));
            }
            //遍历在线构建的相关模块
            for (int i = 0; i < onlineArrABName.Length; i++)
            {
                var kRemoteManifestHash = kOnlineManifest.GetAssetBundleHash(onlineArrABName[i]);
                var kRemoteManifestHashCode = kRemoteManifestHash.GetHashCode();
                if (kLocalAssetBundleHash.Contains(kRemoteManifestHashCode))
                {
                    continue;
                }
                //如果 摘要字典包含本次构建的模块。
                if (dictHash.ContainsKey(onlineArrABName[i]))
                {
                    //如果摘要与 当前的manifest文件不同，那么说明更新了。那么记录下来。
                    if (kOnlineManifest.GetAssetBundleHash(onlineArrABName[i]) != dictHash[onlineArrABName[i]])
                    {
                        pict.Add(onlineArrABName[i], kRemoteManifestHash);
                    }
                }
                else  //如果摘要没有 那么是新添加的，记录下载。
                {
                    pict.Add(onlineArrABName[i], kRemoteManifestHash);
                }
            }
        }
        return pict;
    }

    private static bool IsInsideFolder(string baseDir, string path)
    {
        try
        {
            // The trailing separator on the root keeps a sibling folder that shares the prefix
            // from matching, and the length check rejects the folder itself. For example, with
            // base Res, Res/a.ab passes but Res2/a.ab fails. GetFullPath resolves ".." segments
            // first, and any path error returns false.
            string root = Path.GetFullPath(baseDir + "/");
            string full = Path.GetFullPath(path);
            return full.StartsWith(root, StringComparison.Ordinal) && full.Length > root.Length;
        }
        catch (Exception)
        {
            return false;
        }
    }

    static void writeFile(string path, byte[] data)
    {
        FileInfo file = new FileInfo(path);
        DirectoryInfo kParDir = file.Directory;
        // Missing parent directories are created, so bundle names that contain subfolders can be
        // written.
        if (!kParDir.Exists)
        {
            kParDir.Create();
        }
        // FileInfo.Create overwrites any existing file, so a bundle downloaded again replaces the
        // old copy.
        FileStream fs = file.Create();
        fs.Write(data, 0, data.Length);
        fs.Flush();
        fs.Close();
    }

    static byte[] readFile(string path)
    {
        var version = Application.version;
        if (File.Exists(path))
        {
            return File.ReadAllBytes(path);
        }
        return null;
    }
}
