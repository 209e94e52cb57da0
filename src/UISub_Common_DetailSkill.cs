/*
 * Shows a detail panel for one skill, either as a read-only preview from a list of config ids or
 * as one of the player's owned skill items with level, stage, lock and level-up controls. Callers
 * first hand over one list through SetSkillInfos, then call a DisplaySkillDetail variant. Each
 * variant records the index and star level, fills the name, icons, spine and texts through
 * SetBaseInfo and onClickLevel, then shows or hides the owned-item controls through
 * DisplaySkillDetail_LevelStage. The fields m_kSelectSkillInfo, m_kSkillInfo, m_iLevel and
 * m_bEnable carry state between these steps, and RefshValues reads all of them. Level-up and
 * stage-up events redraw the panel, and End removes the listeners registered in Start.
 */
using AutoGen;
using Common;
using DG.Tweening;
using Protocol;
using System;
using System.Collections.Generic;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;

public class UISub_Common_DetailSkill : UISubBase
{
    /// <summary>
    /// Holds the three star-level buttons; the button at index i selects level i + 1.
    /// </summary>
    private List<GameObject> m_kLevelButtonList = new List<GameObject>();
    private ReferenceCollector m_kKongFuItemRc;
    private Text m_kText_Level;
    private Text m_kText_LevelExpNeed;
    private GameObject m_kPanel_StarFg;
    private GameObject m_kImage_Down;
    private Text m_kText_Ownerskill;
    private Button m_kButton_Return;

    /// <summary>
    /// Config row of the skill on screen, set by SetBaseInfo; onClickLevel and RefshValues read it,
    /// so SetBaseInfo must run before them.
    /// </summary>
    private Config_Skill_Object m_kSelectSkillInfo;

    /// <summary>
    /// Position in whichever list is active; the Last and Next buttons move it by one.
    /// </summary>
    private int m_iGoIndex;

    private List<ST_ROLE_SKILL_ITEM> m_kCurrentDisSkillList;
    /// <summary>
    /// Maps a display position to an index in m_kCurrentDisSkillList; for example, [3, 0] shows
    /// item 3 first and item 0 second.
    /// </summary>
    private List<int> m_kCurrentDisSkillIndexList;
    /// <summary>
    /// Owned skill item on screen, or null in config-preview mode, where GetValue counts stage and
    /// level as 0. UISub_Common_SkillPieces reads it to pick the skill for its resolve screen.
    /// </summary>
    public ST_ROLE_SKILL_ITEM m_kSkillInfo;

    private List<int> m_kConfigIdList;

    private Button m_kButton_LevelUp;

    private Button m_kButton_StageUp;

    private GameObject m_kButton_Last;
    private GameObject m_kButton_Next;

    /// <summary>
    /// Selected star level, 1 to 3, used as iStarAttribute[m_iLevel - 1]; it carries over between
    /// skills whenever callers pass no positive iLevel.
    /// </summary>
    private int m_iLevel = 1;

    private UISub_Common_SkillPieces m_kUISub_Common_SkillPieces;

    /// <summary>
    /// True while the owned-item controls are shown; when no skill item is set, RefshValues also
    /// uses it to decide whether to show the green bonus.
    /// </summary>
    private bool m_bEnable;

    private Text m_kText_Lock;
    private Toggle m_kToggle_Lock;
    /// <summary>
    /// Resolves every widget from the reference collector, creates the nested skill-pieces panel,
    /// and wires the buttons, the toggle and the two skill events.
    /// </summary>
    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kKongFuItemRc = m_kRcScript.Get("KongFuItem").GetComponent<ReferenceCollector>();
        m_kText_Level = m_kRcScript.Get("Text_Level").GetComponent<Text>();
        m_kText_LevelExpNeed = m_kRcScript.Get("Text_LevelExpNeed").GetComponent<Text>();
        m_kPanel_StarFg = m_kRcScript.Get("Panel_StarFg");
        m_kImage_Down = m_kRcScript.Get("Image_Down");
        m_kText_Ownerskill = m_kRcScript.Get("Text_Ownerskill").GetComponent<Text>();
        // The pieces panel receives this instance so its add button can read m_kSkillInfo.
        m_kUISub_Common_SkillPieces = new UISub_Common_SkillPieces(this);
        m_kUISub_Common_SkillPieces.Creator(m_kRcScript.Get("UISub_Common_SkillPieces"));
        m_kUISub_Common_SkillPieces.Start(this);

        m_kButton_Return = m_kRcScript.Get("Button_Return").GetComponent<Button>();
        m_kButton_Return.onClick.AddListener(() => 
        {
            AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03_1");
            m_kUIObject.SetActive(false);
            EffectManager.Instance.ClearEffect("fx_ui_KapaiLevelUp");
        });
        // The panel starts hidden; each display method activates m_kUIObject when it shows a
        // skill.
        m_kRcScript.gameObject.SetActive(false);
        m_kButton_Last = m_kRcScript.Get("Button_Last");
        m_kButton_Last.GetComponent<Button>().onClick.AddListener(() =>
        {
            // An out-of-range neighbour index is ignored by the bounds checks in the display
            // methods.
            OnClickButton_Next(m_iGoIndex - 1);
        });
        m_kButton_Next = m_kRcScript.Get("Button_Next");
        m_kButton_Next.GetComponent<Button>().onClick.AddListener(() =>
        {
            OnClickButton_Next(m_iGoIndex + 1);
        });

        m_kButton_LevelUp = m_kRcScript.Get("Button_LevelUp").GetComponent<Button>();
        m_kButton_LevelUp.onClick.AddListener(onClickButton_ReqLevelUp);
        m_kButton_StageUp = m_kRcScript.Get("Button_StageUp").GetComponent<Button>();
        m_kButton_StageUp.onClick.AddListener(onClickButton_ReqStageUp);

        m_kLevelButtonList.Add(m_kKongFuItemRc.Get("Button_Level1"));
        m_kLevelButtonList.Add(m_kKongFuItemRc.Get("Button_Level2"));
        m_kLevelButtonList.Add(m_kKongFuItemRc.Get("Button_Level3"));

        for (int i = 0; i < m_kLevelButtonList.Count; ++i) {
            // A copy of the loop variable is needed because a C# for loop shares one i across all
            // iterations, so capturing i would give every button the value 3.
            int a = i + 1;
            m_kLevelButtonList[i].GetComponent<Button>().onClick.AddListener(() => {
                onClickLevel(a);
            });
        }

        m_kText_Lock = m_kRcScript.Get("Text_Lock").GetComponent<Text>();
        m_kToggle_Lock = m_kRcScript.Get("Toggle_Lock").GetComponent<Toggle>();
        m_kToggle_Lock.onValueChanged.AddListener(onValueChangedToggle_LockSkillItem);

        // Both handlers redraw the current item; End removes them with matching signatures.
        EventLib.AddListener<long, int, int>(SkillItemsHelper_Event.SkillLevelUp, onEventCallBack_SkillLevelUp);
        EventLib.AddListener<long, int>(SkillItemsHelper_Event.SkillStageUp, onEventCallBack_SkillStageUp);
    }

    public void SetSkillInfos(List<ST_ROLE_SKILL_ITEM> kCurrentDisSkillList, List<int> kCurrentDisSkillIndexList)
    {
        m_kCurrentDisSkillList = kCurrentDisSkillList;
        m_kCurrentDisSkillIndexList = kCurrentDisSkillIndexList;
    }

    public void SetSkillInfos(List<int> kConfigIdList)
    {
        m_kConfigIdList = kConfigIdList;
    }

    /// <summary>
    /// Sends navigation to whichever list has been set; when neither is set, nothing happens.
    /// </summary>
    private void OnClickButton_Next(int iIndex)
    {
        if (m_kConfigIdList != null)
        {
            DisplaySkillDetail_ByConfigIndex(iIndex);
        }

        if (m_kCurrentDisSkillList != null)
        {
            DisplaySkillDetail(iIndex);
        }
    }

    public void DisplaySkillDetail_ByConfigIndex(int iIndex, int iLevel = -1)
    {
        // An out-of-range index returns before the sound plays or any state changes.
        if (iIndex < 0 || iIndex >= m_kConfigIdList.Count)
        {
            return;
        }
        AudioManager.Instance.PlayAudioEffect("Yinxiao_ui04");

        // Preview mode: with m_kSkillInfo null, RefshValues takes bShow from this false value, so
        // no green bonus appears.
        m_bEnable = false;
        m_kUIObject.SetActive(true);
        // A non-positive iLevel keeps the previous star level; for example, the default -1 keeps
        // level 2 if the user last picked 2.
        m_iLevel = iLevel > 0 ? iLevel : m_iLevel;

        m_iGoIndex = iIndex;

        m_kButton_Last.SetActive(m_iGoIndex > 0);
        m_kButton_Next.SetActive(m_iGoIndex < m_kConfigIdList.Count - 1);

        // Cleared before SetBaseInfo so that GetValue, called through RefshValues, shows only base
        // values.
        m_kSkillInfo = null;
        SetBaseInfo(m_kConfigIdList[iIndex]);
        DisplaySkillDetail_LevelStage(false);
    }

    public void DisplaySkillDetail(int iGoIndex, int iLevel = -1)
    {
        if (iGoIndex < 0 || iGoIndex >= m_kCurrentDisSkillIndexList.Count)
        {
            return;
        }
        
        AudioManager.Instance.PlayAudioEffect("Yinxiao_ui04");

        // Set before SetBaseInfo because the refresh inside it reads m_bEnable;
        // DisplaySkillDetail_LevelStage then overwrites it.
        m_bEnable = true;

        m_kUIObject.SetActive(true);
        m_iLevel = iLevel > 0 ? iLevel : m_iLevel;

        m_iGoIndex = iGoIndex;

        // Turns the display position into an index in the item list.
        var iDataIndex = m_kCurrentDisSkillIndexList[iGoIndex];
        m_kSkillInfo = m_kCurrentDisSkillList[iDataIndex];
        m_kButton_Last.SetActive(m_iGoIndex > 0);
        m_kButton_Next.SetActive(m_iGoIndex < m_kCurrentDisSkillIndexList.Count - 1);

        SetBaseInfo(m_kSkillInfo.ConfigID);
        // An item with LogicID 0 is shown with the owned-item controls hidden, the same way as a
        // preview.
        DisplaySkillDetail_LevelStage(m_kSkillInfo.LogicID != 0);
    }

    /// <summary>
    /// Shows one given item with navigation hidden; bResolve forces the read-only layout even for
    /// an item that has a LogicID.
    /// </summary>
    public void DisplaySkillDetail(ST_ROLE_SKILL_ITEM kSkillInfo, int iLevel = -1, bool bResolve = false)
    {
        AudioManager.Instance.PlayAudioEffect("Yinxiao_ui04");

        m_iLevel = iLevel > 0 ? iLevel : m_iLevel;

        m_kSkillInfo = kSkillInfo;

        m_bEnable = true;

        m_kUIObject.SetActive(true);

        m_kButton_Last.SetActive(false);
        m_kButton_Next.SetActive(false);

        SetBaseInfo(m_kSkillInfo.ConfigID);
        DisplaySkillDetail_LevelStage(m_kSkillInfo.LogicID != 0 && !bResolve);
    }

    /// <summary>
    /// Loads the config row, colours the name by quality, sets the sect and way icons from their
    /// own config tables, then redraws the level-dependent parts through onClickLevel.
    /// </summary>
    private void SetBaseInfo(int iConfigId)
    {
        m_kSelectSkillInfo = Config_Skill.Instance.Get(iConfigId);
        m_kKongFuItemRc.Get("Text_Name").GetComponent<Text>().text = m_kSelectSkillInfo.kName;
        m_kKongFuItemRc.Get("Text_Name").GetComponent<Text>().color = UILib.GetCorlorById(m_kSelectSkillInfo.iQuality);

        Config_Sects_Object kTempSects = Config_Sects.Instance.Get(m_kSelectSkillInfo.iSect);
        m_kKongFuItemRc.Get("Button_Sect").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(kTempSects.kFateIcon, "dynui_utility");

        Config_Ways_Object kTempWays = Config_Ways.Instance.Get(m_kSelectSkillInfo.iWay);
        m_kKongFuItemRc.Get("Button_Way").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(kTempWays.kFateIcon, "dynui_utility");

        onClickLevel(m_iLevel);
    }

    /// <summary>
    /// Lights child 0 of each level button up to the chosen level; for example, level 2 lights
    /// buttons 0 and 1 and dims button 2.
    /// </summary>
    private void onClickLevel(int level)
    {
        m_iLevel = level;

        for (int i = 0; i < m_kLevelButtonList.Count; i++)
        {
            m_kLevelButtonList[i].transform.GetChild(0).gameObject.SetActive(level > i);
        }

        SkeletonGraphic kSpine_KongFu = m_kKongFuItemRc.Get("Spine_KongFu").GetComponent<SkeletonGraphic>();
        // A level outside 1 to 3 leaves the previous skin name in place.
        switch (level)
        {
            case 1:
                kSpine_KongFu.initialSkinName = "wood";
                break;
            case 2:
                kSpine_KongFu.initialSkinName = "iron";
                break;
            case 3:
                kSpine_KongFu.initialSkinName = "gold";
                break;
        }
        // The skeleton asset is reassigned and reinitialized with overwrite so that the new
        // initial skin takes effect.
        kSpine_KongFu.skeletonDataAsset = UILib.GetSkeletonDataAsset(m_kSelectSkillInfo.kModel + "_z_SkeletonData");
        kSpine_KongFu.Initialize(true);

        // The small icon sprite name combines the config's kSmallModel, "_Level" and the level,
        // for example level 3 gives kSmallModel + "_Level3".
        m_kKongFuItemRc.Get("Image_SmallIcon").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(m_kSelectSkillInfo.kSmallModel + "_Level" + level, "dynui_utility");

        m_kRcScript.Get("Text_FullDisc").GetComponent<Text>().text = m_kSelectSkillInfo.kDetailDescribe;
        m_kRcScript.Get("Text_SKillIntroduce").GetComponent<Text>().text = m_kSelectSkillInfo.kBackstory;

        RefshValues();
    }

    /// <summary>
    /// Fills the six attribute lines; each shows the GetValue total, optionally followed by the
    /// per-level gain in green.
    /// </summary>
    private void RefshValues()
    {
        bool bShow = m_bEnable;
        // With a skill item, the bonus shows unless the item is at max level, where max level is
        // the number of rows in Config_SkillLevelUp.
        if (m_kSkillInfo != null)
        {
            int iTempMaxLevel = Config_SkillLevelUp.Instance.m_kAllObject.Count;
            bShow = !(m_kSkillInfo.Level == iTempMaxLevel);
        }

        // m_iLevel must lie within 1 to the length of iStarAttribute, or the index is out of
        // range.
        var kSkillAttrConfigInfo = Config_SkillAttribute.Instance.Get(m_kSelectSkillInfo.iStarAttribute[m_iLevel - 1]);

        int iTempValue;

        // 内普
        iTempValue = GetValue(kSkillAttrConfigInfo.iInternalAttack, kSkillAttrConfigInfo.iStageInternalAttack, kSkillAttrConfigInfo.iLevelInternalAttack);

        string szTemp = bShow ? string.Format("<color=#33ff00>(+{0})</color>", kSkillAttrConfigInfo.iLevelInternalAttack) : "";
        m_kRcScript.Get("Text_NeiPu").GetComponent<Text>().text = iTempValue + szTemp;
        // The internal attack line appears only when its base value is positive; the external line
        // follows the same rule.
        m_kRcScript.Get("Text_NeiPu").SetActive(kSkillAttrConfigInfo.iInternalAttack > 0);

        // 招普
        iTempValue = GetValue(kSkillAttrConfigInfo.iExternalAttack, kSkillAttrConfigInfo.iStageExternalAttack, kSkillAttrConfigInfo.iLevelExternalAttack);

        szTemp = bShow ? string.Format("<color=#33ff00>(+{0})</color>", kSkillAttrConfigInfo.iLevelExternalAttack) : "";
        m_kRcScript.Get("Text_ZhaoPu").GetComponent<Text>().text = iTempValue + szTemp;
        m_kRcScript.Get("Text_ZhaoPu").SetActive(kSkillAttrConfigInfo.iExternalAttack > 0);

        // The label picks the internal wording when the internal attack base is positive, and the
        // external wording otherwise.
        m_kRcScript.Get("Text_AttackLabel").GetComponent<Text>().text = "攻击(" + (kSkillAttrConfigInfo.iInternalAttack > 0 ? "内功" : "招式") + ")";
        // 招防
        iTempValue = GetValue(kSkillAttrConfigInfo.iExternalDefense, kSkillAttrConfigInfo.iStageExternalDefense, kSkillAttrConfigInfo.iLevelExternalDefense);
        szTemp = bShow ? string.Format("<color=#33ff00>(+{0})</color>", kSkillAttrConfigInfo.iLevelExternalDefense) : "";
        m_kRcScript.Get("Text_ZhaoFang").GetComponent<Text>().text = iTempValue + szTemp;
        // 内防
        iTempValue = GetValue(kSkillAttrConfigInfo.iInternalDefense, kSkillAttrConfigInfo.iStageInternalDefense, kSkillAttrConfigInfo.iLevelInternalDefense);

        szTemp = bShow ? string.Format("<color=#33ff00>(+{0})</color>", kSkillAttrConfigInfo.iLevelInternalDefense) : "";
        m_kRcScript.Get("Text_NeiFang").GetComponent<Text>().text = iTempValue + szTemp;
        // 速度
        iTempValue = GetValue(kSkillAttrConfigInfo.iReleaseSpeed, kSkillAttrConfigInfo.iStageReleaseSpeed, kSkillAttrConfigInfo.iLevelReleaseSpeed);

        szTemp = bShow ? string.Format("<color=#33ff00>(+{0})</color>", kSkillAttrConfigInfo.iLevelReleaseSpeed) : "";
        m_kRcScript.Get("Text_SuDu").GetComponent<Text>().text = iTempValue + szTemp;
        // 气量
        iTempValue = GetValue(kSkillAttrConfigInfo.iMaxHP, kSkillAttrConfigInfo.iStageMaxHP, kSkillAttrConfigInfo.iLevelMaxHP);

        szTemp = bShow ? string.Format("<color=#33ff00>(+{0})</color>", kSkillAttrConfigInfo.iLevelMaxHP) : "";
        m_kRcScript.Get("Text_QiLiang").GetComponent<Text>().text = iTempValue + szTemp;
    }

    /// <summary>
    /// Returns base + stage × per-stage + level × per-level; for example, base 100, stage 2 at 10,
    /// and level 5 at 4 give 100 + 20 + 20 = 140. A null item gives the base alone.
    /// </summary>
    private int GetValue(int ibase, int istage, int level)
    {
        int iTempStage = m_kSkillInfo == null ? 0 : m_kSkillInfo.Stage;
        int iTempLevel = m_kSkillInfo == null ? 0 : m_kSkillInfo.Level;
        return ibase + iTempStage * istage + iTempLevel * level;
    }

    /// <summary>
    /// The event arguments are ignored; the panel redraws the current item and reuses m_bEnable so
    /// that a preview stays read-only.
    /// </summary>
    private void onEventCallBack_SkillLevelUp(long iSkillLogicId, int iLevel, int iExp)
    {
        AudioManager.Instance.PlayAudioEffect("Yinxiao_xiaoyueju1");
        
        EffectManager.Instance.SpawnChildEffect("fx_ui_KapaiLevelUp", m_kKongFuItemRc.Get("Spine_KongFu").transform, 2f);
        DisplaySkillDetail_LevelStage(m_bEnable);
        RefshValues();
    }

    private void onEventCallBack_SkillStageUp(long iLogicID, int iStage)
    {
        DisplaySkillDetail_LevelStage(m_bEnable);
        RefshValues();
    }

    /// <summary>
    /// Sends the request only when the helper allows the level-up; the display updates later
    /// through the SkillLevelUp event.
    /// </summary>
    private void onClickButton_ReqLevelUp()
    {
        if (!SkillItemsHelper.CheckUpdateSkillItemLevel(UserManager.Instance.m_kUserAsset, m_kSkillInfo.LogicID))
        {
            return;
        }

        Client2GameServer_ReqUpdateSkillLevel_Sender req = new Client2GameServer_ReqUpdateSkillLevel_Sender();
        req.m_kMessage.SkillLogicID = m_kSkillInfo.LogicID;
        req.Send(NetHelper.GetGameServerSession());
    }

    /// <summary>
    /// Stage-up happens in a separate UI; this panel refreshes when the SkillStageUp event arrives.
    /// </summary>
    private void onClickButton_ReqStageUp()
    {
        var kUIMainSkillStageUp = UIManager.Instance.CreateUI<UIMainSkillStageUp>(UI_LAYOUT.Normal);
        kUIMainSkillStageUp.Init(m_kSkillInfo);
    }

    private void onValueChangedToggle_LockSkillItem(bool bIsLock)
    {
        // When the helper rejects the change, the label is left unchanged and no request is sent.
        if (!SkillItemsHelper.CheckLockSkillItem(UserManager.Instance.m_kUserAsset, m_kSkillInfo.LogicID, bIsLock))
        {
            return;
        }

        m_kText_Lock.text = bIsLock ? "已保护" : "未保护";

        Client2GameServer_ReqLockSkill_Sender req = new Client2GameServer_ReqLockSkill_Sender();
        req.m_kMessage.SkillLogicID = m_kSkillInfo.LogicID;
        req.m_kMessage.IsLock = bIsLock;
        req.Send(NetHelper.GetGameServerSession());
    }

    /// <summary>
    /// Shows or hides all owned-item controls together; in the disabled case it returns before
    /// reading m_kSkillInfo, which may be null.
    /// </summary>
    private void DisplaySkillDetail_LevelStage(bool bEnable)
    {
        m_bEnable = bEnable;

        m_kPanel_StarFg.SetActive(bEnable);
        m_kButton_LevelUp.gameObject.SetActive(bEnable);
        m_kButton_StageUp.gameObject.SetActive(bEnable);
        m_kText_Level.gameObject.SetActive(bEnable);
        m_kText_LevelExpNeed.gameObject.SetActive(bEnable);
        m_kImage_Down.SetActive(bEnable);
        m_kRcScript.Get("Toggle_Lock").SetActive(bEnable);

        if (!bEnable)
        {
            return;
        }

        m_kToggle_Lock.isOn = m_kSkillInfo.IsLock;
        m_kText_Lock.text = m_kSkillInfo.IsLock ? "已保护" : "未保护";

        // Shows the number of owned skill items against the helper's maximum.
        m_kText_Ownerskill.text = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.SkillItemList.Count + "/" + SkillItemsHelper.m_iMaxSkillList;

        m_kText_Level.text = string.Format("<size=40>Lv.</size>{0}", m_kSkillInfo.Level);
        // Star i's first child is lit while i < Stage; for example, stage 3 lights stars 0, 1 and
        // 2.
        for (int i = 0; i < m_kPanel_StarFg.transform.childCount; ++i)
        {
            m_kPanel_StarFg.transform.GetChild(i).GetChild(0).gameObject.SetActive(i < m_kSkillInfo.Stage);
        }

        int iTempMaxLevel = Config_SkillLevelUp.Instance.m_kAllObject.Count;
        // At max level this hides the level-up button and the experience text, overriding the
        // enabling done above.
        m_kButton_LevelUp.gameObject.SetActive(!(m_kSkillInfo.Level == iTempMaxLevel));
        m_kText_LevelExpNeed.transform.gameObject.SetActive(!(m_kSkillInfo.Level == iTempMaxLevel));

        // Stage-up is hidden once the item reaches stage 5.
        m_kButton_StageUp.gameObject.SetActive(!(m_kSkillInfo.Stage == 5));

        var kTempConfig = Config_SkillLevelUp.Instance.Get(m_kSkillInfo.Level);
        // When there is no level-up row for the current level, the experience text keeps its
        // previous content.
        if (kTempConfig == null)
        {
            return;
        }
        
        m_kText_LevelExpNeed.text = string.Format("需要：{0}", kTempConfig.iMaxExp);
    }

    public override void Update(float dt)
    {
    }

    /// <summary>
    /// Removes the listeners added in Start, clears the level button list and ends the nested
    /// pieces panel.
    /// </summary>
    public override void End()
    {
        for (int i = 0; i < m_kLevelButtonList.Count; ++i)
        {
            m_kLevelButtonList[i].GetComponent<Button>().onClick.RemoveAllListeners();
        }
        m_kLevelButtonList.Clear();

        m_kButton_Return.GetComponent<Button>().onClick.RemoveAllListeners();
        m_kRcScript.Get("Button_Last").GetComponent<Button>().onClick.RemoveAllListeners();
        m_kRcScript.Get("Button_Next").GetComponent<Button>().onClick.RemoveAllListeners();
        m_kButton_LevelUp.onClick.RemoveListener(onClickButton_ReqLevelUp);
        m_kButton_StageUp.onClick.RemoveListener(onClickButton_ReqStageUp);
        m_kToggle_Lock.onValueChanged.RemoveListener(onValueChangedToggle_LockSkillItem);
        EventLib.RemoveListener<long, int, int>(SkillItemsHelper_Event.SkillLevelUp, onEventCallBack_SkillLevelUp);
        EventLib.RemoveListener<long, int>(SkillItemsHelper_Event.SkillStageUp, onEventCallBack_SkillStageUp);
        m_kUISub_Common_SkillPieces.End();
    }
}
