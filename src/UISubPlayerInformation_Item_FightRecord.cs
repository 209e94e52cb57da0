/*
 * Shows one entry of the player's fight history: mode, placing, time, the recorded skill line-up
 * and the sect and way bonuses it reached. Its two buttons open playback or the detail panel for
 * that fight. SetBaseInfo fills the entry and builds a RoleSkillRecordInfo, which groups skill ids
 * by sect and by way and ranks skills by star level and quality. Both buttons first check
 * UserManager's fight-record cache. On a miss they send a request to the game server and set a
 * pending flag, and the CacheFightRecord handler stores the reply and runs the pending action.
 * Start must run before SetBaseInfo, since the buttons and skill panel are looked up there.
 */
using AutoGen;
using Common;

using Google.Protobuf.Collections;

using Protocol;

using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UISubPlayerInformation_Item_FightRecord : UISubBase
{
    #region
    private GameObject m_kPanel_SkillRoot;
    private Button m_kButton_Playback;
    private Button m_kButton_FightHistory;

    /// <summary>
    /// Key into the fight-record cache and the id sent in record requests; set by SetBaseInfo.
    /// </summary>
    public long m_kFightLogicID;
    private ST_ROLE_FIGHT_RECORD_ITEM m_kFightBaseRecord;

    #endregion

    /// <summary>
    /// Set when playback had to wait for a server reply; the record event handler clears it and
    /// retries playback.
    /// </summary>
    bool m_bNeedPlayback = false;
    RoleSkillRecordInfo m_kRoleSkillRecordInfo = new RoleSkillRecordInfo();
    /// <summary>
    /// Same role as m_bNeedPlayback, for opening the detail panel.
    /// </summary>
    bool m_bNeedOpenDetailPanel = false;
    public override void Start(params object[] p)
    {
        base.Start(p);


        m_kPanel_SkillRoot = m_kRcScript.Get("Panel_SkillRoot");
        m_kButton_Playback = m_kRcScript.Get("Button_Playback").transform.GetComponent<Button>();
        m_kButton_FightHistory = m_kRcScript.Get("Button_FightHistory").GetComponent<Button>();


        //监听战报数据
        EventLib.AddListener<long, ST_FIGHT_RECORD_DETAILED_DATA>(UserManagerEvent.CacheFightRecord, onEventCallback_ReceiveFightRecord);
    }

    /// <summary>
    /// Every listening entry receives every CacheFightRecord event, and each one stores the record
    /// under the id it came with. The pending actions then look up their own id. If the reply was
    /// for another fight, the retried action still finds no entry and sends its request again.
    /// </summary>
    void onEventCallback_ReceiveFightRecord(long kFightLogicId, ST_FIGHT_RECORD_DETAILED_DATA kFightRecordInfo)
    {
        if (UserManager.Instance.m_kFightRecordCacheDic.ContainsKey(kFightLogicId))
        {
            UserManager.Instance.m_kFightRecordCacheDic[kFightLogicId] = kFightRecordInfo;
        }
        else
        {
            UserManager.Instance.m_kFightRecordCacheDic.Add(kFightLogicId, kFightRecordInfo);
        }

        // Each flag is cleared before its action runs, so a miss inside the action can set it
        // again without being lost.
        if (m_bNeedPlayback)
        {
            m_bNeedPlayback = false;
            OnClickButtonPlayback();
        }

        if (m_bNeedOpenDetailPanel)
        {
            m_bNeedOpenDetailPanel = false;
            OnClickButtonDetail();
        }
    }

    /// <summary>
    /// Existing listeners are removed first so that a reused entry given a new record still runs
    /// one handler per click.
    /// </summary>
    void AddButtonListener()
    {
        m_kButton_Playback.onClick.RemoveAllListeners();
        m_kButton_Playback.onClick.AddListener(OnClickButtonPlayback);

        m_kButton_FightHistory.onClick.RemoveAllListeners();
        m_kButton_FightHistory.onClick.AddListener(OnClickButtonDetail);
    }

    public void SetBaseInfo(ST_ROLE_FIGHT_RECORD_ITEM kFightBaseRecord)
    {
        AddButtonListener();
        m_kFightBaseRecord = kFightBaseRecord;

        m_kFightLogicID = m_kFightBaseRecord.FightLogicID;


        // TickTime is converted through TimerManager and shown as year, month and day plus a
        // 24-hour time.
        DateTime kFightTime = TimerManager.TickToDataTime(m_kFightBaseRecord.TickTime);

        m_kRcScript.Get("Text_Mode").transform.GetComponent<Text>().text = "模式1";
        m_kRcScript.Get("Text_Ranking").transform.GetComponent<Text>().text = m_kFightBaseRecord.Rank.ToString();
        m_kRcScript.Get("Text_DateAndTime").transform.GetComponent<Text>().text = kFightTime.ToString("yyyy年MM月dd日  HH:mm:ss");

        // With an empty skill list, Init returns false without clearing, and the two displays then
        // draw whatever the info object already held.
        m_kRoleSkillRecordInfo.Init(m_kFightBaseRecord.SkillRecordList);
        DisplayLineUpSkill();
        DisplayFate();
    }


    /// <summary>
    /// On a cache hit, the current game state is replaced by fight playback started with the
    /// record. On a miss, the record is requested and playback waits for the reply.
    /// </summary>
    void OnClickButtonPlayback()
    {

        if (UserManager.Instance.m_kFightRecordCacheDic.ContainsKey(m_kFightLogicID))
        {
            // The current game state is ended before the switch to the playback state, which is
            // forced so that the new state is returned and started with the record.
            GameManager.Instance.m_kGameState.End();
            ST_FIGHT_RECORD_DETAILED_DATA kFightRecordInfo = UserManager.Instance.m_kFightRecordCacheDic[m_kFightLogicID];
            var kPlayBackState = GameManager.Instance.ChangeGameState(GAME_STATE.FightPlayBack, true) as GameStateFightPlayBack;
            // If the new state is not a GameStateFightPlayBack the method returns here, after the
            // old state has already been ended.
            if (kPlayBackState == null) return;
            kPlayBackState.Start(kFightRecordInfo);
        }
        else
        {
            ST_FIGHT_RECORD_DETAILED_DATA kFightRecordInfo;
            if (!UserManager.Instance.m_kFightRecordCacheDic.TryGetValue(m_kFightLogicID, out kFightRecordInfo))
            {
                Client2GameServer_ReqFightRecord_Sender kSend = new Client2GameServer_ReqFightRecord_Sender();
                kSend.m_kMessage.FightLogicID = m_kFightLogicID;
                // The request carries only the fight id; the answer returns through the
                // CacheFightRecord event handled above.
                kSend.Send(NetHelper.GetGameServerSession);

                m_bNeedPlayback = true;
            }
        }

    }


    /// <summary>
    /// Opens UIPlayerFightHistory with the cached record, or requests the record and opens the
    /// panel once it arrives.
    /// </summary>
    void OnClickButtonDetail()
    {
        if (UserManager.Instance.m_kFightRecordCacheDic.ContainsKey(m_kFightLogicID))
        {
            ST_FIGHT_RECORD_DETAILED_DATA kFightRecordInfo = UserManager.Instance.m_kFightRecordCacheDic[m_kFightLogicID];
            UIManager.Instance.CreateUI<UIPlayerFightHistory>(UI_LAYOUT.Normal, kFightRecordInfo);
        }
        else
        {
            ST_FIGHT_RECORD_DETAILED_DATA kFightRecordInfo;
            if (!UserManager.Instance.m_kFightRecordCacheDic.TryGetValue(m_kFightLogicID, out kFightRecordInfo))
            {
                Client2GameServer_ReqFightRecord_Sender kSend = new Client2GameServer_ReqFightRecord_Sender();
                kSend.m_kMessage.FightLogicID = m_kFightLogicID;
                kSend.Send(NetHelper.GetGameServerSession);

                m_bNeedOpenDetailPanel = true;
            }
        }
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    /// <summary>
    /// Removes both button listeners and the record event listener, so a pending request answered
    /// later no longer reaches this entry.
    /// </summary>
    public override void End()
    {
        m_kButton_Playback.onClick.RemoveAllListeners();
        m_kButton_FightHistory.onClick.RemoveAllListeners();
        EventLib.RemoveListener<long, ST_FIGHT_RECORD_DETAILED_DATA>(UserManagerEvent.CacheFightRecord, onEventCallback_ReceiveFightRecord);
    }


    /// <summary>
    /// Clears the skill panel, sorts the line-up with the highest grade first, then fills one
    /// pooled icon per skill.
    /// </summary>
    void DisplayLineUpSkill()
    {
        UIManager.ClearChildren(m_kPanel_SkillRoot);

        m_kRoleSkillRecordInfo.SkillItemSort();
        foreach (var item in m_kRoleSkillRecordInfo.m_kLineUpSkillItemList)
        {
            GameObject k_UISubFightPlayerInfo_Item_SkillIcon = ObjectPool.Instance.Fetch("UISubFightPlayerInfo_Item_SkillIcon");
            k_UISubFightPlayerInfo_Item_SkillIcon.transform.SetParent(m_kPanel_SkillRoot.transform, false);
            ReferenceCollector k_Collector_UISubFightPlayerInfo_Item_SkillIcon = k_UISubFightPlayerInfo_Item_SkillIcon.GetComponent<ReferenceCollector>();

            // The sprite name joins the skill's small model with its star level; star 2 gives a
            // name ending in _Level2 in the dynui_utility group.
            k_Collector_UISubFightPlayerInfo_Item_SkillIcon.Get("Image_SkillIcon").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite($"{item.SkillSmallModel}_Level{item.StartLevel}", "dynui_utility");
            k_Collector_UISubFightPlayerInfo_Item_SkillIcon.Get("Text_Level").GetComponent<Text>().text = $"LV{item.SkillLevel}";

            Color kColor = UILib.GetSkillStarColorByQuality(item.m_kSkillObject.iQuality);

            Transform kTransform_StarRoot = k_Collector_UISubFightPlayerInfo_Item_SkillIcon.Get("Panel_Star").transform;
            // Child 0 is shown only at stage 0. Children 1 and up are shown while their index is
            // at most the stage, so stage 2 shows children 1 and 2. All of them take the quality
            // color.
            kTransform_StarRoot.GetChild(0).gameObject.SetActive(item.SkillStage == 0);
            kTransform_StarRoot.GetChild(0).GetComponent<Image>().color = kColor;
            for (int i = 1; i < kTransform_StarRoot.childCount; i++)
            {
                kTransform_StarRoot.GetChild(i).gameObject.SetActive(i <= item.SkillStage);
                kTransform_StarRoot.GetChild(i).GetComponent<Image>().color = kColor;
            }

        }
    }

    /// <summary>
    /// For each sect and then each way, finds the largest required count reached by that group's
    /// distinct skills and adds a labelled icon. Groups that reach none are skipped. Sect labels
    /// are white, and way labels use the hex color given to UILib.HexToColor.
    /// </summary>
    void DisplayFate()
    {
        GameObject k_Panel_LianXieRoot = m_kRcScript.Get("Panel_LianXieRoot");
        UIManager.ClearChildren(k_Panel_LianXieRoot);

        foreach (var item in m_kRoleSkillRecordInfo.m_kSectFateTakeEffectDict)
        {
            Config_Sects_Object config_Sects = Config_Sects.Instance.Get(item.Key);

            int iSkillCountTakeEffect = 0;
            // kRequired is scanned from its end and the first entry not above the skill count
            // wins. With {2, 4, 6} and 5 skills, the label shows 4 before the name; with 1 skill,
            // nothing qualifies.
            for (int i = config_Sects.kRequired.Count - 1; i >= 0; i--)
            {
                if (config_Sects.kRequired[i] <= item.Value.Count)
                {
                    iSkillCountTakeEffect = config_Sects.kRequired[i];
                    break;
                }
            }

            if (iSkillCountTakeEffect == 0)
            {
                continue;
            }

            GameObject k_Image_LianXieIcon = ObjectPool.Instance.Fetch("UISubFightPlayerInfo_Item_FateIcon");
            k_Image_LianXieIcon.transform.SetParent(k_Panel_LianXieRoot.transform, false);


            Text k_Text_FateType = k_Image_LianXieIcon.transform.GetChild(0).GetComponent<Text>();
            k_Text_FateType.text = $"{iSkillCountTakeEffect}{config_Sects.kName}";
            k_Text_FateType.color = Color.white;

            k_Image_LianXieIcon.GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(config_Sects.kFightReportBGIcon, "dynui_utility");

        }

        foreach (var item in m_kRoleSkillRecordInfo.m_kWayFateTakeEffectDict)
        {
            Config_Ways_Object config_Sects = Config_Ways.Instance.Get(item.Key);

            int iSkillCountTakeEffect = 0;
            for (int i = config_Sects.kRequired.Count - 1; i >= 0; i--)
            {
                if (config_Sects.kRequired[i] <= item.Value.Count)
                {
                    iSkillCountTakeEffect = config_Sects.kRequired[i];
                    break;
                }
            }

            if (iSkillCountTakeEffect == 0)
            {
                continue;
            }

            GameObject k_Image_LianXieIcon = ObjectPool.Instance.Fetch("UISubFightPlayerInfo_Item_FateIcon");
            k_Image_LianXieIcon.transform.SetParent(k_Panel_LianXieRoot.transform, false);

            Text k_Text_FateType = k_Image_LianXieIcon.transform.GetChild(0).GetComponent<Text>();
            k_Text_FateType.text = $"{iSkillCountTakeEffect}{config_Sects.kName}";
            k_Text_FateType.color = UILib.HexToColor("3A3A3A");

            k_Image_LianXieIcon.GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(config_Sects.kFightReportBGIcon, "dynui_utility");
        }

    }
}

/// <summary>
/// Snapshot of one skill's config, star level, stage and level, taken either from a network record
/// item or from a live FightRoleSkillItem.
/// </summary>
public class SkillRecordInfo
{
    public Config_Skill_Object m_kSkillObject;
    int m_iStartLevel;
    int m_iSkillStage;
    int m_iSkillLevel;

    public SkillRecordInfo(ST_SKILL_RECORD_ITEM kInfo)
    {
        m_kSkillObject = Config_Skill.Instance.Get(kInfo.ConfigID);
        m_iStartLevel = kInfo.StarLevel;
        m_iSkillStage = kInfo.Stage;
        m_iSkillLevel = kInfo.Level;
    }

    public SkillRecordInfo(FightRoleSkillItem kInfo)
    {
        m_kSkillObject = kInfo.m_kSkillObject;
        m_iStartLevel = kInfo.m_iStarLevel;
        m_iSkillStage = kInfo.SkillStage;
        m_iSkillLevel = kInfo.SkillLevel;
    }
    public string SkillSmallModel
    {
        get
        {
            return m_kSkillObject.kSmallModel;
        }
    }
    public string SkillName
    {
        get
        {
            return m_kSkillObject.kName;
        }
    }
    public int SkillPrice
    {
        get {
            // The base cost is multiplied by three for each star above one, so a cost of 2 at star
            // 3 gives 18. At star 0, the power is one third and the cast makes the price 0.
            return m_kSkillObject.iCost * (int)Math.Pow(3, m_iStartLevel - 1);
        }
    }

    public int StartLevel
    {
        get
        {
            return m_iStartLevel;
        }
    }
    public int SkillLevel
    {
        get
        {
            return m_iSkillLevel;
        }
    }
    public int SkillStage
    {
        get { return m_iSkillStage; }
    }
}

/// <summary>
/// Holds a line-up of skills and, for each sect id and way id, the distinct skill ids that belong
/// to it, which DisplayFate compares against the config thresholds.
/// </summary>
public class RoleSkillRecordInfo
{
    public Dictionary<int, List<int>> m_kSectFateTakeEffectDict = new Dictionary<int, List<int>>();
    public Dictionary<int, List<int>> m_kWayFateTakeEffectDict = new Dictionary<int, List<int>>();

    public List<SkillRecordInfo> m_kLineUpSkillItemList = new List<SkillRecordInfo>();
    /// <summary>
    /// Returns false for an empty list and leaves all earlier contents in place.
    /// </summary>
    public bool Init(RepeatedField<ST_SKILL_RECORD_ITEM> SkillRecordInfoList)
    {
        if (SkillRecordInfoList.Count == 0) return false;

        // The line-up list and both the sect and way dictionaries are cleared here, so counts
        // from a previous record do not carry over.
        m_kLineUpSkillItemList.Clear();
        m_kSectFateTakeEffectDict.Clear();
        m_kWayFateTakeEffectDict.Clear();
        foreach (var item in SkillRecordInfoList)
        {
            SkillRecordInfo kInfo = new SkillRecordInfo(item);
            m_kLineUpSkillItemList.Add(kInfo);
            CalculationLineUpSkill(kInfo);
        }

        return true;
    }

    /// <summary>
    /// Unlike the record overload, this clears only the line-up list. The sect and way dictionaries
    /// keep ids added by earlier Init calls on the same instance.
    /// </summary>
    public bool Init(List<FightRoleSkillItem> SkillRecordInfoList)
    {
        if (SkillRecordInfoList.Count == 0) return false;

        m_kLineUpSkillItemList.Clear();
        foreach (var item in SkillRecordInfoList)
        {
            SkillRecordInfo kInfo = new SkillRecordInfo(item);
            m_kLineUpSkillItemList.Add(kInfo);
            CalculationLineUpSkill(kInfo);
        }

        return true;
    }

    public void SkillItemSort()
    {
        // The parameters are swapped in the comparison, so the higher grade comes first: star 3
        // with quality 1 (31) goes before star 2 with quality 5 (25). List.Sort is unstable, so
        // equal grades may come out in any order.
        m_kLineUpSkillItemList.Sort((right, left) => { return GetCardGrad(left).CompareTo(GetCardGrad(right)); });

    }

    /// <summary>
    /// Creates the way and sect lists on first use and adds the skill's config id to each once. Two
    /// copies of the same skill therefore count as one toward a threshold.
    /// </summary>
    void CalculationLineUpSkill(SkillRecordInfo skillInfo)
    {
        Config_Skill_Object config_Skill = skillInfo.m_kSkillObject;

        List<int> WayList;
        if (!m_kWayFateTakeEffectDict.TryGetValue(config_Skill.iWay, out WayList))
        {
            WayList = new List<int>();
            m_kWayFateTakeEffectDict.Add(config_Skill.iWay, WayList);
        }
        if (!WayList.Contains(config_Skill.iID))
        {
            WayList.Add(config_Skill.iID);
        }

        List<int> list;
        if (!m_kSectFateTakeEffectDict.TryGetValue(config_Skill.iSect, out list))
        {
            list = new List<int>();
            m_kSectFateTakeEffectDict.Add(config_Skill.iSect, list);
        }
        if (!list.Contains(config_Skill.iID))
        {
            list.Add(config_Skill.iID);
        }

    }
    /// <summary>
    /// Grade is star level times ten plus quality; star 2 with quality 3 gives 23.
    /// </summary>
    int GetCardGrad(SkillRecordInfo kRoleSkillItem)
    {
        int iGrad = 0;
        iGrad += kRoleSkillItem.StartLevel * 10;
        iGrad += kRoleSkillItem.m_kSkillObject.iQuality;
        return iGrad;
    }
}
