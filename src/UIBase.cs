/*
 * Base lifecycle for a pooled UI panel. Creator fetches or reuses a GameObject from the object
 * pool, parents it and sets its depth. Start then shows it, plays the open sound and subscribes to
 * the Creator_UI and Close_UI events. End plays the close sound, unsubscribes, recycles the object
 * and broadcasts Close_UI. Creator must run before Start, because Start reads m_kUIObject and
 * subclasses read m_kRcScript. Whenever a panel under the same parent opens or closes, each live
 * Normal-layer panel checks whether it is the last sibling, and only that panel keeps its
 * GraphicRaycaster enabled.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class UIBase
{
    //UI根节点
    public GameObject m_kUIObject;

    //父节点
    protected Transform m_kParentTrans;

    //哪个分支
    protected UI_LAYOUT m_kLayer;

    protected GraphicRaycaster m_kGraphicRaycaster;

    protected ReferenceCollector m_kRcScript;

    //begin后才能下一步返回true，避免还要判断空
    public bool m_bDestory;

    /// <summary>
    /// Subclasses overwrite these names before calling base.Start, because Start plays the open
    /// sound at once.
    /// </summary>
    protected string m_kOpenAudioName = "Yinxiao_ui02";
    protected string m_kCloseAudioName = "Yinxiao_ui04";

    public virtual void Start(params object[] p)
    {
        m_bDestory = false;
        m_kUIObject.SetActive(true);
        AudioManager.Instance.PlayAudioEffect(m_kOpenAudioName, (int)AUDIO_TYPE.UI);
        m_kGraphicRaycaster = m_kUIObject.GetComponent<GraphicRaycaster>();
        Common.EventLib.AddListener<Transform, UIBase, UI_LAYOUT>(UIManager_Event.Creator_UI, onEventCallback_Creator_UI);
        Common.EventLib.AddListener<Transform, UI_LAYOUT>(UIManager_Event.Close_UI, onEventCallback_Close_UI);
        CheckEnableGraphicRaycaster(m_kParentTrans, m_kLayer);
    }

    public virtual void Update(float dt)
    {

    }

    public virtual void End()
    {
        // When the open sound name is null or empty, the close sound name is replaced with that
        // same value.
        if (string.IsNullOrEmpty(m_kOpenAudioName))
        {
            m_kCloseAudioName = m_kOpenAudioName;
        }

        AudioManager.Instance.PlayAudioEffect(m_kCloseAudioName, (int)AUDIO_TYPE.UI);

        Common.EventLib.RemoveListener<Transform, UIBase, UI_LAYOUT>(UIManager_Event.Creator_UI, onEventCallback_Creator_UI);
        Common.EventLib.RemoveListener<Transform, UI_LAYOUT>(UIManager_Event.Close_UI, onEventCallback_Close_UI);
        if (m_kUIObject != null)
        {
            // The parent is read before recycling, so the Close_UI broadcast below still names the
            // branch this panel lived in.
            m_kParentTrans = m_kUIObject.transform.parent;
            ObjectPool.Instance.Recycle(m_kUIObject);
            m_kUIObject = null;
        }
        m_bDestory = true;

        // This instance has already removed its listeners, so only the remaining panels react, and
        // one of them becomes the new top.
        Common.EventLib.Broadcast(UIManager_Event.Close_UI, m_kParentTrans, m_kLayer);

        //销毁之前要放开下一个的射线
        if (m_kGraphicRaycaster != null)
        {
            // The component belongs to the object just recycled, so it goes back to the pool
            // enabled.
            m_kGraphicRaycaster.enabled = true;
        }
    }

    void CheckEnableGraphicRaycaster(Transform kParentTrans, UI_LAYOUT kLayer)
    {
        // Acts only when the event's layer equals this panel's layer, both are Normal, and the
        // event's parent is this panel's parent.
        if (kLayer != m_kLayer || kLayer != UI_LAYOUT.Normal)
        {
            return;
        }

        if (kParentTrans != m_kParentTrans)
        {
            return;
        }

        if (m_kGraphicRaycaster == null)
        {
            Debug.LogError(string.Format("找不到目标UI{0} GraphicRaycaster", m_kUIObject));
            return;
        }

        var go_index = m_kUIObject.transform.GetSiblingIndex();

        // For example, with three children under the parent, only the child at sibling index 2
        // gets bLast true.
        bool bLast = go_index == m_kParentTrans.childCount - 1;
        //最后一个就是true
        m_kGraphicRaycaster.enabled = bLast;

        ResetZOrder();
    }

    protected virtual void onEventCallback_Creator_UI(Transform kParentTrans, UIBase kUi, UI_LAYOUT kLayer)
    {
        CheckEnableGraphicRaycaster(kParentTrans, kLayer);
    }

    protected virtual void onEventCallback_Close_UI(Transform kParentTrans, UI_LAYOUT kLayer)
    {
        CheckEnableGraphicRaycaster(kParentTrans, kLayer);
    }

    public virtual void Creator(string kObjectName, Transform kParentTrans, UI_LAYOUT kLayer)
    {
        m_kLayer = kLayer;
        // A subclass may already have set the object; only when it has not is one fetched from the
        // pool by name.
        if (m_kUIObject == null)
        {
            m_kUIObject = ObjectPool.Instance.Fetch(kObjectName, "uiprefab");
        }
        if (m_kUIObject == null)
        {
            Debug.LogError("找不到目标UI" + kObjectName);
        }
        m_kParentTrans = kParentTrans;
        m_kRcScript = m_kUIObject.GetComponent<ReferenceCollector>();
        if (m_kParentTrans != null)
        {
            // Passing false keeps the prefab's local position, rotation and scale instead of its
            // world placement.
            m_kUIObject.transform.SetParent(m_kParentTrans, false);
        }
        ResetZOrder();
    }

    protected void ResetZOrder()
    {
        if (m_kParentTrans != null)
        {
            var go_index = m_kUIObject.transform.GetSiblingIndex();
            // Each later sibling is pushed 300 units further along negative z, so index 0 sits at
            // z 0 and index 2 at z -600.
            m_kUIObject.transform.localPosition = new Vector3(m_kUIObject.transform.localPosition.x, m_kUIObject.transform.localPosition.y, -go_index * 300);
        }
    }

    /// <summary>
    /// Turns off input on this panel at once, then after kTime seconds reruns the top-panel check
    /// as a Normal event would. The raycaster comes back only if the panel is still last under its
    /// parent and on the Normal layer.
    /// </summary>
    protected void DelayToEnableRaycast(float kTime = 1.0f)
    {
        //打开的时候关闭射线(最后的不用关闭)
        m_kGraphicRaycaster.enabled = false;
        //延时1s开启
        UtilsLib.InvokeDelay(() =>
        {
            CheckEnableGraphicRaycaster(m_kParentTrans, UI_LAYOUT.Normal);
        }, new WaitForSeconds(kTime));

    }
}
