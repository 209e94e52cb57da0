/*
 * Drives the main achievement screen, where three toggles switch between two ID-filtered
 * achievement lists and a personal panel with points, medal counts and six showcase slots. Start
 * wires the UI, copies the user's showcase IDs into a fixed six-slot array and forces the personal
 * tab on. Clicking a listed achievement either sends a claim request for its completed, unclaimed
 * child conditions or opens the details window. The accept-reward result event opens one award
 * popup per returned condition. Showcase slots open UISubAchievement_SelectShow, which writes back
 * through SetShowAchievementID, and End unhooks every listener Start added and ends every spawned
 * frame.
 */
using System.Collections.Generic;
using System.Linq;
using Common;
using Protocol;
using AutoGen;
using UnityEngine;
using UnityEngine.UI;

public class UIMainAchievement : UIBase
{
    private GameObject m_kButtonReturn;

    private ScrollRect m_kScrollRect;

    private Toggle m_kToggleFightAchievement;
    private Toggle m_kToggleNormalAchievement;
    private Toggle m_kToggleMyAchievement;

    private GameObject m_kPanelAchieveGroup;
    

    /// <summary>
    /// Frames shown in the scroll view for the active list tab; RefreshAchievementIcon ends and
    /// rebuilds them on every tab switch.
    /// </summary>
    private List<UISubAchievementListIconFrame> m_kAchieveInfoList = new List<UISubAchievementListIconFrame>();
    /// <summary>
    /// Showcase frames, one per slot of m_kShowAchieveIDArray, rebuilt by
    /// RefreshShowAchievementIcon.
    /// </summary>
    private List<UISubAchievementListIconFrame> m_kShowAchieveInfoList = new List<UISubAchievementListIconFrame>(6);

    /// <summary>
    /// Six showcase slots. Unfilled slots keep the default 0, and a slot whose ID moved elsewhere
    /// is set to -1 by SetShowAchievementID.
    /// </summary>
    private int[] m_kShowAchieveIDArray = new int[6];
    

    public override void Start(params object[] p)
    {
        base.Start(p);

        m_kPanelAchieveGroup = m_kRcScript.Get("Panel_AchieveGroup");
                
        m_kButtonReturn = m_kRcScript.Get("Button_Return");
        m_kButtonReturn.GetComponent<Button>().onClick.AddListener(onClickButtonReturn);

        m_kToggleFightAchievement = m_kRcScript.Get("Toggle_FightAchievement").GetComponent<Toggle>();
        // The toggle's dirty mark follows the manager's pending-fight-reward flag, read through
        // this lambda.
        AssetDirtyManager.Instance.AddListener_DirtyMark(m_kToggleFightAchievement.gameObject, () => AssetDirtyManager.Instance.m_bNeedAcceptReward_Fight);
        m_kToggleFightAchievement.onValueChanged.AddListener((bool bIson) =>
        {
            m_kRcScript.Get("Panel_FightAchieve").SetActive(bIson);
            // The fight tab lists configs with IDs from 0 to 1000, both ends included by the check
            // in RefreshAchievementIcon.
            if(bIson) RefreshAchievementIcon(0, 1000);
        });

        m_kToggleNormalAchievement = m_kRcScript.Get("Toggle_NormalAchievement").GetComponent<Toggle>();
        AssetDirtyManager.Instance.AddListener_DirtyMark(m_kToggleNormalAchievement.gameObject, () => AssetDirtyManager.Instance.m_bNeedAcceptReward_Normal);
        m_kToggleNormalAchievement.onValueChanged.AddListener((bool bIson) =>
        {
            // Both list tabs share Panel_FightAchieve and the same scroll view, so only the ID
            // range differs. Because both bounds are inclusive, ID 1000 falls in this tab and the
            // fight tab.
            m_kRcScript.Get("Panel_FightAchieve").SetActive(bIson);
            if (bIson) RefreshAchievementIcon(1000, 2000);
        });

        m_kToggleMyAchievement = m_kRcScript.Get("Toggle_MyAchievement").GetComponent<Toggle>();
        m_kToggleMyAchievement.onValueChanged.AddListener((bool bIson) =>
        {
            m_kRcScript.Get("Panel_MyAchieve").SetActive(bIson);
            if (bIson) RefreshMyAchievement();
        });

        m_kScrollRect = m_kRcScript.Get("Scroll View").GetComponent<ScrollRect>();

        // The user's list must hold at most six IDs, the array length, or the write below runs
        // past the array.
        for (int i = 0; i <UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.ShowAchieveList.Count; i++)
        {
            m_kShowAchieveIDArray[i] = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.ShowAchieveList[i];
        }

        Toggle toggle = m_kToggleMyAchievement.GetComponent<Toggle>();
        // Unity's Toggle fires onValueChanged only when the value changes. When the toggle is
        // already on, the panels are set here by hand. Otherwise setting isOn runs the listener,
        // which shows Panel_MyAchieve and refreshes it.
        if (toggle.isOn)
        {
            m_kRcScript.Get("Panel_MyAchieve").SetActive(true);
            m_kRcScript.Get("Panel_FightAchieve").SetActive(false);
        }
        else
            toggle.isOn = true;

        EventLib.AddListener<MG_CG_RLT_ACCEPT_ACHIEVEREWARD>(AchievementHelper_Event.RltAcceptAchieveReward, onEventCallBack_RltAcceptAchieveReward);

        // Runs on both branches so the personal panel is always filled; in the else branch the
        // listener has already run it once.
        RefreshMyAchievement();
    }

    //设置要显示的成就ID
    public bool SetShowAchievementID(int iIndex, int iID)
    {
        // An out-of-range slot returns false, leaving the array and icons untouched.
        if (iIndex < 0 || iIndex >= m_kShowAchieveIDArray.Length)
            return false;

        // Clears any slot already holding iID so an ID sits in at most one slot. Slots [5,7,0,…]
        // with SetShowAchievementID(2,5) become [-1,7,5,…].
        for (int i = 0; i < m_kShowAchieveIDArray.Length; i++)
        {
            if (m_kShowAchieveIDArray[i] == iID)
            {
                //重复ID 把以前ID 置空
                m_kShowAchieveIDArray[i] = -1;
            }
        }

        m_kShowAchieveIDArray[iIndex] = iID;
        RefreshShowAchievementIcon();
        return true;
    }



    public void RefreshMyAchievement()
    {        
        //成就点
        GameObject uiTextAchievementPoints = m_kRcScript.Get("Text_AchievementPoints");
        uiTextAchievementPoints.GetComponent<Text>().text = AchievementManager.Instance.m_iAchiPoint.ToString();
        //成就勋章等
        for (int i = 0; i < 5; i++)
        {
            // Five medal levels: indexes 0 to 4 feed labels LV1 to LV5, so m_kAchiMedalCount needs
            // at least five entries. Each count gets a counter suffix.
            m_kRcScript.Get("Text_MedalCountLV" + (i + 1)).GetComponent<Text>().text = AchievementManager.Instance.m_kAchiMedalCount[i] + "枚";
        }

        //成就展示
        RefreshShowAchievementIcon();
    }

    /// <summary>
    /// Ends all old showcase frames, then builds one frame for every slot, empty ones included. A
    /// frame whose config lookup gives null hides its Image_BK.
    /// </summary>
    private void RefreshShowAchievementIcon()
    {
        foreach (UISubAchievementListIconFrame icon in m_kShowAchieveInfoList)
        {
            icon.End();
        }
        m_kShowAchieveInfoList.Clear();

        for (int i = 0; i < m_kShowAchieveIDArray.Length; i++)
        {
            Config_Achievement_Object _kInfo = (Config_Achievement_Object)Config_Achievement.Instance.Get(m_kShowAchieveIDArray[i]);

            // The frame reports slot index i on click, and OnClickShowAchievementIcon passes it on
            // as the target position for the picker.
            UISubAchievementListIconFrame info = new UISubAchievementListIconFrame(OnClickShowAchievementIcon, i);
            info.Creator("UISubAchievementListIconFrame");
            // false hides the progress bar, so showcase icons show no progress.
            info.Start(m_kPanelAchieveGroup, _kInfo, false);

            m_kShowAchieveInfoList.Add(info);
        }
    }

    private void OnClickShowAchievementIcon(int iShowPos)
    {
        UIManager.Instance.CreateUI<UISubAchievement_SelectShow>(UI_LAYOUT.Normal, iShowPos);
    }

    private void RefreshAchievementIcon(int IdMin, int IdMax)
    {
        foreach (UISubAchievementListIconFrame icon in m_kAchieveInfoList)
        {
            icon.End();
        }
        m_kAchieveInfoList.Clear();

        // Orders every config by GetAchieOrderby, highest first, and rebuilds the dictionary on
        // each call. The range filter below runs after sorting.
        Dictionary<int,Config_Achievement_Object> dictionary = Config_Achievement.Instance.m_kAllObject
            .OrderByDescending(p => AchievementManager.Instance.GetAchieOrderby(p.Value.kAchieveChild))
            .ToDictionary(p => p.Key, o => o.Value);

        foreach (var it in dictionary)
        {
            // Inclusive bounds: with (1000, 2000), IDs 1000 and 2000 are both listed.
            if (it.Value.iID < IdMin || it.Value.iID > IdMax)
                continue;

            // The lambda ignores the reported index and uses the pair captured in this iteration;
            // C# foreach gives each iteration its own variable.
            UISubAchievementListIconFrame info = new UISubAchievementListIconFrame(i => OnClickAchievementIcon(it.Value));
            info.Creator("UISubAchievementListIconFrame");
            info.Start(m_kScrollRect.content.gameObject, it.Value, true);
            // Frames whose order value exceeds 100 get the guide-mark effect.
            info.CheckDirty(AchievementManager.Instance.GetAchieOrderby(it.Value.kAchieveChild) > 100);

            m_kAchieveInfoList.Add(info);
        }

        // In a ScrollRect, y = 1 is the top, so each rebuilt list starts scrolled to the top.
        m_kScrollRect.normalizedPosition = new Vector2(0f,1);
    }

    private void onEventCallBack_RltAcceptAchieveReward(MG_CG_RLT_ACCEPT_ACHIEVEREWARD kMessage)
    {
        // Each condition ID in the result gets its own award popup, built from its
        // Config_AchievementCondition entry.
        foreach (var pair in kMessage.AchieveList)
        {
            UIManager.Instance.CreateUI<UISubAchievement_ReceiveAward>(UI_LAYOUT.Tip, Config_AchievementCondition.Instance.Get(pair));
        }
    }

    //点击成就图标
    private void OnClickAchievementIcon(Config_Achievement_Object kAchievementInfo)
    {
        //先检查该条成就有无奖励 有则先领取
        var sender = new Client2GameServer_ReqAcceptAchieveReward_Sender();
        Achievement_Child_Item value;
        // Collects the child conditions that are complete but unclaimed. IDs missing from
        // m_kAchiItemDict are skipped.
        foreach (var i in kAchievementInfo.kAchieveChild)
        {
            if (AchievementManager.Instance.m_kAchiItemDict.TryGetValue(i, out value))
            {
                if (value.CheckComplete && !value.IsAcceptReward)
                {
                    sender.m_kMessage.AchieveList.Add(value.kObject.iID);
                }
            }
        }
        // If anything is claimable, this click only sends the claim and the details window does
        // not open. A later click, with nothing pending, opens it.
        if (sender.m_kMessage.AchieveList.Count > 0)
        {
            sender.Send(NetHelper.GetGameServerSession());
            return;
        }

        //没有 开启详情
        UIManager.Instance.CreateUI<UISubAchievement_Details>(UI_LAYOUT.Normal, kAchievementInfo);

    }

    public override void Update(float dt){
        base.Update(dt);
    }

    public override void End(){
        // Only the fight and normal toggles had dirty marks registered in Start, so these two are
        // the only ones removed.
        AssetDirtyManager.Instance.RemoveListener_DirtyMark(m_kToggleFightAchievement.gameObject);
        AssetDirtyManager.Instance.RemoveListener_DirtyMark(m_kToggleNormalAchievement.gameObject);

        m_kToggleFightAchievement.onValueChanged.RemoveAllListeners();
        m_kToggleNormalAchievement.onValueChanged.RemoveAllListeners();
        m_kToggleMyAchievement.onValueChanged.RemoveAllListeners();

        m_kButtonReturn.GetComponent<Button>().onClick.RemoveListener(onClickButtonReturn);

        EventLib.RemoveListener<MG_CG_RLT_ACCEPT_ACHIEVEREWARD>(AchievementHelper_Event.RltAcceptAchieveReward, onEventCallBack_RltAcceptAchieveReward);

        foreach (UISubAchievementListIconFrame icon in m_kAchieveInfoList)
        {
            icon.End();
        }
        m_kAchieveInfoList.Clear();

        foreach (UISubAchievementListIconFrame icon in m_kShowAchieveInfoList)
        {
            icon.End();
        }
        m_kShowAchieveInfoList.Clear();

        base.End();
    }

    private void onClickButtonReturn()
    {
        // The return button closes the whole screen through End, with the same cleanup.
        End();
    }
}
