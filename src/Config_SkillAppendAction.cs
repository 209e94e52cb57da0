/*
 * Holds a fixed table of skill append-action rows that is built in code and looked up by integer
 * key. Each row object fills its seven int fields in order from a params array. The table class
 * builds all twelve rows at once on the first read of Instance. Each dictionary key is the same
 * value passed as that row's first argument. Get returns the stored row, or null for a key not in
 * the table.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class Config_SkillAppendAction_Object
{
    public int iID = 0; //技能ID
    public int iActionID = 0; //挂接ActionID
    public int iDuringTick = 0; //持续时间 单位：s
    public int iInvalidTime = 0; //失效时间 单位：s
    public int iTargetType = 0; //目标类型
    public int iTargetMaxCount = 0; //目标数量上限
    public int iTargetCamp = 0; //敌我阵营

    public Config_SkillAppendAction_Object() { }
    /// <summary>
    /// Arguments are unboxed by position, from index 0 into iID through index 6 into iTargetCamp,
    /// so the argument order must match the field order. A boxed value of another type, such as a
    /// long, throws InvalidCastException. A list shorter than seven throws
    /// IndexOutOfRangeException.
    /// </summary>
    public Config_SkillAppendAction_Object(params object[] kList)
    {
		try
		{
			iID = (int)kList[0];
			iActionID = (int)kList[1];
			iDuringTick = (int)kList[2];
			iInvalidTime = (int)kList[3];
			iTargetType = (int)kList[4];
			iTargetMaxCount = (int)kList[5];
			iTargetCamp = (int)kList[6];
		}
		catch (Exception ex)
		{
			// The exception is logged and not rethrown. Fields assigned before the failure keep
			// their values, the rest stay 0, and the constructor still completes.
			Common.LoggerLib.Error("Logic Error:" + ex, 34, "D:\\HeroPost\\Client\\Assets\\Script\\Hotfix\\CSV\\Config_SkillAppendAction.cs", ".ctor");
		}
    }
}

//技能附加ActionCSV
public class Config_SkillAppendAction
{
    private static Config_SkillAppendAction m_kInstance;
    /// <summary>
    /// Builds the table on the first read, and later reads return that same instance.
    /// </summary>
    public static Config_SkillAppendAction Instance
    {
        get { return m_kInstance ?? (m_kInstance = new Config_SkillAppendAction()); }
    }

    /// <summary>
    /// Keyed by skill ID. Readonly only stops the field from being reassigned, so callers can still
    /// add or remove entries.
    /// </summary>
    public readonly Dictionary<int, Config_SkillAppendAction_Object> m_kAllObject = new Dictionary<int, Config_SkillAppendAction_Object>();

    public Config_SkillAppendAction()
    {
		// Each key repeats the row's first argument, so m_kAllObject[k].iID equals k.
		// Dictionary.Add throws on a duplicate key, so repeating a key here makes construction
		// fail.
		m_kAllObject.Add(20011, new Config_SkillAppendAction_Object(
            20011
            ,1020011
            ,3
            ,1
            ,7
            ,7
            ,1
        ));
		m_kAllObject.Add(20012, new Config_SkillAppendAction_Object(
            20012
            ,1020012
            ,3
            ,1
            ,7
            ,7
            ,1
        ));
		m_kAllObject.Add(20013, new Config_SkillAppendAction_Object(
            20013
            ,1020013
            ,3
            ,1
            ,7
            ,7
            ,1
        ));
		m_kAllObject.Add(40051, new Config_SkillAppendAction_Object(
            40051
            ,1040051
            ,2
            ,1
            ,7
            ,7
            ,2
        ));
		m_kAllObject.Add(40052, new Config_SkillAppendAction_Object(
            40052
            ,1040052
            ,2
            ,1
            ,7
            ,7
            ,2
        ));
		m_kAllObject.Add(40053, new Config_SkillAppendAction_Object(
            40053
            ,1040053
            ,2
            ,1
            ,7
            ,7
            ,2
        ));
		m_kAllObject.Add(40061, new Config_SkillAppendAction_Object(
            40061
            ,1040061
            ,1
            ,1
            ,7
            ,7
            ,1
        ));
		m_kAllObject.Add(40062, new Config_SkillAppendAction_Object(
            40062
            ,1040062
            ,1
            ,1
            ,7
            ,7
            ,1
        ));
		m_kAllObject.Add(40063, new Config_SkillAppendAction_Object(
            40063
            ,1040063
            ,1
            ,1
            ,7
            ,7
            ,1
        ));
		m_kAllObject.Add(50051, new Config_SkillAppendAction_Object(
            50051
            ,1050051
            ,1
            ,1
            ,7
            ,7
            ,2
        ));
		m_kAllObject.Add(50052, new Config_SkillAppendAction_Object(
            50052
            ,1050052
            ,1
            ,1
            ,7
            ,7
            ,2
        ));
		m_kAllObject.Add(50053, new Config_SkillAppendAction_Object(
            50053
            ,1050053
            ,1
            ,1
            ,7
            ,7
            ,2
        ));
    }

    /// <summary>
    /// TryGetValue avoids the KeyNotFoundException the indexer would throw. For example, Get(20011)
    /// returns the row whose iActionID is 1020011, while Get(20014) returns null, so callers must
    /// check for null.
    /// </summary>
    public Config_SkillAppendAction_Object Get(int kID)
    {
        Config_SkillAppendAction_Object kRetObject = null;
        if (!m_kAllObject.TryGetValue(kID, out kRetObject))
        {
            return null;
        }
        return kRetObject;
    }
}
