/*
 * Drives a config-based AI opponent. The fight NPC entry found by the role's RoleID sets its
 * coins, per-round gains, must-buy cards, scripted shop cards and the cards it gives away on
 * losing. In the ready state it buys from the shop and then moves bench skills into empty lineup
 * slots, both through the base class check and execute calls. Shop refreshes fill slots from the
 * scripted list for the round, then draw the rest at random from the pool by the role's level.
 */
using Common;
using Protocol;
using System.Collections.Generic;

public class FightNPCRoleItem : FightRoleItem
{
    private List<int> m_kGiveGiftSkillList = null;
    private List<int> m_kLockCardList = null;
    private List<int> m_kShopCardList = null;

    public FightNPCRoleItem(ST_FIGHT_ROLE_INFO kInfo, int iRank) : base(kInfo, iRank)
    {
        this.m_bIsLoaded = true;
        // Convert.ToInt32 throws OverflowException for a RoleID outside the int range, so the NPC
        // ID must fit in an int; a missing entry returns early with loaded set and base values
        // kept.
        Config_FightNPC_Object kFightNPCInfo = Config_FightNPC.Instance.Get(System.Convert.ToInt32(kInfo.BaseInfo.RoleID));
        if (kFightNPCInfo == null)
        {
            LoggerLib.Error(string.Format("配置缺失 Config_FightNPC_Object{0}", kInfo.BaseInfo.RoleID));
            return;
        }
        m_iCharID = kInfo.BaseInfo.CharacterID;
        m_iCharHeadIconID = kInfo.BaseInfo.CharacterHeadIconID;
        m_iCharFrameID = kInfo.BaseInfo.CharacterFrameID;

        this.m_kLockCardList = kFightNPCInfo.kLockCardList;
        this.m_iCoin = kFightNPCInfo.iStarCoin;
        this.m_iRoundAddExp = kFightNPCInfo.iRoundAddExp;
        this.m_iRoundAddCoin = kFightNPCInfo.iRoundAddCoin;
        this.m_iWinAddCoin = kFightNPCInfo.iWinAddCoin;
        this.m_kGiveGiftSkillList = kFightNPCInfo.kWinGiveCardID;
        this.m_kShopCardList = kFightNPCInfo.kShopCardList;
    }

    public override void ExecuteReadlyState(long iAgainstRoleID, bool bHomeFiled, int iRound, FightSkillPool kSkillPool, System.Random kRandom)
    {
        base.ExecuteReadlyState(iAgainstRoleID, bHomeFiled, iRound, kSkillPool, kRandom);
        //AI优化 自动购买
        FightShopSkillPoint kShopSkillPoint;
        for (int i = 0; i < m_kShopSkillPointList.Count; i++)
        {
            kShopSkillPoint = m_kShopSkillPointList[i];
            if (kShopSkillPoint == null)
            { continue; }
            if (kShopSkillPoint.m_kSkillItem == null)
            { continue; }
            //有一些特殊技能卡必须购买
            if (m_kLockCardList != null)
            {
                // Reached only when a lock list exists: a slot whose card is not in it is skipped,
                // so only listed cards are bought; with a null list every offered card goes on to
                // CheckPaySkillItem.
                bool bNeedForce = false;
                for (int j = 0; j < m_kLockCardList.Count; j++)
                {
                    if (kShopSkillPoint.m_kSkillItem.m_iConfigID == m_kLockCardList[j])
                    {
                        bNeedForce = true;
                        break;
                    }
                }
                if (!bNeedForce)
                { continue; }
            }

            // Slots are tried in index order, and each purchase happens before the next slot is
            // checked.
            bool bCheck = CheckPaySkillItem(i, FIGHT_STATE.Readly);
            if (!bCheck)
            { continue; }
            ExecutePaySkillItem(i, FIGHT_STATE.Readly);
        }

        //AI 优化 自动上阵
        if (m_iCurrentLineUpCount >= m_iMaxLineUpCount)
        { return; }
        //获取有哪些位置
        List<int> kLineUpList = new List<int>();
        List<int> kBenchList = new List<int>();
        // Bench slots holding a skill are the sources and empty non-bench slots the targets; the
        // lineup cap is checked once before this, not per move.
        for (int i = 0; i < m_kRoleSkillPointList.Count; i++)
        {
            FightRoleSkillPoint kSkillPoint = m_kRoleSkillPointList[i];
            if (kSkillPoint.m_kSkillPos == FIGHT_SKILL_POS.Bench && kSkillPoint.m_kSkillItem != null)
            { kBenchList.Add(i); }
            if (kSkillPoint.m_kSkillPos != FIGHT_SKILL_POS.Bench && kSkillPoint.m_kSkillItem == null)
            { kLineUpList.Add(i); }
        }

        if (kBenchList.Count <= 0)
        { return; }
        for (int i = 0; i < kBenchList.Count; i++)
        {
            if (kLineUpList.Count <= 0)
            { return; }
            // Each bench skill is offered only the first free slot, which is removed on success
            // and kept for the next bench skill on rejection. For bench [5, 6] and lineup [0],
            // slot 5 moves to 0, then 6 finds the list empty and returns.
            bool bCheck = CheckUpdateSkillPos(kBenchList[i], kLineUpList[0], FIGHT_STATE.Readly);
            if (!bCheck)
            { continue; }

            ExecuteUpdateSkillPos(kBenchList[i], kLineUpList[0]);
            kLineUpList.RemoveAt(0);
        }
    }
    public override bool ExecuteUpdateShopList(FightSkillPool kSkillPool, System.Random kRandom, int iCost, int iRound)
    {
        this.m_iCoin -= iCost;
        FightShopSkillPoint kShopSkillPoint;
        //先要把技能池回收
        int bCycleLength = m_kShopSkillPointList.Count;
        for (int i = 0; i < bCycleLength; i++)
        {
            kShopSkillPoint = m_kShopSkillPointList[i];
            if (kShopSkillPoint.m_kSkillItem == null)
            { continue; }

            kSkillPool.RecycleSkillItem(kShopSkillPoint.m_kSkillItem.m_iConfigID, 1);
            kShopSkillPoint.ClearSkillItem();
        }

        FightPoolSkillObject kPoolObject;
        int id = 0;
        if(m_kShopCardList != null && m_kShopCardList.Count > 0) 
        {
            int fIndex = -1;
            for(int i = 0; i < m_kShopCardList.Count; i++) 
            {
                if(m_kShopCardList[i] == iRound) 
                {
                    fIndex = i + 1;
                    break;
                }
            }
            if(fIndex >= 0) 
            {
                for(int i = fIndex; i < m_kShopCardList.Count; i++) 
                {
                    if(id >= FightConfig.SHOP_SKILL_COUNT) 
                    {
                        // Returning here, and at the same check after the loop, means a fully
                        // scripted shop gets no random cards.
                        return true;
                    }
                    if(m_kShopCardList[i] < 100) 
                    {
                        break;
                    }
                    
                    kSkillPool.ForceFetchSkillItem(m_kShopCardList[i], out kPoolObject);
                    kShopSkillPoint = m_kShopSkillPointList[id];
                    kShopSkillPoint.GenerateSkillItem(kPoolObject.m_iLogicID, kPoolObject.m_iConfigID);
                    id++;
                }
            }
            
        }
        if (id >= FightConfig.SHOP_SKILL_COUNT)
        { return true; }
        for (int i = id; i < m_kShopSkillPointList.Count; i++)
        {
            
            // Every slot the script did not cover is drawn at random from the pool by m_iLevel;
            // unlike the guide opponent, this refresh sends no UpdateShop event.
            kSkillPool.FetchSkillItem(m_iLevel, kRandom, out kPoolObject);
            kShopSkillPoint = m_kShopSkillPointList[i];
            kShopSkillPoint.GenerateSkillItem(kPoolObject.m_iLogicID, kPoolObject.m_iConfigID);
        }
        return true;
    }

    public override void AgainstLose(int iCostHP, FightRoleItem kRoleItem, int iRound)
    {
        base.AgainstLose(iCostHP, kRoleItem, iRound);
        if (m_kGiveGiftSkillList != null && m_kGiveGiftSkillList.Count > 0)
        {
            // After the base loss handling, each configured gift ID is appended to kRoleItem's
            // shop gift list, keeping duplicates and leaving this NPC's list unchanged.
            int iCycleLength = m_kGiveGiftSkillList.Count;
            for (int i = 0; i < iCycleLength; i++)
            {
                kRoleItem.m_kShopGiftSkillList.Add(m_kGiveGiftSkillList[i]);
            }
        }
    }
}
