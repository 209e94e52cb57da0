/*
 * Defines battle field settings as rows of fourteen values and keeps them in a singleton table
 * keyed by ID. Each row is written as an object array, and the row constructor unpacks it by
 * position. So the order of values in the arrays must match the order of assignments there. The
 * table constructor adds nine rows, and Get looks one up, returning null when the ID is absent.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Common;

[Serializable]
public class Config_BattleFields_Object
{
    public int iID = 0;
    public int iType = 0;
    public int iRoleCount = 0;
    /// <summary>
    /// These list fields stay null when a row is made by the parameterless constructor. They also
    /// stay null when unpacking fails before reaching their position, so a reader can meet null
    /// here.
    /// </summary>
    public List<int> kCutDownList = null;
    public int iRoleHP = 0;
    public int iRoundAddExp = 0;
    public int iDefaultCoin = 0;
    public int iRoundAddCoin = 0;
    public int iWinAddCoin = 0;
    public int iLockRoleNPC = 0;
    public List<int> kFightNPCList = null;
    public List<int> kRankRewardList = null;
    public List<int> kSkillList = null;
    public List<int> kSkillPoolCountList = null;

    
    public Config_BattleFields_Object()
	{
    }

    /// <summary>
    /// Expects indexes 0 to 13, with ints at the scalar positions and List&lt;int&gt; at 3 and 10
    /// to 13. Extra values are ignored. The first bad cast or a too-short array throws, and the
    /// error is logged. Fields already set keep their values, and every field from that position on
    /// keeps its default.
    /// </summary>
    public Config_BattleFields_Object(params object[] kList)
    {
        try
        {
            iID = (int)kList[0];
            iType = (int)kList[1];
            iRoleCount = (int)kList[2];
            // The cast hands over the caller's list object itself, so the row and the array share
            // one list.
            kCutDownList = (List<int>)kList[3];
            iRoleHP = (int)kList[4];
            iRoundAddExp = (int)kList[5];
            iDefaultCoin = (int)kList[6];
            iRoundAddCoin = (int)kList[7];
            iWinAddCoin = (int)kList[8];
            iLockRoleNPC = (int)kList[9];
            kFightNPCList = (List<int>)kList[10];
            kRankRewardList = (List<int>)kList[11];
            kSkillList = (List<int>)kList[12];
            kSkillPoolCountList = (List<int>)kList[13];
        }
        catch (Exception e)
        {
            LoggerLib.Error("Logic Error:" + e);
        }
    }
}

public class Config_BattleFields
{
    private static Config_BattleFields m_kInstance;
    public static Config_BattleFields Instance
    {
        get
        {
            // The first access builds all nine rows. A duplicate key there would throw
            // ArgumentException out of this getter.
            return m_kInstance ?? (m_kInstance = new Config_BattleFields());
        }
    }

    public readonly Dictionary<int, Config_BattleFields_Object> m_kAllObject = new Dictionary<int, Config_BattleFields_Object>();

    
    public Config_BattleFields()
	{
        // Unpacks to iID 10001, iType 3, iRoleCount 2, kCutDownList {5000,3000,1000,1000} and
        // iRoleHP 20, through to kSkillPoolCountList {0,100,75,50,35,20}. It is the only row with
        // a nonzero iLockRoleNPC (100001). The Add key repeats the first value, and the two must
        // match for Get(10001) to return the row whose iID is 10001.
        m_kAllObject.Add(10001, new Config_BattleFields_Object(new object[]{10001,3,2,new List<int>(new int[]{5000,3000,1000,1000}),20,5,50,20,15,100001,new List<int>(new int[]{100002}),new List<int>(new int[]{100,100}),new List<int>(new int[]{1001,1002,1003,1004,1005,1006,2001,2002,2003,2004,2005,2006,3001,3002,3003,3004,3005,3006,4001,4002,4003,4004,4005,4006,5001,5002,5003,5004,5005,5006,6001,6002}),new List<int>(new int[]{0,100,75,50,35,20})}));
        // Each row builds its own list instances, so changing one row's kSkillList leaves the
        // other rows' equal-content lists unchanged.
        m_kAllObject.Add(1001, new Config_BattleFields_Object(new object[]{1001,1,4,new List<int>(new int[]{5000,30000,20000,1000}),60,5,20,5,5,0,new List<int>(new int[]{10001,10002,10003}),new List<int>(new int[]{101,102,103,104}),new List<int>(new int[]{1001,1002,1003,1004,1005,1006,2001,2002,2003,2004,2005,2006,3001,3002,3003,3004,3005,3006,4001,4002,4003,4004,4005,4006,5001,5002,5003,5004,5005,5006,6001,6002}),new List<int>(new int[]{0,100,75,50,35,20})}));
        m_kAllObject.Add(1002, new Config_BattleFields_Object(new object[]{1002,1,8,new List<int>(new int[]{5000,30000,20000,1000}),80,5,20,5,5,0,new List<int>(new int[]{20001,20002,20003,20004,20005,20006,20007}),new List<int>(new int[]{101,102,103,104,105,106,107,108}),new List<int>(new int[]{1001,1002,1003,1004,1005,1006,2001,2002,2003,2004,2005,2006,3001,3002,3003,3004,3005,3006,4001,4002,4003,4004,4005,4006,5001,5002,5003,5004,5005,5006,6001,6002}),new List<int>(new int[]{0,100,75,50,35,20})}));
        m_kAllObject.Add(1003, new Config_BattleFields_Object(new object[]{1003,1,8,new List<int>(new int[]{5000,30000,20000,1000}),80,5,20,5,5,0,new List<int>(new int[]{30001,30002,30003,30004,30005,30006,30007}),new List<int>(new int[]{101,102,103,104,105,106,107,108}),new List<int>(new int[]{1001,1002,1003,1004,1005,1006,2001,2002,2003,2004,2005,2006,3001,3002,3003,3004,3005,3006,4001,4002,4003,4004,4005,4006,5001,5002,5003,5004,5005,5006,6001,6002}),new List<int>(new int[]{0,100,75,50,35,20})}));
        m_kAllObject.Add(1004, new Config_BattleFields_Object(new object[]{1004,1,8,new List<int>(new int[]{5000,30000,20000,1000}),100,5,20,5,5,0,new List<int>(new int[]{40001,40002,40003,40004,40005,40006,40007}),new List<int>(new int[]{101,102,103,104,105,106,107,108}),new List<int>(new int[]{1001,1002,1003,1004,1005,1006,2001,2002,2003,2004,2005,2006,3001,3002,3003,3004,3005,3006,4001,4002,4003,4004,4005,4006,5001,5002,5003,5004,5005,5006,6001,6002}),new List<int>(new int[]{0,100,75,50,35,20})}));
        m_kAllObject.Add(2001, new Config_BattleFields_Object(new object[]{2001,2,3,new List<int>(new int[]{5000,30000,20000,1000}),60,5,20,5,5,0,new List<int>(new int[]{10001,10002,10003}),new List<int>(new int[]{101,102,103,104}),new List<int>(new int[]{1001,1002,1003,1004,1005,1006,2001,2002,2003,2004,2005,2006,3001,3002,3003,3004,3005,3006,4001,4002,4003,4004,4005,4006,5001,5002,5003,5004,5005,5006,6001,6002}),new List<int>(new int[]{0,100,75,50,35,20})}));
        m_kAllObject.Add(2002, new Config_BattleFields_Object(new object[]{2002,2,4,new List<int>(new int[]{5000,30000,20000,1000}),80,5,20,5,5,0,new List<int>(new int[]{20001,20002,20003,20004,20005,20006,20007}),new List<int>(new int[]{101,102,103,104,105,106,107,108}),new List<int>(new int[]{1001,1002,1003,1004,1005,1006,2001,2002,2003,2004,2005,2006,3001,3002,3003,3004,3005,3006,4001,4002,4003,4004,4005,4006,5001,5002,5003,5004,5005,5006,6001,6002}),new List<int>(new int[]{0,100,75,50,35,20})}));
        m_kAllObject.Add(3003, new Config_BattleFields_Object(new object[]{3003,2,7,new List<int>(new int[]{5000,30000,20000,1000}),80,5,20,5,5,0,new List<int>(new int[]{30001,30002,30003,30004,30005,30006,30007}),new List<int>(new int[]{101,102,103,104,105,106,107,108}),new List<int>(new int[]{1001,1002,1003,1004,1005,1006,2001,2002,2003,2004,2005,2006,3001,3002,3003,3004,3005,3006,4001,4002,4003,4004,4005,4006,5001,5002,5003,5004,5005,5006,6001,6002}),new List<int>(new int[]{0,100,75,50,35,20})}));
        // This row's values at positions 5 to 8 (2, 4, 10, 2) differ from every other row's. It
        // also carries a fifteen-entry kFightNPCList.
        m_kAllObject.Add(4004, new Config_BattleFields_Object(new object[]{4004,2,8,new List<int>(new int[]{5000,30000,20000,1000}),100,2,4,10,2,0,new List<int>(new int[]{40001,40002,40003,40004,40005,40006,40007,40008,40009,40010,40011,40012,40013,40014,40015}),new List<int>(new int[]{101,102,103,104,105,106,107,108}),new List<int>(new int[]{1001,1002,1003,1004,1005,1006,2001,2002,2003,2004,2005,2006,3001,3002,3003,3004,3005,3006,4001,4002,4003,4004,4005,4006,5001,5002,5003,5004,5005,5006,6001,6002}),new List<int>(new int[]{0,100,75,50,35,20})}));
    }

    /// <summary>
    /// An unknown ID such as 3001 returns null here instead of throwing.
    /// </summary>
    public Config_BattleFields_Object Get(int kID)
    {
	    Config_BattleFields_Object kObject = null;
        if (!m_kAllObject.TryGetValue(kID, out kObject))
        {
		     return null;
	    }

	    return kObject;
    }
}
