/*
 * Holds the current role's client-side state: IDs and name, the detailed role data record with
 * lookup tables built from it, and timers for heartbeat, play time and the daily rollover. Init
 * has to run before the other members, because it stores the detailed data, indexes assets by
 * ConfigID, indexes skills by LogicID and groups them by ConfigID, and sets the next day boundary.
 * Callers then pass elapsed time to UpdateCacheAccumulateLoginTime and the current time to
 * CheckUpdateLogicDayTick, which records a login day and notifies AchievementHelper.
 */
using System.Collections.Generic;
using Common;
using Protocol;
using UnityEngine;

public class UserAsset
{
    public long m_iSessionID;
    public long m_iRoleID;
    public string m_kRoleName;
    public long m_iLastLoginTime;

    public System.Random m_kRandomSeed;
    
    public Dictionary<long, ST_ROLE_SKILL_ITEM> m_kLogicSkillItemDict;
    public Dictionary<int, List<ST_ROLE_SKILL_ITEM>> m_kConfigSkillItemDict;
    
    public Dictionary<int, ST_ROLE_ASSET_ITEM> m_kConfigAssetItemDict;
    
    /// <summary>
    /// 上次心跳回复的时间
    /// </summary>
    public long m_iLastHeartRltBeatTime = 0;

    public long m_iFightLogicID = 0;

    // 挑战 所处的位置
    public int m_iMatchingBattleID = 0;
    
    public ST_ROLE_DETAILED_DATA m_kRoleDetailedData = null;
    
    private long m_iCacheAccumulateLoginTime = 0;

    private long m_iNextLogicDayTick = 0;
    
    private int m_iScoreRaceRank = 0;

    public int ScoreRaceRank
    {
        get
        {
            // Caches the computed rank only when it is positive; a result of 0 or below is
            // computed again on every read. Reading it requires Init to have set the role data.
            if (m_iScoreRaceRank > 0)
                return m_iScoreRaceRank;
            m_iScoreRaceRank = ScoreRaceHelper.CalScoreRaceRank(m_kRoleDetailedData.ScoreRaceRankScore);
            return m_iScoreRaceRank;
        }
        set => m_iScoreRaceRank = value;
    }

    public void Init(ST_ROLE_DETAILED_DATA kRoleDetailedData)
    {
        m_iLastHeartRltBeatTime = TimerManager.Instance.Tick;
        
        m_kRoleDetailedData = kRoleDetailedData;
        
        m_kConfigAssetItemDict = new Dictionary<int, ST_ROLE_ASSET_ITEM>();
        for (int i = 0; i < m_kRoleDetailedData.AssetItemList.Count; i++)
        {
            // Dictionary.Add throws if two asset items share a ConfigID.
            m_kConfigAssetItemDict.Add(m_kRoleDetailedData.AssetItemList[i].ConfigID, m_kRoleDetailedData.AssetItemList[i]);
        }
        
        m_kLogicSkillItemDict = new Dictionary<long, ST_ROLE_SKILL_ITEM>();
        m_kConfigSkillItemDict = new Dictionary<int, List<ST_ROLE_SKILL_ITEM>>();
        for (int i = 0; i < m_kRoleDetailedData.SkillItemList.Count; i++)
        {
            var skillItem = m_kRoleDetailedData.SkillItemList[i];
            // Null skill entries are skipped; a repeated LogicID makes Add throw.
            if (skillItem == null)
                continue;
            m_kLogicSkillItemDict.Add(skillItem.LogicID, skillItem);
            if (!m_kConfigSkillItemDict.TryGetValue(skillItem.ConfigID, out var list))
            {
                list = new List<ST_ROLE_SKILL_ITEM>();
                m_kConfigSkillItemDict.Add(skillItem.ConfigID,list);
            }
            list.Add(skillItem);
        }
        
        m_iNextLogicDayTick = TimerManager.Instance.GetNextLogicTick;
    }
    
    /// <summary>
    /// 检查登录数据
    /// </summary>
    public void CheckLoginDataList()
    {
        var day = TimerManager.Instance.TimeGetDay;
        // LoginDateList is kept newest first, so only element 0 is compared with today, and a
        // given day is inserted at most once.
        if (m_kRoleDetailedData.LoginDateList.Count <= 0 || m_kRoleDetailedData.LoginDateList[0] != day)
        {
            m_kRoleDetailedData.LoginDateList.Insert(0,day);
            
            AchievementHelper.ExcuteAccumulateLoginDate(this);
            AchievementHelper.ExcuteStreakLoginDate(this);
        }
    }

    public void UpdateCacheAccumulateLoginTime(long iDisTime)
    {
        m_iCacheAccumulateLoginTime += iDisTime;
        // Example: a cache of 59000 plus 2000 reaches 61000, so one unit is added and 1000 carries
        // over; one call adds at most one unit however large iDisTime is.
        if(m_iCacheAccumulateLoginTime < 60000L)
            return;
        m_kRoleDetailedData.AccumulateLoginTime += 1;
        m_iCacheAccumulateLoginTime -= 60000L;
        
        AchievementHelper.ExcuteAccumulateLoginTime(this);
    }

    public void CheckUpdateLogicDayTick(long iCurrentTime)
    {
        if (m_iNextLogicDayTick > iCurrentTime)
            return;
        // Moves forward by 86400000 (24 × 60 × 60 × 1000) once per call, so after a long gap the
        // boundary catches up one step per call.
        m_iNextLogicDayTick += 86400000L;
        CheckLoginDataList();
    }
}
