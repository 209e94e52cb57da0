/*
 * Holds a fixed table of skill level-up experience values, built once on first access of Instance
 * and read by ID through Get. Each row pairs an ID with iMaxExp, and Get returns null for an ID
 * outside the table rather than throwing.
 */
using System;

[Serializable]
public class Config_SkillLevelUp_Object
{
    public int iID = 0; //ID
    public int iMaxExp = 0; //升级经验

    public Config_SkillLevelUp_Object()
    {
    }

    /// <summary>
    /// Reads kList by position as a boxed ID, then a boxed iMaxExp. A non-int value or a list
    /// shorter than two throws inside the try, is logged, and leaves the remaining fields at 0.
    /// </summary>
    public Config_SkillLevelUp_Object(params object[] kList)
    {
        try
        {
            iID = (int) kList[0];

            iMaxExp = (int) kList[1];

        }
        catch (Exception ex)
        {
            Common.LoggerLib.Error("Logic Error:" + ex);
        }
    }
}

public class Config_SkillLevelUp
{
    private static Config_SkillLevelUp m_kInstance;

    public static Config_SkillLevelUp Instance
    {
        get { return m_kInstance ?? (m_kInstance = new Config_SkillLevelUp()); }
    }

    public readonly System.Collections.Generic.Dictionary<int, Config_SkillLevelUp_Object> m_kAllObject = new System.Collections.Generic.Dictionary<int, Config_SkillLevelUp_Object>();

    public Config_SkillLevelUp()
    {
        // Keys run 0 to 14 and match each row's iID, so Get(3).iMaxExp is 150 and Get(15) is null;
        // Add would throw on a repeated key.
        m_kAllObject.Add(0, new Config_SkillLevelUp_Object(0, 15));
        m_kAllObject.Add(1, new Config_SkillLevelUp_Object(1, 55));
        m_kAllObject.Add(2, new Config_SkillLevelUp_Object(2, 101));
        m_kAllObject.Add(3, new Config_SkillLevelUp_Object(3, 150));
        m_kAllObject.Add(4, new Config_SkillLevelUp_Object(4, 202));
        m_kAllObject.Add(5, new Config_SkillLevelUp_Object(5, 256));
        m_kAllObject.Add(6, new Config_SkillLevelUp_Object(6, 312));
        m_kAllObject.Add(7, new Config_SkillLevelUp_Object(7, 369));
        m_kAllObject.Add(8, new Config_SkillLevelUp_Object(8, 428));
        m_kAllObject.Add(9, new Config_SkillLevelUp_Object(9, 488));
        m_kAllObject.Add(10, new Config_SkillLevelUp_Object(10, 549));
        m_kAllObject.Add(11, new Config_SkillLevelUp_Object(11, 612));
        m_kAllObject.Add(12, new Config_SkillLevelUp_Object(12, 675));
        m_kAllObject.Add(13, new Config_SkillLevelUp_Object(13, 739));
        m_kAllObject.Add(14, new Config_SkillLevelUp_Object(14, 804));
    }


    /// <summary>
    /// 获取一条配置数据
    /// </summary>
    /// <param name="kID"></param>
    /// <returns></returns>
    public Config_SkillLevelUp_Object Get(int kID)
    {
        Config_SkillLevelUp_Object kObject = null;
        if (!m_kAllObject.TryGetValue(kID, out kObject))
            return null;

        return kObject;
    }
}
