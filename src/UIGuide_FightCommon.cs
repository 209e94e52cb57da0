/*
 * Base class for the in-fight tutorial overlays. It takes a shared prefab from the object pool and
 * binds the top and bottom caption boxes, an optional picture and a draggable hand marker. The
 * marker's down, drag and up input is routed to virtual hooks. Start binds every field and only
 * then calls the subclass's Init, so Init can safely use InitGuideInfo, SetHandPos, ReqPause and
 * Hide. End clears the marker callbacks before the base teardown; subclasses that override End
 * call base.End first and then remove their own event listeners.
 */
using DG.Tweening;
using System;
using UnityEngine;
using UnityEngine.UI;
using Common;
using AutoGen;

public abstract class UIGuide_FightCommon : UIBase
{
    private Text m_kText_Top_Des;

    private Text m_kText_Bottom_Des;

    private Image m_kImage_Des;

    protected DragComponent m_kFx_ui_zhiyin;

    private RectTransform m_kImage_TopTrans;
    private RectTransform m_kImage_BottomTrans;


    protected bool m_bHide = false;

    protected abstract void Init();

    public override void Creator(string kObjectName, Transform kParentTrans, UI_LAYOUT kLayer)
    {
        // The passed name is overwritten, so every subclass fetches the same "UIGuide_FightCommon"
        // prefab from the pool.
        kObjectName = "UIGuide_FightCommon";
        m_kLayer = kLayer;
        if (null == m_kUIObject)
        {
            // 克隆出来，从对象池中找
            m_kUIObject = ObjectPool.Instance.Fetch(kObjectName, "uiprefab");
        }

        if (null == m_kUIObject)
        {
            // 对象池里面没有
            Debug.LogError("找不到目标UI" + kObjectName);
        }

        m_kParentTrans = kParentTrans;
        m_kRcScript = m_kUIObject.GetComponent<ReferenceCollector>();
        //添加父节点
        if (null != m_kParentTrans)
        {
            m_kUIObject.transform.SetParent(m_kParentTrans, false);
        }

        // 重新调整层级
        ResetZOrder();
    }

    public override void Start(params object[] p)
    {
        base.Start(p);
        // Each key must exist in the prefab's ReferenceCollector; the lookups resolve the named
        // children to their components.
        m_kText_Top_Des = m_kRcScript.Get("Text_Top_Des").GetComponent<Text>();
        m_kText_Bottom_Des= m_kRcScript.Get("Text_Bottom_Des").GetComponent<Text>();
        m_kImage_Des = m_kRcScript.Get("Image_Des").GetComponent<Image>();
        
        m_kFx_ui_zhiyin = m_kRcScript.Get("Fx_ui_zhiyin").GetComponent<DragComponent>();

        m_kImage_TopTrans = m_kRcScript.Get("Image_Top").GetComponent<RectTransform>();
        m_kImage_BottomTrans = m_kRcScript.Get("Image_Bottom").GetComponent<RectTransform>();

        // The marker and picture start visible; InitGuideInfo hides the picture again when it is
        // given no sprite name.
        m_kFx_ui_zhiyin.gameObject.SetActive(true);
        m_kImage_Des.gameObject.SetActive(true);

        m_kFx_ui_zhiyin.RegisterDownCallback(onDragDown);
        m_kFx_ui_zhiyin.RegisterUpCallback(onDragUp);
        m_kFx_ui_zhiyin.RegisterDragCallback(onDraging);
        // Init runs last, after the callbacks are registered, so subclass setup can place the
        // marker and answer drag input at once.
        Init();
    }

    /// <summary>
    /// Both caption boxes get the same text and size; SetHandPos decides which box is shown.
    /// </summary>
    protected void InitGuideInfo(string kText_Des, string kImage_Des = null)
    {
        // Texts longer than 20 characters get the taller 122-unit box. A 7-character prompt gets
        // the 95-unit box.
        var deltaSize = kText_Des.Length > 20 ? new Vector2(292f, 122f) : new Vector2(292f, 95f);
        m_kImage_TopTrans.sizeDelta = deltaSize;
        m_kImage_BottomTrans.sizeDelta = deltaSize;

        m_kText_Top_Des.text = kText_Des;
        m_kText_Bottom_Des.text = kText_Des;


        // Passing null hides the picture; any other value is a sprite name looked up in the
        // "dynui_common" atlas.
        if (kImage_Des==null)
        {
            m_kImage_Des.gameObject.SetActive(false);
        }
        else
        {
            Sprite kSprite = UIManager.Instance.GetImageSprite(kImage_Des, "dynui_common");
            RectTransform kRectTran= m_kImage_Des.GetComponent<RectTransform>();
            // A sprite with no border is drawn Simple, centred, at a fixed 1600x750. A bordered
            // sprite is drawn Sliced and stretched across its parent with the offsets given to
            // SetRectTransformStretch.
            if (kSprite.border ==default)
            {
                m_kImage_Des.type = Image.Type.Simple;

                kRectTran.anchorMax = new Vector2(0.5f, 0.5f);
                kRectTran.anchorMin = new Vector2(0.5f, 0.5f);
                UIManager.SetRectTransformSize(kRectTran, new Vector2(1600f, 750f));
                
            }
            else
            {
                
                m_kImage_Des.type = Image.Type.Sliced;

                kRectTran.anchorMax = Vector2.one;
                kRectTran.anchorMin = Vector2.zero;
                UIManager.SetRectTransformStretch(kRectTran, -133, 0, -133, 0);
                
               
            }
            m_kImage_Des.gameObject.SetActive(true);
            m_kImage_Des.sprite = kSprite;
           

        }
    }

    /// <summary>
    /// Asks the game server session to pause or resume the fight; nothing is paused locally here.
    /// </summary>
    protected void ReqPause(bool bPause)
    {
        Client2GameServer_ReqPauseFight_Sender kSend = new Client2GameServer_ReqPauseFight_Sender();
        kSend.m_kMessage.IsPause = bPause;
        kSend.Send(NetHelper.GetGameServerSession());
    }

    /// <summary>
    /// The move runs at end of frame and reactivates the marker even if Hide turned it off. World
    /// position is set first, then local z is zeroed. bTop shows the top caption box when true and
    /// the bottom one when false.
    /// </summary>
    protected void SetHandPos(Vector3 m_kPos,bool bTop=true)
    {
        UtilsLib.InvokeDelay(() => {
            m_kFx_ui_zhiyin.gameObject.SetActive(true);
            m_kFx_ui_zhiyin.transform.position = m_kPos;
            m_kFx_ui_zhiyin.transform.localPosition = new Vector3(m_kFx_ui_zhiyin.transform.localPosition.x, m_kFx_ui_zhiyin.transform.localPosition.y, 0f);
            m_kImage_TopTrans.gameObject.SetActive(bTop);
            m_kImage_BottomTrans.gameObject.SetActive(!bTop);
        }, new WaitForEndOfFrame());
       
    }

    /// <summary>
    /// Hides only the marker and picture; the caption boxes and the UI object stay as they are.
    /// m_bHide is read by UIGuide_Fight_14_ComposeSkill.
    /// </summary>
    protected void Hide()
    {
        m_bHide = true;
        m_kFx_ui_zhiyin.gameObject.SetActive(false);
        m_kImage_Des.gameObject.SetActive(false);
    }

    /// <summary>
    /// Empty hooks that receive the pointer position from DragComponent; subclasses override the
    /// ones they need.
    /// </summary>
    protected virtual void onDraging(Vector2 pos)
    {

    }
    protected virtual void onDragUp(Vector2 pos)
    {

    }
    protected virtual void onDragDown(Vector2 pos)
    {

    }

    public override void Update(float dt)
    {
        base.Update(dt);


    }


    public override void End()
    {
        // The marker callbacks are cleared before base.End runs the base teardown.
        m_kFx_ui_zhiyin.ClearRegisterCallback();
        base.End();
    }

}
