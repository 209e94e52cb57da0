/*
 * A skill slot fixed by position and grid index that holds at most one skill item.
 * GenerateSkillItem replaces the item, ClearSkillItem sets it to null, and Clone copies the slot
 * along with its item.
 */
using System;
using Protocol;

/// <summary>
/// 技能位置
/// </summary>
[Serializable]
public class FightRoleSkillPoint
{
    #region 成员变量
    public readonly int m_kSkillGridPos;
    public readonly FIGHT_SKILL_POS m_kSkillPos;
    public FightRoleSkillItem m_kSkillItem;
    #endregion

    #region 标准接口
    public FightRoleSkillPoint(FIGHT_SKILL_POS kSkillPos, int kSkillGridPos)
    {
        m_kSkillPos = kSkillPos;
        m_kSkillGridPos = kSkillGridPos;
    }

    public void GenerateSkillItem(long iLogicID, int iConfigID, ST_ROLE_SKILL_ITEM kRoleSkillPropItem)
    {
        m_kSkillItem = new FightRoleSkillItem(iLogicID, iConfigID, kRoleSkillPropItem);
    }

    public void ClearSkillItem()
    {
        m_kSkillItem = null;
    }

    public FightRoleSkillPoint Clone()
    {
        FightRoleSkillPoint rkNewSkillPoint = new FightRoleSkillPoint(m_kSkillPos, m_kSkillGridPos);
        if (m_kSkillItem != null)
        {
            rkNewSkillPoint.m_kSkillItem = m_kSkillItem.Clone();
            // The copied item's logic ID is negated, so a clone of ID 12 gets -12 and the two
            // items' IDs differ; an ID of 0 stays 0.
            rkNewSkillPoint.m_kSkillItem.m_iLogicID = -rkNewSkillPoint.m_kSkillItem.m_iLogicID;
        }
        return rkNewSkillPoint;
    }
    #endregion
}
