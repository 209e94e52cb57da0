/*
 * A shop skill slot with no position that holds one item; GenerateSkillItem replaces it, with the
 * property item defaulting to null, and ClearSkillItem sets it to null.
 */
using Protocol;

/// <summary>
/// 店铺技能位置
/// </summary>
public class FightShopSkillPoint
{
    #region 成员变量
    public FightShopSkillItem m_kSkillItem;
    #endregion

    #region 标记接口
    public FightShopSkillPoint()
    {

    }

    public void GenerateSkillItem(int iLogicID, int iConfigID, ST_ROLE_SKILL_ITEM kRoleSkillPropItem = null)
    {
        m_kSkillItem = new FightShopSkillItem(iLogicID, iConfigID, kRoleSkillPropItem);
    }

    public void ClearSkillItem()
    {
        m_kSkillItem = null;
    }
    #endregion
}
