/*
 * Drives one skill card on the fight board. Start reads a skill item, a board position, a drag
 * flag and a list of layer panels, then draws the stars, level, name and a Spine figure skinned by
 * star level. The drag callbacks move the card onto panel 3 while it is held and back to its layer
 * panel on release, broadcasting drag events as they go. A compose-star event for this card's
 * logic id swaps its skin after a delay. The PlayAnim methods switch between the Spine view and a
 * flat small image, and End clears effects and unregisters every callback.
 */
using AutoGen;
using Common;
using DG.Tweening;
using Spine.Unity;
using System;
using System.Collections.Generic;
using UnityEngine;

public class UISubAuraKongFu : UISubBase
{
    private GameObject m_kText;
    private FightRoleSkillItem m_kFightRoleSkillItem;
    /// <summary>
    /// Compose events are matched against this id to decide whether this card upgrades.
    /// </summary>
    public long m_iLogicID;
    public int m_iConfigID;
    public int m_iStarLevel;
    private int m_iStage;
    private int m_iSkillLevel;
    public int m_iPosIndex;
    /// <summary>
    /// Indexes 0 to 2 are the layers GetLayer returns and index 3 is the panel used while dragging,
    /// so the list needs at least four entries.
    /// </summary>
    private List<GameObject> m_kPanelAuraKongFu;
    private GameObject m_kPlanel_Effect;
    private DragComponent m_kDrag;
    private GameObject m_kImage_SmallKongfu;
    private bool m_bDrag;
    private SkeletonGraphic m_kBook_Z;
    private SkeletonGraphic m_kSkill_Z;
    private UnityEngine.UI.Image m_kBookT;
    private GameObject m_kSelectEffext;
    /// <summary>
    /// Pointer position minus card position, measured at press time, so the grabbed point stays
    /// under the pointer while dragging.
    /// </summary>
    private UnityEngine.Vector2 offsetPos;
    /// <summary>
    /// One duration shared by the compose delay, the effect lifetimes and the trail tweens.
    /// </summary>
    private float m_iComposeTime = 0.5f;

    public override void Start(params object[] p)
    {
        base.Start(p);

        // Expected p order: FightRoleSkillItem, int board position, bool drag flag,
        // List<GameObject> layer panels. A wrong type throws on the cast.
        m_kFightRoleSkillItem = (FightRoleSkillItem)p[0];
        m_iPosIndex = (int)p[1];
        m_bDrag = (bool)p[2];
        m_kPanelAuraKongFu = (List<GameObject>)p[3];
        m_iLogicID = m_kFightRoleSkillItem.m_iLogicID;
        m_iConfigID = m_kFightRoleSkillItem.m_iConfigID;
        m_iStarLevel = m_kFightRoleSkillItem.m_iStarLevel;
        m_iStage = m_kFightRoleSkillItem.m_kRoleSkillPropItem.Stage;
        m_iSkillLevel = m_kFightRoleSkillItem.m_kRoleSkillPropItem.Level;
        m_kSelectEffext = m_kRcScript.Get("Fx_Xuanzhongtishi");
        m_kSelectEffext.SetActive(false);

        m_kPlanel_Effect = m_kRcScript.Get("Planel_Effect");
        //拖拽
        m_kDrag = m_kUIObject.GetComponent<DragComponent>();
        m_kDrag.RegisterUpCallback(onDragUpCallback);
        m_kDrag.RegisterDownCallback(onDragDownCallback);
        m_kDrag.RegisterDragCallback(onDragCallback);
        //刷星
        var trans = m_kRcScript.Get("Panel_Star").transform;
        // Child 0 is never toggled; child i shows when i <= stage, so stage 2 shows children 1 and
        // 2 and hides the rest.
        for (int i = 1; i < trans.childCount; i++)
        {
            trans.GetChild(i).gameObject.SetActive(i <= m_iStage);
        }
        //刷等级
        m_kRcScript.Get("Text_Level").GetComponent<UnityEngine.UI.Text>().text = string.Format("<size=50>Lv</size>{0}", m_iSkillLevel);
        //刷外形卡片
        Config_Skill_Object kCsvObject = Config_Skill.Instance.Get(m_iConfigID);
        m_kImage_SmallKongfu = m_kRcScript.Get("Image_SmallKongfu");
        m_kImage_SmallKongfu.SetActive(false);
        m_kBook_Z = m_kRcScript.Get("Book_Z").GetComponent<SkeletonGraphic>();
        m_kBook_Z.unscaledTime = true;
        m_kSkill_Z = m_kRcScript.Get("Lhq_Z").GetComponent<SkeletonGraphic>();
        m_kSkill_Z.unscaledTime = true;
        m_kBookT = m_kRcScript.Get("Book_T").GetComponent<UnityEngine.UI.Image>();
        // The card is placed in its position's layer panel before its visuals are set up.
        RefreshParent(false);
        // Star levels 1 to 3 map to skins; any other value keeps the skin the SkeletonGraphic
        // already had.
        switch (m_iStarLevel)
        {
            case 1: m_kSkill_Z.initialSkinName = "wood"; break;
            case 2: m_kSkill_Z.initialSkinName = "iron"; break;
            case 3: m_kSkill_Z.initialSkinName = "gold"; break;
        }

        m_kSkill_Z.skeletonDataAsset = UILib.GetSkeletonDataAsset(kCsvObject.kModel + "_f_SkeletonData");
        // Initialize(true) rebuilds the skeleton so the new data asset and skin take effect.
        m_kSkill_Z.Initialize(true);
        m_kText = m_kRcScript.Get("Text_Name");
        m_kText.GetComponent<UnityEngine.UI.Text>().text = kCsvObject.kName;
        m_kText.GetComponent<UnityEngine.UI.Text>().color = UILib.GetCorlorById(kCsvObject.iQuality);
        //合成武功事件
        EventLib.AddListener<long, List<int>, long, int>(FightEvent.ComposeSkillStar, onEventCallback_ComposeCardStar);
    }

    public override void Update(float dt)
    {

    }

    public override void End()
    {
        EffectManager.Instance.ClearEffect("Fx_hecheng");
        EffectManager.Instance.ClearEffect("Fx_jiangluo");
        m_kBookT.gameObject.SetActive(false);
        m_kBook_Z.gameObject.SetActive(true);
        m_kSkill_Z.gameObject.SetActive(true);
        //强制刷新，防止之后的零帧刷新显示动画
        m_kBook_Z.Update(100);
        m_kSkill_Z.Update(100);
        // Drag callbacks are cleared so the DragComponent no longer calls into this card.
        m_kDrag.ClearRegisterCallback();
        EventLib.RemoveListener<long, List<int>, long, int>(FightEvent.ComposeSkillStar, onEventCallback_ComposeCardStar);
        base.End();
    }
    private void onEventCallback_ComposeCardStar(long iPlayerLogicId, List<int> kCostCardPosList, long kMainCardLogicId, int iLevel)
    {
        // Only the card whose logic id equals the main card id reacts; the player id and the cost
        // card positions are not read here.
        if (kMainCardLogicId != m_iLogicID)
            return;
        m_iStarLevel = iLevel;
        switch (m_iStarLevel)
        {
            case 1: m_kSkill_Z.initialSkinName = "wood"; break;
            case 2: m_kSkill_Z.initialSkinName = "iron"; break;
            case 3: m_kSkill_Z.initialSkinName = "gold"; break;
        }
        // After an m_iComposeTime delay, the callback spawns the compose effect, rebuilds the
        // skeleton so the new skin shows, and plays a sound whose suffix is iLevel - 1 (level 3
        // gives suffix 2).
        Sequence mySequence = DOTween.Sequence();//创建动画序列
        mySequence.AppendInterval(m_iComposeTime);//伤害飘影1时间
        mySequence.AppendCallback(() =>
        {
            GameObject kChild = EffectManager.Instance.SpawnEffectHere("Fx_skill_hecheng", m_kPlanel_Effect.transform, m_iComposeTime, false);
            kChild.transform.SetParent(m_kPlanel_Effect.transform);
            m_kSkill_Z.Initialize(true);
            AudioManager.Instance.PlayAudioEffect("Yinxiao_wugonghecheng" + (iLevel - 1), (int)AUDIO_TYPE.UIEffect);
        });
    }
    /// <summary>
    /// Maps a board position to a layer panel index: 5 to 11 and 18 to 20 give 0; 0, 1, 14 and 15
    /// give 2; every other value, including 2 to 4, 12, 13, 16, 17, 21 and above and negatives,
    /// gives 1.
    /// </summary>
    public int GetLayer(int PosIndex)
    {
        if ((PosIndex < 12 && PosIndex > 4) || (PosIndex > 17 && PosIndex < 21))
        {
            return 0;
        }
        else
        {
            if (PosIndex == 0 || PosIndex == 1 || PosIndex == 14 || PosIndex == 15)
            {
                return 2;
            }
            else
            {
                return 1;
            }
        }
    }
    /// <summary>
    /// Reparenting with worldPositionStays false keeps the card's local position and scale instead
    /// of its world position.
    /// </summary>
    public void RefreshParent(bool bMove = false)
    {
        Transform kTrans;
        if (bMove)
        {
            kTrans = m_kPanelAuraKongFu[3].transform;
        }
        else
        {
            kTrans = m_kPanelAuraKongFu[GetLayer(m_iPosIndex)].transform;
        }
        m_kUIObject.transform.SetParent(kTrans, false);
    }
    #region  拖拽效果
    /// <summary>
    /// On release the card goes back to the layer panel for its position and then broadcasts DragUp
    /// with itself as the argument.
    /// </summary>
    public void onDragUpCallback(UnityEngine.Vector2 pos)
    {
        pos = UILib.ScreenToUiPoint(pos);
        //调整父节点

        RefreshParent();
        EventLib.Broadcast(DragComponentEvent.DragUp, this);
    }
    /// <summary>
    /// The offset is taken before the card moves onto panel 3. The press reparents the card even
    /// when dragging is off, and the release moves it back.
    /// </summary>
    public void onDragDownCallback(UnityEngine.Vector2 pos)
    {
        //调整父节点
        pos = UILib.ScreenToUiPoint(pos);
        offsetPos = pos - (UnityEngine.Vector2)(m_kUIObject.transform.localPosition);
        RefreshParent(true);
    }
    public void onDragCallback(UnityEngine.Vector2 pos)
    {
        pos = UILib.ScreenToUiPoint(pos);
        // With m_bDrag false the card never follows the pointer and no Draging event is sent, but
        // press and release still reparent it and DragUp still fires.
        if (!m_bDrag)
            return;
        // Example: pressed at (100,50) with the card at (80,40) gives an offset of (20,10); a
        // pointer at (200,90) then puts the card at (180,80).
        m_kUIObject.transform.localPosition = pos-offsetPos;
        EventLib.Broadcast(DragComponentEvent.Draging, this);
    }
    #endregion
    public override void UpdateTransfromPos(UnityEngine.Vector2 pos)
    {
        base.UpdateTransfromPos(pos);
    }
    //播放出生
    public void PlayAnimSpawn(bool bFirst, bool bPlayAnim = true)
    {
        if (bFirst)
        {
            GameObject kChild = EffectManager.Instance.SpawnEffectHere("Fx_jiangluo", m_kPlanel_Effect.transform, m_iComposeTime, false);
            kChild.transform.SetParent(m_kPlanel_Effect.transform);
        }
        m_kBookT.gameObject.SetActive(false);
        m_kImage_SmallKongfu.gameObject.SetActive(false);
        m_kBook_Z.gameObject.SetActive(true);
        m_kSkill_Z.gameObject.SetActive(true);
        if (bPlayAnim)
        {
            m_kBook_Z.AnimationState.SetAnimation(0, "born_anim", false);
            m_kBook_Z.AnimationState.AddAnimation(0, "idle_anim", true, 0);
            m_kSkill_Z.AnimationState.SetAnimation(0, "born_anim", false);
            m_kSkill_Z.AnimationState.AddAnimation(0, "idle_anim", true, 0);
            m_kBook_Z.Update();
            m_kSkill_Z.Update();
        }
    }
    /// <summary>
    /// Hides the Spine figures and shows a flat image whose sprite name ends in the star level, for
    /// example kSmallModel + "_Level2" at star 2.
    /// </summary>
    public void PlayAnimMove()
    {
        m_kBookT.gameObject.SetActive(true);
        m_kBook_Z.gameObject.SetActive(false);
        m_kSkill_Z.gameObject.SetActive(false);
        m_kImage_SmallKongfu.gameObject.SetActive(true);
        Config_Skill_Object kCsvObject = Config_Skill.Instance.Get(m_iConfigID);
        m_kImage_SmallKongfu.GetComponent<UnityEngine.UI.Image>().sprite = UIManager.Instance.GetImageSprite(kCsvObject.kSmallModel + "_Level" + m_iStarLevel.ToString(), "dynui_utility");
    }
    public void PlayAnimComposeMove(UnityEngine.Vector2 pos)
    {
        m_kText.SetActive(false);
        m_kBookT.gameObject.SetActive(false);
        m_kBook_Z.gameObject.SetActive(false);
        m_kSkill_Z.gameObject.SetActive(false);
        // The trail effect is spawned under the card's own transform, while the card's own visuals
        // are hidden.
        GameObject kChild = EffectManager.Instance.SpawnEffectHere("Fx_Skill_hecheng_tuowei", m_kUIObject.transform, m_iComposeTime, false);
        Sequence kMoveCompose = DOTween.Sequence();
        kMoveCompose.AppendInterval(m_iComposeTime);
        var rect = kChild.transform;
        var posOld = new UnityEngine.Vector2(rect.position.x, rect.position.y);
        // Integer Random.Range excludes its upper bound, so the value lies in -300 to 299.
        var randomController = UnityEngine.Random.Range(-300, 300);
        // pos is compared with the effect's world position, so it must be given in world space.
        rect.DOBlendableMoveBy(pos - posOld, m_iComposeTime);
        // The two local moves cancel to a net zero vertical shift, but they use different eases
        // (OutQuart against the DOTween default), so the trail bows up or down mid-flight and
        // still ends at pos.
        rect.DOBlendableLocalMoveBy(new UnityEngine.Vector3(0, -randomController, 0), m_iComposeTime);
        rect.DOBlendableLocalMoveBy(new UnityEngine.Vector3(0, randomController, 0), m_iComposeTime).SetEase(Ease.OutQuart);
        //运动调用end，播放融合
        End();
    }
    public void Select(bool enable)
    {
        // Shows or hides the selection highlight effect.
        m_kSelectEffext.SetActive(enable);
    }
}
