/*
 * Stage-up panel for one main skill. It lists the player's other unlocked copies of the same skill
 * in a virtual list and lets the player pick up to MaxCount of them as materials. It previews the
 * resulting stats for a chosen star level and sends the stage-up request. Start wires references
 * and buttons; Init must follow to supply the main skill, which builds the main card and the
 * lists. Indices into the sorted m_kAllSkillList key both card dictionaries, and the displayed
 * list holds those indices. When the SkillStageUp event arrives, an animated sequence rebuilds the
 * lists, plays the star animation and closes the panel one second later.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class UIMainSkillStageUp : UIBase
{
    Protocol.ST_ROLE_SKILL_ITEM m_kMainSkillInfo;
    int m_iMainLevel;
    UISub_Common_SkillCard m_kUISub_Common_SkillCard;
    List<GameObject> m_kLevelButtonList = new List<GameObject>();
    GameObject m_kImage_AddSkill;

    HorizontalLayoutGroup m_kContent_ResolveSkills;
    Text m_kText_StageCount;
    Text m_kText_Damage;
    Text m_kText_OuterDefend;
    Text m_kText_InnerDefend;
    Text m_kText_Speed;
    Text m_kText_Hp;
    Text m_kText_DamageLable;
    Button m_kButtonReturn;
    Button m_kButton_StageUpExplain;

    VirtualList m_kVirtualList;
    GameObject m_kContent_Skills;
    /// <summary>
    /// Positions in m_kAllSkillList of the skills shown in the virtual list; each virtual-list item
    /// index is a position in this list.
    /// </summary>
    List<int> m_kCurrentDisSkillList = new List<int>();
    /// <summary>
    /// Cards bound to virtual-list slots, keyed by m_kAllSkillList index and reused as slots
    /// scroll.
    /// </summary>
    Dictionary<int, UISub_Common_SkillCard> m_kSkillList = new Dictionary<int, UISub_Common_SkillCard>();
    /// <summary>
    /// Selected materials: separate cards placed in the resolve row, keyed by the same
    /// m_kAllSkillList index.
    /// </summary>
    Dictionary<int, UISub_Common_SkillCard> m_kStageSkillDic = new Dictionary<int, UISub_Common_SkillCard>();

    Button m_kButton_StageUp;
    //当前的角色技能
    List<Protocol.ST_ROLE_SKILL_ITEM> m_kAllSkillList;

    /// <summary>
    /// How many more stages the main skill can gain, recomputed in RefreshAllSkillItem; because it
    /// is static, every instance shares it.
    /// </summary>
    static int MaxCount;


    /// <summary>
    /// Set when a request is sent and cleared when the SkillStageUp event arrives or the panel
    /// starts again, so repeated clicks do not send a second request meanwhile.
    /// </summary>
    bool m_bStageUpLock = false;

    public override void Start(params object[] p)
    {
        // Set before base.Start, which plays the open sound.
        m_kOpenAudioName = "Yinxiao_ui04";
        m_kCloseAudioName = "Yinxiao_ui04_1";

        base.Start(p);
        m_bStageUpLock = false;

        Common.EventLib.AddListener<Protocol.MG_CG_RLT_RESOLVE_SKILL>(UserHelper_Event.RltResolveSkills, onEventCallBack_RltResolveSkills);
        Common.EventLib.AddListener<long, int>(SkillItemsHelper_Event.SkillStageUp, onEventCallBack_SkillStageUp);

        m_kImage_AddSkill = m_kRcScript.Get("Image_AddSkill");
        m_kContent_ResolveSkills = m_kRcScript.Get("Content_ResolveSkills").GetComponent<HorizontalLayoutGroup>();
        m_kText_StageCount = m_kRcScript.Get("Text_StageCount").GetComponent<Text>();
        m_kText_Damage = m_kRcScript.Get("Text_Damage").GetComponent<Text>();
        m_kText_DamageLable = m_kRcScript.Get("Text_Damage").transform.GetChild(0).GetComponent<Text>();
        m_kText_OuterDefend = m_kRcScript.Get("Text_OuterDefend").GetComponent<Text>();
        m_kText_InnerDefend = m_kRcScript.Get("Text_InnerDefend").GetComponent<Text>();
        m_kText_Speed = m_kRcScript.Get("Text_Speed").GetComponent<Text>();
        m_kText_Hp = m_kRcScript.Get("Text_Hp").GetComponent<Text>();

        m_kButtonReturn = m_kRcScript.Get("Button_Return").GetComponent<Button>();
        m_kButtonReturn.onClick.AddListener(onClickButtonReturn);

        m_kButton_StageUp = m_kRcScript.Get("Button_StageUp").GetComponent<Button>();
        m_kButton_StageUp.onClick.AddListener(onClickButton_Button_StageUp);

        m_kButton_StageUpExplain = m_kRcScript.Get("Button_StageUpExplain").GetComponent<Button>();
        m_kButton_StageUpExplain.onClick.AddListener(onClickButton_StageUpExplain);
        m_kContent_Skills = m_kRcScript.Get("Content_Skills");
        m_kVirtualList = m_kContent_Skills.GetComponent<VirtualList>();
        m_kVirtualList.m_kActiveItem.AddListener(OnActiveItem);

        m_kLevelButtonList.Add(m_kRcScript.Get("Button_Level1"));
        m_kLevelButtonList.Add(m_kRcScript.Get("Button_Level2"));
        m_kLevelButtonList.Add(m_kRcScript.Get("Button_Level3"));

        for (int i = 0; i < m_kLevelButtonList.Count; ++i)
        {
            // Copied on each pass so each button's lambda keeps its own level, 1 to 3.
            int iLevel = i + 1;
            m_kLevelButtonList[i].GetComponent<Button>().onClick.AddListener(() =>
            {
                onClickLevel(iLevel);
            });
        }
        // The main card does not exist yet, so this only sets the level and the button marks; Init
        // fills in the rest.
        onClickLevel(1);
    }

    void onClickLevel(int ilevel)
    {
        m_iMainLevel = ilevel;
        for (int i = 0; i < m_kLevelButtonList.Count; ++i)
        {
            // Child 0 of a button is shown when the button's index is below the level, so level 2
            // lights buttons 1 and 2.
            m_kLevelButtonList[i].transform.GetChild(0).gameObject.SetActive(m_iMainLevel > i);
        }

        // Null until Init has built the main card.
        if (m_kUISub_Common_SkillCard != null)
        {
            m_kUISub_Common_SkillCard.InitSpine(m_iMainLevel);
            RefreshText();
        }
    }

    void onClickButton_StageUpExplain()
    {
        UIManager.Instance.CreateUI<UISub_Common_ExplainBox>(UI_LAYOUT.Normal, new object[] { ExplainBoxType.SKILL_STAGEUP_EXPLAIN });
    }

    void onEventCallBack_SkillStageUp(long iLogicID, int iStage)
    {
        m_bStageUpLock = false;
        AudioManager.Instance.PlayAudioEffect("Yinxiao_xiaoyueju2");
        // Runs in order: squeeze the material row over 0.2s, restore the spacing, rebuild the
        // lists with effects, wait 0.5s, then play the star animation on the main card.
        Sequence sequence = DOTween.Sequence();

        float kSpacing = m_kContent_ResolveSkills.spacing;
        //内容收缩
        sequence.Append(
            DOTween.To(() => m_kContent_ResolveSkills.spacing, x => m_kContent_ResolveSkills.spacing = x, -210f, 0.2f));
        //展示升级
        sequence.AppendCallback(() =>
        {
            // Spacing is restored before RefreshAllSkillItem destroys the material cards, so the
            // empty row keeps its layout for the next selection.
            m_kContent_ResolveSkills.spacing = kSpacing;
            RefreshAllSkillItem();
            EffectManager.Instance.SpawnChildEffect("Fx_ui_Kapairanhsao", m_kImage_AddSkill.transform, 1.0f);
            EffectManager.Instance.SpawnChildEffect("Fx_UI_hecheng", m_kRcScript.Get("UISub_Common_SkillCard").transform, 1.5f);
        });
        //升级星星闪动
        sequence.AppendInterval(0.5f);
        //播放星星动画
        sequence.AppendCallback(() =>
        {
            m_kUISub_Common_SkillCard.PlayAnim_StageUp(iStage, () =>
            {
                RefreshMainSkillInfo();
                RefreshText();
                // One second after the animation finishes the panel closes itself, unless End has
                // already run, for example through the return button.
                UtilsLib.InvokeDelay(() =>
                {
                    if (!m_bDestory)
                    {
                        End();
                    }
                }, new WaitForSeconds(1f));
            });
        });
    }

    public void Init(Protocol.ST_ROLE_SKILL_ITEM kSkillInfo)
    {
        // Must be called after Start, since the refresh uses the virtual list and text references
        // that Start looks up.
        m_kMainSkillInfo = kSkillInfo;
        RefreshAllParas();
    }

    void onEventCallBack_RltResolveSkills(Protocol.MG_CG_RLT_RESOLVE_SKILL kMessage)
    {
        RefreshAllParas();
    }

    void RefreshMainSkillInfo()
    {
        // Created only the first time. On that occasion the star level is reset to 1; later
        // refreshes keep the level the player chose.
        if (m_kUISub_Common_SkillCard == null)
        {
            m_iMainLevel = 1;
            m_kUISub_Common_SkillCard = new UISub_Common_SkillCard();
            m_kUISub_Common_SkillCard.Start();
            m_kUISub_Common_SkillCard.Creator(m_kRcScript.Get("UISub_Common_SkillCard"));
        }
        Sequence sequence = DOTween.Sequence();
        m_kUISub_Common_SkillCard.SetBaseInfo(m_kMainSkillInfo, iLevel: m_iMainLevel);

        // Reapplies the level so the button marks, the card's spine and the stat text all match.
        onClickLevel(m_iMainLevel);
    }

    void onClickButton_Button_StageUp()
    {
        // Nothing is sent without at least one material or while a request is pending.
        if (m_kStageSkillDic.Count == 0 || m_bStageUpLock)
        {
            return;
        }
        m_bStageUpLock = true;

        AutoGen.Client2GameServer_ReqUpdateSKillStage_Sender kMessage = new AutoGen.Client2GameServer_ReqUpdateSKillStage_Sender();
        kMessage.m_kMessage.SkillLogicID = m_kMainSkillInfo.LogicID;
        foreach (var item in m_kStageSkillDic.Keys)
        {
            // The dictionary keys are m_kAllSkillList indices, turned here into the materials'
            // LogicIDs.
            kMessage.m_kMessage.MatSkillLogicID.Add(m_kAllSkillList[item].LogicID);
        }

        // Local check against the user's assets before sending; if it fails, the method returns
        // with the lock still set.
        if (!SkillItemsHelper.CheckUpdateSkillItemStage(UserManager.Instance.m_kUserAsset,
                m_kMainSkillInfo.LogicID,
                kMessage.m_kMessage.MatSkillLogicID))
        {
            return;
        }
        kMessage.Send(NetHelper.GetGameServerSession());
    }

    void RefreshAllParas()
    {
        RefreshMainSkillInfo();

        RefreshAllSkillItem();

        RefreshText();
    }

    void RefreshAllSkillItem()
    {
        // Works on a copy of the role's skill list, so the sort below does not reorder the user
        // data.
        m_kAllSkillList = new List<Protocol.ST_ROLE_SKILL_ITEM>(UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.SkillItemList);
        // For example, a maximum stage of 5 and a main stage of 2 give MaxCount 3.
        MaxCount = (int)SkillItemsHelper.m_iSkillMaxStage - (int)m_kMainSkillInfo.Stage;
        // Old material cards are destroyed and slot cards ended, because the indices that key them
        // change with the new list.
        foreach (var item in m_kStageSkillDic)
        {
            item.Value.EndAndDestroy();
        }
        m_kStageSkillDic.Clear();

        foreach (var item in m_kSkillList)
        {
            item.Value.End();
        }
        m_kSkillList.Clear();

        m_kCurrentDisSkillList.Clear();

        // Weighted comparison that sorts ascending by stage, then quality, then name, then level,
        // as long as each CompareTo yields -1, 0 or 1. A lower stage gives -1000, which outweighs
        // the most the later keys can add (+100 +10 +1), leaving -889.
        m_kAllSkillList.Sort((Protocol.ST_ROLE_SKILL_ITEM left, Protocol.ST_ROLE_SKILL_ITEM right) =>
        {
            Config_Skill_Object cl = Config_Skill.Instance.Get(left.ConfigID);
            Config_Skill_Object cr = Config_Skill.Instance.Get(right.ConfigID);
            return left.Stage.CompareTo(right.Stage) * 1000 +
                cl.iQuality.CompareTo(cr.iQuality) * 100 +
                cl.kName.CompareTo(cr.kName) * 10 +
                left.Level.CompareTo(right.Level);
        });

        // Keeps only other copies with the main skill's ConfigID, skipping the main skill itself
        // by LogicID and any locked copy.
        for (int i = 0; i < m_kAllSkillList.Count; i++)
        {
            if (m_kAllSkillList[i].ConfigID == m_kMainSkillInfo.ConfigID)
            {
                if (m_kAllSkillList[i].LogicID == m_kMainSkillInfo.LogicID)
                {
                    continue;
                }
                if (m_kAllSkillList[i].IsLock)
                {
                    continue;
                }
                m_kCurrentDisSkillList.Add(i);
            }
        }

        m_kVirtualList.InitData(m_kCurrentDisSkillList);
    }

    void OnActiveItem(GameObject go, int iGoIndex)
    {
        // iGoIndex is the slot's position in the displayed list; it maps to the m_kAllSkillList
        // index that keys the card cache.
        int iIndex = m_kCurrentDisSkillList[iGoIndex];
        UISub_Common_SkillCard kUI;
        if (!m_kSkillList.TryGetValue(iIndex, out kUI))
        {
            kUI = new UISub_Common_SkillCard();
            kUI.Start();
            m_kSkillList.Add(iIndex, kUI);
        }
        Protocol.ST_ROLE_SKILL_ITEM kInfo = m_kAllSkillList[iIndex];
        // The card is rebound to whichever GameObject the virtual list passes in, since slots are
        // reused while scrolling.
        kUI.Creator(go);
        kUI.SetBaseInfo(kInfo, iGoIndex, onClickButton_Select, 3);
    }

    void onClickButton_Select(int iGoIndex)
    {
        int iIndex = m_kCurrentDisSkillList[iGoIndex];
        Protocol.ST_ROLE_SKILL_ITEM kInfo = m_kAllSkillList[iIndex];
        UISub_Common_SkillCard kUI;
        if (!m_kSkillList.TryGetValue(iIndex, out kUI))
        {
            Common.LoggerLib.Error(string.Format("not found iGoIndex {0}", iGoIndex));
            return;
        }

        //最大值
        if (m_kStageSkillDic.Count >= MaxCount && !kUI.m_bSelected)
        {
            return;
        }

        // When Select returns true, a new card for the same skill goes into the resolve row;
        // otherwise the matching material card is looked up and destroyed.
        if (kUI.Select())
        {
            UISub_Common_SkillCard kNew = new UISub_Common_SkillCard();
            kNew.Creator("UISub_Common_SkillCard");
            kNew.Start();
            kNew.GetObject().transform.SetParent(m_kContent_ResolveSkills.transform, false);
            kNew.SetBaseInfo(kInfo, iGoIndex, onClickButton_Select, 3);

            m_kStageSkillDic.Add(iIndex, kNew);
        }
        else
        {
            // kUI now receives the material card, not the list card.
            if (!m_kStageSkillDic.TryGetValue(iIndex, out kUI))
            {
                Common.LoggerLib.Error(string.Format("not found iGoIndex {0}", iGoIndex));
                return;
            }
            kUI.EndAndDestroy();
            m_kStageSkillDic.Remove(iIndex);
        }

        RefreshText();
    }

    void RefreshText()
    {
        // Star level 1 to 3 picks entry 0 to 2 of the skill's star attribute table.
        int iExID = Config_Skill.Instance.Get(m_kMainSkillInfo.ConfigID).iStarAttribute[m_iMainLevel - 1];
        Config_SkillAttribute_Object kCSAO = Config_SkillAttribute.Instance.Get(iExID);

        // Each stat is base + per-stage × Stage + per-level × Level; for example base 100,
        // per-stage 20 at stage 2 and per-level 5 at level 3 give 100 + 40 + 15 = 155.
        int iExternalAttack = kCSAO.iExternalAttack +
            kCSAO.iStageExternalAttack * (int)m_kMainSkillInfo.Stage +
            kCSAO.iLevelExternalAttack * (int)m_kMainSkillInfo.Level;
        int iInternalAttack = kCSAO.iInternalAttack +
            kCSAO.iStageInternalAttack * (int)m_kMainSkillInfo.Stage +
            kCSAO.iLevelInternalAttack * (int)m_kMainSkillInfo.Level;

        // Each selected material counts as 1 plus its own stage, so materials at stages 0 and 1
        // give 2 + 0 + 1 = 3, shown as 3 against MaxCount.
        int iStageCount = m_kStageSkillDic.Count;

        foreach (var item in m_kStageSkillDic)
        {
            iStageCount += m_kAllSkillList[item.Key].Stage;
        }
        m_kText_StageCount.text = string.Format("{0}/{1}", iStageCount, MaxCount);

        string str;
        // Shows whichever attack is higher; on a tie the internal attack and its label are used.
        if (iExternalAttack > iInternalAttack)
        {
            m_kText_DamageLable.text = "攻击(招式)";
            // The green bonus is the per-stage gain times iStageCount, and it is left off when the
            // count is zero.
            str = string.Format("<color=#33ff00>(+{0})</color>", kCSAO.iStageExternalAttack * iStageCount);
            m_kText_Damage.text = string.Format("{0}", iExternalAttack) + (iStageCount == 0 ? "" : str);
        }
        else
        {
            m_kText_DamageLable.text = "攻击(内功)";
            str = string.Format("<color=#33ff00>(+{0})</color>", kCSAO.iStageInternalAttack * iStageCount);
            m_kText_Damage.text = string.Format("{0}", iInternalAttack) + (iStageCount == 0 ? "" : str);
        }


        int iExternalDefense = kCSAO.iExternalDefense +
            kCSAO.iStageExternalDefense * (int)m_kMainSkillInfo.Stage +
            kCSAO.iLevelExternalDefense * (int)m_kMainSkillInfo.Level;
        str = string.Format("<color=#33ff00>(+{0})</color>", kCSAO.iStageExternalDefense * iStageCount);
        m_kText_OuterDefend.text = string.Format("{0}", iExternalDefense) + (iStageCount == 0 ? "" : str);

        int iInternalDefense = kCSAO.iInternalDefense +
            kCSAO.iStageInternalDefense * (int)m_kMainSkillInfo.Stage +
            kCSAO.iLevelInternalDefense * (int)m_kMainSkillInfo.Level;
        str = string.Format("<color=#33ff00>(+{0})</color>", kCSAO.iStageInternalDefense * iStageCount);
        m_kText_InnerDefend.text = string.Format("{0}", iInternalDefense) + (iStageCount == 0 ? "" : str);

        int iReleaseSpeed = kCSAO.iReleaseSpeed +
            kCSAO.iStageReleaseSpeed * (int)m_kMainSkillInfo.Stage +
            kCSAO.iLevelReleaseSpeed * (int)m_kMainSkillInfo.Level;
        str = string.Format("<color=#33ff00>(+{0})</color>", kCSAO.iStageReleaseSpeed * iStageCount);
        m_kText_Speed.text = string.Format("{0}", iReleaseSpeed) + (iStageCount == 0 ? "" : str);

        int iMaxHp = kCSAO.iMaxHP +
            kCSAO.iStageMaxHP * (int)m_kMainSkillInfo.Stage +
            kCSAO.iLevelMaxHP * (int)m_kMainSkillInfo.Level;
        str = string.Format("<color=#33ff00>(+{0})</color>", kCSAO.iStageMaxHP * iStageCount);
        m_kText_Hp.text = string.Format("{0}", iMaxHp) + (iStageCount == 0 ? "" : str);
    }

    void onClickButtonReturn()
    {
        End();
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        // Cleanup runs before base.End, which recycles the panel object.
        foreach (var item in m_kStageSkillDic)
        {
            item.Value.EndAndDestroy();
        }
        m_kStageSkillDic.Clear();

        foreach (var item in m_kSkillList)
        {
            item.Value.End();
        }
        m_kSkillList.Clear();
        m_kButton_StageUp.onClick.RemoveListener(onClickButton_Button_StageUp);
        Common.EventLib.RemoveListener<Protocol.MG_CG_RLT_RESOLVE_SKILL>(UserHelper_Event.RltResolveSkills, onEventCallBack_RltResolveSkills);
        m_kButtonReturn.onClick.RemoveListener(onClickButtonReturn);
        m_kVirtualList.m_kActiveItem.RemoveListener(OnActiveItem);
        m_kButtonReturn.onClick.RemoveListener(onClickButtonReturn);
        Common.EventLib.RemoveListener<long, int>(SkillItemsHelper_Event.SkillStageUp, onEventCallBack_SkillStageUp);

        // Null if Init never ran.
        m_kUISub_Common_SkillCard?.End();
        m_kButton_StageUpExplain.onClick.RemoveListener(onClickButton_StageUpExplain);


        base.End();
    }
}
