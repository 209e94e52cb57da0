/*
 * Drives the launch screen shown while versions are checked and bundles are downloaded and loaded.
 * Start binds widgets from the first child of Root_0, subscribes to the loading pipeline's events
 * and prepares an intro video, while Update watches for the end of the logo animation. Four flags
 * coordinate the flow. The video plays only once both its preparation and the logo animation have
 * finished. The current game state is flagged for destruction only once the video has ended or
 * been skipped and bundle loading has finished. End must mirror Start by removing the same
 * listeners before the UI object is destroyed.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.Video;
using Common;

public class UILaunch
{
    /// <summary>
    /// First child of the Root_0 object; it is activated in Start and destroyed in End.
    /// </summary>
    public UnityEngine.GameObject m_kUIObject;
    protected ReferenceCollector m_kRcScript = null;

    public UnityEngine.GameObject m_kRawImage = null;
    public UnityEngine.GameObject m_kRawImageBK = null;

    public UnityEngine.UI.Image m_kDownLoadedImage = null;
    UnityEngine.Animation m_kImageLogoAnim = null;
    UnityEngine.GameObject m_kButton_BK = null;
    UnityEngine.UI.Text m_kDownLoadedCountText = null;

    UnityEngine.UI.Text m_kTextDisc = null;
    UnityEngine.UI.Text m_kText_Version = null;

    /// <summary>
    /// Although it starts as true, PlayVideo resets it to false during Start, so CheckCanEnd then
    /// waits for the clip's end or the skip button.
    /// </summary>
    bool m_bVideoEnd = true;
    /// <summary>
    /// Set only when LoadBundleFinished arrives; it is the second condition CheckCanEnd waits for.
    /// </summary>
    bool m_bGameReady = false;
    UnityEngine.Video.VideoPlayer m_kPlayer = null;
    /// <summary>
    /// This flag and bImageLogoAnimPlayEnd must both be true before CheckPlayVideo starts playback.
    /// </summary>
    bool bVideoPreReady = false;
    bool bImageLogoAnimPlayEnd = false;

    /// <summary>
    /// Holds the latest loaded byte count per bundle name, and these are summed to show total
    /// progress. Update clears it whenever the network reports NotReachable, so the sum then counts
    /// only bundles reported afterwards.
    /// </summary>
    Dictionary<string, long> m_kDownloadBundleDic = new Dictionary<string, long>();
    // 逻辑位
    public void Start(params object[] p)
    {
        // GameObject.Find returns null when no active object named Root_0 exists, and the chained
        // calls then throw. The child at index 0 must carry a ReferenceCollector holding every key
        // looked up below.
        GameObject kRoot = GameObject.Find("Root_0");
        m_kUIObject = kRoot.transform.GetChild(0).gameObject;
        m_kUIObject.SetActive(true);
        m_kRcScript = m_kUIObject.GetComponent<ReferenceCollector>();
        m_kDownLoadedCountText = m_kRcScript.Get<GameObject>("Text_DownloadedCout").GetComponent<Text>();
        m_kTextDisc = m_kRcScript.Get<GameObject>("Text_Disc").GetComponent<Text>();
        m_kRcScript.Get<GameObject>("Text_Disc").SetActive(false);
        m_kDownLoadedImage = m_kRcScript.Get<GameObject>("Image_Progress").GetComponent<Image>();
        m_kRawImage = m_kRcScript.Get<GameObject>("RawImage_Video");
        m_kRawImageBK = m_kRcScript.Get<GameObject>("RawImage_VideoBK");
        m_kRcScript.Get<GameObject>("Text_Disc").SetActive(true);
        m_kImageLogoAnim = m_kRcScript.Get<GameObject>("Image_Logo").GetComponent<Animation>();
        m_kButton_BK = m_kRcScript.Get<GameObject>("Button_BK");
        m_kButton_BK.GetComponent<Button>().onClick.AddListener(OnClickButtonBK);

        m_kText_Version = m_kRcScript.Get<GameObject>("Text_Version").GetComponent<UnityEngine.UI.Text>();

        // Both check events share one handler, which copies the message into Text_Disc.
        EventLib.AddListener<string>("CheckVersion", onEventConsoleLog);
        EventLib.AddListener<string>("CheckResource", onEventConsoleLog);
        EventLib.AddListener<string, string, int, int, long, long>("DownloadProgress", onEventRefreshDownloadProCallback);
        EventLib.AddListener<string, int, int>("LoadBundle", onEventLoadBundleProgressCallback);
        EventLib.AddListener<string>("LoadBundleFinished", onEventLoadBundleFinishedCallback);
        this.PlayVideo();

        this.UpdateVersion();

    }

    public void UpdateVersion()
    {
        m_kText_Version.text = UpdateVersionManager.ReadLocalVersion();
    }

    void PlayVideo()
    {
        m_kButton_BK.SetActive(true);
        m_kRawImageBK.SetActive(true);
        // While the video prepares, the background and skip button sit at z 1; CheckPlayVideo
        // moves them back to the origin when playback starts.
        m_kButton_BK.transform.localPosition = new Vector3(0, 0, 1);
        m_kRawImageBK.transform.localPosition = new Vector3(0, 0, 1);
        this.bVideoPreReady = false;
        m_bVideoEnd = false;
        m_kPlayer = m_kRcScript.Get<GameObject>("Video Player").GetComponent<UnityEngine.Video.VideoPlayer>();
        m_kPlayer.prepareCompleted += OnPrepareFinished;
        m_kPlayer.loopPointReached += OnloopPointReached;
        // Prepare runs asynchronously, and OnPrepareFinished is raised through prepareCompleted
        // once the player is ready.
        m_kPlayer.Prepare();
    }

    void OnPrepareFinished(UnityEngine.Video.VideoPlayer player)
    {
        this.bVideoPreReady = true;
        CheckPlayVideo();
    }

    void CheckPlayVideo()
    {
        // Preparation and the logo animation can finish in either order. Whichever finishes first
        // returns here, and the later one starts playback.
        if (!this.bVideoPreReady)
            return;
        if (!this.bImageLogoAnimPlayEnd)
            return;
        m_kRawImageBK.transform.localPosition = Vector3.zero;
        m_kButton_BK.transform.localPosition = Vector3.zero;
        RawImage image = m_kRawImage.GetComponent<RawImage>();
        // The player's output texture is shown through the RawImage, with a white tint so the
        // frames are not recoloured.
        image.texture = m_kPlayer.texture;
        image.color = Color.white;
        m_kPlayer.Play();
        
    }

    void OnloopPointReached(UnityEngine.Video.VideoPlayer player)
    {

        // Raised by the player at the end of the clip, or by the skip button with a null player,
        // which this method never reads. Either way the video counts as ended and the player is
        // stopped.
        m_bVideoEnd = true;
        m_kPlayer.Stop();
        m_kButton_BK.GetComponent<Image>().color = Color.white;
        m_kRawImageBK.SetActive(false);
        CheckCanEnd();

    }

    void OnClickButtonBK()
    {
        OnloopPointReached(null);
    }

    void CheckCanEnd()
    {
        if (!this.m_bVideoEnd)
            return;
        if (!this.m_bGameReady)
            return;
        // Reached only when the video is over and the bundles are loaded; the launch state is then
        // marked through its m_bDestroy flag.
        GameManager.Instance.m_kGameState.m_bDestroy = true;

    }

    // 刷新位
    public void Update(float dt)
    {
        // Checks the logo Animation every frame; the flag makes the end of the animation trigger
        // CheckPlayVideo just once.
        if (!m_kImageLogoAnim.isPlaying && !this.bImageLogoAnimPlayEnd)
        {
            this.bImageLogoAnimPlayEnd = true;
            CheckPlayVideo();
        }

        if (UtilsLib.GetNetWorkSignal() == NetworkReachability.NotReachable)
        {
            m_kDownloadBundleDic.Clear();
        }

    }

    // 析构位
    public void End()
    {
        // These removals must match Start's subscriptions exactly, in both event names and type
        // arguments.
        EventLib.RemoveListener<string>("CheckVersion", onEventConsoleLog);
        EventLib.RemoveListener<string>("CheckResource", onEventConsoleLog);
        EventLib.RemoveListener<string, string, int, int, long, long>("DownloadProgress", onEventRefreshDownloadProCallback);
        EventLib.RemoveListener<string, int, int>("LoadBundle", onEventLoadBundleProgressCallback);
        EventLib.RemoveListener<string>("LoadBundleFinished", onEventLoadBundleFinishedCallback);
        m_kButton_BK.GetComponent<Button>().onClick.RemoveAllListeners();
        GameObject.Destroy(m_kUIObject);
    }

    public void onEventConsoleLog(string kContent)
    {
        m_kTextDisc.text = kContent;
    }

    /// <summary>
    /// 事件：刷新下载进度
    /// </summary>
    /// <param name="iCurrentCount">当前下载个数</param>
    /// <param name="iDownLoadedCount">需要下载个数</param>
    private void onEventRefreshDownloadProCallback(string kContent, string kBundleName, Int32 iCurrentCount, Int32 iDownLoadedCount, Int64 iLoadedBytes, Int64 iContentSize)
    {
        // Shows the bundle counter as current over total, for example 3/10.
        m_kTextDisc.text = string.Format("正在下载资源  {0}/{1}", iCurrentCount.ToString(), iDownLoadedCount.ToString());
        // Each bundle's entry is overwritten with its newest byte count rather than added to, so
        // repeated progress events for one bundle are not counted twice.
        if (!this.m_kDownloadBundleDic.ContainsKey(kBundleName))
        {
            this.m_kDownloadBundleDic.Add(kBundleName, 0);
        }
        this.m_kDownloadBundleDic[kBundleName] = iLoadedBytes;
        Int64 iLoadedByteSum = 0;
        foreach (KeyValuePair<string,Int64> pkg in this.m_kDownloadBundleDic)
        {
            iLoadedByteSum += pkg.Value;
        }
        m_kDownLoadedCountText.gameObject.SetActive(true);
        // Bytes are divided by 1,000,000 and shown to two decimals: a sum of 2,500,000 against a
        // content size of 10,000,000 reads 2.50/10.00M.
        m_kDownLoadedCountText.text = string.Format("{0}/{1}M", (iLoadedByteSum/1000000.0).ToString("F2"),(iContentSize/1000000.0).ToString("F2"));

        GameObject kProgressBarRoot = m_kRcScript.Get<GameObject>("Image_ProRoot");
        if (kProgressBarRoot != null)
            kProgressBarRoot.SetActive(true);

        if (m_kDownLoadedImage != null)
        {
            // In the same example the bar fills to 0.25; the iContentSize from the latest event is
            // taken as the total.
            m_kDownLoadedImage.fillAmount = (float)iLoadedByteSum / (float)iContentSize;
        }
    }

    /// <summary>
    /// Sets the bar directly and blanks the byte counter, for progress that does not come from the
    /// download events.
    /// </summary>
    public void SetProgress(float pro)
    {
        m_kDownLoadedCountText.text = "";
        m_kDownLoadedImage.fillAmount = pro;
    }

    /// <summary>
    /// 事件：下载完成
    /// </summary>
    private void onEventLoadBundleFinishedCallback(string kContent)
    {
        m_kTextDisc.text = kContent;
        // Marks loading as complete, then ends the launch screen if the video has already
        // finished.
        m_bGameReady = true;
        CheckCanEnd();
    }

    /// <summary>
    /// 事件：加载资源进度
    /// </summary>
    private void onEventLoadBundleProgressCallback(string bundleName, Int32 currentIndex, Int32 count)
    {
        // The megabyte counter from downloading is blanked and the bar switches to bundle counts,
        // so loading bundle 3 of 12 fills it to 0.25.
        m_kDownLoadedCountText.text = "";
        m_kTextDisc.text = string.Format("正在加载资源  {0}/{1}", currentIndex.ToString(), count.ToString());

        GameObject kProgressBarRoot = m_kRcScript.Get<GameObject>("Image_ProRoot");
        if (kProgressBarRoot != null)
            kProgressBarRoot.SetActive(true);

        if (m_kDownLoadedImage != null)
        {
            m_kDownLoadedImage.fillAmount = (float)currentIndex / count;
        }
    }

}
