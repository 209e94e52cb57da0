/*
 * Makes a role that copies another role's board when its action state runs, finding that role by
 * m_iTargetRoleID in the dictionary passed in.
 */
using Protocol;
using System.Collections.Generic;

public class FightMirrorRoleItem : FightRoleItem
{
    public long m_iTargetRoleID;

    public FightMirrorRoleItem(ST_FIGHT_ROLE_INFO kInfo, int iRank, long iTargetRoleID) : base(kInfo, iRank)
    {
        this.m_iTargetRoleID = iTargetRoleID;
    }

    public override void ExecuteActionState(Dictionary<long, FightRoleItem> kRoleItemDict)
    {
        if (m_iTargetRoleID <= 0)
        { return; }
        FightRoleItem kTargetRoleItem = kRoleItemDict[m_iTargetRoleID];
        if (kTargetRoleItem == null)
        { return; }
        // A new list of cloned skill points replaces this role's own, while the two fate
        // dictionaries are assigned by reference and so are the very objects the target holds.
        m_kRoleSkillPointList = new List<FightRoleSkillPoint>();
        foreach (FightRoleSkillPoint kSrcPoint in kTargetRoleItem.m_kRoleSkillPointList)
        {
            m_kRoleSkillPointList.Add(kSrcPoint.Clone());
        }
        this.m_iCurrentLineUpCount = kTargetRoleItem.m_iCurrentLineUpCount;
        this.m_iMaxLineUpCount = kTargetRoleItem.m_iMaxLineUpCount;
        this.m_iCoin = kTargetRoleItem.m_iCoin;
        this.m_kSectFateTakeEffectDict = kTargetRoleItem.m_kSectFateTakeEffectDict;
        this.m_kWayFateTakeEffectDict = kTargetRoleItem.m_kWayFateTakeEffectDict;
    }
}
