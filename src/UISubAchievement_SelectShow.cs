/*
 * Opens a picker for one showcase slot. It lists every achievement with nonzero progress as an
 * icon frame, and each frame reports its config key on click. The not-show button reports 0
 * instead. A pick is checked with UserHelper.CheckChangeShowAchieveID, sent to the game server,
 * written into the open main screen's slot, and then the picker closes.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UISubAchievement_SelectShow : UIBase
{
    private int m_iShowPos;
    Dictionary<int, Config_Achievement_Object> m_kAchieInfoList=new Dictionary<int, Config_Achievement_Object>();
    List<UISubAchievementListIconFrame> m_kShowAchieveInfoList = new List<UISubAchievementListIconFrame>();

    public override void Start(params object[] p)
    {
        base.Start(p);

        // The slot index comes from UIMainAchievement's showcase frame that was clicked.
        m_iShowPos = (int)p[0];
        m_kRcScript.Get("Button_Close").GetComponent<Button>().onClick.AddListener(onClickButtonClose);
        // Picking "not show" sends ID 0 for this slot.
        m_kRcScript.Get("Button_NotShow").GetComponent<Button>().onClick.AddListener(()=> {
            OnClickShowAchievementIcon(0);
        });

        foreach (var it in Config_Achievement.Instance.m_kAllObject)
        {
            float iProgress = AchievementManager.Instance.GetAchieProgress(it.Value.kAchieveChild);
            // Only achievements with progress exactly 0 are left out, so partly progressed ones
            // can be shown.
            if (iProgress == 0f)
                continue;

            // Keys come from a dictionary, so Add never meets a duplicate here.
            m_kAchieInfoList.Add(it.Key, Config_Achievement.Instance.Get(it.Key));
        }

        RefreshShowAchievementIcon();
    }

    public override void Update(float dt){
        base.Update(dt);
    }

    public override void End(){
        m_kRcScript.Get("Button_Close").GetComponent<Button>().onClick.RemoveListener(onClickButtonClose);
        m_kRcScript.Get("Button_NotShow").GetComponent<Button>().onClick.RemoveAllListeners();
        foreach (UISubAchievementListIconFrame icon in m_kShowAchieveInfoList)
        {
            icon.End();
        }
        m_kShowAchieveInfoList.Clear();
        base.End();
    }

    private void onClickButtonClose()
    {
        End();
    }

    private void RefreshShowAchievementIcon()
    {
        foreach (UISubAchievementListIconFrame icon in m_kShowAchieveInfoList)
        {
            icon.End();
        }
        m_kShowAchieveInfoList.Clear();

        foreach (var it in m_kAchieInfoList)
        {
            // The config key is the value reported on click, which becomes the new showcase ID.
            UISubAchievementListIconFrame info = new UISubAchievementListIconFrame(OnClickShowAchievementIcon, it.Key);
            info.Creator("UISubAchievementListIconFrame");
            info.Start(m_kRcScript.Get("Content"), it.Value, false);

            m_kShowAchieveInfoList.Add(info);
        }
    }

    private void OnClickShowAchievementIcon(int iID)
    {
        // A rejected change returns early: nothing is sent and the picker stays open.
        if (!UserHelper.CheckChangeShowAchieveID(UserManager.Instance.m_kUserAsset, m_iShowPos, iID))
            return;

        var protoReq = new AutoGen.Client2GameServer_ReqChangeShowAchieveID_Sender();
        protoReq.m_kMessage.Index = m_iShowPos;
        protoReq.m_kMessage.ConfigID = iID;
        protoReq.Send(NetHelper.GetGameServerSession());

        // The main screen is updated locally right after sending, without waiting for a reply. It
        // is skipped if that screen is not open.
        UIMainAchievement achieve = UIManager.Instance.GetUI<UIMainAchievement>();
        if (achieve != null)
        {
            achieve.SetShowAchievementID(m_iShowPos, iID);
        }
        End();
    }
}
