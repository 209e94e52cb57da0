/*
 * Builds a scripted opponent whose coins and per-round gains come from the fight NPC config entry
 * chosen by iTargetNPC. When its shop refreshes, it returns the current offers to the skill pool.
 * It then fills slots from the config's card list for the given round, leaves the remaining slots
 * empty, and broadcasts UpdateShop with this role's logic ID.
 */
using Common;
using Protocol;
using System.Collections.Generic;

public class FightGuideRoleItem : FightRoleItem
{
    private List<int> m_kShopCardList = null;

    public FightGuideRoleItem(ST_FIGHT_ROLE_INFO kInfo, int iRank, int iTargetNPC) : base(kInfo, iRank)
    {
        // Set before the config lookup, so a missing entry still leaves a loaded role with base
        // values and a null card list, whose refreshes empty the shop.
        this.m_bIsLoaded = true;
        Config_FightNPC_Object kFightNPCInfo = Config_FightNPC.Instance.Get(iTargetNPC);
        if (kFightNPCInfo == null) 
        {
            LoggerLib.Error(string.Format("配置缺失 Config_FightNPC_Object{0}", iTargetNPC));
            return;
        }
        m_iCharID = kInfo.BaseInfo.CharacterID;
        m_iCharHeadIconID = kInfo.BaseInfo.CharacterHeadIconID;
        m_iCharFrameID = kInfo.BaseInfo.CharacterFrameID;
        this.m_iCoin = kFightNPCInfo.iStarCoin;
        this.m_iRoundAddExp = kFightNPCInfo.iRoundAddExp;
        this.m_iRoundAddCoin = kFightNPCInfo.iRoundAddCoin;
        this.m_iWinAddCoin = kFightNPCInfo.iWinAddCoin;
        this.m_kShopCardList = kFightNPCInfo.kShopCardList;
    }

    public override bool ExecuteUpdateShopList(FightSkillPool kSkillPool, System.Random kRandom, int iCost, int iRound)
    {
        // The cost is taken before any slot changes and is not checked against the balance here.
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
                
                // The list mixes round markers with card IDs: an entry equal to iRound starts a
                // run of card IDs of 100 or more. For [1, 1001, 1002, 2, 1003] and iRound 1,
                // fIndex is 1, so 1001 and 1002 fill slots 0 and 1, and the 2 stops the scan.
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
                        break;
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
        
        // Slots after the scripted cards are cleared, not randomly filled, so a round absent from
        // the list leaves the whole shop empty.
        for (int i = id; i < m_kShopSkillPointList.Count; i++)
        {
            kShopSkillPoint = m_kShopSkillPointList[i];
            kShopSkillPoint.ClearSkillItem();
        }

        EventLib.Broadcast(FightEvent.UpdateShop, m_iLogicID);
        return true;
    }

}
