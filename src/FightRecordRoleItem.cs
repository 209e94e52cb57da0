/*
 * Snapshots one fight participant for the fight record: its identity and opponent, copies of its
 * fate-effect dictionaries, one record item per lined-up skill point and per active fate, and its
 * capacity, coin and HP maxima. Several read-only properties read straight through to the stored
 * FightRoleItem instead of the snapshot. The constructor calls InitData, which copies the values
 * that change between rounds. SectFateLevelDict and WayFateLevelDict turn effect counts into tiers
 * using config thresholds.
 */
using System.Collections.Generic;
using Common;

public class FightRecordRoleItem
{
    /// <summary>
    /// Kept so the getters below return the role's current values. The opponent is looked up once
    /// through FightManager and may be null, which PlayerAgainstCharacterkModel handles with ?.
    /// </summary>
    private FightRoleItem m_kFightRoleItem;
    private FightRoleItem m_kFightAgainstRoleItem;
    public long m_RoleLogicID;
    public long m_kAgainstRoleID;
    public bool m_bHomeFiled;

    /// <summary>
    /// These getters dereference m_kFightRoleItem without a null check and return live values. By
    /// contrast, m_iCoin and m_iCurrentLineUpCount are copied once in the constructor.
    /// </summary>
    public int iDyn_Coin { get => m_kFightRoleItem.m_iCoin; }
    public int iDynCurrentLineUpCount { get => m_kFightRoleItem.m_iCurrentLineUpCount; }
    public string RoleName { get => m_kFightRoleItem.m_kRoleName; }
    public string PlayerHeadIcon { get => m_kFightRoleItem.PlayerCharacterHeadIcon;}
    public string PlayerFrame { get => m_kFightRoleItem.PlayerCharacterHeadIconFrame;}
    public int RoleRaceRank{get => m_kFightRoleItem.RoleRaceRank;}
    public int RoleMaxHP { get => m_kFightRoleItem.m_iMaxHP; }
    public string PlayerCharacterkModel{ get => m_kFightRoleItem.PlayerCharacterkModel;}
    public string PlayerAgainstCharacterkModel{get=>m_kFightAgainstRoleItem?.PlayerCharacterkModel;}
    public string PlayerCharacterHeadIcon { get => m_kFightRoleItem.PlayerCharacterHeadIcon; }
    public long DeathBlowLogicID { get => m_kFightRoleItem.m_iDeathBlowLogicID; }
    public int DeadRound { get => m_kFightRoleItem.m_iDeadRound; }

    public int m_kRemainHp;
    /// <summary>
    /// Keyed by skill item logic ID. The fate dictionary uses the same keys for lined-up fates,
    /// plus m_iRoleFateLogicId for the character's own fate.
    /// </summary>
    public Dictionary<long,FightRecordSkillItem> m_kLineUpRecordSkillDic; 
    public Dictionary<long,FightRecordFateItem> m_kLineUpRecordFateDict;
    /// <summary>
    /// Each key is a sect or way config ID, and the level getters compare the count of its list
    /// against the config thresholds.
    /// </summary>
    public Dictionary<int,List<int>> m_kSectFateTakeEffectDict;
    public Dictionary<int,List<int>> m_kWayFateTakeEffectDict;
    public List<FightRoleSkillItem> m_kLineDownRoleSkillItemList;

    public Dictionary<int,int> SectFateLevelDict
    {
        // Builds a new dictionary on every read. For each sect, it scans kRequired from the
        // highest index down and stops at the first threshold the effect count meets, giving level
        // index+1. For example, kRequired [2,4,6] with 5 entries fails at 6 and passes at 4,
        // giving level 2; with fewer than 2 entries the level is 0. Sects missing from
        // Config_Sects are logged and left out.
        get
        {
            Dictionary<int,int> dict = new Dictionary<int,int>();
            foreach (var item in m_kSectFateTakeEffectDict)
            {
                var configObj = Config_Sects.Instance.Get(item.Key);
                if(configObj == null)
                {
                    LoggerLib.Error($"配置缺失 Config_Sects:{item.Key}");
                    continue;
                }
                int level = 0;
                for (int i = configObj.kRequired.Count - 1; i >= 0; i--)
                {
                    if(item.Value.Count >= configObj.kRequired[i])
                    {
                        level = i + 1;
                        break;
                    }
                }
                dict.Add(item.Key,level);
            }
            return dict;
        }
    }
    public Dictionary<int,int> WayFateLevelDict
    {
        // Uses the same tiering as SectFateLevelDict, but with Config_Ways thresholds and the
        // way-fate dictionary.
        get
        {
            Dictionary<int,int> dict = new Dictionary<int,int>();
            foreach (var item in m_kWayFateTakeEffectDict)
            {
                var configObj = Config_Ways.Instance.Get(item.Key);
                if(configObj == null)
                {
                    LoggerLib.Error($"配置缺失 Config_Ways:{item.Key}");
                    continue;
                }
                int level = 0;
                for (int i = configObj.kRequired.Count - 1; i >= 0; i--)
                {
                    if(item.Value.Count >= configObj.kRequired[i])
                    {
                        level = i + 1;
                        break;
                    }
                }
                dict.Add(item.Key,level);
            }
            return dict;
        }
    }
    public int m_iRank;
    public int m_iCoin;
    public int m_iMaxLineUpCount;
    public int m_iCurrentLineUpCount;
    public int m_iMaxHp_ZhouTian;
    public int m_iMaxHp_DanTian;
    public int m_iWinningStreak = 0;
    public int m_iLosingStreak = 0;
    public int m_iWinRound = 0;
    public int m_iLoseRound = 0;
    public FIGHT_RESULT_STATE m_kResultState = FIGHT_RESULT_STATE.None;

    public FightRecordRoleItem(FightRoleItem kRoleItem)
    {
        m_RoleLogicID = kRoleItem.m_iLogicID;
        m_kAgainstRoleID = kRoleItem.m_iAgainstRoleID;
        m_kFightRoleItem = kRoleItem;
        m_kFightAgainstRoleItem = FightManager.Instance.GetFightRoleItem(kRoleItem.m_iAgainstRoleID);

        m_bHomeFiled = kRoleItem.m_bHomeFiled;
        // These are shallow copies: the outer collections are new, but the List<int> values are
        // the same instances the role item holds.
        m_kWayFateTakeEffectDict = new Dictionary<int,List<int>>(kRoleItem.m_kWayFateTakeEffectDict);
        m_kSectFateTakeEffectDict = new Dictionary<int,List<int>>(kRoleItem.m_kSectFateTakeEffectDict);
        m_kLineUpRecordSkillDic = new Dictionary<long, FightRecordSkillItem>();
        m_kLineUpRecordFateDict = new Dictionary<long, FightRecordFateItem>();
        m_kLineDownRoleSkillItemList = new List<FightRoleSkillItem>(kRoleItem.LineDownRoleSkillItemList);
        // Each lined-up skill point produces one FightRecordSkillItem. Dictionary.Add throws if
        // two points share a skill logic ID.
        for (int iPointIndex = 0; iPointIndex < kRoleItem.LineUpRoleSkillPointList.Count; iPointIndex++)
        {
            FightRoleSkillPoint kRoleSkillPoint = kRoleItem.LineUpRoleSkillPointList[iPointIndex];
            FightRecordSkillItem kRecordItem = new FightRecordSkillItem(kRoleItem, kRoleSkillPoint);
            long iLogicID = kRoleSkillPoint.m_kSkillItem.m_iLogicID;
            m_kLineUpRecordSkillDic.Add(iLogicID, kRecordItem);
        }
        List<int> takeEffectFateList = kRoleItem.TakeEffectFateList;
        // Fates are paired with lined-up points by index, so more fates than points would read
        // past the list. In that case the constructor logs and returns early, skipping the
        // character fate, the counters and InitData.
        if(takeEffectFateList.Count > kRoleItem.LineUpRoleSkillPointList.Count)
        {
            LoggerLib.Error($"逻辑错误 光环数量大于上阵卡牌数量{kRoleItem.m_iLogicID}");
            return;
        }
        // The i-th fate ID is attached to the skill logic ID of the i-th lined-up point.
        for(int i = 0;i < takeEffectFateList.Count;i++)
        {
            long iLogicID = kRoleItem.LineUpRoleSkillPointList[i].m_kSkillItem.m_iLogicID;
            var fateItem = new FightRecordFateItem(kRoleItem, iLogicID, takeEffectFateList[i]);
            m_kLineUpRecordFateDict.Add(iLogicID, fateItem);
        }
        // A non-zero PlayerCharacterkFate adds the character's own fate under m_iRoleFateLogicId.
        // Add throws if that ID is already a key in the dictionary.
        if (kRoleItem.PlayerCharacterkFate != 0)
        {
            var fateItem = new FightRecordFateItem(kRoleItem, kRoleItem.m_iRoleFateLogicId, kRoleItem.PlayerCharacterkFate);
            m_kLineUpRecordFateDict.Add(kRoleItem.m_iRoleFateLogicId, fateItem);
        }

        m_iMaxLineUpCount = kRoleItem.m_iMaxLineUpCount;
        m_iCurrentLineUpCount = kRoleItem.m_iCurrentLineUpCount;
        m_iCoin = kRoleItem.m_iCoin;
        m_iMaxHp_DanTian = kRoleItem.m_iDantianMaxHP;
        // Sums m_iXiaoZhoutianMaxHP and m_iDaZhoutianMaxHP, so 300 and 500 give 800.
        m_iMaxHp_ZhouTian = kRoleItem.m_iXiaoZhoutianMaxHP + kRoleItem.m_iDaZhoutianMaxHP;
        // Fills the per-round fields once during construction.
        InitData(kRoleItem);
    }

    //每回合和每Buff结束 后都应该更新roleData信息
    public void InitData(FightRoleItem kRoleItem)
    {
        // Refreshes only these seven fields. Coin, line-up counts and HP maxima set in the
        // constructor are not updated here.
        m_kRemainHp = kRoleItem.m_iCurrentHP;
        m_iWinningStreak = kRoleItem.m_iWinningStreak;
        m_iLosingStreak = kRoleItem.m_iLosingStreak;
        m_iWinRound = kRoleItem.m_iWinRound;
        m_iLoseRound = kRoleItem.m_iLoseRound;
        m_kResultState = kRoleItem.ResultState;
        m_iRank = kRoleItem.m_iRank;
    }
}
