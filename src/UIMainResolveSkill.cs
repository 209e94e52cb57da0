/*
 * Lets the player pick up to ten skill cards and resolve them into skill pieces, paying in gold or
 * diamonds. Start wires the controls and builds the card list. A virtual list binds rows through
 * OnActiveItem, and row clicks or auto-push go through onClickButton_Select, which copies each
 * selected card into a tray and updates the count and cost. A resolve button sends the selected
 * logic IDs to the game server, and the result event adds the pieces to a running total and plays
 * an animation that rebuilds the list from the user's asset data. All three index collections hold
 * positions in the sorted copy of the skill list, so they are cleared whenever that copy is
 * rebuilt.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Protocol;
using AutoGen;
using DG.Tweening;

public class UIMainResolveSkill : UIBase
{
    /// <summary>
    /// Tray capacity: both manual selection and auto-push stop adding cards once the tray holds
    /// this many.
    /// </summary>
    private static readonly int MaxCount = 10;

    /// <summary>
    /// Positions in m_kAllSkillList that the virtual list shows, in display order; a virtual list
    /// row index maps to a skill through this list.
    /// </summary>
    private List <int>						m_kCurrentDisSkillList		= new List<int>();
    /// <summary>
    /// Cards for virtual list rows, keyed by position in m_kAllSkillList; onClickButton_Select
    /// needs an entry here before it can toggle a skill.
    /// </summary>
    private Dictionary<int,UISub_Common_SkillCard> m_kSkillList         = new Dictionary<int, UISub_Common_SkillCard>();
    /// <summary>
    /// Cards shown in the resolve tray, keyed the same way; ReqResolve turns these keys into logic
    /// IDs.
    /// </summary>
    private Dictionary<int, UISub_Common_SkillCard> m_kResolveSkillList = new Dictionary<int, UISub_Common_SkillCard>();

    /// <summary>
    /// Logic ID taken from Start's first argument; the skill with this ID is left out of the
    /// displayed list.
    /// </summary>
    private long m_iExcludeLogicID;

    // UI Component

    private Text m_kText_ResolveCount;
    private Text m_kText_SkillPieces;
    private HorizontalLayoutGroup m_kContent_ResolveSkills;
    /// <summary>
    /// Layout spacing as authored. It is restored after the collapse tween and on every selection.
    /// </summary>
    private float m_kContent_ResolveSkillsSpacing;
    private Text m_kText_Resolve_Diamond;
    private Text m_kText_Resolve_Glod;
    private GameObject m_kImage_AddSkill;
    private GameObject m_kTextSkillPieces;
    /// <summary>
    /// Scale captured at Start, so that each punch starts from it and not from a scale left by an
    /// earlier punch.
    /// </summary>
    private Vector3 m_kTextSkillPiecesStdScale;
    private GameObject m_kPanel_Asset;

    private Button m_kButtonReturn;

    private UISub_Common_Gold                     m_kUISub_Common_Gold;
    private UISub_Common_Diamond                  m_kUISub_Common_Diamond;

    private List < ST_ROLE_SKILL_ITEM >			m_kAllSkillList;
	private VirtualList							m_kVirtualList;
    private GameObject                          m_kContent_Skills;

    private Dropdown                            m_kDropdown_Quality;
    private Button                              m_kButton_AutoPush;
    /// <summary>
    /// Highest quality value that auto-push will take, computed as the dropdown index plus 10.
    /// </summary>
    private FIGHT_SKILL_QUALITY                 m_kAutoPushQuality;
    private Button                              m_kButton_Resolve_Glod;
    private Button                              m_kButton_Resolve_Diamond;

    public  Button                              m_kButton_ResolveExplain { get; private set; }
    private Button                              m_kButton_QualityExplain;

    /// <summary>
    /// Pieces gained from results not yet shown; the last stage of PlayResolveAnim displays it as
    /// +N and resets it to 0.
    /// </summary>
    private int                                 m_iAddCount;

	public override void Start ( params object [] p )
	{
        m_kOpenAudioName = "Yinxiao_ui04";
        m_kCloseAudioName = "Yinxiao_ui04_1";

        base.Start(p);
        // The argument must be a boxed long; unboxing a boxed int this way throws
        // InvalidCastException.
        m_iExcludeLogicID = (long)p[0];

        m_kText_ResolveCount = m_kRcScript.Get("Text_ResolveCount").GetComponent<Text>();
        m_kText_SkillPieces = m_kRcScript.Get("Text_SkillPieces").GetComponent<Text>();
        m_kImage_AddSkill = m_kRcScript.Get("Image_AddSkill");
        m_kTextSkillPieces = m_kRcScript.Get("Text_SkillPieces");
        m_kTextSkillPiecesStdScale = m_kTextSkillPieces.transform.localScale;
        m_kPanel_Asset = m_kRcScript.Get("Panel_Asset");
        m_kContent_ResolveSkills = m_kRcScript.Get("Content_ResolveSkills").GetComponent<HorizontalLayoutGroup>();
        m_kContent_ResolveSkillsSpacing = m_kContent_ResolveSkills.spacing;

        m_kText_Resolve_Glod = m_kRcScript.Get("Text_Resolve_Glod").GetComponent<Text>();
        m_kText_Resolve_Glod.text = "0";
        m_kText_Resolve_Diamond = m_kRcScript.Get("Text_Resolve_Diamond").GetComponent<Text>();
        m_kText_Resolve_Diamond.text = "0";

        m_kButtonReturn = m_kRcScript.Get("Button_Return").GetComponent<Button>();
        m_kButtonReturn.onClick.AddListener(onClickButtonReturn);

        m_kButton_AutoPush = m_kRcScript.Get("Button_AutoPush").GetComponent<Button>();
        m_kButton_AutoPush.onClick.AddListener(onClickButton_Button_AutoPush);

        m_kButton_Resolve_Glod = m_kRcScript.Get("Button_Resolve_Glod").GetComponent<Button>();
        m_kButton_Resolve_Glod.onClick.AddListener(onClickButton_Button_Resolve_Glod);
        m_kButton_Resolve_Diamond = m_kRcScript.Get("Button_Resolve_Diamond").GetComponent<Button>();
        m_kButton_Resolve_Diamond.onClick.AddListener(onClickButton_Button_Resolve_Diamond);
        m_kButton_ResolveExplain = m_kRcScript.Get("Button_ResolveExplain").GetComponent<Button>();
        m_kButton_ResolveExplain.onClick.AddListener(onClickButton_Button_Resolve_ExplainBox);
        m_kButton_QualityExplain = m_kRcScript.Get("Button_QualityExplain").GetComponent<Button>();
        m_kButton_QualityExplain.onClick.AddListener(onClickButton_Button_Quality_ExplainBox);

        m_kContent_Skills = m_kRcScript.Get("Content_Skills" );
        m_kDropdown_Quality = m_kRcScript.Get("Dropdown_Quality").GetComponent<Dropdown>();
        m_kDropdown_Quality.onValueChanged.AddListener(onDropdown_ValueChange);
        // The listener is already attached, so if the saved index differs from the current value,
        // the change handler runs and saves it back. The next statement sets the quality directly
        // because no event fires when the value is unchanged.
        m_kDropdown_Quality.value = LocalSave.Instance.m_kSaveData.m_kUserSetting.m_iDefaultResoleveQuality;
        m_kAutoPushQuality = (FIGHT_SKILL_QUALITY)(LocalSave.Instance.m_kSaveData.m_kUserSetting.m_iDefaultResoleveQuality + 10);

		m_kVirtualList = m_kContent_Skills.GetComponent<VirtualList>();
        m_kVirtualList.m_kActiveItem.AddListener(OnActiveItem);

        m_kUISub_Common_Gold = new UISub_Common_Gold();
        m_kUISub_Common_Gold.Creator(m_kRcScript.Get("UISub_Common_Gold"));
        m_kUISub_Common_Gold.Start(this);

        m_kUISub_Common_Diamond = new UISub_Common_Diamond();
        m_kUISub_Common_Diamond.Creator(m_kRcScript.Get("UISub_Common_Diamond"));
        m_kUISub_Common_Diamond.Start(this);

        // Resolve results arrive through this event, not from ReqResolve, which only sends the
        // request.
        Common.EventLib.AddListener<MG_CG_RLT_RESOLVE_SKILL>(UserHelper_Event.RltResolveSkills, onEventCallBack_RltResolveSkills);

        // 刷新参数
        RefreshAllParas();
	}


    /// <summary>
    /// The stages run in order: the tray cards collapse together and the list is rebuilt, a trail
    /// flies to the asset panel, and then the gain is shown and the piece count refreshed.
    /// </summary>
    private void PlayResolveAnim()
    {
         // Anim01.
        var sequence = DOTween.Sequence();
        // Tweening the spacing to -210 over 0.2 s pulls the tray cards on top of each other before
        // the rebuild destroys them.
        sequence.Append(DOTween.To(() => m_kContent_ResolveSkills.spacing, x => { m_kContent_ResolveSkills.spacing = x; }, -210, 0.2f));
        sequence.AppendCallback(()=> {
            EffectManager.Instance.SpawnChildEffect("Fx_ui_Kapairanhsao", m_kImage_AddSkill.transform, 1);
            m_kContent_ResolveSkills.spacing = m_kContent_ResolveSkillsSpacing;
            // Rebuilding here destroys the tray cards and clears the selection, which also resets
            // the count text to 0/10.
            RefreshAllSkillItem();
        });

        // Anim02.
        float fDur = 0.5f;
        sequence.AppendCallback(()=> {
            GameObject go = EffectManager.Instance.SpawnChildEffect("Fx_ui_Resolve_tuowei", m_kImage_AddSkill.transform, -1);
            go.transform.localPosition = Vector3.zero;
            go.transform.DOBlendableMoveBy(m_kPanel_Asset.transform.position - m_kImage_AddSkill.transform.position, fDur).SetEase(Ease.InQuint);
            // Random.Range with ints excludes the upper bound, so dis runs from -50 to 49. The two
            // blended moves below offset by -dis and +dis with different eases, so they cancel at
            // the end: the trail lands on the asset panel but bends away from the straight line on
            // the way.
            int dis = UnityEngine.Random.Range(-50, 50);
            go.transform.DOBlendableLocalMoveBy(new Vector3(0, -dis, 0), fDur).SetEase(Ease.InOutQuart);
            go.transform.DOBlendableLocalMoveBy(new Vector3(0, dis, 0), fDur).SetEase(Ease.OutQuart);
        });
        // AppendCallback takes no time, so this waits out the 0.5 s trail before the last stage
        // runs.
        sequence.AppendInterval(fDur);

        // Anim03.
        sequence.AppendCallback(()=> {
            EffectManager.Instance.ClearEffect("Fx_ui_Resolve_tuowei");
            EffectManager.Instance.SpawnChildEffect("Fx_ui_ZhuanHua", m_kPanel_Asset.transform, 2);
            GameObject go03 = EffectManager.Instance.SpawnChildEffect("Fx_ui_AssetGather", m_kRcScript.Get("Fx_ui_AssetGatherPoint").transform, 2);
            go03.GetComponent<ReferenceCollector>().Get("Text").GetComponent<Text>().text = string.Format("+{0}", m_iAddCount);
            // Resetting first keeps a punch that is still running from an earlier result from
            // compounding the scale.
            m_kTextSkillPieces.transform.localScale = m_kTextSkillPiecesStdScale;
            m_kTextSkillPieces.transform.DOPunchScale(m_kTextSkillPiecesStdScale * 1.1f, 0.3f, vibrato: 0);
            m_iAddCount = 0;
            RefreshAssetInfo();
        });

    }

    private void onClickButton_Button_Quality_ExplainBox()
    {
        UIManager.Instance.CreateUI<UISub_Common_ExplainBox>(UI_LAYOUT.Normal,ExplainBoxType.SKILL_QUALITY_EXPLAIN);
    }

    private void onClickButton_Button_Resolve_ExplainBox()
    {
        UIManager.Instance.CreateUI<UISub_Common_ExplainBox>(UI_LAYOUT.Normal,ExplainBoxType.SKILL_RESOLVE_EXPLAIN);
    }


    /// <summary>
    /// Only the cost texts are reset here; the count text and the selection reset when the
    /// animation's first stage rebuilds the list.
    /// </summary>
    private void onEventCallBack_RltResolveSkills(MG_CG_RLT_RESOLVE_SKILL kMessage)
    {
        AudioManager.Instance.PlayAudioEffect("Yinxiao_xiaoyueju4");

        m_iAddCount += kMessage.SkillPieces;
        PlayResolveAnim();

        m_kText_Resolve_Diamond.text = "0";
        m_kText_Resolve_Glod.text = "0";
    }

    private void onClickButton_Button_Resolve_Diamond()
    {
        ReqResolve(1);
    }

    private void onClickButton_Button_Resolve_Glod()
    {
        ReqResolve(0);
    }

    /// <summary>
    /// Type 0 pays with gold and 1 with diamonds, as the two buttons pass it. The request maps
    /// every tray key back to its logic ID, and nothing is sent if CheckResolveSkillItem rejects
    /// those IDs for the chosen payment type.
    /// </summary>
    private void ReqResolve(int iType)
    {
        var sender = new Client2GameServer_ReqResolveSkill_Sender();
        sender.m_kMessage.AutoResolveType = iType;
        foreach(int index in m_kResolveSkillList.Keys)
        {
            sender.m_kMessage.SkillLogicID.Add(m_kAllSkillList[index].LogicID);
        }
        if (!SkillItemsHelper.CheckResolveSkillItem(UserManager.Instance.m_kUserAsset, sender.m_kMessage.SkillLogicID, iType))
        {
            return;
        }
        sender.Send(NetHelper.GetGameServerSession());
    }

    private void onDropdown_ValueChange(int kValue)
    {
        // Dropdown index 0 gives quality value 10, index 1 gives 11, and so on. The index is also
        // saved so that Start restores it.
        m_kAutoPushQuality = (FIGHT_SKILL_QUALITY)(kValue + 10);

        LocalSave.Instance.m_kSaveData.m_kUserSetting.m_iDefaultResoleveQuality = kValue;
        LocalSave.Instance.DoThreadSave();
    }

    /// <summary>
    /// Walks the displayed skills in display order and selects each eligible one until the tray is
    /// full; cards that are already selected are left as they are.
    /// </summary>
    private void onClickButton_Button_AutoPush()
    {
        if (m_kResolveSkillList.Count >= MaxCount)
        {
            return;
        }

        for (int i = 0; i < m_kCurrentDisSkillList.Count; i++)
        {
            int id = m_kCurrentDisSkillList[i];
            var info = m_kAllSkillList[id];

            // 木头技能不可分解
            if (info.IsLock || info.ConfigID < SkillItemsHelper.m_iWoodSkillConfigId)
            {
                continue;
            }

            // 占位子
            UISub_Common_SkillCard uisub = null;
            // Auto-push can reach skills whose row was never shown, so a card with no GameObject
            // is created here; onClickButton_Select needs it, and OnActiveItem binds it to a row
            // later.
            if (!m_kSkillList.TryGetValue(id, out uisub))
            {
                uisub = new UISub_Common_SkillCard();
                uisub.Start();
                m_kSkillList.Add(id, uisub);
            }

            // 比较品质选择，以下表木牌开始排序，因此倒序比较
            var skill_info = Config_Skill.Instance.Get(info.ConfigID);
            // Cards with a quality value above the threshold are skipped; for example, with
            // threshold 11, quality 10 and 11 are pushed and 12 is not.
            if ((int)skill_info.iQuality > (int)m_kAutoPushQuality)
            {
                continue;
            }

            if (!uisub.m_bSelected)
            {
                onClickButton_Select(i);
            }

            // 添加完毕退出循环
            if (m_kResolveSkillList.Count >= MaxCount)
            {
                return;
            }
        }
    }

    private void RefreshAllParas()
    {
        RefreshAllSkillItem();

        RefreshAssetInfo();
    }

    private void RefreshAssetInfo()
    {
        // Shows 0 when the user has no skill-piece asset.
        if (AssetItemsHelper.TryGetRoleAssetItem(UserManager.Instance.m_kUserAsset, AssetItemsHelper.m_iSkillPieces, out var kSkillPieceAsset))
        {
            m_kText_SkillPieces.text = kSkillPieceAsset.ItemCount.ToString();
        }
        else
        {
            m_kText_SkillPieces.text = "0";
        }
    }

    /// <summary>
    /// Takes a fresh copy of the user's skill items, so the old positions no longer match, and both
    /// card dictionaries are cleared for that reason. Tray cards were created by this screen and
    /// are destroyed; row cards are only ended, because their GameObjects come from the virtual
    /// list.
    /// </summary>
    private void RefreshAllSkillItem()
    {
        // 清理旧引用设置数据
        m_kAllSkillList = new List<ST_ROLE_SKILL_ITEM>(UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.SkillItemList);
        m_kText_ResolveCount.text = string.Format("0/{0}", MaxCount);

        foreach (var kv in m_kResolveSkillList)
        {
            kv.Value.EndAndDestroy();
        }
        m_kResolveSkillList.Clear();

        foreach (var kv in m_kSkillList)
        {
            kv.Value.End();
        }
        m_kSkillList.Clear();

        // 数据清除
        m_kCurrentDisSkillList.Clear();

        // 根据类型等级排序
        m_kAllSkillList.Sort(delegate (ST_ROLE_SKILL_ITEM left, ST_ROLE_SKILL_ITEM right)
        {
            var l_skill_info = Config_Skill.Instance.Get(left.ConfigID);
            var r_skill_info = Config_Skill.Instance.Get(right.ConfigID);


            // Weighted sum of comparisons: stage first, then quality, then config ID descending,
            // then name, then level. When each comparison gives -1, 0 or 1, a higher field always
            // wins; for example, a lower stage (-10000) stays negative even if all four lower
            // fields go the other way (+1111).
            return left.Stage.CompareTo(right.Stage) * 10000 + l_skill_info.iQuality.CompareTo(r_skill_info.iQuality) * 1000 + r_skill_info.iID.CompareTo(l_skill_info.iID) * 100 + l_skill_info.kName.CompareTo(r_skill_info.kName) * 10 + left.Level.CompareTo(right.Level);
        });
        for (int i = 0; i < m_kAllSkillList.Count; i++)
        {
            // 排除替换的牌
            if (m_kAllSkillList[i].LogicID == m_iExcludeLogicID)
            {
                continue;
            }
            // Stores the position and not the item, so the dictionaries and the virtual list share
            // one index space.
            m_kCurrentDisSkillList.Add(i);
        }

        m_kVirtualList.InitData(m_kCurrentDisSkillList);
    }

    // setitem
    void OnActiveItem(GameObject go, int iGoIndex)
    {
        // The virtual list passes a row position. Cards are cached by skill position, so Creator
        // rebinds the card to a recycled GameObject each time its row becomes active.
        int iIndex = m_kCurrentDisSkillList[iGoIndex];
        UISub_Common_SkillCard uisub = null;
        if (!m_kSkillList.TryGetValue(iIndex, out uisub))
        {
            uisub = new UISub_Common_SkillCard();
            uisub.Start();
            m_kSkillList.Add(iIndex, uisub);
        }

        var data = m_kAllSkillList[iIndex];

        uisub.Creator(go);
        // Passing the row position lets a click on this card call onClickButton_Select with the
        // same index the virtual list uses.
        uisub.SetBaseInfo(data, iGoIndex, onClickButton_Select, 3);
    }

    /// <summary>
    /// Toggles one displayed skill into or out of the tray, keyed by its position in
    /// m_kAllSkillList, then updates the count and cost. Row cards, tray cards and auto-push all
    /// call it with a display position.
    /// </summary>
    private void onClickButton_Select(int iGoIndex)
    {
        // Restores the spacing in case a selection lands while the collapse tween has it shrunk.
        m_kContent_ResolveSkills.spacing = m_kContent_ResolveSkillsSpacing;

        int iIndex = m_kCurrentDisSkillList[iGoIndex];
        var info = m_kAllSkillList[iIndex];

        // 寻找已存在构建
        UISub_Common_SkillCard kFindUISub = null;
        if(!m_kSkillList.TryGetValue(iIndex, out kFindUISub))
        {
            Common.LoggerLib.Error(string.Format("not found iGoIndex {0}", iGoIndex));
            return;
        }

        // 最大数量
        if (m_kResolveSkillList.Count >= MaxCount && !kFindUISub.m_bSelected)
        {
            return;
        }

        // 支持回退操作
        if (kFindUISub.Select())
        {
            // 上锁的牌提示消息
            if (info.IsLock)
            {
                // Locked cards are toggled back by a second Select call, so they never reach the
                // tray.
                LogTipsManager.Instance.AddTipsContent("上锁保护中");
                kFindUISub.Select();
                return;
            }
            // 新建构件
            UISub_Common_SkillCard newUISub = new UISub_Common_SkillCard();
            newUISub.Creator("UISub_Common_SkillCard");
            newUISub.Start();
            newUISub.GetObject().transform.SetParent(m_kRcScript.Get("Content_ResolveSkills").transform, false);
            // The tray card gets the same display position and handler, so clicking it deselects
            // the row card through the else branch.
            newUISub.SetBaseInfo(info, iGoIndex, onClickButton_Select, 3);
            m_kResolveSkillList.Add(iIndex, newUISub);
        }
        else
        {
            if (!m_kResolveSkillList.TryGetValue(iIndex, out kFindUISub))
            {
                Common.LoggerLib.Error(string.Format("not found iGoIndex {0}", iGoIndex));
                return;
            }
            kFindUISub.EndAndDestroy();
            m_kResolveSkillList.Remove(iIndex);
        }

        m_kText_ResolveCount.text = string.Format("{0}/{1}", m_kResolveSkillList.Count, MaxCount);
        // 刷新价格
        m_kText_Resolve_Diamond.text = string.Format("{0}", SkillItemsHelper.m_iSkillResolveCost_Diamond * m_kResolveSkillList.Count);
        m_kText_Resolve_Glod.text = string.Format("{0}", SkillItemsHelper.m_iSkillResolveCost_Glod * m_kResolveSkillList.Count);
	}


    private void onClickButtonReturn( )
    {
        End();
    }


	public override void Update ( float dt )
	{
		base.Update ( dt );
	}


    /// <summary>
    /// Destroys the tray cards, ends the row cards, removes every listener added in Start and ends
    /// both currency widgets before the base cleanup runs.
    /// </summary>
    public override void End ( )
    {
        foreach (var kv in m_kResolveSkillList)
        {
            kv.Value.EndAndDestroy();
        }
        m_kResolveSkillList.Clear();

        foreach (var kv in m_kSkillList)
        {
            kv.Value.End();
        }
        m_kSkillList.Clear();


        m_kButton_Resolve_Glod.onClick.RemoveListener(onClickButton_Button_Resolve_Glod);
        m_kButton_Resolve_Diamond.onClick.RemoveListener(onClickButton_Button_Resolve_Diamond);
        m_kDropdown_Quality.onValueChanged.RemoveListener(onDropdown_ValueChange);

        Common.EventLib.RemoveListener<MG_CG_RLT_RESOLVE_SKILL>(UserHelper_Event.RltResolveSkills, onEventCallBack_RltResolveSkills);

        m_kButtonReturn.onClick.RemoveListener( onClickButtonReturn );

        m_kVirtualList.m_kActiveItem.RemoveListener(OnActiveItem);

        m_kButtonReturn.onClick.RemoveListener(onClickButtonReturn);
        m_kButton_AutoPush.onClick.RemoveListener(onClickButton_Button_AutoPush);
        m_kButton_ResolveExplain.onClick.RemoveListener(onClickButton_Button_Resolve_ExplainBox);
        m_kButton_QualityExplain.onClick.RemoveListener(onClickButton_Button_Quality_ExplainBox);

        m_kUISub_Common_Gold.End();
        m_kUISub_Common_Diamond.End();

        base.End();
    }
}
