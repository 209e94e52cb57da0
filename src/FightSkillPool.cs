/*
 * Holds the shared supply of skill cards, one list per quality tier, each card carrying a unique
 * logic ID. The constructor fills the tiers from a battlefield config, making as many copies of
 * each skill as that config lists for its quality. FetchSkillItem draws a random card using
 * level-based tier chances, ForceFetchSkillItem takes a named skill, and RecycleSkillItem puts
 * copies back, so cards move out of and into the same lists. When a draw finds nothing to take, a
 * new card is minted from a fresh ID instead of failing.
 */
using System;
using System.Collections.Generic;
using Common;

public class FightSkillPool
{
    //客户端使用属性
    private List<FightPoolSkillObject> m_kOrangeItemList;
    private List<FightPoolSkillObject> m_kPurpleItemList;
    private List<FightPoolSkillObject> m_kBlueItemList;
    private List<FightPoolSkillObject> m_kGreenItemList;
    private List<FightPoolSkillObject> m_kWhiteItemList;
    /// <summary>
    /// Config IDs of white skills, one entry per ID, used to mint cards when the white tier runs
    /// dry.
    /// </summary>
    private List<int> m_kWhiteStandbyItemList;
    /// <summary>
    /// Pre-incremented before each use, so the first card issued gets 101; every minting path
    /// shares it so IDs don't repeat within one pool.
    /// </summary>
    private int m_iPoolNextSkillLogicID;

    private int GetSkillInstanceCount(List<int> kConfigCountList, FIGHT_SKILL_QUALITY iQuality)
    {
        // The count list is indexed by quality value minus 10; a quality past the list's end
        // yields 0 copies, which the constructor skips.
        var iIndex = (int) iQuality - 10;
        if (kConfigCountList.Count > iIndex) return kConfigCountList[iIndex];

        return 0;
    }

    //客户端使用
    public FightSkillPool(Config_BattleFields_Object kObject)
    {
        m_kOrangeItemList = new List<FightPoolSkillObject>();
        m_kPurpleItemList = new List<FightPoolSkillObject>();
        m_kBlueItemList = new List<FightPoolSkillObject>();
        m_kGreenItemList = new List<FightPoolSkillObject>();
        m_kWhiteItemList = new List<FightPoolSkillObject>();
        m_kWhiteStandbyItemList = new List<int>();
        m_iPoolNextSkillLogicID = 100;

        // Without a skill list the pool stays empty after logging.
        if (null == kObject.kSkillList)
        {
            LoggerLib.Error("Config_BattleFields_Object 配置缺失 kSkillList", 46,
                "D:\\HeroPost\\Client\\Assets\\Script\\Hotfix\\Fight\\FightSkill\\FightSkillPool.cs",
                ".ctor");
            return;
        }

        foreach (var iConfigID in kObject.kSkillList)
        {
            if (!Config_Skill.Instance.m_kAllObject.ContainsKey(iConfigID))
            {
                LoggerLib.Error(string.Format("Config_Skill 配置缺失{0}", iConfigID), 53,
                    "D:\\HeroPost\\Client\\Assets\\Script\\Hotfix\\Fight\\FightSkill\\FightSkillPool.cs",
                    ".ctor");
                continue;
            }

            var kSkillObject = Config_Skill.Instance.m_kAllObject[iConfigID];
            // Quality 0 skills never enter the pool.
            if (kSkillObject.iQuality == 0) continue;

            var iSkillCount = GetSkillInstanceCount(kObject.kSkillPoolCountList,
                (FIGHT_SKILL_QUALITY) kSkillObject.iQuality);
            if (iSkillCount <= 0) continue;

            List<FightPoolSkillObject> kObjectList = null;
            switch ((FIGHT_SKILL_QUALITY) kSkillObject.iQuality)
            {
                case FIGHT_SKILL_QUALITY.White:
                    kObjectList = m_kWhiteItemList;
                    // Added once per config ID, however many copies the white tier gets.
                    m_kWhiteStandbyItemList.Add(kSkillObject.iID);
                    break;

                case FIGHT_SKILL_QUALITY.Green:
                    kObjectList = m_kGreenItemList;
                    break;

                case FIGHT_SKILL_QUALITY.Blue:
                    kObjectList = m_kBlueItemList;
                    break;

                case FIGHT_SKILL_QUALITY.Purple:
                    kObjectList = m_kPurpleItemList;
                    break;

                case FIGHT_SKILL_QUALITY.Orange:
                    kObjectList = m_kOrangeItemList;
                    break;
            }

            // A quality not matching any tier is skipped.
            if (null == kObjectList) continue;

            // Each copy is a separate card with its own logic ID, e.g. a count of 3 adds 3 cards
            // sharing one config ID.
            for (var i = 0; i < iSkillCount; i++)
            {
                m_iPoolNextSkillLogicID++;
                var kPoolSkillObject = new FightPoolSkillObject();
                kPoolSkillObject.m_iLogicID = m_iPoolNextSkillLogicID;
                kPoolSkillObject.m_iConfigID = kSkillObject.iID;
                kObjectList.Add(kPoolSkillObject);
            }
        }
    }

    //客户端使用,刷新功法
    public void FetchSkillItem(int iPlayerLevel, Random kRandom, out FightPoolSkillObject kCardObject)
    {
        // If the level config is missing, this default card is what the caller receives.
        kCardObject = new FightPoolSkillObject();

        var kTableObject = Config_FightCharLevelUp.Instance.Get(iPlayerLevel);
        if (kTableObject == null)
        {
            LoggerLib.Error(string.Format("配置缺失 Config_CharLevelUp:{0}", iPlayerLevel), 108,
                "D:\\HeroPost\\Client\\Assets\\Script\\Hotfix\\Fight\\FightSkill\\FightSkillPool.cs",
                "FetchSkillItem");
            return;
        }

        // Roll 0-99 against cumulative tier chances. Example with orange 5 and purple 10: roll 3
        // gives orange; roll 12 becomes 7 after subtracting 5 and gives purple.
        var iRandomProp = kRandom.Next(0, 100);
        var iRandomItemIndex = 0;

        if (iRandomProp < kTableObject.iOrangeProp && m_kOrangeItemList.Count > 0)
        {
            iRandomItemIndex = kRandom.Next(0, m_kOrangeItemList.Count);
            kCardObject = m_kOrangeItemList[iRandomItemIndex];
            m_kOrangeItemList.RemoveAt(iRandomItemIndex);
            return;
        }

        // The roll is reduced even when the orange list was empty, so an empty tier's share passes
        // down to the next tier.
        iRandomProp -= kTableObject.iOrangeProp;
        if (iRandomProp < kTableObject.iPurpleProp && m_kPurpleItemList.Count > 0)
        {
            iRandomItemIndex = kRandom.Next(0, m_kPurpleItemList.Count);
            kCardObject = m_kPurpleItemList[iRandomItemIndex];
            m_kPurpleItemList.RemoveAt(iRandomItemIndex);
            return;
        }

        iRandomProp -= kTableObject.iPurpleProp;
        if (iRandomProp < kTableObject.iBlueProp && m_kBlueItemList.Count > 0)
        {
            iRandomItemIndex = kRandom.Next(0, m_kBlueItemList.Count);
            kCardObject = m_kBlueItemList[iRandomItemIndex];
            m_kBlueItemList.RemoveAt(iRandomItemIndex);
            return;
        }

        iRandomProp -= kTableObject.iBlueProp;
        if (iRandomProp < kTableObject.iGreenProp && m_kGreenItemList.Count > 0)
        {
            iRandomItemIndex = kRandom.Next(0, m_kGreenItemList.Count);
            kCardObject = m_kGreenItemList[iRandomItemIndex];
            m_kGreenItemList.RemoveAt(iRandomItemIndex);
            return;
        }

        // Anything not taken by orange to green falls to white, whatever the roll.
        if (m_kWhiteItemList.Count > 0)
        {
            iRandomItemIndex = kRandom.Next(0, m_kWhiteItemList.Count);
            kCardObject = m_kWhiteItemList[iRandomItemIndex];
            m_kWhiteItemList.RemoveAt(iRandomItemIndex);
            return;
        }

        // With white empty, a new card is minted from a random standby ID; it is removed from no
        // list.
        iRandomItemIndex = kRandom.Next(0, m_kWhiteStandbyItemList.Count);
        m_iPoolNextSkillLogicID++;
        kCardObject.m_iLogicID = m_iPoolNextSkillLogicID;
        kCardObject.m_iConfigID = m_kWhiteStandbyItemList[iRandomItemIndex];
    }

    //客户端使用
    public void ForceFetchSkillItem(int iConfigID, out FightPoolSkillObject kSkillObject)
    {
        kSkillObject = new FightPoolSkillObject();

        var kTableObject = Config_Skill.Instance.Get(iConfigID);
        if (kTableObject == null)
        {
            LoggerLib.Error(string.Format("配置缺失 Config_MartialArts:{0}", iConfigID), 166,
                "D:\\HeroPost\\Client\\Assets\\Script\\Hotfix\\Fight\\FightSkill\\FightSkillPool.cs",
                "ForceFetchSkillItem");
            return;
        }

        List<FightPoolSkillObject> kObjectList = null;
        switch ((FIGHT_SKILL_QUALITY) kTableObject.iQuality)
        {
            case FIGHT_SKILL_QUALITY.White:
                kObjectList = m_kWhiteItemList;
                break;

            case FIGHT_SKILL_QUALITY.Green:
                kObjectList = m_kGreenItemList;
                break;

            case FIGHT_SKILL_QUALITY.Blue:
                kObjectList = m_kBlueItemList;
                break;

            case FIGHT_SKILL_QUALITY.Purple:
                kObjectList = m_kPurpleItemList;
                break;

            case FIGHT_SKILL_QUALITY.Orange:
                kObjectList = m_kOrangeItemList;
                break;
        }

        // An unknown config or a quality outside the tiers returns the default card.
        if (null == kObjectList) return;

        // Takes the first card with this config ID out of its tier.
        for (var i = 0; i < kObjectList.Count; i++)
            if (kObjectList[i].m_iConfigID == iConfigID)
            {
                kSkillObject = kObjectList[i];
                kObjectList.RemoveAt(i);
                return;
            }

        // When the tier holds no such card, a new one is minted and the pool is left unchanged.
        m_iPoolNextSkillLogicID++;
        kSkillObject.m_iLogicID = m_iPoolNextSkillLogicID;
        kSkillObject.m_iConfigID = iConfigID;
    }

    public void RecycleSkillItem(int iConfigID, int iStarLevel)
    {
        var kTableObject = Config_Skill.Instance.Get(iConfigID);
        if (kTableObject == null)
        {
            LoggerLib.Error(string.Format("配置缺失 Config_MartialArts:{0}", iConfigID), 212,
                "D:\\HeroPost\\Client\\Assets\\Script\\Hotfix\\Fight\\FightSkill\\FightSkillPool.cs",
                "RecycleSkillItem");
            return;
        }

        List<FightPoolSkillObject> kObjectList = null;
        // Here the tiers are chosen by the raw quality values 1 to 5.
        switch (kTableObject.iQuality)
        {
            case 1:
                kObjectList = m_kWhiteItemList;
                break;

            case 2:
                kObjectList = m_kGreenItemList;
                break;

            case 3:
                kObjectList = m_kBlueItemList;
                break;

            case 4:
                kObjectList = m_kPurpleItemList;
                break;

            case 5:
                kObjectList = m_kOrangeItemList;
                break;
        }

        if (null == kObjectList) return;

        // Returns COMPOSE_COUNT raised to star minus one copies; with a compose count of 3, star 1
        // returns 1 card, star 2 returns 3 and star 3 returns 9.
        var iRecycleCount = (int) Math.Pow(FightConfig.COMPOSE_COUNT, iStarLevel - 1);
        for (var i = 0; i < iRecycleCount; i++)
        {
            // Recycled cards get fresh logic IDs, not the IDs they were drawn with.
            m_iPoolNextSkillLogicID++;
            var kPoolSkillObject = new FightPoolSkillObject();
            kPoolSkillObject.m_iLogicID = m_iPoolNextSkillLogicID;
            kPoolSkillObject.m_iConfigID = iConfigID;
            kObjectList.Add(kPoolSkillObject);
        }
    }
}
