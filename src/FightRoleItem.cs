/*
 * Tracks one player's state during a round-based card match: coins, level and experience, health,
 * a fixed grid of card slots split into DanTian, XiaoZhouTian, DaZhouTian and Bench zones, a shop
 * row, fate tallies and achievement counters. ExecuteReadlyState, ExecuteActionState,
 * ExecuteSummaryState and ExecuteFinishState hold the per-phase work, and AgainstEnd and
 * AgainstLose apply battle outcomes. Player requests go through a Check method, which refuses with
 * a floating message, before the matching Execute method changes state and broadcasts an event. A
 * card that enters or leaves a non-bench slot must update m_iCurrentLineUpCount and the sect and
 * way effect dictionaries together, because the fate properties read those dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Protocol;

/// <summary>
/// 玩家控制的角色对象
/// </summary>
public class FightRoleItem
{
    /// <summary>
    /// 角色是否在战斗场中被加载
    /// </summary>
    public bool m_bIsLoaded;

    /// <summary>
    /// 是否准备改变刷新
    /// </summary>
    public bool m_bLockRefresh = false;

    /// <summary>
    /// 角色的唯一ID 等于FightCharLevelUp外键
    /// </summary>
    public long m_iLogicID;

    /// <summary>
    /// 下个回合的对手的逻辑ID 为0表示该回合轮空
    /// </summary>
    public long m_iAgainstRoleID = 0;

    /// <summary>
    /// 是否自动上阵 只有玩家角色可用
    /// </summary>
    public bool m_bAutoLineUp;
    
    /// <summary>
    /// 角色的原型ID 等于Char外键
    /// </summary>
    public int m_iCharID;

    /// <summary>
    /// 名称
    /// </summary>
    public string m_kRoleName;

    /// <summary>
    /// 头像icon外键
    /// </summary>
    public int m_iCharHeadIconID;

    /// <summary>
    /// 头像框外键
    /// </summary>
    public int m_iCharFrameID;

    /// <summary>
    /// 最大血量
    /// </summary>
    public int m_iMaxHP;

    /// <summary>
    /// 段位积分
    /// </summary>
    public int m_iRoleRankScore;

    /// <summary>
    /// 段位排名 按段位积分计算后缓存
    /// </summary>
    public int m_iRoleRaceRank;

    /// <summary>
    /// ELO积分
    /// </summary>
    public int m_iRoleEloScroe;

    /// <summary>
    /// 使用过的羁绊记录 (用于成就数据上报)
    /// </summary>
    public Dictionary<int, int> m_kUseFateDict;
    
    /// <summary>
    /// 角色的对应玩家的竞技场等级
    /// </summary>
    public int m_kRoleLevel;

    /// <summary>
    /// 角色的对应玩家的竞技场的经验值
    /// </summary>
    public int m_kRoleExp;
        
    /// <summary>
    /// 战斗结果
    /// </summary>
    public FIGHT_RESULT_STATE ResultState
    {
        get
        {
            return m_kResultState;
        }

        // Each assignment stores the result and also updates the tallies, so assigning the same
        // result twice in one round counts it twice. None matches no case and changes nothing.
        // Example: Win, Win, Lose leaves m_iWinningStreak 0, m_iLosingStreak 1, m_iWinRound 2,
        // m_iLoseRound 1 and m_iMaxWinStreak 2.
        set
        {
            m_kResultState = value;

            switch (m_kResultState)
            {
                case FIGHT_RESULT_STATE.Win:
                    m_iWinningStreak++;
                    m_iLosingStreak = 0;
                    m_iWinRound++;
                    // The best streak survives the end of the current one, since Lose and Draw
                    // reset m_iWinningStreak but never lower this value.
                    m_iMaxWinStreak = Math.Max(m_iMaxWinStreak, m_iWinningStreak);
                    break;
                case FIGHT_RESULT_STATE.Lose:
                    m_iWinningStreak = 0;
                    m_iLosingStreak++;
                    m_iLoseRound++;
                    break;
                // A draw breaks both streaks but adds to neither round count.
                case FIGHT_RESULT_STATE.Draw:
                    m_iWinningStreak = 0;
                    m_iLosingStreak = 0;
                    break;
            }
        }
    }

    /// <summary>
    /// 段位排名
    /// </summary>
    public int RoleRaceRank
    {
        // Computes the rank from m_iRoleRankScore on first read and caches it. A value of zero or
        // below counts as not yet computed, so a calculated rank of 0 is recomputed on every read.
        // Once a positive rank is cached, later changes to the score are not reflected.
        get
        {
            if (m_iRoleRaceRank > 0)
            {
                return m_iRoleRaceRank;
            }

            m_iRoleRaceRank = ScoreRaceHelper.CalScoreRaceRank(m_iRoleRankScore);
            return m_iRoleRaceRank;
        }
    }

    /// <summary>
    /// ExecuteReadlyState writes this field directly to reset the result to None, which bypasses
    /// the setter's counters.
    /// </summary>
    private FIGHT_RESULT_STATE m_kResultState = FIGHT_RESULT_STATE.None;

    /// <summary>
    /// 连胜次数
    /// </summary>
    public int m_iWinningStreak = 0;

    /// <summary>
    /// 连败次数
    /// </summary>
    public int m_iLosingStreak = 0;

    /// <summary>
    /// 胜场数
    /// </summary>
    public int m_iWinRound = 0;

    /// <summary>
    /// 败场数
    /// </summary>
    public int m_iLoseRound = 0;

    /// <summary>
    /// 同类商品最大购买量 (用于成就数据上报)
    /// </summary>
    public int m_iMaxSameShopSkillCount = 0;

    /// <summary>
    /// 最大连胜
    /// </summary>
    public int m_iMaxWinStreak = 0;
    
    /// <summary>
    /// 最多同时激活羁绊数
    /// </summary>
    public int m_iMaxActivationFateCount = 0;

    /// <summary>
    /// 战败时的血量
    /// </summary>
    public int m_iCurrentFirstFallHp = 0;

    /// <summary>
    /// 战败时的卡牌数量
    /// </summary>
    public int m_iCurrentFirstFallSkillCount = 0;

    /// <summary>
    /// 战败时的最大卡牌数量
    /// </summary>
    public int m_iFinalFirstFallSkillCount = 0;

    /// <summary>
    /// 钱币数量
    /// </summary>
    public int m_iCoin;

    /// <summary>
    /// 当前经验值
    /// </summary>
    public int m_iExp;

    /// <summary>
    /// 当前等级
    /// </summary>
    public int m_iLevel;

    /// <summary>
    /// 角色的回合增加钱币数
    /// </summary>
    public int m_iRoundAddCoin;

    /// <summary>
    /// 每回合经验增加
    /// </summary>
    public int m_iRoundAddExp;

    /// <summary>
    /// 胜利奖励的钱币数量
    /// </summary>
    public int m_iWinAddCoin;

    /// <summary>
    /// 当前血量
    /// </summary>
    public int m_iCurrentHP;

    /// <summary>
    /// 当前持有卡牌池丹田区域血量
    /// </summary>
    public int m_iDantianHP;

    /// <summary>
    /// 当前持有卡牌池小周天血量
    /// </summary>
    public int m_iXiaoZhoutianHP;

    /// <summary>
    /// 当前持有卡牌池大周天血量
    /// </summary>
    public int m_iDaZhoutianHP;

    /// <summary>
    /// 当前持有卡牌池丹田区域血量上限
    /// </summary>
    public int m_iDantianMaxHP;

    /// <summary>
    /// 当前持有卡牌池小周天血量上限
    /// </summary>
    public int m_iXiaoZhoutianMaxHP;

    /// <summary>
    /// 当前持有卡牌池大周天血量上限
    /// </summary>
    public int m_iDaZhoutianMaxHP;

    /// <summary>
    /// 生存值
    /// </summary>
    public int m_iSurvivalValue;

    /// <summary>
    /// 死亡决胜角色ID
    /// </summary>
    public long m_iDeathBlowLogicID;

    /// <summary>
    /// 玩家角色的最终排名
    /// </summary>
    public int m_iRank;

    /// <summary>
    /// 第几回合被淘汰
    /// </summary>
    public int m_iDeadRound;

    /// <summary>
    /// 玩家角色的卡片列表
    /// </summary>
    public List<FightRoleSkillPoint> m_kRoleSkillPointList;

    /// <summary>
    /// 当前上算个卡片数
    /// </summary>
    public int m_iCurrentLineUpCount;

    /// <summary>
    /// 最大上阵个卡片数
    /// </summary>
    public int m_iMaxLineUpCount;

    /// <summary>
    /// 下一等级所需升级经验
    /// </summary>
    public int m_iNextLevelExp;

    /// <summary>
    /// 商店卡牌列表
    /// </summary>
    public List<FightShopSkillPoint> m_kShopSkillPointList;

    /// <summary>
    /// 匹配对手数据属性脏了，这个时候商店技能是被屏蔽的
    /// </summary>
    public bool m_bMatchDataDirty;
    
    /// <summary>
    /// 是否主场战斗
    /// </summary>
    public bool m_bHomeFiled;

    /// <summary>
    /// 卡牌合成法阵记录 (用于成就数据上报)
    /// </summary>
    public Dictionary<int, int> m_kComposeStarLevelDict;

    /// <summary>
    /// 卡牌购买品质记录 (用于成就数据上报)
    /// </summary>
    public Dictionary<int, int> m_kPayQualitySkillDict;

    /// <summary>
    /// 角色原型体
    /// </summary>
    private Config_PlayerCharacter_Object m_kPlayerCharacterObject;

    /// <summary>
    /// 门派羁绊生效列表
    /// </summary>
    public Dictionary<int, List<int>> m_kSectFateTakeEffectDict;

    /// <summary>
    /// 道路羁绊生效列表
    /// </summary>
    public Dictionary<int, List<int>> m_kWayFateTakeEffectDict;

    /// <summary>
    /// 商店刷新防重复
    /// </summary>
    public List<int> m_kShopGiftSkillList;

    /// <summary>
    /// 提供给武学的属性批量拷贝
    /// </summary>
    public Dictionary<int, ST_ROLE_SKILL_ITEM> m_kMaxPropSkillItemDict;
    
    /// <summary>
    /// 角色技能池羁绊的逻辑ID 为负的角色逻辑ID
    /// </summary>
    public long m_iRoleFateLogicId
    {
        // Negating the role ID gives the character's own fate a source ID that differs in sign
        // from the role's ID. For example, role 1234 tags its fate effects with -1234 in
        // ValidFates.
        get
        {
            return -m_iLogicID;
        }
    }

    /// <summary>
    /// Copies identity, rating and economy values from kInfo and starts the match at level 1 with
    /// zero experience and full health. It then builds the slot grid and the shop row. iRank is
    /// stored unchanged as m_iRank.
    /// </summary>
    public FightRoleItem(ST_FIGHT_ROLE_INFO kInfo, int iRank)
    {
        m_bIsLoaded = false;
        m_bAutoLineUp = kInfo.IsAutoLineup;
        // 角色初始化数据
        m_iLogicID = kInfo.BaseInfo.RoleID;
        m_iCharID = kInfo.BaseInfo.CharacterID;
        m_iCharHeadIconID = kInfo.BaseInfo.CharacterHeadIconID;
        m_iCharFrameID = kInfo.BaseInfo.CharacterFrameID;

        m_kRoleName = kInfo.BaseInfo.Name;
        m_iRoleRankScore = kInfo.BaseInfo.RankScore;
        m_iRoleEloScroe = kInfo.BaseInfo.EloScroe;
        m_kRoleLevel = kInfo.BaseInfo.Level;
        m_kRoleExp = kInfo.BaseInfo.Exp;

        // Match level always restarts at 1. The level-1 row of Config_FightCharLevelUp below
        // supplies the first line-up cap and experience threshold.
        m_iLevel = 1;
        m_iExp = 0;
        m_iCurrentHP = m_iMaxHP = kInfo.MaxHP;

        m_iRoundAddExp = kInfo.RoundAddExp;

        m_iCoin = kInfo.DefaultCoin;
        m_iRoundAddCoin = kInfo.RoundAddCoin;
        m_iWinAddCoin = kInfo.WinAddCoin;

        m_iRank = iRank;

        m_kRoleSkillPointList = new List<FightRoleSkillPoint>();

        FightRoleSkillPoint kSkillPoint;
        int iIndex = 0;

        // Slots are appended zone by zone, and iIndex equals each slot's list position, so DanTian
        // slots take the lowest indices. IsDanTainSkillSurvival relies on this by reading only the
        // first DANTIAN_SKILL_COUNT entries, and BestBenchSkillItemIndex and ExecutePaySkillItem
        // address slots by fixed index.
        for (int i = 0; i < FightConfig.DANTIAN_SKILL_COUNT; i++)
        {
            kSkillPoint = new FightRoleSkillPoint(FIGHT_SKILL_POS.DanTian, iIndex);
            iIndex++;
            m_kRoleSkillPointList.Add(kSkillPoint);
        }

        for (int i = 0; i < FightConfig.XIAOZHOUTIAN_SKILL_COUNT; i++)
        {
            kSkillPoint = new FightRoleSkillPoint(FIGHT_SKILL_POS.XiaoZhouTian, iIndex);
            iIndex++;
            m_kRoleSkillPointList.Add(kSkillPoint);
        }

        for (int i = 0; i < FightConfig.DAZHOUTIAN_SKILL_COUNT; i++)
        {
            kSkillPoint = new FightRoleSkillPoint(FIGHT_SKILL_POS.DaZhouTian, iIndex);
            iIndex++;
            m_kRoleSkillPointList.Add(kSkillPoint);
        }

        for (int i = 0; i < FightConfig.BENCH_SKILL_COUTN; i++)
        {
            kSkillPoint = new FightRoleSkillPoint(FIGHT_SKILL_POS.Bench, iIndex);
            iIndex++;
            m_kRoleSkillPointList.Add(kSkillPoint);
        }

        Config_FightCharLevelUp_Object kCharLevelUpObject = Config_FightCharLevelUp.Instance.Get(m_iLevel);
        // If the level-1 row is missing, the constructor logs and returns. The line-up values,
        // shop row, character config and every dictionary assigned below then keep their default
        // values.
        if (kCharLevelUpObject == null)
        {
            Common.LoggerLib.Error("配置缺失 Config_CharLevelUp: " + m_iLevel);
            return;
        }
        // The line-up count starts at 0 because every grid slot was just created empty.
        m_iCurrentLineUpCount = 0;
        m_iMaxLineUpCount = kCharLevelUpObject.iLineUpCount;
        m_iNextLevelExp = kCharLevelUpObject.iMaxExp;

        m_kShopSkillPointList = new List<FightShopSkillPoint>();
        
        // Shop slots start without cards until the first refresh fills them.
        for (int i = 0; i < FightConfig.SHOP_SKILL_COUNT; i++)
        {
            m_kShopSkillPointList.Add(new FightShopSkillPoint());
        }

        m_kPlayerCharacterObject = Config_PlayerCharacter.Instance.Get(m_iCharID);
        // A missing character config also ends construction early, leaving the fate dictionaries,
        // achievement dictionaries and the stored skill-item table unassigned.
        if (m_kPlayerCharacterObject == null)
        {
            Common.LoggerLib.Error("配置缺失 Config_PlayerCharacter:" + m_iCharID);
            return;
        }

        m_iWinningStreak = 0;
        m_iLosingStreak = 0;
        m_iWinRound = 0;
        m_iLoseRound = 0;

        m_kSectFateTakeEffectDict = new Dictionary<int, List<int>>();
        m_kWayFateTakeEffectDict = new Dictionary<int, List<int>>();

        m_kShopGiftSkillList = new List<int>();

        m_kUseFateDict = new Dictionary<int, int>();
        m_kComposeStarLevelDict = new Dictionary<int, int>();
        m_kPayQualitySkillDict = new Dictionary<int, int>();

        m_kMaxPropSkillItemDict = new Dictionary<int, ST_ROLE_SKILL_ITEM>();
        // Indexes the player's stored skill items by ConfigID so cards generated later in the shop
        // or grid pick up their Level and Stage. Dictionary.Add throws on a repeated key, so
        // kInfo.SkillItemList must not list a ConfigID twice.
        for (int i = 0; i < kInfo.SkillItemList.Count; i++)
        {
            m_kMaxPropSkillItemDict.Add(kInfo.SkillItemList[i].ConfigID, kInfo.SkillItemList[i]);
        }
    }

    /// <summary>
    /// 累加成就项目
    /// </summary>
    private void AddAchievementItem(Dictionary<int, int> kDic, int key, int value)
    {
        // Adds value to the existing count or starts a new one. For example, buying two quality-3
        // cards through ExecutePaySkillItem leaves m_kPayQualitySkillDict[3] at 2.
        if (kDic.ContainsKey(key))
        {
            kDic[key] += value;
        }
        else
        {
            kDic.Add(key, value);
        }
    }

    /// <summary>
    /// 设置成就项目
    /// </summary>
    private void SetAchievementItem(Dictionary<int, int> kDic, int key, int value)
    {
        // Overwrites instead of accumulating, so a fate that CalculationActivationFate marks again
        // in a later round is still recorded once with value 1.
        if (kDic.ContainsKey(key))
        {
            kDic[key] = value;
        }
        else
        {
            kDic.Add(key, value);
        }
    }

    /// <summary>
    /// 准备阶段逻辑
    /// </summary>
    public virtual void ExecuteReadlyState(long iAgainstRoleID, bool bHomeFiled, int iRound, FightSkillPool kSkillPool, Random kRandom)
    {
        // Clears per-opponent data on every card, benched ones included, before the new pairing is
        // stored.
        for (int i = 0; i < m_kRoleSkillPointList.Count; i++)
        {
            if (m_kRoleSkillPointList[i] == null)
                continue;
            if (m_kRoleSkillPointList[i].m_kSkillItem == null)
                continue;
            m_kRoleSkillPointList[i].m_kSkillItem.ResetAgainstInfo();
        }

        // Round 1 skips income and free experience, leaving the constructor's starting coin as the
        // only funds. Gathering must come before m_kResultState is reset at the end of this
        // method, because CoinWin reads the previous round's result.
        if (iRound != 1)
        {
            ExecuteGatherCoin();
            ExecuteEnhanceExp(m_iRoundAddExp, 0);
        }

        // This round-start refresh costs nothing. That is the only case in which a lock set
        // through m_bLockRefresh keeps the old shop, and the flag is cleared again below either
        // way.
        ExecuteUpdateShopList(kSkillPool, kRandom, 0, iRound);
        
        m_bLockRefresh = false;
        // While m_bMatchDataDirty is set, the Check methods skip their death test, so a role at
        // zero health can still act.
        m_bMatchDataDirty = true;
        m_iAgainstRoleID = iAgainstRoleID;
        m_bHomeFiled = bHomeFiled;
        // Writing the field instead of ResultState resets the result without touching streaks.
        // CoinWin then yields 0 until a new result is set.
        m_kResultState = FIGHT_RESULT_STATE.None;
    }

    /// <summary>
    /// 验证当前羁绊有效性
    /// </summary>
    public void ValidFates(FightRoleItem kAttackRoleItem, FightRoleItem kDefenseRoleItem, Random kRandom)
    {
        // Fates are paired with lined-up cards by position: the i-th entry of TakeEffectFateList
        // is credited to the i-th lined-up card's logic ID. That is why there must not be more
        // fates than lined-up cards.
        List<int> kFateList = TakeEffectFateList;
        if (kFateList.Count > LineUpRoleSkillPointList.Count)
        {
            Common.LoggerLib.Error(string.Format("逻辑错误 光环数量大于上阵卡牌数量{0}", m_iLogicID));
            return;
        }

        for (int i = 0; i < kFateList.Count; i++)
        {
            Config_Fates_Object kConfigObject = Config_Fates.Instance.Get(kFateList[i]);
            if (kConfigObject == null)
            {
                Common.LoggerLib.Error(string.Format("配置缺失 Config_Fates:{0}", kFateList[i]));
                continue;
            }

            // Each fate applies its configured append effect and skill action through FightHelper,
            // with an empty list of preselected skills.
            FightHelper.AppendEffectSelectedSkillList(kAttackRoleItem, kDefenseRoleItem, null, null, new List<FightRoleSkillItem>(), kConfigObject.kAppendEffect, SKILL_RELEASE_TYPE.Fate, 0, kRandom, LineUpRoleSkillPointList[i].m_kSkillItem.m_iLogicID);
            FightHelper.AppendSkillActionSelectedSkillList(kAttackRoleItem, kDefenseRoleItem, null, null, new List<FightRoleSkillItem>(), kConfigObject.kAppendSkillAction, SKILL_RELEASE_TYPE.Fate, 0, kRandom, LineUpRoleSkillPointList[i].m_kSkillItem.m_iLogicID);
        }

        // A non-zero PlayerCharacterkFate adds the character's own fate, tagged with
        // m_iRoleFateLogicId instead of a card's logic ID. A missing config for it only skips this
        // final step.
        if (PlayerCharacterkFate != 0)
        {
            Config_Fates_Object kConfigObject = Config_Fates.Instance.Get(this.PlayerCharacterkFate);
            if (kConfigObject == null)
            {
                Common.LoggerLib.Error(string.Format("配置缺失 Config_Fates:{0}", this.PlayerCharacterkFate));
                return;
            }

            FightHelper.AppendEffectSelectedSkillList(kAttackRoleItem, kDefenseRoleItem, null, null, new List<FightRoleSkillItem>(), kConfigObject.kAppendEffect, SKILL_RELEASE_TYPE.Fate, 0, kRandom, m_iRoleFateLogicId);
            FightHelper.AppendSkillActionSelectedSkillList(kAttackRoleItem, kDefenseRoleItem, null, null, new List<FightRoleSkillItem>(), kConfigObject.kAppendSkillAction, SKILL_RELEASE_TYPE.Fate, 0, kRandom, m_iRoleFateLogicId);
        }
    }

    /// <summary>
    /// 行动阶段逻辑
    /// </summary>
    public virtual void ExecuteActionState(Dictionary<long, FightRoleItem> kRoleItemDict)
    {
        // Only roles flagged for automatic line-up act here; other roles keep the grid as it was
        // arranged.
        if (m_bAutoLineUp)
        {
            AutoLineUp();
        }
    }

    /// <summary>
    /// 自动上阵
    /// </summary>
    private void AutoLineUp()
    {
        // Fills at most the number of free line-up places, moving one bench card per pass.
        // Example: cap 4 with 1 card lined up gives 3 passes, ending early once no card in slots 9
        // to 20 has a positive grade. ExecuteUpdateSkillPos raises m_iCurrentLineUpCount and
        // updates fates for each move.
        int iGridCount = m_iMaxLineUpCount - m_iCurrentLineUpCount;

        for (int i = 0; i < iGridCount; i++)
        {
            FightRoleSkillPoint BestBenchSkill = BestBenchSkillItemIndex;
            if (BestBenchSkill == null) break;

            // 替补区移动到第一个空格
            int iFrom = BestBenchSkill.m_kSkillGridPos;

            // The chosen card goes to the lowest-index empty non-bench slot.
            ExecuteUpdateSkillPos(iFrom, BestLineUpSkillItemPos);
        }
    }

    /// <summary>
    /// 汇总阶段逻辑
    /// </summary>
    public void ExecuteSummaryState()
    {
        // Merges across bench and line-up together. Purchases in the Action phase merge only bench
        // copies, so sets left incomplete then are combined here.
        ExecuteAutoComposeAllSkillItem();
    }

    /// <summary>
    /// 结束阶段逻辑
    /// </summary>
    public void ExecuteFinishState()
    {
        // Any exception from the fate tally is logged at Info level and swallowed, so the finish
        // phase still completes.
        try
        {
            CalculationActivationFate();
        }
        catch (Exception kEx)
        {
            Common.LoggerLib.Info(kEx.ToString());
        }
    }

    private void CalculationActivationFate()
    {
        // Counts the sect and way groups at fate level 1 or higher, and marks every fate up to the
        // reached level as used. Example: a sect at level 2 marks its iFates[0] and iFates[1] with
        // 1. m_iMaxActivationFateCount keeps the largest count seen over all calls.
        int iNum = 0;
        foreach (KeyValuePair<int, int> kPair in SectFateLevelDict)
        {
            if (kPair.Value <= 0) continue;

            iNum++;

            for (int iLevel = 0; iLevel < kPair.Value; iLevel++)
            {
                int iFateID = Config_Sects.Instance.Get(kPair.Key).iFates[iLevel];
                SetAchievementItem(m_kUseFateDict, iFateID, 1);
            }
        }
        foreach (KeyValuePair<int, int> kPair in WayFateLevelDict)
        {
            if (kPair.Value <= 0) continue;

            iNum++;
            for (int iLevel = 0; iLevel < kPair.Value; iLevel++)
            {
                int iFateID = Config_Ways.Instance.Get(kPair.Key).iFates[iLevel];
                SetAchievementItem(m_kUseFateDict, iFateID, 1);
            }
        }

        m_iMaxActivationFateCount = Math.Max(m_iMaxActivationFateCount, iNum);
    }

    /// <summary>
    /// 行动阶段 请求购买技能逻辑录入
    /// </summary>
    public bool CheckPaySkillItem(int iPos, FIGHT_STATE kFightState)
    {
        // Dead roles are refused unless m_bMatchDataDirty is set.
        if (m_iCurrentHP <= 0 && !m_bMatchDataDirty)
        {
            Common.EventLib.Broadcast(FightEvent.FightFloatWord, m_iLogicID, "您已阵亡，无法操作");
            return false;
        }

        // iPos must be below the shop size, and a slot holding no card is refused as well.
        if (m_kShopSkillPointList.Count <= iPos)
        {
            Common.LoggerLib.Error(string.Format("购买卡牌操作申请越界{0}LogicID = {1}", iPos, m_iLogicID));
            return false;
        }

        FightShopSkillPoint kShopSkillPoint = m_kShopSkillPointList[iPos];
        if (kShopSkillPoint == null)
        {
            Common.LoggerLib.Error(string.Format("购买卡牌操作申请位置错误{0}LogicID = {1}", iPos, m_iLogicID));
            return false;
        }

        if (kShopSkillPoint.m_kSkillItem == null)
        {
            Common.LoggerLib.Error(string.Format("购买卡牌操作申请位置错误{0}LogicID = {1}", iPos, m_iLogicID));
            return false;
        }

        if (kShopSkillPoint.m_kSkillItem.SkillPrice > m_iCoin)
        {
            Common.EventLib.Broadcast(FightEvent.FightFloatWord, m_iLogicID, "红玉不足");
            return false;
        }

        // Scans the grid in index order. Reaching an empty bench slot accepts the purchase at
        // once. Otherwise, one-star cards with the bought card's ConfigID are counted, but only
        // bench copies count in the Action phase, because purchase merges then leave the line-up
        // out.
        int iSameCount = 0;

        for (int i = 0; i < m_kRoleSkillPointList.Count; i++)
        {
            FightRoleSkillPoint kPoint = m_kRoleSkillPointList[i];

            //先判定替补区是否有空位，如果有则默认可以购买
            if (kPoint.m_kSkillPos == FIGHT_SKILL_POS.Bench)
            {
                if (kPoint.m_kSkillItem == null)
                {
                    return true;
                }
            }

            if (kPoint.m_kSkillItem == null) continue;
            if (kPoint.m_kSkillItem.m_iConfigID != kShopSkillPoint.m_kSkillItem.m_iConfigID) continue;
            if (kPoint.m_kSkillItem.m_iStarLevel != 1) continue;

            if (kFightState == FIGHT_STATE.Action)
            {
                if (kPoint.m_kSkillPos == FIGHT_SKILL_POS.Bench)
                    iSameCount++;
            }
            else
            {
                iSameCount++;
            }
        }

        //如果有合成机会直接返回真
        if (iSameCount >= 2)
        {
            // Two matching one-star copies are taken to mean the purchase will merge, so it needs
            // no slot.
            return true;
        }

        // With no free bench slot and no merge, the Action phase refuses because new cards may not
        // enter the line-up then. Other phases accept when a line-up place is still free.
        if (kFightState == FIGHT_STATE.Action)
        {
            Common.EventLib.Broadcast(FightEvent.FightFloatWord, m_iLogicID, "当前空余穴位不足");
            return false;
        }

        if (m_iCurrentLineUpCount < m_iMaxLineUpCount)
            return true;

        //如果没有默认非上阵区可购买
        Common.EventLib.Broadcast(FightEvent.FightFloatWord, m_iLogicID, "当前空余穴位不足");
        return false;
    }

    /// <summary>
    /// 购买技能逻辑执行
    /// </summary>
    public bool ExecutePaySkillItem(int iPos, FIGHT_STATE kState)
    {
        // Assumes CheckPaySkillItem has already accepted the same iPos and state. Only the slot
        // and the funds are checked again here, and there is no death test.
        FightShopSkillPoint kShopSkillPoint = m_kShopSkillPointList[iPos];
        if (kShopSkillPoint == null)
        {
            Common.LoggerLib.Error(string.Format("购买卡牌操作申请位置错误{0}LogicID = {1}", iPos, m_iLogicID));
            return false;
        }
        if (kShopSkillPoint.m_kSkillItem == null)
        {
            Common.LoggerLib.Error(string.Format("购买卡牌操作申请位置错误{0}LogicID = {1}", iPos, m_iLogicID));
            return false;
        }

        int iPayCoin = kShopSkillPoint.m_kSkillItem.SkillPrice;
        if (kShopSkillPoint.m_kSkillItem.SkillPrice > m_iCoin)
        {
            Common.LoggerLib.Error(string.Format("购买卡牌操作钱币不足{0}LogicID = {1}", iPos, m_iLogicID));
            return false;
        }

        // Coins are taken and the shop slot is emptied before placement, so from here on the
        // bought card exists only as iLogicID and iConfigID.
        m_iCoin -= iPayCoin;

        long iLogicID = kShopSkillPoint.m_kSkillItem.m_iLogicID;
        int iConfigID = kShopSkillPoint.m_kSkillItem.m_iConfigID;

        AddAchievementItem(m_kPayQualitySkillDict, kShopSkillPoint.m_kSkillItem.SkillQuality, 1);
        kShopSkillPoint.ClearSkillItem();
        // bFreeOne lets the bought card count as one merge source without taking a slot, and
        // line-up copies take part outside the Action phase. On success the lowest-index matching
        // copy is upgraded, the bought card is not placed, and iPoolPos stays -1.
        bool bResult = ExecuteComposeSkillItem(iConfigID, 1, true, kState != FIGHT_STATE.Action);//自动合成一级1品

        int iPoolPos = -1;

        if (!bResult)
        {
            // Searches for an empty slot starting at index 9 and running to the end of the grid,
            // then wraps to 0 and stops on returning to 9. The higher slots are therefore tried
            // before the lower ones. A card that lands in a non-bench slot counts toward the
            // line-up and its fates.
            bool bIsEnd = false;
            for (int i = 9; i != 9 || !bIsEnd; i++)
            {
                if (i == m_kRoleSkillPointList.Count)
                {
                    bIsEnd = true;
                    i = 0;
                }
                FightRoleSkillPoint kSkillPoint = m_kRoleSkillPointList[i];

                if (kSkillPoint.m_kSkillItem != null)
                {
                    continue;
                }

                ST_ROLE_SKILL_ITEM kStSkillItem;
                // Uses the player's stored Level and Stage for this ConfigID if there is one;
                // otherwise it uses a record with level 0 and stage 0.
                if (!m_kMaxPropSkillItemDict.TryGetValue(iConfigID, out kStSkillItem))
                {
                    kStSkillItem = new ST_ROLE_SKILL_ITEM();
                    kStSkillItem.ConfigID = iConfigID;
                    kStSkillItem.Level = 0;
                    kStSkillItem.Stage = 0;
                }

                m_kRoleSkillPointList[i].GenerateSkillItem(iLogicID, iConfigID, kStSkillItem);
                iPoolPos = i;
                if (m_kRoleSkillPointList[i].m_kSkillPos != FIGHT_SKILL_POS.Bench)
                {
                    m_iCurrentLineUpCount++;
                    CalculationLineUpSkill(m_kRoleSkillPointList[i].m_kSkillItem.m_kSkillObject);
                }
                break;
            }
        }

        // iPoolPos is the slot that was filled, or -1 when the purchase merged (bResult true).
        Common.EventLib.Broadcast(FightEvent.PaySkill, m_iLogicID, iLogicID, iConfigID, iPoolPos, bResult);
        return true;
    }

    /// <summary>
    /// 自动补合成逻辑
    /// </summary>
    private void ExecuteAutoComposeAllSkillItem()
    {
        // Tries a full merge at each occupied slot's current star level, line-up cards included.
        // Slots emptied by an earlier merge in the same pass are skipped by the null checks.
        for (int i = 0; i < m_kRoleSkillPointList.Count; i++)
        {
            if (m_kRoleSkillPointList[i] == null)
                continue;
            if (m_kRoleSkillPointList[i].m_kSkillItem == null)
                continue;
            ExecuteComposeSkillItem(m_kRoleSkillPointList[i].m_kSkillItem.m_iConfigID, m_kRoleSkillPointList[i].m_kSkillItem.m_iStarLevel, false, true);
        }
    }

    /// <summary>
    /// 合成技能逻辑执行
    /// bFreeOne 是否合成变为免费生成
    /// bContainsLineUp 是否包含上阵区合成
    /// </summary>
    protected bool ExecuteComposeSkillItem(int iConfigID, int iLevel, bool bFreeOne, bool bContainsLineUp)
    {
        // Cards already at SKILL_MAX_STAR cannot merge further, which also ends the recursion
        // below.
        if (iLevel >= FightConfig.SKILL_MAX_STAR)
        {
            return false;
        }

        bool bComposeTemp = false;

        // Collects grid indices in ascending order, so the lowest-index copy becomes the upgraded
        // one.
        List<int> kSourceList = new List<int>();
        for (int i = 0; i < m_kRoleSkillPointList.Count; i++)
        {
            FightRoleSkillPoint kPoint = m_kRoleSkillPointList[i];

            if (kPoint.m_kSkillItem == null) continue;
            if (kPoint.m_kSkillItem.m_iConfigID != iConfigID) continue;
            if (kPoint.m_kSkillItem.m_iStarLevel != iLevel) continue;
            if (kPoint.m_kSkillPos != FIGHT_SKILL_POS.Bench && !bContainsLineUp) continue;

            kSourceList.Add(i);
        }

        // With bFreeOne the caller supplies one source from outside the grid. Example with
        // COMPOSE_COUNT at 3: a purchase needs two matching copies on the grid, while a summary
        // merge needs three.
        int iNeedCount = bFreeOne ? FightConfig.COMPOSE_COUNT - 1 : FightConfig.COMPOSE_COUNT;

        // Only the first iNeedCount sources are used; any extra copies stay at their current star.
        if (kSourceList.Count >= iNeedCount)
        {
            List<int> kDownList = new List<int>();

            bComposeTemp = true;
            FightRoleSkillPoint kFirstPoint = m_kRoleSkillPointList[kSourceList[0]];
            kFirstPoint.m_kSkillItem.RaiseUpStarLevel();
            iLevel++;//提升星级

            long iLogicID = kFirstPoint.m_kSkillItem.m_iLogicID;

            // The remaining used sources are removed. CalculationLineDownSkill runs while each
            // card is still in its slot, because it counts the line-up copies still present, this
            // card and the upgraded one included, before deciding whether the ConfigID leaves the
            // fate lists.
            for (int i = 1; i < iNeedCount; i++)
            {
                kFirstPoint = m_kRoleSkillPointList[kSourceList[i]];
                if (kFirstPoint.m_kSkillPos != FIGHT_SKILL_POS.Bench)
                {
                    CalculationLineDownSkill(kFirstPoint.m_kSkillItem.m_kSkillObject);
                    m_iCurrentLineUpCount--;
                }
                kDownList.Add(kSourceList[i]);
                kFirstPoint.ClearSkillItem();
            }

            // Reports the cleared indices, the upgraded card's logic ID and its new star level.
            Common.EventLib.Broadcast(FightEvent.ComposeSkillStar, m_iLogicID, kDownList, iLogicID, iLevel);
        }

        if (bComposeTemp)
        {
            FightRoleSkillPoint kPoint = m_kRoleSkillPointList[kSourceList[0]];
            // The key is quality times 100 plus the new star. For example, a quality-3 card
            // reaching star 2 is counted under 302.
            int iAchievementKey = kPoint.m_kSkillItem.SkillQuality * 100 + iLevel;
            AddAchievementItem(m_kComposeStarLevelDict, iAchievementKey, 1);

            // Recurses one star up with bFreeOne off, so a merge that completes a higher set
            // chains at once. For example, a two-star card produced here merges again if enough
            // two-star copies are present.
            ExecuteComposeSkillItem(iConfigID, iLevel, false, bContainsLineUp);
        }

        return bComposeTemp;
    }

    /// <summary>
    /// 在指定范围内选出上阵评分最高的卡牌
    /// </summary>
    public FightRoleSkillPoint GetBestLineUpSkill(int from, int to)
    {
        // Starting at 0 means only cards with a positive grade qualify, and the strict comparison
        // keeps the lowest index on ties. to is inclusive and must be a valid grid index.
        int iMaxGrade = 0;
        FightRoleSkillPoint kLinkUpPoint = null;
        for (int i = from; i <= to; i++)
        {
            FightRoleSkillPoint kSkill = m_kRoleSkillPointList[i];
            if (kSkill.m_kSkillItem == null) continue;

            int iGrade = CalPawnLineUpGrade(kSkill.m_kSkillItem);
            if (iGrade > iMaxGrade)
            {
                iMaxGrade = iGrade;
                kLinkUpPoint = kSkill;
            }
        }
        return kLinkUpPoint;
    }

    private int CalPawnLineUpGrade(FightRoleSkillItem kPawn)
    {
        int iGrade = 0;
        // Star level contributes 10000 per star, added before any fate terms.
        iGrade += kPawn.m_iStarLevel * 10000;
        
        List<FightRoleSkillItem> kExtraList = new List<FightRoleSkillItem>
        {
            kPawn
        };


        // Scores each sect formed by the lined-up cards plus kPawn. Every threshold in kRequired
        // that the group meets adds 1000 times (i+1), summed over all met thresholds, and the
        // group size squared is added on top. Example: kRequired [2, 4] with a group of 4 adds
        // 1000 + 2000 + 16 = 3016.
        Dictionary<int, int> kSectDict = SimulateLineUpFateEffect(kExtraList, FIGHT_FATE_TYPE.SECT);
        foreach (KeyValuePair<int, int> kPair in kSectDict)
        {
            List<int> kRequiredList = Config_Sects.Instance.Get(kPair.Key).kRequired;
            for (int i = kRequiredList.Count - 1; i >= 0; i--)
            {
                if (kPair.Value >= kRequiredList[i])
                {
                    iGrade += (i + 1) * 1000;
                }

            }
            iGrade += kPair.Value * kPair.Value;
        }

        // A fresh list is needed because SimulateLineUpFateEffect appended the lined-up cards to
        // the previous one.
        kExtraList = new List<FightRoleSkillItem>
        {
            kPawn
        };

        Dictionary<int, int> kWayDict = SimulateLineUpFateEffect(kExtraList, FIGHT_FATE_TYPE.WAY);
        foreach (KeyValuePair<int, int> kPair in kWayDict)
        {
            List<int> kRequiredList = Config_Ways.Instance.Get(kPair.Key).kRequired;
            for (int i = kRequiredList.Count - 1; i >= 0; i--)
            {
                if (kPair.Value >= kRequiredList[i])
                {
                    iGrade += (i + 1) * 1000;
                }

            }
            iGrade += kPair.Value * kPair.Value;
        }


        return iGrade;
    }

    /// <summary>
    /// 模拟上阵后的羁绊效果
    /// </summary>
    public Dictionary<int, int> SimulateLineUpFateEffect(List<FightRoleSkillItem> kExtraList, FIGHT_FATE_TYPE kFateType)
    {
        // kExtraList is extended in place with every lined-up card, so each caller passes a list
        // it does not reuse. Cards are then counted once per ConfigID, so two copies of the same
        // card add only one to their group.
        Dictionary<int, int> kFateDict = new Dictionary<int, int>();

        List<int> kSkillConfigIDList = new List<int>();

        //加载场上的卡牌
        foreach (FightRoleSkillPoint kPoint in m_kRoleSkillPointList)
        {
            if (kPoint.m_kSkillItem == null) continue;
            if (kPoint.m_kSkillPos == FIGHT_SKILL_POS.Bench) continue;

            kExtraList.Add(kPoint.m_kSkillItem);
        }

        // Example: kPawn with ConfigID 5 in sect 2, and a line-up holding ConfigIDs 5 and 7 (both
        // sect 2), gives {2: 2}.
        foreach (FightRoleSkillItem kSkillItem in kExtraList)
        {
            //去重可能出现的重复卡牌
            if (kSkillConfigIDList.Contains(kSkillItem.m_iConfigID)) continue;
            kSkillConfigIDList.Add(kSkillItem.m_iConfigID);

            // Any other fate type places every card under key -1.
            int iKey = -1;
            switch (kFateType)
            {
                case FIGHT_FATE_TYPE.SECT:
                    iKey = kSkillItem.SkillSect;
                    break;
                case FIGHT_FATE_TYPE.WAY:
                    iKey = kSkillItem.SkillWay;
                    break;
                default:
                    break;
            }

            if (kFateDict.ContainsKey(iKey))
            {
                kFateDict[iKey]++;
            }
            else
            {
                kFateDict.Add(iKey, 1);
            }
        }

        return kFateDict;
    }

    /// <summary>
    /// 刷新技能位置
    /// </summary>
    public bool CheckUpdateSkillPos(int iSourcePos, int iTargetPos, FIGHT_STATE kFightState)
    {
        // Dead roles are refused unless m_bMatchDataDirty is set. Both indices must lie within the
        // grid.
        if (m_iCurrentHP <= 0 && !m_bMatchDataDirty)
        {
            Common.EventLib.Broadcast(FightEvent.FightFloatWord, m_iLogicID, "您已阵亡，无法操作");
            return false;
        }
        // 合法性校验
        FightRoleSkillPoint kSourcePoint = m_kRoleSkillPointList[iSourcePos];
        if (kSourcePoint == null)
        {
            Common.LoggerLib.Error(string.Format("刷新技能位置申请位置错误{0}LogicID = {1}", iSourcePos, m_iLogicID));
            return false;
        }
        FightRoleSkillPoint kTargetPoint = m_kRoleSkillPointList[iTargetPos];
        if (kTargetPoint == null)
        {
            Common.LoggerLib.Error(string.Format("刷新技能位置申请位置错误{0}LogicID = {1}", iTargetPos, m_iLogicID));
            return false;
        }
        if (kSourcePoint.m_kSkillItem == null)
        {
            Common.LoggerLib.Error(string.Format("刷新技能位置申请位置错误{0}LogicID = {1}", iSourcePos, m_iLogicID));
            return false;
        }

        // During the Action phase only bench-to-bench moves are allowed.
        if (kFightState == FIGHT_STATE.Action)
        {
            if (kSourcePoint.m_kSkillPos != FIGHT_SKILL_POS.Bench || kTargetPoint.m_kSkillPos != FIGHT_SKILL_POS.Bench)
            {
                Common.EventLib.Broadcast(FightEvent.FightFloatWord, m_iLogicID, "当前为战斗回合 操作失败");
                return false;
            }
        }

        //判定目标位置
        if (kSourcePoint.m_kSkillPos == FIGHT_SKILL_POS.Bench && kTargetPoint.m_kSkillPos != FIGHT_SKILL_POS.Bench && kTargetPoint.m_kSkillItem == null)
        {

            // Only a move from the bench into an empty line-up slot raises the line-up count, so
            // only that move checks the cap. Swapping with an occupied line-up slot leaves the
            // count unchanged.
            if (m_iCurrentLineUpCount >= m_iMaxLineUpCount)
            {
                Common.EventLib.Broadcast(FightEvent.FightFloatWord, m_iLogicID, "上阵位置已满");
                return false;
            }
        }        

        //状态正常可以进行该操作


        return true;
    }

    /// <summary>
    /// 执行刷新技能位置
    /// </summary>
    public bool ExecuteUpdateSkillPos(int iSourcePos, int iTargetPos)
    {
        // Relies on CheckUpdateSkillPos or AutoLineUp having ensured that the source holds a card.
        // A move between zones updates counts and fates before the swap, while a move within one
        // zone only swaps.
        FightRoleSkillPoint kSourcePoint = m_kRoleSkillPointList[iSourcePos];
        if (kSourcePoint == null)
        {
            Common.LoggerLib.Error(string.Format("刷新技能位置操作申请位置错误{0}LogicID = {1}", iSourcePos, m_iLogicID));
            return false;
        }
        FightRoleSkillPoint kTargetPoint = m_kRoleSkillPointList[iTargetPos];
        if (kTargetPoint == null)
        {
            Common.LoggerLib.Error(string.Format("刷新技能位置操作申请位置错误{0}LogicID = {1}", iTargetPos, m_iLogicID));
            return false;
        }

        // Bench to line-up: an empty target adds a line-up place, and an occupied target's card
        // goes down to the bench. The down-update runs while that card is still in place, and then
        // the source card goes up.
        if (kSourcePoint.m_kSkillPos == FIGHT_SKILL_POS.Bench && kTargetPoint.m_kSkillPos != FIGHT_SKILL_POS.Bench)
        {
            if (kTargetPoint.m_kSkillItem == null)
            {
                m_iCurrentLineUpCount++;
            }
            else
            {
                CalculationLineDownSkill(kTargetPoint.m_kSkillItem.m_kSkillObject);
            }

            CalculationLineUpSkill(kSourcePoint.m_kSkillItem.m_kSkillObject);
        }
        else if (kSourcePoint.m_kSkillPos != FIGHT_SKILL_POS.Bench && kTargetPoint.m_kSkillPos == FIGHT_SKILL_POS.Bench)
        {
            // Line-up to bench: the source goes down first, while it is still counted in place. An
            // empty target then frees a line-up place, and an occupied target's card comes up.
            CalculationLineDownSkill(kSourcePoint.m_kSkillItem.m_kSkillObject);

            if (kTargetPoint.m_kSkillItem == null)
            {
                m_iCurrentLineUpCount--;
            }
            else
            {
                CalculationLineUpSkill(kTargetPoint.m_kSkillItem.m_kSkillObject);
            }
        }


        // The swap itself is shared by every case, including moves within one zone.
        FightRoleSkillItem kTempSkill = kSourcePoint.m_kSkillItem;
        kSourcePoint.m_kSkillItem = kTargetPoint.m_kSkillItem;
        kTargetPoint.m_kSkillItem = kTempSkill;

        Common.EventLib.Broadcast(FightEvent.UpdateSkillPos, m_iLogicID, iSourcePos, iTargetPos);

        return true;
    }

    /// <summary>
    /// 检测经验值升级
    /// </summary>
    public bool CheckEnhanceExp()
    {
        if (m_iCurrentHP <= 0 && !m_bMatchDataDirty)
        {
            Common.EventLib.Broadcast(FightEvent.FightFloatWord, m_iLogicID, "您已阵亡，无法操作");
            return false;
        }

        // Both the level cap and ENHANCE_EXP_COST must be satisfied before experience can be
        // bought.
        if (m_iLevel >= FightConfig.ROLE_MAX_LEVEL)
        {
            Common.EventLib.Broadcast(FightEvent.FightFloatWord, m_iLogicID, "已达到最大等级");
            return false;
        }

        if (m_iCoin < FightConfig.ENHANCE_EXP_COST)
        {
            Common.EventLib.Broadcast(FightEvent.FightFloatWord, m_iLogicID, "红玉不足");
            return false;
        }

        return true;
    }

    /// <summary>
    /// 经验值增加逻辑
    /// </summary>
    public bool ExecuteEnhanceExp(int iExp, int iCost)
    {
        // At the level cap nothing is charged or added. At most one level is gained per call:
        // surplus experience carries over but is not checked against the new threshold. Example: 3
        // of 4 with 6 added gives 9, and the level-up leaves 5, which is kept even if the new
        // threshold is lower.
        if (m_iLevel >= FightConfig.ROLE_MAX_LEVEL)
        {
            return false;
        }

        // iCost is 0 for the free per-round experience granted by ExecuteReadlyState.
        m_iCoin -= iCost;
        m_iExp += iExp;

        if (m_iExp < m_iNextLevelExp)
        {
            Common.EventLib.Broadcast(FightEvent.EnhanceExp, m_iLogicID, iCost, m_iExp, m_iLevel, false);
            return true;
        }

        m_iExp -= m_iNextLevelExp;
        m_iLevel++;

        Config_FightCharLevelUp_Object kCharLevelUpObject = Config_FightCharLevelUp.Instance.Get(m_iLevel);
        // If the new level has no config row, level and experience have already changed, but the
        // line-up cap and threshold keep their old values.
        if (kCharLevelUpObject == null)
        {
            Common.LoggerLib.Error(string.Format("配置缺失 Config_CharLevelUp:{0}", m_iLevel));
            return false;
        }

        m_iMaxLineUpCount = kCharLevelUpObject.iLineUpCount;
        m_iNextLevelExp = kCharLevelUpObject.iMaxExp;

        Common.EventLib.Broadcast(FightEvent.EnhanceExp, m_iLogicID, iCost, m_iExp, m_iLevel, true);
        return true;
    }

    /// <summary>
    /// 收集钱币逻辑
    /// </summary>
    public void ExecuteGatherCoin()
    {
        // Income is the base per-round amount plus the win bonus and streak bonuses from the
        // previous result. The ResultState setter keeps at least one streak at 0, so at most one
        // streak bonus applies.
        m_iCoin += m_iRoundAddCoin;
        m_iCoin += CoinWin;
        m_iCoin += CoinWinStreak;
        m_iCoin += CoinLoseStreak;
    }

    /// <summary>
    /// 出售技能逻辑
    /// </summary>
    public bool CheckSellSkill(int iPos, FIGHT_STATE kState)
    {
        // Dead roles are refused unless m_bMatchDataDirty is set. In the Action phase only bench
        // cards may be sold.
        if (m_iCurrentHP <= 0 && !m_bMatchDataDirty)
        {
            Common.EventLib.Broadcast(FightEvent.FightFloatWord, m_iLogicID, "您已阵亡，无法操作");
            return false;
        }
        FightRoleSkillPoint kPoint = m_kRoleSkillPointList[iPos];
        if (kPoint == null)
        {
            Common.LoggerLib.Error(string.Format("出售角色技能操作申请位置错误{0}LogicID = {1}", iPos, m_iLogicID));
            return false;
        }
        if (kPoint.m_kSkillItem == null)
        {
            Common.LoggerLib.Error(string.Format("出售角色技能操作申请位置错误{0}LogicID = {1}", iPos, m_iLogicID));
            return false;
        }

        if (kState == FIGHT_STATE.Action)
        {
            if (kPoint.m_kSkillPos != FIGHT_SKILL_POS.Bench)
            {
                Common.EventLib.Broadcast(FightEvent.FightFloatWord, m_iLogicID, "战斗回合，无法操作");
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// 执行出售技能逻辑
    /// </summary>
    public bool ExecuteSellSkill(int iPos, FightSkillPool kSkillPool)
    {
        FightRoleSkillPoint kPoint = m_kRoleSkillPointList[iPos];
        if (kPoint == null)
        {
            Common.LoggerLib.Error(string.Format("出售角色技能操作申请位置错误{0}LogicID = {1}", iPos, m_iLogicID));
            return false;
        }

        FightRoleSkillItem kSkillItem = kPoint.m_kSkillItem;
        if (kSkillItem == null)
        {
            Common.LoggerLib.Error(string.Format("出售角色技能操作申请位置错误{0}LogicID = {1}", iPos, m_iLogicID));
            return false;
        }

        // A lined-up card leaves the count and fates first. The down-update must run before
        // ClearSkillItem, because it counts the card while it still sits in its slot.
        if (kPoint.m_kSkillPos != FIGHT_SKILL_POS.Bench)
        {
            m_iCurrentLineUpCount--;
            CalculationLineDownSkill(kPoint.m_kSkillItem.m_kSkillObject);
        }


        int iAddCoin = kSkillItem.SkillSell;
        m_iCoin += iAddCoin;

        // The card returns to the pool at its own star level before the slot is emptied.
        // kSkillItem keeps the reference so the broadcast can still report its logic ID.
        kSkillPool.RecycleSkillItem(kSkillItem.m_iConfigID, kSkillItem.m_iStarLevel);
        kPoint.ClearSkillItem();

        Common.EventLib.Broadcast(FightEvent.SellSkill, m_iLogicID, iPos, kSkillItem.m_iLogicID, iAddCoin);
        return true;
    }

    /// <summary>
    /// 请求执行刷新商店卡片列表
    /// </summary>
    public bool CheckUpdateShopSkillList()
    {
        // Refuses a paid refresh when coins are below UPDATE_SHOP_COST, or when the role is dead
        // and m_bMatchDataDirty is clear.
        if (m_iCurrentHP <= 0 && !m_bMatchDataDirty)
        {
            Common.EventLib.Broadcast(FightEvent.FightFloatWord, m_iLogicID, "您已阵亡，无法操作");
            return false;
        }

        if (m_iCoin < FightConfig.UPDATE_SHOP_COST)
        {
            Common.EventLib.Broadcast(FightEvent.FightFloatWord, m_iLogicID, "红玉不足");
            return false;
        }

        return true;
    }

    /// <summary>
    /// 执行刷新商店卡片列表
    /// </summary>
    public virtual bool ExecuteUpdateShopList(FightSkillPool kSkillPool, Random kRandom, int iCost, int iRound)
    {
        // The cost is taken before the lock test. A lock survives only a free refresh (iCost 0, as
        // at round start), which keeps the current cards and clears the lock. A paid refresh also
        // clears the lock and always rerolls.
        m_iCoin -= iCost;

        if (m_bLockRefresh == true && iCost == 0)
        {
            m_bLockRefresh = false;
            return false;
        }

        m_bLockRefresh = false;

        //回收原有卡片
        for (int i = 0; i < m_kShopSkillPointList.Count; i++)
        {
            // Every shop card goes back to the pool as a one-star item before new cards are drawn.
            FightShopSkillPoint kPoint = m_kShopSkillPointList[i];
            if (kPoint.m_kSkillItem != null)
            {
                kSkillPool.RecycleSkillItem(kPoint.m_kSkillItem.m_iConfigID, 1);
                kPoint.ClearSkillItem();
            }
        }
        
        for (int i = 0; i < m_kShopSkillPointList.Count; i++)
        {
            FightPoolSkillObject kSkillObject;

            // Queued gift ConfigIDs are served first, one per slot from the front, and removed as
            // they are used. FetchSkillItem draws by the role's level with kRandom only once the
            // queue is empty.
            if (m_kShopGiftSkillList != null && m_kShopGiftSkillList.Count > 0)
            {
               kSkillPool.ForceFetchSkillItem(m_kShopGiftSkillList[0], out kSkillObject);
                m_kShopGiftSkillList.RemoveAt(0);
            }
            else
            {
                kSkillPool.FetchSkillItem(m_iLevel, kRandom, out kSkillObject);
            }

            FightShopSkillPoint kPoint = m_kShopSkillPointList[i];

            ST_ROLE_SKILL_ITEM kStSkillItem;
            if (!m_kMaxPropSkillItemDict.TryGetValue(kSkillObject.m_iConfigID, out kStSkillItem))
            {
                kStSkillItem = new ST_ROLE_SKILL_ITEM();
                kStSkillItem.ConfigID = kSkillObject.m_iConfigID;
                kStSkillItem.Level = 0;
                kStSkillItem.Stage = 0;
            }

            kPoint.GenerateSkillItem(kSkillObject.m_iLogicID, kSkillObject.m_iConfigID, kStSkillItem);
        }

        // Records the largest group of identical ConfigIDs in the new shop, keeping the highest
        // value seen over all refreshes. For example, [4, 4, 7, 4, 9] gives 3.
        int iMaxSameCount = m_kShopSkillPointList.GroupBy(x => x.m_kSkillItem.m_iConfigID).Max(x => x.Count());
        m_iMaxSameShopSkillCount = Math.Max(m_iMaxSameShopSkillCount, iMaxSameCount);

        Common.EventLib.Broadcast(FightEvent.UpdateShop, m_iLogicID);
        return true;
    }

    /// <summary>
    /// 执行玩家退出
    /// </summary>
    public bool ExecuteUserExitFight(int iRound)
    {
        // A role that is already dead keeps its recorded round. Otherwise, leaving sets health to
        // 0 and marks this round, without naming a killer.
        if (m_iCurrentHP <= 0)
        {
            return true;
        }

        m_iCurrentHP = 0;
        m_iDeadRound = iRound;

        return true;
    }

    /// <summary>
    /// 计算上阵后的道路门派子系
    /// </summary>
    private void CalculationLineUpSkill(Config_Skill_Object kObject)
    {
        // Each list holds distinct ConfigIDs, so its length is the number of different lined-up
        // cards of that way or sect. SectFateLevelDict, WayFateLevelDict and TakeEffectFateList
        // compare that length with kRequired. A list is created on first use and stays in its
        // dictionary after it empties.
        List<int> kWayTakeEffect;
        if (!m_kWayFateTakeEffectDict.TryGetValue(kObject.iWay, out kWayTakeEffect))
        {
            kWayTakeEffect = new List<int>();
            m_kWayFateTakeEffectDict.Add(kObject.iWay, kWayTakeEffect);
        }
        if (!kWayTakeEffect.Contains(kObject.iID))
        {
            kWayTakeEffect.Add(kObject.iID);
        }

        List<int> kSectTakeEffect;
        if (!m_kSectFateTakeEffectDict.TryGetValue(kObject.iSect, out kSectTakeEffect))
        {
            kSectTakeEffect = new List<int>();
            m_kSectFateTakeEffectDict.Add(kObject.iSect, kSectTakeEffect);
        }
        if (!kSectTakeEffect.Contains(kObject.iID))
        {
            kSectTakeEffect.Add(kObject.iID);
        }
    }

    /// <summary>
    /// 计算下阵后的道路门派子系
    /// </summary>
    private void CalculationLineDownSkill(Config_Skill_Object kObject)
    {
        // Counts the lined-up copies with this ConfigID, the leaving card included, so it must run
        // before the card leaves its slot. A count of two or more means another copy remains and
        // the ID stays. Example: with two copies of ConfigID 12 lined up, downing one leaves the
        // lists alone, and downing the second removes 12.
        int iPoolCount = 0;

        foreach (FightRoleSkillPoint kPoint in m_kRoleSkillPointList)
        {
            if (kPoint.m_kSkillPos == FIGHT_SKILL_POS.Bench) continue;
            if (kPoint.m_kSkillItem == null) continue;
            if (kPoint.m_kSkillItem.m_iConfigID != kObject.iID) continue;
            iPoolCount++;
        }

        if (iPoolCount >= 2)
        {
            return;
        }

        List<int> kWayTakeEffect;
        if (!m_kWayFateTakeEffectDict.TryGetValue(kObject.iWay, out kWayTakeEffect))
        {
            // A missing way list is logged, and the sect removal below is skipped as well.
            Common.LoggerLib.Error(string.Format("上阵的技能未计算路数羁绊{0}", kObject.iID));
            return;
        }

        for (int i = 0; i < kWayTakeEffect.Count; i++)
        {
            if (kWayTakeEffect[i] != kObject.iID) continue;

            kWayTakeEffect.RemoveAt(i);
            break;
        }

        List<int> kSectTakeEffect;
        if (!m_kSectFateTakeEffectDict.TryGetValue(kObject.iSect, out kSectTakeEffect))
        {
            Common.LoggerLib.Error(string.Format("上阵的技能未计算门派羁绊{0}", kObject.iID));
            return;
        }

        for (int i = 0; i < kSectTakeEffect.Count; i++)
        {
            if (kSectTakeEffect[i] != kObject.iID) continue;

            kSectTakeEffect.RemoveAt(i);
            return;
        }
    }

    /// <summary>
    /// 丹田技能是否存活 存活返回true 不存活返回false
    /// </summary>
    public bool IsDanTainSkillSurvival
    {
        // Reads only the first DANTIAN_SKILL_COUNT entries, which the constructor fills with
        // DanTian slots. Returns true if any of them holds a card with positive health.
        get
        {
            for (int i = 0; i < FightConfig.DANTIAN_SKILL_COUNT; i++)
            {
                FightRoleSkillPoint kPoint = m_kRoleSkillPointList[i];
                if (kPoint == null)
                    continue;
                if (kPoint.m_kSkillItem == null)
                    continue;
                if (kPoint.m_kSkillItem.m_iCurrentHP <= 0)
                    continue;
                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// 角色对局结束逻辑
    /// </summary>
    public void AgainstEnd()
    {
        // Recomputes zone health totals and the survival value from the lined-up cards after a
        // battle; bench cards add nothing.
        m_iDantianHP = 0;
        m_iDantianMaxHP = 0;
        m_iXiaoZhoutianHP = 0;
        m_iXiaoZhoutianMaxHP = 0;
        m_iDaZhoutianHP = 0;
        m_iDaZhoutianMaxHP = 0;

        m_iSurvivalValue = 0;
        for (int i = 0; i < m_kRoleSkillPointList.Count; i++)
        {
            FightRoleSkillPoint kPoint = m_kRoleSkillPointList[i];
            if (kPoint == null)
                continue;
            if (kPoint.m_kSkillPos == FIGHT_SKILL_POS.Bench)
                continue;
            if (kPoint.m_kSkillItem == null)
                continue;

            // Negative card health is clamped to 0 on the card itself, so later reads see 0.
            kPoint.m_kSkillItem.m_iCurrentHP = Math.Max(kPoint.m_kSkillItem.m_iCurrentHP, 0);

            switch (kPoint.m_kSkillPos)
            {
                case FIGHT_SKILL_POS.DanTian:
                    m_iDantianHP += kPoint.m_kSkillItem.m_iCurrentHP;
                    m_iDantianMaxHP += kPoint.m_kSkillItem.m_iMaxHP;
                    break;
                case FIGHT_SKILL_POS.XiaoZhouTian:
                    m_iXiaoZhoutianHP += kPoint.m_kSkillItem.m_iCurrentHP;
                    m_iXiaoZhoutianMaxHP += kPoint.m_kSkillItem.m_iMaxHP;
                    break;
                case FIGHT_SKILL_POS.DaZhouTian:
                    m_iDaZhoutianHP += kPoint.m_kSkillItem.m_iCurrentHP;
                    m_iDaZhoutianMaxHP += kPoint.m_kSkillItem.m_iMaxHP;
                    break;
            }

            // Survival points per card come from q, which is SkillQuality minus 10. Star 3 gives 2
            // + q, star 2 gives the larger of 2 and q, and any other star gives 1 plus the amount
            // by which q exceeds 3. Example: quality 15 (q 5) gives 7, 5 or 3 by star, and quality
            // 12 (q 2) gives 4, 2 or 1.
            int iQuality = kPoint.m_kSkillItem.SkillQuality - 10;
            int iTemp = 0;

            if (kPoint.m_kSkillItem.m_iStarLevel == 3)
            {
                iTemp = 2 + iQuality;
            }
            else if (kPoint.m_kSkillItem.m_iStarLevel == 2)
            {
                iTemp = iQuality;
                iTemp = Math.Max(2, iTemp);
            }
            else
            {
                iTemp = 1 + Math.Max(iQuality - 3, 0);
            }

            m_iSurvivalValue += iTemp;
        }


    }

    /// <summary>
    /// 角色在一场对局中失败时的逻辑
    /// </summary>
    public virtual void AgainstLose(int iCostHP, FightRoleItem kRoleItem, int iRound)
    {
        // Health stays above zero only while the damage is smaller than the remaining health.
        // Reaching zero clamps health at 0 and records kRoleItem as the killer and this round as
        // the round of death. Each later call with non-negative damage overwrites both.
        m_iCurrentHP -= iCostHP;
        if (m_iCurrentHP > 0)
        {
            return;
        }

        m_iCurrentHP = 0;
        m_iDeathBlowLogicID = kRoleItem.m_iLogicID;
        m_iDeadRound = iRound;
    }

    /// <summary>
    /// 获取存活的卡牌，第一层是随机中间层是根据小 大--丹田-- 小 大
    /// </summary>
    public FightRoleSkillPoint GetSurvivalSkillPoint(Random kRandom)
    {

        // Scans from the highest index down, skipping bench, empty and dead slots. Without kRandom
        // it returns the first living card found, which by the constructor's zone order comes from
        // DaZhouTian before XiaoZhouTian before DanTian. With kRandom it picks one living lined-up
        // card at random. Returns null if no lined-up card is alive.
        FightRoleSkillPoint kSkillPoint;
        List<FightRoleSkillPoint> kSkillPointList = new List<FightRoleSkillPoint>();
        for (int i = m_kRoleSkillPointList.Count - 1; i >= 0; i--)
        {
            kSkillPoint = m_kRoleSkillPointList[i];
            if (kSkillPoint == null)
                continue;
            if (kSkillPoint.m_kSkillPos == FIGHT_SKILL_POS.Bench)
                continue;
            if (kSkillPoint.m_kSkillItem == null)
                continue;
            if (kSkillPoint.m_kSkillItem.m_iCurrentHP <= 0)
                continue;

            if (kRandom != null)
            {
                kSkillPointList.Add(kSkillPoint);
            }
            else
            {
                return kSkillPoint;
            }
        }

        if (kRandom != null && kSkillPointList.Count != 0)
        {
            return kSkillPointList[kRandom.Next(0, kSkillPointList.Count)];
        }

        return null;
    }

    /// <summary>
    /// 根据逻辑ID获取存活的上阵卡牌
    /// </summary>
    public FightRoleSkillPoint GetSkillPointByLogicID(long iLogicID)
    {

        // Only living lined-up cards match, so a benched or dead card with this ID yields null.
        FightRoleSkillPoint kSkillPoint;
        for (int i = 0; i < m_kRoleSkillPointList.Count; i++)
        {
            kSkillPoint = m_kRoleSkillPointList[i];
            if (kSkillPoint == null)
                continue;
            if (kSkillPoint.m_kSkillPos == FIGHT_SKILL_POS.Bench)
                continue;
            if (kSkillPoint.m_kSkillItem == null)
                continue;
            if (kSkillPoint.m_kSkillItem.m_iCurrentHP <= 0)
                continue;

            if (kSkillPoint.m_kSkillItem.m_iLogicID == iLogicID)
            {
                return kSkillPoint;
            }
        }

        return null;
    }

    /// <summary>
    /// 回合计算利息
    /// </summary>
    public int CoinInterest
    {
        get
        {
            // Ten percent of coins, truncated and capped at INTEREST_MAX_COIN; for example, 37
            // coins give 3.
            return Math.Min(FightConfig.INTEREST_MAX_COIN, (int)(m_iCoin * 0.1f));
        }
    }

    /// <summary>
    /// 回合赢后的钱币
    /// </summary>
    public int CoinWin
    {
        get
        {
            // Depends on m_kResultState still holding the last battle's result, which is why
            // ExecuteReadlyState gathers coins before resetting it.
            return m_kResultState == FIGHT_RESULT_STATE.Win ? m_iWinAddCoin : 0;
        }
    }

    /// <summary>
    /// 回合连胜钱币
    /// </summary>
    public int CoinWinStreak
    {
        get
        {
            // Pays from the third win in a row: a streak of 3 gives one ROUND_STREAK_COIN and a
            // streak of 5 gives three, capped at STREAK_MAX_COIN.
            int iResult = m_iWinningStreak > 2 ? (m_iWinningStreak - 2) * FightConfig.ROUND_STREAK_COIN : 0;
            return Math.Min(FightConfig.STREAK_MAX_COIN, iResult);
        }
    }

    /// <summary>
    /// 回合连败钱币
    /// </summary>
    public int CoinLoseStreak
    {
        get
        {
            // Applies the same rule as CoinWinStreak to consecutive losses.
            int iResult = m_iLosingStreak > 2 ? (m_iLosingStreak - 2) * FightConfig.ROUND_STREAK_COIN : 0;
            return Math.Min(FightConfig.STREAK_MAX_COIN, iResult);
        }
    }

    /// <summary>
    /// 上阵位置数据
    /// </summary>
    public List<FightRoleSkillPoint> LineUpRoleSkillPointList
    {
        get
        {

            // Builds a new list on each access, in grid index order. ValidFates pairs fates with
            // these entries by position.
            List<FightRoleSkillPoint> kResult = new List<FightRoleSkillPoint>();
            for (int i = 0; i < m_kRoleSkillPointList.Count; i++)
            {
                if (m_kRoleSkillPointList[i] == null)
                    continue;
                if (m_kRoleSkillPointList[i].m_kSkillPos == FIGHT_SKILL_POS.Bench)
                    continue;
                if (m_kRoleSkillPointList[i].m_kSkillItem == null)
                    continue;
                kResult.Add(m_kRoleSkillPointList[i]);
            }

            return kResult;
        }
    }

    /// <summary>
    /// 上阵位置数据
    /// </summary>
    public List<FightRoleSkillItem> LineUpRoleSkillItemList
    {
        get
        {

            List<FightRoleSkillItem> kResult = new List<FightRoleSkillItem>();
            for (int i = 0; i < m_kRoleSkillPointList.Count; i++)
            {
                if (m_kRoleSkillPointList[i] == null)
                    continue;
                if (m_kRoleSkillPointList[i].m_kSkillPos == FIGHT_SKILL_POS.Bench)
                    continue;
                if (m_kRoleSkillPointList[i].m_kSkillItem == null)
                    continue;
                kResult.Add(m_kRoleSkillPointList[i].m_kSkillItem);
            }

            return kResult;
        }
    }

    /// <summary>
    /// 下阵位置数据
    /// </summary>
    public List<FightRoleSkillItem> LineDownRoleSkillItemList
    {
        get
        {

            // Collects bench cards only, in grid index order.
            List<FightRoleSkillItem> kResult = new List<FightRoleSkillItem>();
            for (int i = 0; i < m_kRoleSkillPointList.Count; i++)
            {
                if (m_kRoleSkillPointList[i] == null)
                    continue;
                if (m_kRoleSkillPointList[i].m_kSkillPos != FIGHT_SKILL_POS.Bench)
                    continue;
                if (m_kRoleSkillPointList[i].m_kSkillItem == null)
                    continue;
                kResult.Add(m_kRoleSkillPointList[i].m_kSkillItem);
            }

            return kResult;
        }
    }

    /// <summary>
    /// 门派羁绊等级字典
    /// </summary>
    public Dictionary<int, int> SectFateLevelDict
    {
        get
        {
            // A sect's fate level is i+1 for the highest tier whose kRequired count its distinct
            // lined-up cards reach, or 0 if none is reached. Example: kRequired [2, 4, 6] with 5
            // cards gives 2. Sects missing from config are left out.
            Dictionary<int, int> kResult = new Dictionary<int, int>();

            foreach (KeyValuePair<int, List<int>> kPair in m_kSectFateTakeEffectDict)
            {
                Config_Sects_Object kObject = Config_Sects.Instance.Get(kPair.Key);
                if (kObject == null)
                {
                    Common.LoggerLib.Error(string.Format("配置缺失 Config_Sects:{0}", kPair.Key));
                    continue;
                }
                int iEffect = 0;
                for (int i = kObject.kRequired.Count - 1; i >= 0; i--)
                {
                    if (kPair.Value.Count >= kObject.kRequired[i])
                    {
                        iEffect = i + 1;
                        break;
                    }
                }
                kResult.Add(kPair.Key, iEffect);

            }

            return kResult;
        }
    }

    /// <summary>
    /// 道路羁绊等级字典
    /// </summary>
    public Dictionary<int, int> WayFateLevelDict
    {
        get
        {
            // Applies the same tiering as SectFateLevelDict to ways.
            Dictionary<int, int> kResult = new Dictionary<int, int>();

            foreach (KeyValuePair<int, List<int>> kPair in m_kWayFateTakeEffectDict)
            {
                Config_Ways_Object kObject = Config_Ways.Instance.Get(kPair.Key);
                if (kObject == null)
                {
                    Common.LoggerLib.Error(string.Format("配置缺失 Config_Ways:{0}", kPair.Key));
                    continue;
                }
                int iEffect = 0;
                for (int i = kObject.kRequired.Count - 1; i >= 0; i--)
                {
                    if (kPair.Value.Count >= kObject.kRequired[i])
                    {
                        iEffect = i + 1;
                        break;
                    }
                }
                kResult.Add(kPair.Key, iEffect);

            }

            return kResult;
        }
    }

    /// <summary>
    /// 门派、羁绊生效列表
    /// </summary>
    public List<int> TakeEffectFateList
    {
        get
        {
            // Lists one fate per group, the one for the highest tier reached, with all sects
            // before all ways; a group below its first tier adds nothing. Unlike
            // CalculationActivationFate, lower-tier fates are not included.
            List<int> kResult  = new List<int>();

            foreach (KeyValuePair<int, List<int>> kPair in m_kSectFateTakeEffectDict)
            {
                Config_Sects_Object kObject = Config_Sects.Instance.Get(kPair.Key);
                if (kObject == null)
                {
                    Common.LoggerLib.Error(string.Format("配置缺失 Config_Sects:{0}", kPair.Key));
                    continue;
                }

                for (int i = kObject.kRequired.Count - 1; i >= 0; i--)
                {
                    if (kPair.Value.Count < kObject.kRequired[i]) continue;

                    kResult.Add(kObject.iFates[i]);
                    break;
                }
            }

            foreach (KeyValuePair<int, List<int>> kPair in m_kWayFateTakeEffectDict)
            {
                Config_Ways_Object kObject = Config_Ways.Instance.Get(kPair.Key);
                if (kObject == null)
                {
                    Common.LoggerLib.Error(string.Format("配置缺失 Config_Ways:{0}", kPair.Key));
                    continue;
                }

                for (int i = kObject.kRequired.Count - 1; i >= 0; i--)
                {
                    if (kPair.Value.Count < kObject.kRequired[i]) continue;

                    kResult.Add(kObject.iFates[i]);
                    break;
                }
            }

            return kResult;
        }
    }

    /// <summary>
    /// 最佳替补技能 留空表示没有
    /// </summary>
    public FightRoleSkillPoint BestBenchSkillItemIndex
    {
        // Returns the slot with the highest positive grade among indices 9 through 20 inclusive,
        // or null if none has one.
        get
        {
            //替补
            return GetBestLineUpSkill(9, 20);
        }
    }

    /// <summary>
    /// 取一个空余的上阵区位置，没有位置时返回-1
    /// </summary>
    public int BestLineUpSkillItemPos
    {
        get
        {
            // Finds the first empty non-bench slot in index order, or -1 when every line-up slot
            // is filled.
            int iResult = -1;
            for (int i = 0; i < m_kRoleSkillPointList.Count; i++)
            {
                if (m_kRoleSkillPointList[i].m_kSkillPos == FIGHT_SKILL_POS.Bench) continue;
                if (m_kRoleSkillPointList[i].m_kSkillItem != null) continue;

                iResult = i;
                break;
            }
            return iResult;
        }
    }

    /// <summary>
    /// 角色头像Icon
    /// </summary>
    public string PlayerCharacterHeadIcon
    {
        get
        {
            // An unset head icon ID falls back to the character's default, which stays stored in
            // the field. A missing asset row yields null.
            if (m_iCharHeadIconID <= 0)
            {
                m_iCharHeadIconID = m_kPlayerCharacterObject.iDefaultIcon;
            }
            Config_PlayerCharacterAsset_HeadIcon_Object kConfigObject = Config_PlayerCharacterAsset_HeadIcon.Instance.Get(m_iCharHeadIconID);
            if (kConfigObject == null)
            {
                Common.LoggerLib.Error(string.Format("配置缺失 Config_PlayerCharacterAsset_HeadIcon{0}", m_iCharHeadIconID));
                return null;
            }

            return kConfigObject.kAssetName;
        }
    }

    /// <summary>
    /// 角色头像化Frame
    /// </summary>
    public string PlayerCharacterHeadIconFrame
    {
        get
        {
            // An unset frame ID falls back to the character's default frame and stays stored. A
            // missing asset row yields null.
            if (m_iCharFrameID <= 0)
            {
                m_iCharFrameID = m_kPlayerCharacterObject.iDefaultIconFrame;
            }

            Config_PlayerCharacterAsset_Frame_Object kConfigObject = Config_PlayerCharacterAsset_Frame.Instance.Get(m_iCharFrameID);
            if (kConfigObject == null)
            {
                Common.LoggerLib.Error(string.Format("配置缺失 Config_PlayerCharacterAsset_Frame{0}", m_iCharFrameID));
                return null;
            }

            return kConfigObject.kAssetName;
        }
    }

    /// <summary>
    /// 玩家主角传说武学
    /// </summary>
    public int PlayerCharacterkFate
    {
        get
        {
            // 0 means the character has no fate of its own, which ValidFates checks before
            // applying it.
            return m_kPlayerCharacterObject.iFate;
        }
    }

    /// <summary>
    /// 玩家主角的身体Icon
    /// </summary>
    public string PlayerCharacterBodyIcon
    {
        get
        {
            return m_kPlayerCharacterObject.kBodyIcon;
        }
    }

    /// <summary>
    /// 玩家主角攻击音效
    /// </summary>
    public string PlayerCharacterAttackAudio
    {
        get
        {
            return m_kPlayerCharacterObject.kAttackAudio;
        }
    }

    /// <summary>
    /// 玩家主角模型路径
    /// </summary>
    public string PlayerCharacterkModel
    {
        get
        {
            return m_kPlayerCharacterObject.kModel;
        }
    }
}
