/*
 * First game state: it starts the timer, shows the launch UI and checks versions, then loads the
 * asset bundles. A required manual update only broadcasts a notice and loads nothing. An asset
 * update runs the asset check first; otherwise bundles load at once. Update ticks the asset
 * updater, launch UI, async bundle and scene loaders and the timer each frame.
 */
using Common;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameStateLaunch : GameStateBase
{
    private UILaunch m_kUILaunch;
    public GameStateLaunch()
    {
        m_kCurrentState = GAME_STATE.Launch;
        m_kNextState = GAME_STATE.Login;
    }

    public override void Start()
    {
        TimerManager.Instance.Start();

        m_kUILaunch = new UILaunch();
        m_kUILaunch.Start();

        CheckUpdate();
    }

    private void CheckUpdate()
    {
        UpdateVersionManager.Instance.CheckVersion((bool bNeedManualUpdate, bool bNeedUpdateAsset) =>
        {
            if (bNeedManualUpdate)
            {
                //////////////////////////////////////
                // 需要手动去下载最新的包进行覆盖
                //////////////////////////////////////
                // 提示需要更新版本

                EventLib.Broadcast(UpdateManager_Events.CheckVersion, "需手动更新版本");


            }
            else if (bNeedUpdateAsset)
            {
                UpdateAssetManager.Instance.CheckAsset(() =>
                {
                    // LoadBundle is started without awaiting it; its completion is reported
                    // through the LoadBundleFinished broadcast.
                    _ = LoadBundle();
                });
            }
            else
            {
                _ = LoadBundle();
            }
        });
    }

    public override void Update(float unscaledDeltaTime)
    {
        UpdateAssetManager.Instance.Update(unscaledDeltaTime);

        if (m_kUILaunch != null)
        {
            m_kUILaunch.Update(unscaledDeltaTime);
        }

        AssetsBundleLoaderAsyncManager.Instance.Update();
        SceneLoaderAsyncManager.Instance.Update();

        TimerManager.Instance.Update(unscaledDeltaTime);
    }

    public override void End()
    {
        if (m_kUILaunch != null)
        {
            m_kUILaunch.End();
            m_kUILaunch = null;
        }
    }

    private async Task LoadBundle()
    {
        m_kUILaunch.UpdateVersion();

        EventLib.Broadcast(UpdateManager_Events.CheckVersion, "加载资源中");

        // The manifest is an asset inside the StreamingAssets bundle, so that bundle loads first
        // and the manifest is stored statically before uiprefab is awaited.
        BundleManager.Instance.LoadOneBundle("StreamingAssets");
        BundleManager.AssetBundleManifestObject = (UnityEngine.AssetBundleManifest)BundleManager.Instance.LoadAsset("StreamingAssets", "AssetBundleManifest");
        await BundleManager.Instance.LoadBunleAsync("uiprefab");

        EventLib.Broadcast(UpdateManager_Events.LoadBundleFinished, $"资源加载完成...");

        LoggerLib.Info($"资源加载完成...");
    }
}
