/*
 * Builds a battle report window for one fight round: Start picks the round record, wires the
 * close, return, auto-open toggle and six category buttons, then RefreshReportItem lays out one
 * pooled row per pairing and selects a default row. Choosing a row (SelectReportItem) or a
 * category (onClickSelectType) both end in RefreshReportInfo. RefreshReportInfo recomputes
 * m_iMaxValue for the two selected roles and redraws the left and right panels through DispInfo.
 * Every bar width is the value from GetSelectedAccount divided by m_iMaxValue, so GetMaxValue must
 * run before the panels are drawn. End removes the listeners, and the close button, return button,
 * ActionState event and FinishState event can all call it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using AutoGen;

/// <summary>
/// ui战报
/// </summary>
public class UIFightReport : UIBase
{
    /// <summary>
    /// Maps the left-side role record of each pairing to its pooled row. There is one entry per
    /// row, not per role, and SelectReportItem walks it to highlight the chosen row.
    /// </summary>
    private Dictionary<FightRecordRoleItem, GameObject> m_kRoleGoDic =
        new Dictionary<FightRecordRoleItem, GameObject>();

    /// <summary>
    /// Category buttons in index order: 0 attack, 1 defense, 2 recover, 3 effect, 4 all, 5 fates.
    /// That index is the value kept in m_iCurrentSelectedType and switched on by GetMaxValue and
    /// GetSelectedAccount. Child 0 of each button is its selected marker.
    /// </summary>
    private List<GameObject> m_kButtonTypeList = new List<GameObject>();

    private GameObject m_kButtonClose;

    /// <summary>
    /// 查看竞技场
    /// </summary>
    public GameObject m_kButton_ReturnAura;

    private GameObject m_kToggle_AutoOpenReport;

    /// <summary>
    /// Index into m_kButtonTypeList. It starts at 0, so the attack category is shown first.
    /// </summary>
    private int m_iCurrentSelectedType = 0;

    /// <summary>
    /// The round whose roles, skills and fates every panel reads.
    /// </summary>
    private FightRecordRoundItem m_kCurrentRecords;

    /// <summary>
    /// 当前选择的
    /// </summary>
    private FightRecordRoleItem m_kSelectedInfo;

    /// <summary>
    /// Denominator for every bar width, recomputed by RefreshReportInfo. Once GetMaxValue has set
    /// it, it is at least 10, so the division in the bar code never divides by zero.
    /// </summary>
    private int m_iMaxValue = 0;

    /// <summary>
    /// 第几轮
    /// </summary>
    private int m_iFightRound = 0;

    /// <summary>
    /// 表示当前默认查看哪个人的奇遇战报
    /// </summary>
    private long m_iDefaultPlayerId = UserManager.Instance.RoleLogicID;

    /// <summary>
    /// Looked up in Start from the Panel_PlayerInfo_Left child; DispInfo draws the selected role
    /// into it.
    /// </summary>
    public ReferenceCollector m_kPanel_PlayerInfo_LeftRc;

    /// <summary>
    /// Looked up in Start from the Panel_PlayerInfo_Right child; DispInfo draws the opponent into
    /// it.
    /// </summary>
    public ReferenceCollector m_kPanel_PlayerInfo_RightRc;

    /// <summary>
    /// 只有在进行新的战报展示时，只有第一次需要变大动画
    /// </summary>
    private bool m_bChangeTitle = true;

    public override void Start(params object[] p)
    {
        base.Start(p);
        // When given, p[0] must be a boxed long, because unboxing a boxed int with this cast
        // throws InvalidCastException. Without it the window defaults to the local player's id.
        if (p.Length > 0) m_iDefaultPlayerId = (long) p[0];
        // Both subscriptions are removed in End, and either event can close the window.
        Common.EventLib.AddListener(FightEvent.ActionState, onEventCallback_ActionState);
        Common.EventLib.AddListener<long>(FightEvent.FinishState, onEventCallback_FinishState);

        var leftTmp = m_kRcScript.Get("Panel_PlayerInfo_Left");
        var rightTmp = m_kRcScript.Get("Panel_PlayerInfo_Right");
        m_kPanel_PlayerInfo_LeftRc = leftTmp.GetComponent<ReferenceCollector>();
        m_kPanel_PlayerInfo_RightRc = rightTmp.GetComponent<ReferenceCollector>();

        m_kButtonClose = m_kRcScript.Get("Button_Close");
        m_kButtonClose.GetComponent<Button>().onClick.AddListener(onClickButtonClose);

        m_kButton_ReturnAura = m_kRcScript.Get("Button_ReturnAura");
        m_kButton_ReturnAura.GetComponent<Button>().onClick.AddListener(onClickReturnAurae);
        m_kToggle_AutoOpenReport = m_kRcScript.Get("Toggle_AutoOpenReport");
        // The toggle state is set before its listener is added on the next line, so showing the
        // stored setting does not send a request.
        m_kToggle_AutoOpenReport.GetComponent<Toggle>().isOn =
            UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.UserSetting.IsAutoOpenReport;
        m_kToggle_AutoOpenReport.GetComponent<Toggle>().onValueChanged.AddListener(onClickAutoOpenReport);
        m_kButtonTypeList.Add(m_kRcScript.Get("Button_Attack"));
        m_kButtonTypeList.Add(m_kRcScript.Get("Button_Defense"));
        m_kButtonTypeList.Add(m_kRcScript.Get("Button_Recover"));
        m_kButtonTypeList.Add(m_kRcScript.Get("Button_Effect"));
        m_kButtonTypeList.Add(m_kRcScript.Get("Button_All"));
        m_kButtonTypeList.Add(m_kRcScript.Get("Button_Fates"));

        for (int i = 0; i < m_kButtonTypeList.Count; i++)
        {
            // Copies the loop variable so each click lambda keeps its own index. Capturing the for
            // variable directly would give every button the final value 6.
            int index = i;
            // Only button 0 starts with its marker on, matching the initial
            // m_iCurrentSelectedType.
            m_kButtonTypeList[i].transform.GetChild(0).gameObject.SetActive(m_iCurrentSelectedType == index);
            m_kButtonTypeList[i].GetComponent<Button>().onClick.AddListener(() =>
            {
                AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03"); //声效代码
                onClickSelectType(index);
            });
        }

        var kFightRecord = FightManager.Instance.m_kFightRecord;
        // During the Action state the round just settled is the second-to-last entry. For example,
        // a list of 5 rounds gives index 3 and CurrentRecordRound - 1 as the title number. This
        // branch needs at least two recorded rounds, or the index is out of range.
        if (FightManager.Instance.FightCurrentState == FIGHT_STATE.Action)
        {
            // 用户响应框展示报告，战斗数据提前结算，应取到刚才已经结算的那一轮战斗，而不是最后一轮记录
            m_kCurrentRecords = kFightRecord.m_kFightRecordRoundItemList[kFightRecord.m_kFightRecordRoundItemList.Count - 2]; 
            m_iFightRound = kFightRecord.CurrentRecordRound - 1; 
        }
        else
        {
            // Outside the Action state, the round comes from GetFightRecordItem with int.MaxValue,
            // and the title uses CurrentRecordRound unchanged.
            m_kCurrentRecords = kFightRecord.GetFightRecordItem(int.MaxValue);
            m_iFightRound = kFightRecord.CurrentRecordRound;
        }

        string title = string.Format("第{0}轮战报", UILib.NumberToChinese(m_iFightRound));
        m_kRcScript.Get("Text_Count").GetComponent<Text>().text = title;

        GameObject EstimateObj = m_kRcScript.Get("PolyImage_Estimate");
        GameObject RealityObj = m_kRcScript.Get("PolyImage_Reality");

        // Builds the rows and selects a default, which also draws both player panels.
        RefreshReportItem();
    }

    /// <summary>
    /// Closes the window only while the local player's fight role still has HP above zero;
    /// otherwise the event is ignored.
    /// </summary>
    private void onEventCallback_ActionState()
    {
        // 大招退出
        if (FightManager.Instance.GetFightRoleItem(UserManager.Instance.RoleLogicID).m_iCurrentHP > 0)
            End();
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        Common.EventLib.RemoveListener(FightEvent.ActionState, onEventCallback_ActionState);
        Common.EventLib.RemoveListener<long>(FightEvent.FinishState, onEventCallback_FinishState);
        // Clears every listener Start attached, so a later Start on the same objects does not
        // stack duplicate handlers.
        m_kButtonClose.GetComponent<Button>().onClick.RemoveAllListeners();
        m_kButton_ReturnAura.GetComponent<Button>().onClick.RemoveAllListeners();
        m_kToggle_AutoOpenReport.GetComponent<Toggle>().onValueChanged.RemoveAllListeners();
        for (int i = 0; i < m_kButtonTypeList.Count; i++)
        {
            m_kButtonTypeList[i].GetComponent<Button>().onClick.RemoveAllListeners();
        }

        var leftTmp = m_kRcScript.Get("Panel_PlayerInfo_Left");
        var rightTmp = m_kRcScript.Get("Panel_PlayerInfo_Right");
        var leftRc = leftTmp.GetComponent<ReferenceCollector>();
        var rightRc = rightTmp.GetComponent<ReferenceCollector>();

        // base.End runs last, after all listeners on this window's objects are gone.
        base.End();
    }

    /// <summary>
    /// 战斗结束停止类
    /// </summary>
    /// <param name="iPlayerLogicID"></param>
    private void onEventCallback_FinishState(long iPlayerLogicID)
    {
        // Any FinishState event closes the window, whatever player id it carries.
        End();
    }

    private void onClickButtonClose()
    {
        AudioManager.Instance.PlayAudioEffect("Audio_NormalClick"); //声效代码
        End();
    }

    public void onClickReturnAurae()
    {
        // Creates the aura field window only when none exists, then closes this report in either
        // case.
        if (UIManager.Instance.GetUI<UIAuraField>() == null)
        {
            UIManager.Instance.CreateUI<UIAuraField>(UI_LAYOUT.Normal);
        }

        End();
    }

    private void onClickAutoOpenReport(bool enable)
    {
        // When the settings check fails, no request is sent and no effect is cleared.
        if (!SettingHelper.CheckAutoOpenReport(UserManager.Instance.m_kUserAsset, enable))
        {
            return;
        }
        
        // Reads the stored setting, not the new enable value, to decide whether to clear the guide
        // effect on the toggle.
        if(UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.UserSetting.IsAutoOpenReport)
        {
            //取消指引
            EffectManager.Instance.ClearEffect("Fx_ui_zhiyin", m_kToggle_AutoOpenReport.transform.GetChild(0));
        }

        //发送点击请求
        Client2GameServer_ReqAutoOpenReport_Sender kSender = new Client2GameServer_ReqAutoOpenReport_Sender();
        // Sends the new toggle value to the game server. The locally stored setting is not changed
        // here.
        kSender.m_kMessage.IsChoose = enable;
        kSender.Send(NetHelper.GetGameServerSession());
    }

    #region logic

    /// <summary>
    /// Clears the report list, then adds one row per pair of opposing roles and selects a default
    /// row.
    /// </summary>
    private void RefreshReportItem()
    {
        var kReportRoot = m_kRcScript.Get("Panel_Report");
        UIManager.ClearButtonChildren(kReportRoot);

        List<long> kRoleIDList = new List<long>();
        FightRecordRoleItem kDefaultRoleInfo = null;
        int index = 0;
        if (m_kCurrentRecords == null)
        {
            // With no round record, the list stays empty and nothing is selected, so the player
            // panels are not drawn.
            return;
        }
        // Each pair appears twice in the role dictionary, once from each side, and only the first
        // side met makes a row. Example: roles 1↔2 and 3↔4 produce two rows, because role 2's
        // entry is skipped once 1 and 2 are in kRoleIDList.
        foreach (FightRecordRoleItem kLeftInfo in m_kCurrentRecords.m_kRoleItemDic.Values)
        {
            int iIndex = index++;
            // Falls back to the first role met when no row involves m_iDefaultPlayerId.
            if (kDefaultRoleInfo == null) kDefaultRoleInfo = kLeftInfo;
            // Each role's m_kAgainstRoleID must be a key of the same dictionary, or this indexer
            // throws KeyNotFoundException.
            var kRightInfo = m_kCurrentRecords.m_kRoleItemDic[kLeftInfo.m_kAgainstRoleID];
            if (kRoleIDList.Contains(kLeftInfo.m_RoleLogicID) || kRoleIDList.Contains(kRightInfo.m_RoleLogicID)) continue;
            kRoleIDList.Add(kLeftInfo.m_RoleLogicID);
            kRoleIDList.Add(kRightInfo.m_RoleLogicID);
            var go = ObjectPool.Instance.Fetch("Button_ReportItem", "uiprefab");
            go.GetComponent<Button>().onClick.AddListener(() =>
            {
                AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03"); //声效代码
                SelectReportItem(kLeftInfo);
            });
            // Only the left record is the key, so SelectReportItem highlights a row only when
            // given that row's left record.
            m_kRoleGoDic.Add(kLeftInfo, go);

            var rc = go.GetComponent<ReferenceCollector>();
            go.transform.SetParent(kReportRoot.transform, false);
            
            rc.Get("Image_Black").SetActive(false);
            rc.Get("Image_LeftstateWin").SetActive(kLeftInfo.m_kResultState == FIGHT_RESULT_STATE.Win);
            rc.Get("Image_LeftstateLose").SetActive(kLeftInfo.m_kResultState == FIGHT_RESULT_STATE.Lose);
            rc.Get("Image_LeftstatePing").SetActive(kLeftInfo.m_kResultState == FIGHT_RESULT_STATE.Draw);
            rc.Get("Image_RightstateWin").SetActive(kRightInfo.m_kResultState == FIGHT_RESULT_STATE.Win);
            rc.Get("Image_RightstateLose").SetActive(kRightInfo.m_kResultState == FIGHT_RESULT_STATE.Lose);
            rc.Get("Image_RightstatePing").SetActive(kRightInfo.m_kResultState == FIGHT_RESULT_STATE.Draw);

            rc.Get("Text_LeftName").GetComponent<Text>().text = kLeftInfo.RoleName;
            var leftSprite = UIManager.Instance.GetImageSprite(kLeftInfo.PlayerCharacterHeadIcon, "dynui_playerpic");
            GameObject leftHeadObj = rc.Get("Image_LeftHead");
            leftHeadObj.gameObject.GetComponent<Image>().sprite = leftSprite;

            rc.Get("Text_RightName").GetComponent<Text>().text = kRightInfo.RoleName;
            var rightSprite = UIManager.Instance.GetImageSprite(kRightInfo.PlayerCharacterHeadIcon, "dynui_playerpic");
            GameObject rightHeadObj = rc.Get("Image_RightHead");
            rightHeadObj.gameObject.GetComponent<Image>().sprite = rightSprite;
            // 选中我自己或我的对手
            if (kLeftInfo.m_RoleLogicID == m_iDefaultPlayerId || kLeftInfo.m_kAgainstRoleID == m_iDefaultPlayerId)
            {
                kDefaultRoleInfo = kLeftInfo;
            }
        }

        // 默认选中记录
        if (kDefaultRoleInfo != null)
        {
            // Selecting the row also runs RefreshReportInfo, which fills both player panels.
            SelectReportItem(kDefaultRoleInfo);
        }
    }

    /// <summary>
    /// 改变战报类型
    /// </summary>
    /// <param name="index"></param>
    private void onClickSelectType(int index)
    {
        // Clicking the active category does nothing, so the panels are not redrawn.
        if (m_iCurrentSelectedType == index)
            return;
        // Moves the marker from the old button to the new one before redrawing.
        m_kButtonTypeList[m_iCurrentSelectedType].transform.GetChild(0).gameObject.SetActive(false);
        m_iCurrentSelectedType = index;
        m_kButtonTypeList[m_iCurrentSelectedType].transform.GetChild(0).gameObject.SetActive(true);
        RefreshReportInfo();
    }

    /// <summary>
    /// 选择某个报告
    /// 刷新3个面板
    /// 场次、详细战报
    /// </summary>
    private void SelectReportItem(FightRecordRoleItem kRoleInfo)
    {
        foreach (var kPair in m_kRoleGoDic)
        {
            // 刷新通用部分
            var rc = kPair.Value.GetComponent<ReferenceCollector>();
            // Compares records by reference. The selected row gets the dark background and white
            // names; all others get black names.
            rc.Get("Image_Black").SetActive(kPair.Key == kRoleInfo);
            rc.Get("Text_LeftName").GetComponent<Text>().color = kPair.Key == kRoleInfo ? Color.white : Color.black;
            rc.Get("Text_RightName").GetComponent<Text>().color = kPair.Key == kRoleInfo ? Color.white : Color.black;
        }

        // Re-arms the one-time win animation for each new selection. Switching categories does not
        // reset it, so no animation plays then.
        m_bChangeTitle = true; // 开始重新刷新战报，第一次变大动画
        m_kSelectedInfo = kRoleInfo; // 当前选中的角色
        RefreshReportInfo();

    }

    /// <summary>
    /// Redraws both player panels for m_kSelectedInfo in the current category; it relies on a row
    /// having been selected.
    /// </summary>
    private void RefreshReportInfo()
    {
        // 计算最大值
        if (m_iCurrentSelectedType == 5)
            m_iMaxValue = GetMaxValue(m_kCurrentRecords.m_kFateItemDict.Values.ToList());
        else
            m_iMaxValue = GetMaxValue(m_kCurrentRecords.m_kSkillItemDict.Values.ToList());

        // 刷新面板
        DispInfo(m_kSelectedInfo.m_RoleLogicID, m_kPanel_PlayerInfo_LeftRc, true);
        DispInfo(m_kSelectedInfo.m_kAgainstRoleID, m_kPanel_PlayerInfo_RightRc, false);
    }
    
    /// <summary>
    /// bIsLeft: true代表左, false代表右
    /// </summary>
    /// <param name="iRoleId"></param>
    private void DispInfo(long iRoleId, ReferenceCollector rc, bool bIsLeft)
    {
        // The role id must be a key of the round's role dictionary, or this indexer throws
        // KeyNotFoundException.
        var info = m_kCurrentRecords.m_kRoleItemDic[iRoleId];
        rc.Get("Text_PlayerName").GetComponent<Text>().text = info.RoleName;

        //输赢标记
        bool isWin = info.m_kResultState == FIGHT_RESULT_STATE.Win;
        // The win and lose images belong to the window root, not to the panel passed in as rc.
        GameObject winGo = bIsLeft ? m_kRcScript.Get("Image_WinLeft") : m_kRcScript.Get("Image_WinRight");
        GameObject loseGo = bIsLeft ? m_kRcScript.Get("Image_LoseLeft") : m_kRcScript.Get("Image_LoseRight");
        winGo.SetActive(isWin);
        // Any result other than Win, including Draw, shows the lose image.
        loseGo.SetActive(!isWin);
        var resultGo = isWin ? winGo : loseGo;
        // Only the first winning panel after a selection animates. The left panel is drawn first,
        // so if the left role wins, the right panel never animates.
        if (isWin && m_bChangeTitle)
        {
            m_bChangeTitle = false;
            resultGo.transform.localScale = new Vector3(2f, 2f, 1f);
            // SetUpdate(true) runs the tweens on unscaled time, so they still play while
            // Time.timeScale is 0.
            resultGo.transform.DOScale(new Vector3(1f, 1f, 1f), 0.25f).SetUpdate(true);
            resultGo.transform.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
            resultGo.transform.GetComponent<Image>().DOFade(1f, 0.25f).SetUpdate(true);
        }

        // 是否为奇遇
        int index = m_kButtonTypeList.IndexOf(m_kRcScript.Get("Button_Fates"));
        rc.Get("Image_Fates").SetActive(m_iCurrentSelectedType == index);
        if (m_iCurrentSelectedType == 5)
            DisFatesList(m_kCurrentRecords.GetRoleFateList(iRoleId), rc, iRoleId, bIsLeft);
        else
            DisSkillList(m_kCurrentRecords.GetRoleSkillList(iRoleId), rc, bIsLeft);
        // The polygon chart and the fate icon strip are drawn in every category, not just the
        // fates one.
        DisPlayPolyImage(m_kCurrentRecords, iRoleId, bIsLeft);
        DisSkillicon(m_kCurrentRecords.GetRoleFateList(iRoleId), rc);
    }

    /// <summary>
    /// 显示奇遇效果
    /// </summary>
    /// <param name="lists"></param>
    /// <param name="rc"></param>
    private void DisSkillicon(List<FightRecordFateItem> lists, ReferenceCollector rc)
    {
        // Uses the fixed child slots already under Image_FateList. Slot i shows list entry i, and
        // every slot is hidden first.
        Transform root = rc.Get("Image_FateList").transform;
        for (int i = 0; i < root.childCount; i++)
        {
            Transform icon = root.GetChild(i);
            icon.gameObject.SetActive(false); //有用于复用
            // Entries beyond the number of slots are never shown. A null list hides every slot.
            if (lists == null || lists.Count <= i)
            {
                continue;
            }

            var fateItem = lists[i];
            // A skipped entry leaves its slot hidden instead of shifting later entries up.
            // Example: three slots with config ids [1001, 3005, 2002] show slots 0 and 2.
            if (fateItem.m_iConfigId > 3000) //学习内怕的的情缘无需显示
            {
                continue;
            }

            icon.gameObject.SetActive(true);
            Sprite sprite = UIManager.Instance.GetImageSprite("FateIcon_" + fateItem.m_kObject.kIcon, "dynui_utility");
            icon.GetComponent<Image>().sprite = sprite;
        }
    }

    /// <param name="kRecordFateList"></param>
    /// <param name="krc"></param>
    /// <param name="iRoleId"></param>
    /// <param name="bIsLeft"></param>
    private void DisFatesList(List<FightRecordFateItem> kRecordFateList, ReferenceCollector krc, long iRoleId, bool bIsLeft)
    {
        // Recycles the previous fate rows before adding new ones, so rows do not pile up across
        // redraws.
        var FateRoot = krc.Get("Panel_FateList");
        ClearChildBtnListeners(FateRoot);
        for (int i = 0; i < kRecordFateList.Count; i++)
        {
            var kRecordFateItem = kRecordFateList[i];
            // Uses the same above-3000 filter as DisSkillicon, so the icon strip and this list
            // skip the same entries.
            if (kRecordFateItem.m_iConfigId > 3000)
                continue;

            string etc =bIsLeft?"UISubFightReport_Left":"UISubFightReport_Right";
            var go = ObjectPool.Instance.Fetch(etc, "uiprefab");
            go.transform.SetParent(FateRoot.transform, false);
            var rc = go.GetComponent<ReferenceCollector>();

            //点击查看详细
            rc.Get("Button_Details").GetComponent<Button>().onClick.AddListener(() =>
                OnClickButton_RecordDetail(null, go, bIsLeft, kRecordFateItem));

            // 点击显示奇遇技能信息
            GameObject SkillIconBtn = rc.Get("Button_SkillIcon");
            // The fate type passed to the tip is iID / 1000 with integer division. Example: an iID
            // of 2015 gives 2.
            SkillIconBtn.GetComponent<Button>().onClick.AddListener(
                () => UIManager.Instance.CreateUI<UITipsLianXie>(UI_LAYOUT.UiModule,
                    this.m_kUIObject, kRecordFateItem.m_kObject.iBaseID,
                    (FIGHT_FATE_TYPE)((int) kRecordFateItem.m_kObject.iID / 1000), iRoleId));

            // On the fates category the index is 5, so this takes the default branch: damage +
            // bear + recover + effect × 70.
            int damage = GetSelectedAccount(kRecordFateItem);
            //显示数值
            string setStr = damage.ToString() + "分";
            rc.Get("Text_Num").GetComponent<Text>().text = setStr;

            // Bar width is the value's share of m_iMaxValue times 240. Example: 150 of 300 gives
            // 0.5, or 120 wide.
            float value = (float) damage / m_iMaxValue;
            // DOSizeDelta is not set to unscaled time here, so while Time.timeScale is 0 it would
            // not advance. The final width is set directly instead.
            if (Time.timeScale == 0f)
            {
                rc.Get("Image_Per").GetComponent<RectTransform>().sizeDelta = new Vector2(value * 240f, 25.5f);
            }
            else
            {
                rc.Get("Image_Per").GetComponent<RectTransform>().sizeDelta = new Vector2(0f, 25.5f);
                rc.Get("Image_Per").GetComponent<RectTransform>()
                    .DOSizeDelta(new Vector2(value * 240f, 25.5f), duration: 0.5f);
            }

            // 显示技能icon大小
            Sprite sprite = UIManager.Instance.GetImageSprite("FateIcon_" + kRecordFateItem.m_kObject.kIcon,
                "dynui_utility");
            var image = rc.Get("Image_SkillIcon").GetComponent<Image>();
            image.sprite = sprite;
            // Fate icons are never greyed, unlike skill icons with no remaining HP.
            image.color = Color.white;
        }
    }

    /// <summary>
    /// 如果未出现相应的招式，是需要显示的(血量为0)
    /// 显示个位置的伙伴技能
    /// </summary>
    /// <param name="kRecordSkillList"></param>
    /// <param name="rc"></param>
    /// <param name="bIsLeft"></param>
    private void DisSkillList(List<FightRecordSkillItem> kRecordSkillList, ReferenceCollector rc, bool bIsLeft)
    {
        // 依赖于技能每次都要出现，技能和奇遇是切换的
        ClearChildBtnListeners(rc.Get("Panel_DanTianSkillList"));
        // All three skill panels are emptied first, because each redraw rebuilds every skill row.
        ClearChildBtnListeners(rc.Get("Panel_XiaoZhouTianSkillList"));
        ClearChildBtnListeners(rc.Get("Panel_DaZhouTianSkillList"));

        //根据不同的单项分类,由于是一维数组，需要一个一个推
        foreach (var kRecordSkillItem in kRecordSkillList)
        {
            // dantian
            if (kRecordSkillItem.m_kSkillPos == FIGHT_SKILL_POS.DanTian)
            {
                AddSkillItem(rc.Get("Panel_DanTianSkillList"), kRecordSkillItem, bIsLeft);
            }

            if (kRecordSkillItem.m_kSkillPos == FIGHT_SKILL_POS.XiaoZhouTian)
            {
                AddSkillItem(rc.Get("Panel_XiaoZhouTianSkillList"), kRecordSkillItem, bIsLeft);
            }

            if (kRecordSkillItem.m_kSkillPos == FIGHT_SKILL_POS.DaZhouTian)
            {
                AddSkillItem(rc.Get("Panel_DaZhouTianSkillList"), kRecordSkillItem, bIsLeft);
            }
        }
    }
    #endregion
    #region util

    /// <summary>
    /// 街区战报的最大值
    /// </summary>
    private int GetMaxValue(IEnumerable<FightRecordBaseItem> kSkillBaseDict)
    {
        // Tracks the largest value of each metric separately across both roles' items. A single
        // item need not hold all four maxima.
        int damageValue = 0;
        int shouldValue = 0;
        int recoverValue = 0;
        int changeValue = 0;
        foreach (var kSkillBase in kSkillBaseDict)
        {
            // Items from roles outside the selected pair are ignored, so the scale compares just
            // those two roles.
            if (kSkillBase.m_iRoleLogicID != m_kSelectedInfo.m_RoleLogicID &&
                kSkillBase.m_iRoleLogicID != m_kSelectedInfo.m_kAgainstRoleID) // 只限定两人的比较
            {
                continue;
            }
            damageValue = Math.Max(damageValue, kSkillBase.m_iTotalDamage);
            shouldValue = Math.Max(shouldValue, kSkillBase.m_iTotalBear);
            recoverValue = Math.Max(recoverValue, kSkillBase.m_iTotalRecover);
            changeValue = Math.Max(changeValue, kSkillBase.m_iTotalEffect);
        }

        int res = 0;
        switch (m_iCurrentSelectedType)
        {
            case 0:
                res = damageValue;
                break;
            case 1:
                res = shouldValue;
                break;
            case 2:
                res = recoverValue;
                break;
            case 3:
                res = changeValue;
                break;
            default:
                // Categories 4 and 5 add the four maxima, weighting effect by 70 as
                // GetSelectedAccount does. Example: maxima 200, 50, 0 and 3 give 200 + 50 + 0 +
                // 210 = 460.
                res = damageValue + shouldValue + recoverValue + changeValue * 70;
                break;
        }

        // The effect scale is floored at 10 and every other scale at 100. Small values then do not
        // fill the bar, and the divisor is never zero. Example: a best damage of 40 scales against
        // 100, giving a 96-wide bar.
        if (m_iCurrentSelectedType == 3 && res < 10)
        {
            res = 10;
        }

        if (m_iCurrentSelectedType != 3 && res < 100)
        {
            res = 100;
        }

        return res;
    }

    /// <summary>
    /// Fetches one pooled row for a skill, parents it under root, and fills its bar, icon, name and
    /// value for the current category.
    /// </summary>
    private void AddSkillItem(GameObject root, FightRecordSkillItem kRecordSkillItem, bool bIsLeft)
    {
        int iValue = GetSelectedAccount(kRecordSkillItem);
        string etc =bIsLeft?"UISubFightReport_Left":"UISubFightReport_Right";
        var go = ObjectPool.Instance.Fetch(etc, "uiprefab");
        go.transform.SetParent(root.transform, false);
        var rc = go.GetComponent<ReferenceCollector>();

        // The skill's name and icon base both come from its config entry, looked up by
        // m_iConfigId.
        var kConfig = Config_Skill.Instance.Get(kRecordSkillItem.m_iConfigId);
        //点击查看详细
        rc.Get("Button_Details").GetComponent<Button>().onClick.AddListener(() =>
            OnClickButton_RecordDetail(kRecordSkillItem, go, bIsLeft));

        //点击显示技能信息
        GameObject SkillIconBtn = rc.Get("Button_SkillIcon");
        SkillIconBtn.GetComponent<Button>().onClick.AddListener(() =>
            onClickButton_SkillDetail(go, kRecordSkillItem, bIsLeft));

        //显示百分比大小
        float value = (float) iValue / m_iMaxValue;
        if (Time.timeScale == 0f)
        {
            rc.Get("Image_Per").GetComponent<RectTransform>().sizeDelta = new Vector2(value * 240f, 25.5f);
        }
        else
        {
            rc.Get("Image_Per").GetComponent<RectTransform>().sizeDelta = new Vector2(0f, 25.5f);
            rc.Get("Image_Per").GetComponent<RectTransform>()
                .DOSizeDelta(new Vector2(value * 240f, 25.5f), duration: 0.5f);
        }

        // 显示技能icon大小
        Sprite sprite = UIManager.Instance.GetImageSprite(kConfig.kSmallModel + "_Level" + kRecordSkillItem.m_iStarLevel,
            "dynui_utility");
        var image = rc.Get("Image_SkillIcon").GetComponent<Image>();
        image.sprite = sprite;
        image.color = kRecordSkillItem.m_iRemainHP == 0 ? Color.grey : Color.white; //武功卡死后，图标如何显示

        // 显示名字
        rc.Get("Text_Name").GetComponent<Text>().text = kConfig.kName;

        // 显示技能数值大小
        string setStr = iValue.ToString();
            // Only the "all" category adds the "分" suffix to skill rows. Fate rows in DisFatesList
            // always add it.
            if (m_iCurrentSelectedType == 4)
                setStr += "分";
        rc.Get("Text_Num").GetComponent<Text>().text = setStr;
    }

    /// <summary>
    /// Strips both button listeners from every row under root and returns each row to the pool.
    /// </summary>
    private void ClearChildBtnListeners(GameObject root)
    {
        // Always takes child 0 and stops only when root is empty. The loop therefore relies on
        // Recycle moving each child out of root.
        while (0 < root.transform.childCount)
        {
            var child = root.transform.GetChild(0).gameObject;
            var rc = child.GetComponent<ReferenceCollector>();
            // Each child must be a report row whose ReferenceCollector holds both buttons.
            rc.Get("Button_Details").GetComponent<Button>().onClick.RemoveAllListeners();
            rc.Get("Button_SkillIcon").GetComponent<Button>().onClick.RemoveAllListeners();
            ObjectPool.Instance.Recycle(child);
        }
    }

    /// <summary>
    /// 显示比例示意图
    /// </summary>
    private void DisPlayPolyImage(FightRecordRoundItem kFightRecordRoundItem, long kRoleId, bool bLeft)
    {
        // Picks PolyImage_Left or PolyImage_Right by side. The returned array must hold at least
        // four weights.
        var kPolyImageLeft = m_kRcScript.Get("PolyImage" + (bLeft ? "_Left" : "_Right")).GetComponent<PolygonImage>();
        var res = kFightRecordRoundItem.GetPolyImageParas_Reality(kRoleId);
        kPolyImageLeft.RefreshWeights(res[0], res[1], res[2], res[3]);
    }

    /// <summary>
    /// Returns the value a row shows for the current category. Example for categories 4 and 5:
    /// damage 100, bear 20, recover 30 and effect 2 give 100 + 20 + 30 + 140 = 290.
    /// </summary>
    private int GetSelectedAccount(FightRecordBaseItem kRecordSkillItem)
    {
        int showNum = 0;
        switch (m_iCurrentSelectedType)
        {
            case 0:
                showNum = kRecordSkillItem.m_iTotalDamage;
                break;
            case 1:
                showNum = kRecordSkillItem.m_iTotalBear;
                break;
            case 2:
                showNum = kRecordSkillItem.m_iTotalRecover;
                break;
            case 3:
                showNum = kRecordSkillItem.m_iTotalEffect;
                break;
            default:
                showNum = kRecordSkillItem.m_iTotalDamage + kRecordSkillItem.m_iTotalBear +
                          kRecordSkillItem.m_iTotalRecover + kRecordSkillItem.m_iTotalEffect * 70;
                break;
        }

        return showNum;
    }

    #endregion

    #region ButtonFunc

    /// <summary>
    /// showdetails_btn
    /// </summary>
    private void OnClickButton_RecordDetail(FightRecordSkillItem kRecordSkillItem, GameObject par, bool bIsLeft,
        FightRecordFateItem kRecordFatesItem = null)
    {
        // 无伤害时，不显示详情
        if (kRecordSkillItem != null && GetSelectedAccount(kRecordSkillItem) == 0)
            return;
        // The arguments after the parent object line up with the order
        // UITipsReportKongFuDetail.Start casts p[0] to p[5].
        UIManager.Instance.CreateUI<UITipsReportKongFuDetail>(UI_LAYOUT.UiModule,
            this.m_kUIObject, kRecordSkillItem, bIsLeft, par, m_iCurrentSelectedType, kRecordFatesItem);
    }

    /// <summary>
    /// 显示具体数值信息
    /// </summary>
    /// <param name="par"></param>
    /// <param name="kSkill"></param>
    private void onClickButton_SkillDetail(GameObject par, FightRecordSkillItem kSkill, bool bIsLeft)
    {
        // Opens the skill tip beside the clicked row, using the skill's config id and star level.
        UIManager.Instance.CreateUI<UITipsReportSkill>(UI_LAYOUT.UiModule,
            this.m_kUIObject, par, kSkill.m_iConfigId, kSkill.m_iStarLevel, bIsLeft);
    }

    #endregion
}
