/*
 * Holds one entry's fight statistics and text logs, keyed by the owning role's logic ID and a
 * skill or fate logic ID. FightRecordFateItem fills these shared fields from a Config_Fates entry.
 * AddTitleDescription opens a round's section in every log list.
 */
using System.Collections.Generic;
using Common;

public class FightRecordBaseItem
{
    //角色的逻辑ID
    public long m_iRoleLogicID;

    //技能的逻辑ID   
    public long m_iLogicId;

    //技能ID
    public int m_iConfigId;

    //角色的名称
    public string m_kFullName;

    public FIGHT_SKILL_POS m_kSkillPos;

    public int m_iMaxHP;                //最大血量
    public int m_iRemainHP;             //剩余血量   
    public int m_iTotalDamage;          //总计伤害   
    public int m_iTotalBear;            //承受伤害
    public int m_iTotalRecover;         //治愈总计点数
    public int m_iTotalEffect;

    public int m_iEnemyAttackActionDamage;

    public int m_iEnemyAttackActionDanTianDamage;
    public int m_iSelfAttackActionDamage;
    public int m_iSelfAttackActionDanTianDamage;
    /// <summary>
    /// Starts at int.MaxValue, not 0, so an entry whose speed is never assigned keeps the maximum
    /// value.
    /// </summary>
    public int m_iSpeed = int.MaxValue;

    public int m_iEnemyEffectRecover;

    public int m_iEnemyEffectDanTianRecover;

    public int m_iSelfEffectRecover;
    public int m_iSelfEffectDanTianRecover;

    /// <summary>
    /// These five lists are parallel text logs, and AddTitleDescription appends the same round
    /// header to each of them.
    /// </summary>
    public List<string> m_kDamage_RecordList = new List<string>();
    public List<string> m_kBear_RecordList = new List<string>();
    public List<string> m_kRecover_RecordList = new List<string>();
    public List<string> m_kEffect_RecordList = new List<string>();
    public List<string> m_kTotal_RecordList = new List<string>();

    public void AddTitleDescription(int iTick)
    {
        // iTick goes through UILib.NumberToChinese to build the header 第…回合：. For example, tick 3
        // yields one header string, and that string is added to all five lists.
        m_kTotal_RecordList.Add("第" + UILib.NumberToChinese(iTick) + "回合：");
        m_kDamage_RecordList.Add("第" + UILib.NumberToChinese(iTick) + "回合：");
        m_kBear_RecordList.Add("第" + UILib.NumberToChinese(iTick) + "回合：");
        m_kRecover_RecordList.Add("第" + UILib.NumberToChinese(iTick) + "回合：");
        m_kEffect_RecordList.Add("第" + UILib.NumberToChinese(iTick) + "回合：");

    }
}
//命格
public class FightRecordFateItem : FightRecordBaseItem
{
    public int m_iFateLevel;
    public Config_Fates_Object m_kObject;

    /// <summary>
    /// m_iRoleLogicID and m_iConfigId are set before the config lookup. When Config_Fates has no
    /// entry, the error is logged and the item keeps those two values, while the name, level,
    /// object, logic ID and skill position stay at their defaults.
    /// </summary>
    public FightRecordFateItem(FightRoleItem kFightRoleItem, long iLogicID, int iFateConfigID)
    {
        m_iRoleLogicID = kFightRoleItem.m_iLogicID;
        m_iConfigId = iFateConfigID;
        Config_Fates_Object obj = Config_Fates.Instance.Get(iFateConfigID);
        if (obj == null)
        {
            LoggerLib.Error($"配置缺失 Config_Fates:{iFateConfigID}");
            return;
        }
        // Fate entries are recorded with no skill position.
        m_kSkillPos = FIGHT_SKILL_POS.None;
        m_iLogicId = iLogicID;
        m_kObject = obj;
        m_kFullName = obj.kName;
        // The displayed name is the config name wrapped in a rich-text color tag.
        m_kFullName = "<color=#FFFFFF>" + obj.kName + "</color>";
        m_iFateLevel = obj.iLevel;
    }
}
