/*
 * Wraps one skill for display: a config ID with a star level and optional role skill data. Most
 * properties read straight from the skill config; sect and way names come from their own tables
 * and fall back to an empty string with an error logged when missing.
 */
using Common;
using UnityEngine;
using UnityEngine.UI;

public class FightShopSkillItem
{
    public long m_iLogicID = 0;

    public int m_iConfigID = 0;
    //客户端使用属性

    public int m_iStarLevel = 0;
    public Config_Skill_Object m_kSkillObject;
    public Protocol.ST_ROLE_SKILL_ITEM m_kRoleSkillPropItem;

    public FightShopSkillItem(long iLogicID, int iConfigID, Protocol.ST_ROLE_SKILL_ITEM kRoleSkillPropItem)
    {
        m_iLogicID = iLogicID;
        m_iConfigID = iConfigID;
        // New items always start at star level 1.
        m_iStarLevel = 1;
        m_kRoleSkillPropItem = kRoleSkillPropItem;
        m_kSkillObject = Config_Skill.Instance.Get(iConfigID);
        // A missing config is only logged; the config-backed properties below then dereference a
        // null object.
        if (m_kSkillObject == null)
            LoggerLib.Error(string.Format("配置缺失 Config_MartialArts：{0}", iConfigID), 26,
                "D:\\HeroPost\\Client\\Assets\\Script\\Hotfix\\Fight\\FightSkill\\FightShopSkillItem.cs", ".ctor");
    }

    public string SkillModel => m_kSkillObject.kModel;

    public string SkillSmallModel => m_kSkillObject.kSmallModel;

    public int SkillPrice => m_kSkillObject.iCost;

    /// <summary>
    /// Sell price per star level: star 1 reads iSell[0], star 2 iSell[1], so the star level must
    /// stay within the array.
    /// </summary>
    public int SkillSell => m_kSkillObject.iSell[m_iStarLevel - 1];

    public string SkillName => m_kSkillObject.kName;

    public int SkillSect => m_kSkillObject.iSect;

    public string SkillSectName
    {
        get
        {
            var kSectObject = Config_Sects.Instance.Get(SkillSect);
            if (kSectObject == null)
            {
                LoggerLib.Error("配置错误 Config_Sects: " + SkillSect, 86,
                    "D:\\HeroPost\\Client\\Assets\\Script\\Hotfix\\Fight\\FightSkill\\FightShopSkillItem.cs",
                    "SkillSectName");
                return "";
            }

            return kSectObject.kName;
        }
    }

    public int SkillWay => m_kSkillObject.iWay;

    public string SkillWayName
    {
        get
        {
            var kWayObject = Config_Ways.Instance.Get(SkillWay);
            if (kWayObject == null)
            {
                LoggerLib.Error("配置错误 Config_Ways: " + SkillWay, 108,
                    "D:\\HeroPost\\Client\\Assets\\Script\\Hotfix\\Fight\\FightSkill\\FightShopSkillItem.cs",
                    "SkillWayName");
                return "";
            }

            return kWayObject.kName;
        }
    }

    public int SkillQuality => m_kSkillObject.iQuality;

    public int SkillLevel
    {
        get
        {
            // Without role skill data both level and stage read as 0.
            if (null != m_kRoleSkillPropItem) return m_kRoleSkillPropItem.Level;

            return 0;
        }
    }
    public int SkillStage
    {
        get
        {
            if (null != m_kRoleSkillPropItem) return m_kRoleSkillPropItem.Stage;

            return 0;
        }
    }
}
