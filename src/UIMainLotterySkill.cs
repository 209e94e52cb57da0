/*
 * Shows the skill lottery screen: a horizontal list of draw pools built from the pool config, the
 * owned skill count against the maximum, currency widgets, and the auto-resolve setting as a
 * toggle plus a dropdown. Start loads the saved user setting into the controls before wiring their
 * listeners, subscribes to draw and asset events, and spawns one UIMainLotterySkill_Pool per
 * eligible pool. Those events only raise a flag, and Update forwards each frame to every pool
 * entry and redraws the count once when the flag is set. Clicks on entries come back through a
 * callback that leaves at most one entry expanded. End removes every listener added in Start and
 * ends each pool entry and sub-widget.
 */
using System;
using System.Collections.Generic;
using AutoGen;
using Protocol;
using UnityEngine;
using UnityEngine.UI;

public class UIMainLotterySkill : UIBase
{
    /// <summary>
    /// Pool entries owned by this screen; each is forwarded Update calls and is ended when the list
    /// is rebuilt or the screen closes.
    /// </summary>
    private List<UIMainLotterySkill_Pool> m_kUILotterySkill_PoolList = new List<UIMainLotterySkill_Pool>();
    public GameObject m_kPanel_AllSkillPools;
    private Text m_kTextOwnerskill;
    private Button m_kButtonReturn;
    private UIMainLotterySkill_Report kUIMainLotterySkill_Report;
    private Dropdown m_kDropdown_AutoResolve;
    private Toggle m_kToggle_AutoResolve;
    public UISub_Common_SkillPieces m_kUISub_Common_SkillPieces;
    private Button m_kButton_Ownerskill;
    private UISub_Common_Gold m_kUISub_Common_Gold;
    private UISub_Common_Diamond m_kUISub_Common_Diamond;

    /// <summary>
    /// Dropdown index of the auto-resolve choice, kept equal to the control so the change handler
    /// can ignore values it already holds.
    /// </summary>
    private int m_iAutoResolveValue = 0;
    private bool m_bAutoResolve = false;
    private ScrollRect m_kScrollView_SKillPool;

    /// <summary>
    /// Set by draw and asset events and consumed in Update, so several events in one frame cause a
    /// single redraw of the skill count.
    /// </summary>
    private bool m_bRefreshAsset = false;
    public override void Start(params System.Object[] p)
    {
        base.Start(p);
        ST_USER_SETTING kUserSetting = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.UserSetting;

        m_kPanel_AllSkillPools = m_kRcScript.Get("Panel_AllSkillPools");
        m_kTextOwnerskill = m_kRcScript.Get("Text_Ownerskill").GetComponent<Text>();
        m_kTextOwnerskill.text = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.SkillItemList.Count + "/" + SkillItemsHelper.m_iMaxSkillList;
        m_kButtonReturn = m_kRcScript.Get("Button_Return").GetComponent<Button>();
        m_kButtonReturn.onClick.AddListener(onClickButtonReturn);
        m_kButton_Ownerskill = m_kRcScript.Get("Button_Ownerskill").GetComponent<Button>();
        m_kButton_Ownerskill.onClick.AddListener(onClick_Button_Ownerskill);

        m_kDropdown_AutoResolve = m_kRcScript.Get("Dropdown_TransformSkill").GetComponent<Dropdown>();
        // Maps the saved pair to one index as type times 3 plus the option minus 10, e.g. type 1
        // with option 11 gives 3 + 11 - 10 = 4; ReqChangeAutoResolveSetting reverses this for
        // options 10 to 12 and types 0 or 1.
        m_kDropdown_AutoResolve.value = kUserSetting.AutoResolveType * 3 + kUserSetting.AutoResolveLotterySkill - 10;
        m_iAutoResolveValue = m_kDropdown_AutoResolve.value;
        // For both controls the listener is added only after the saved value is applied, so
        // loading the setting does not send a change request back.
        m_kDropdown_AutoResolve.onValueChanged.AddListener(onValueChanged_Dropdown_AutoResolve);

        m_kToggle_AutoResolve = m_kRcScript.Get("Toggle_TransExp").GetComponent<Toggle>();
        m_kToggle_AutoResolve.isOn = kUserSetting.IsAutoResolve;
        m_bAutoResolve = m_kToggle_AutoResolve.isOn;
        m_kToggle_AutoResolve.onValueChanged.AddListener(onValueChanged_Toggle_AutoResolve);


        Common.EventLib.AddListener<Int32, List<ST_ROLE_SKILL_ITEM>>(UserHelper_Event.RltLotteryDrawSkill, onEventCallBack_RltLotteryDrawSkill);
        Common.EventLib.AddListener<Int32, Int32>(UserHelper_Event.AddAssetItem, onEventCallBack_AddAssetItem);
        Common.EventLib.AddListener<Int32, Int32>(UserHelper_Event.ReduceAssetItem, onEventCallBack_ReduceAssetItem);
        Common.EventLib.AddListener<Boolean, Int32, Int32>(UserHelper_Event.ChangeAutoResolveLotterySkill, onEventCallBack_ChangeAutoResolveLotterySkill);

        m_kUISub_Common_SkillPieces = new UISub_Common_SkillPieces();
        m_kUISub_Common_SkillPieces.Creator(m_kRcScript.Get("UISub_Common_SkillPieces"));
        m_kUISub_Common_SkillPieces.Start(this);

        m_kUISub_Common_Gold = new UISub_Common_Gold();
        m_kUISub_Common_Gold.Creator(m_kRcScript.Get("UISub_Common_Gold"));
        m_kUISub_Common_Gold.Start(this);

        m_kUISub_Common_Diamond = new UISub_Common_Diamond();
        m_kUISub_Common_Diamond.Creator(m_kRcScript.Get("UISub_Common_Diamond"));
        m_kUISub_Common_Diamond.Start(this);

        RefreshAsset();
        SpawnSkillPool();
        // Starts the pool list scrolled fully to the left.
        m_kScrollView_SKillPool = m_kRcScript.Get("ScrollView_SKillPool").GetComponent<ScrollRect>();
        m_kScrollView_SKillPool.horizontalNormalizedPosition = 0;
    }

    /// <summary>
    /// The cached fields are updated before the controls, because setting Dropdown.value or
    /// Toggle.isOn raises onValueChanged, and the equality guards in the handlers then return
    /// without sending another request.
    /// </summary>
    private void onEventCallBack_ChangeAutoResolveLotterySkill(bool isAutoResolve, int kAutoResolveLotterySkill, int kAutoResolveType)
    {
        m_bAutoResolve = isAutoResolve;
        m_iAutoResolveValue = kAutoResolveType * 3 + kAutoResolveLotterySkill - 10;
        m_kDropdown_AutoResolve.value = m_iAutoResolveValue;
        m_kToggle_AutoResolve.isOn = isAutoResolve;
    }


    void onClick_Button_Ownerskill()
    {
        UIManager.Instance.CreateUI<UIMainOwnerSkill>(UI_LAYOUT.Normal);
    }

    private void onValueChanged_Toggle_AutoResolve(bool isOn)
    {
        // Ignores values the screen already holds, such as those raised when the change event
        // handler sets isOn.
        if (m_bAutoResolve == isOn) return;

        m_bAutoResolve = isOn;
        ReqChangeAutoResolveSetting();
    }

    private void onValueChanged_Dropdown_AutoResolve(int kValue)
    {
        if (m_iAutoResolveValue == kValue) return;

        m_iAutoResolveValue = kValue;
        ReqChangeAutoResolveSetting();
    }

    /// <summary>
    /// Sends the current toggle and dropdown state together, so a change to either control resends
    /// both.
    /// </summary>
    void ReqChangeAutoResolveSetting()
    {
        Client2GameServer_ReqChangeAutoResolveLotterySkill_Sender kReqChangeAutoResolveSetting = new Client2GameServer_ReqChangeAutoResolveLotterySkill_Sender();
        // Reverses the index mapping: index 4 gives 4 % 3 + 10 = 11 and, being above 2, type 1;
        // indexes 0 to 2 give type 0.
        kReqChangeAutoResolveSetting.m_kMessage.AutoResolveLotterySkill = m_iAutoResolveValue % 3 + 10;
        kReqChangeAutoResolveSetting.m_kMessage.IsAutoResolve = m_bAutoResolve;
        kReqChangeAutoResolveSetting.m_kMessage.AutoResolveType = m_iAutoResolveValue > 2 ? 1 : 0;

        kReqChangeAutoResolveSetting.Send(NetHelper.GetGameServerSession());
    }

    void onEventCallBack_RltLotteryDrawSkill(int iPoolConfigId, List<ST_ROLE_SKILL_ITEM> kSkillList)
    {
        AudioManager.Instance.PlayAudioEffect("Yinxiao_xiaoyueju1",0);
        // Reuses an open report window and creates one only when none exists or the last one was
        // destroyed, so repeated draws refill the same window.
        if (kUIMainLotterySkill_Report == null || kUIMainLotterySkill_Report.m_bDestory)
            kUIMainLotterySkill_Report = UIManager.Instance.CreateUI<UIMainLotterySkill_Report>(UI_LAYOUT.Normal);
        kUIMainLotterySkill_Report.Init(iPoolConfigId, kSkillList, this);
        // The skill list may have grown, so the count text is redrawn on the next Update.
        m_bRefreshAsset = true;
    }

    void onEventCallBack_ReduceAssetItem(Int32 iCondigId, Int32 iAddCount)
    {
        m_bRefreshAsset = true;
    }

    void onEventCallBack_AddAssetItem(Int32 iCondigId, Int32 iReduceCount)
    {
        m_bRefreshAsset = true;
    }

    /// <summary>
    /// Shows owned skills against SkillItemsHelper.m_iMaxSkillList, e.g. 12 owned with a maximum of
    /// 50 reads 12/50.
    /// </summary>
    void RefreshAsset()
    {
        m_kTextOwnerskill.text = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.SkillItemList.Count + "/" + SkillItemsHelper.m_iMaxSkillList;
    }

    void SpawnSkillPool()
    {
        // Ends and drops any earlier entries first, so calling this again does not duplicate
        // cards.
        foreach (var v in m_kUILotterySkill_PoolList)
            v.End();
        m_kUILotterySkill_PoolList.Clear();

        foreach (var item in Config_LotterySkillPool.Instance.m_kAllObject)
        {
            //不包含新手特殊卡池
            if (item.Key >= 1000)
                continue;

            // Each card is parented under Content_SKillPool and reports clicks back through
            // onActionCallBack_Select.
            UIMainLotterySkill_Pool kSubmit = new UIMainLotterySkill_Pool(m_kRcScript.Get("Content_SKillPool"), item.Value,
                onActionCallBack_Select);
            kSubmit.Creator("UIMainLotterySkill_Pool");
            kSubmit.Start();
            m_kUILotterySkill_PoolList.Add(kSubmit);
        }
    }

    /// <summary>
    /// Tells every entry whether it is the clicked one; UIMainLotterySkill_Pool.Select collapses
    /// the others and toggles the clicked one, so clicking an open card closes it.
    /// </summary>
    void onActionCallBack_Select(UIMainLotterySkill_Pool kSelect)
    {
        if (m_kUILotterySkill_PoolList.Count > 0)
        {
			UIMainLotterySkill_Pool pool;
			for(int i = 0; i < m_kUILotterySkill_PoolList.Count; i++)
            {
                pool = m_kUILotterySkill_PoolList[i];
                pool.Select(pool == kSelect);
            }

            // Selecting the last card widens it, and the view is then scrolled to its right end.
            if (kSelect == m_kUILotterySkill_PoolList[m_kUILotterySkill_PoolList.Count - 1])
            {
                App.Instance.StartCoroutine(ScrollToEnd());
            }
        }
    }

    System.Collections.IEnumerator ScrollToEnd()
    {
        // Waits for the end of the frame, after the card has been resized in Select, before
        // setting the scroll position.
        yield return new WaitForEndOfFrame();
        m_kScrollView_SKillPool.horizontalNormalizedPosition = 1;
    }

    void onClickButtonReturn()
    {
        End();
    }

    public override void Update(float dt)
    {
        base.Update(dt);

        foreach (var v in m_kUILotterySkill_PoolList)
            v.Update(dt);

        if (m_bRefreshAsset)
        {
            RefreshAsset();
            m_bRefreshAsset = false;
        }
    }

    /// <summary>
    /// Every listener added in Start is removed here; one left behind would keep calling into this
    /// closed screen whenever its event fires.
    /// </summary>
    public override void End()
    {
        foreach (var v in m_kUILotterySkill_PoolList)
            v.End();
        m_kUILotterySkill_PoolList.Clear();


        m_kButtonReturn.onClick.RemoveListener(onClickButtonReturn);
        m_kButton_Ownerskill.onClick.RemoveListener(onClick_Button_Ownerskill);
        m_kDropdown_AutoResolve.onValueChanged.RemoveListener(onValueChanged_Dropdown_AutoResolve);
        m_kToggle_AutoResolve.onValueChanged.RemoveListener(onValueChanged_Toggle_AutoResolve);
        Common.EventLib.RemoveListener<Boolean, Int32, Int32>(UserHelper_Event.ChangeAutoResolveLotterySkill, onEventCallBack_ChangeAutoResolveLotterySkill);

        Common.EventLib.RemoveListener<Int32, List<ST_ROLE_SKILL_ITEM>>(UserHelper_Event.RltLotteryDrawSkill, onEventCallBack_RltLotteryDrawSkill);
        Common.EventLib.RemoveListener<Int32, Int32>(UserHelper_Event.AddAssetItem, onEventCallBack_AddAssetItem);
        Common.EventLib.RemoveListener<Int32, Int32>(UserHelper_Event.ReduceAssetItem, onEventCallBack_ReduceAssetItem);
        m_kUISub_Common_SkillPieces.End();
        m_kUISub_Common_Gold.End();
        m_kUISub_Common_Diamond.End();
        base.End();
    }
}
