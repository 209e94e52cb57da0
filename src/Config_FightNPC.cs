// Data auto build by config. Do not editor it.
public class Config_FightNPC
{
    static Config_FightNPC m_kInstance;

    public static Config_FightNPC Instance
    {
        get
        {
            return m_kInstance ?? (m_kInstance = new Config_FightNPC());
        }
    }

    public readonly System.Collections.Generic.Dictionary<int, Config_FightNPC_Object> m_kAllObject =
        new System.Collections.Generic.Dictionary<int, Config_FightNPC_Object>();

    public Config_FightNPC()
    {
        m_kAllObject.Add(100001, new Config_FightNPC_Object(new object[] { 100001, "教程玩家", 100004, 1, 10, 20, 15, 30, null, new System.Collections.Generic.List<int>
        {
            1, 1004, 2, 1001, 2005, 3, 1004, 1004, 1004, 1004, 4, 4002, 2002, 4001, 5004, 2005
        }, null }));
        m_kAllObject.Add(100002, new Config_FightNPC_Object(new object[] { 100002, "教程对手1", 100008, 2, 10, 10, 10, 2, null, new System.Collections.Generic.List<int>
        {
            1, 6001
        }, null }));
        m_kAllObject.Add(100003, new Config_FightNPC_Object(new object[] { 100003, "教程对手2", 100010, 2, 10, 10, 10, 2, null, new System.Collections.Generic.List<int>
        {
            1, 1001, 1001
        }, null }));
        m_kAllObject.Add(100004, new Config_FightNPC_Object(new object[] { 100004, "教程对手3", 100004, 2, 10, 10, 10, 2, null, new System.Collections.Generic.List<int>
        {
            1, 1001, 1001
        }, null }));
        m_kAllObject.Add(10001, new Config_FightNPC_Object(new object[] { 10001, "简单电脑1", 100004, 2, 7, 5, 2, 4, null, new System.Collections.Generic.List<int>
        {
            1, 1001, 1001
        }, null }));
        m_kAllObject.Add(10002, new Config_FightNPC_Object(new object[] { 10002, "简单电脑2", 100008, 2, 7, 5, 2, 4, null, null, null }));
        m_kAllObject.Add(10003, new Config_FightNPC_Object(new object[] { 10003, "简单电脑3", 100010, 2, 7, 5, 2, 4, null, null, null }));
        m_kAllObject.Add(20001, new Config_FightNPC_Object(new object[] { 20001, "一般电脑1", 100004, 2, 7, 5, 2, 4, new System.Collections.Generic.List<int>
        {
            1001, 1002, 1003, 1004, 1005, 1006, 5001, 4006, 5005
        }, new System.Collections.Generic.List<int>
        {
            1, 1001, 1001
        }, null }));
        m_kAllObject.Add(20002, new Config_FightNPC_Object(new object[] { 20002, "一般电脑2", 100005, 2, 7, 5, 2, 4, new System.Collections.Generic.List<int>
        {
            1001, 1002, 1003, 1004, 1005, 1006, 5001, 4006, 5005
        }, new System.Collections.Generic.List<int>
        {
            1, 1001, 1001
        }, null }));
        m_kAllObject.Add(20003, new Config_FightNPC_Object(new object[] { 20003, "一般电脑3", 100006, 2, 7, 5, 2, 4, new System.Collections.Generic.List<int>
        {
            1001, 1002, 1003, 1004, 1005, 1006, 5001, 4006, 5005
        }, new System.Collections.Generic.List<int>
        {
            1, 1001, 1001
        }, null }));
        m_kAllObject.Add(20004, new Config_FightNPC_Object(new object[] { 20004, "一般电脑4", 100007, 2, 7, 5, 2, 4, new System.Collections.Generic.List<int>
        {
            3001, 3002, 3003, 3004, 3005, 3006, 2006, 5003
        }, new System.Collections.Generic.List<int>
        {
            1, 3001, 3001
        }, null }));
        m_kAllObject.Add(20005, new Config_FightNPC_Object(new object[] { 20005, "一般电脑5", 100008, 2, 7, 5, 2, 4, null, null, null }));
        m_kAllObject.Add(20006, new Config_FightNPC_Object(new object[] { 20006, "一般电脑6", 100009, 2, 7, 5, 2, 4, null, null, null }));
        m_kAllObject.Add(20007, new Config_FightNPC_Object(new object[] { 20007, "一般电脑7", 100010, 2, 7, 5, 2, 4, null, null, null }));
        m_kAllObject.Add(30001, new Config_FightNPC_Object(new object[] { 30001, "困难电脑1", 100004, 2, 7, 5, 2, 4, new System.Collections.Generic.List<int>
        {
            1001, 1002, 1003, 1004, 1005, 1006, 5001, 4006, 5005
        }, new System.Collections.Generic.List<int>
        {
            1, 1001, 1001
        }, null }));
        m_kAllObject.Add(30002, new Config_FightNPC_Object(new object[] { 30002, "困难电脑2", 100005, 2, 7, 5, 2, 4, new System.Collections.Generic.List<int>
        {
            1001, 1002, 1003, 1004, 1005, 1006, 4004, 4005, 4006
        }, new System.Collections.Generic.List<int>
        {
            1, 1001, 1001
        }, null }));
        m_kAllObject.Add(30003, new Config_FightNPC_Object(new object[] { 30003, "困难电脑3", 100006, 2, 7, 5, 2, 4, new System.Collections.Generic.List<int>
        {
            3001, 3002, 3003, 3004, 3005, 3006, 2006, 5003
        }, new System.Collections.Generic.List<int>
        {
            1, 3001, 3001
        }, null }));
        m_kAllObject.Add(30004, new Config_FightNPC_Object(new object[] { 30004, "困难电脑4", 100007, 2, 7, 5, 2, 4, new System.Collections.Generic.List<int>
        {
            2006, 2001, 2003, 2002, 2004, 2005, 5004, 3004
        }, new System.Collections.Generic.List<int>
        {
            1, 2005, 2005, 3, 2005, 2005, 2005, 2003, 2003, 8, 2004, 2004, 2004, 2002, 2002, 15, 2001, 2001, 2001, 2004, 2004
        }, null }));
        m_kAllObject.Add(30005, new Config_FightNPC_Object(new object[] { 30005, "困难电脑5", 100008, 2, 7, 5, 2, 4, new System.Collections.Generic.List<int>
        {
            3001, 3002, 3003, 3004, 3005, 3006, 4004, 5002, 4001
        }, new System.Collections.Generic.List<int>
        {
            1, 3001, 3001
        }, null }));
        m_kAllObject.Add(30006, new Config_FightNPC_Object(new object[] { 30006, "困难电脑6", 100009, 2, 7, 5, 2, 4, null, null, null }));
        m_kAllObject.Add(30007, new Config_FightNPC_Object(new object[] { 30007, "困难电脑7", 100010, 2, 7, 5, 2, 4, null, null, null }));
        m_kAllObject.Add(40001, new Config_FightNPC_Object(new object[] { 40001, "极难电脑1", 100004, 2, 7, 5, 2, 4, new System.Collections.Generic.List<int>
        {
            3001, 3002, 3003, 3004, 3005, 3006, 4004, 5002, 4001
        }, new System.Collections.Generic.List<int>
        {
            1, 3001, 3001, 3, 3002, 3002, 3002, 3003, 3003, 5, 3004, 3004, 3004, 3003, 3003
        }, null }));
        m_kAllObject.Add(40002, new Config_FightNPC_Object(new object[] { 40002, "极难电脑2", 100005, 2, 7, 5, 2, 4, new System.Collections.Generic.List<int>
        {
            1001, 1002, 1003, 1004, 1005, 1006, 4004, 4005, 4006
        }, new System.Collections.Generic.List<int>
        {
            1, 1001, 1001, 3, 1002, 1002, 1002, 1001, 1001, 5, 1003, 1003, 1003, 1001, 1001
        }, null }));
        m_kAllObject.Add(40003, new Config_FightNPC_Object(new object[] { 40003, "极难电脑3", 100006, 2, 7, 5, 2, 4, new System.Collections.Generic.List<int>
        {
            2006, 2001, 2003, 2002, 2004, 2005, 5004, 3004
        }, new System.Collections.Generic.List<int>
        {
            1, 2005, 2005, 3, 2005, 2005, 2005, 2003, 2003, 5, 2002, 2002, 2002, 2003, 2003
        }, null }));
        m_kAllObject.Add(40004, new Config_FightNPC_Object(new object[] { 40004, "极难电脑4", 100007, 2, 7, 5, 2, 4, new System.Collections.Generic.List<int>
        {
            4001, 4002, 4003, 4004, 4005, 4006, 1005, 3005, 3004
        }, new System.Collections.Generic.List<int>
        {
            1, 4001, 4001, 3, 4002, 4002, 4002, 4003, 4003, 5, 4005, 4005, 4005, 4003, 4003
        }, null }));
        m_kAllObject.Add(40005, new Config_FightNPC_Object(new object[] { 40005, "极难电脑5", 100008, 2, 7, 5, 2, 4, new System.Collections.Generic.List<int>
        {
            5001, 5002, 5003, 5004, 5005, 5006, 2001, 2002, 2006
        }, new System.Collections.Generic.List<int>
        {
            1, 5001, 5001, 3, 5002, 5002, 5002, 5003, 5003, 5, 5004, 5004, 5004, 5002, 5002
        }, null }));
        m_kAllObject.Add(40006, new Config_FightNPC_Object(new object[] { 40006, "极难电脑6", 100009, 2, 7, 5, 2, 4, new System.Collections.Generic.List<int>
        {
            1003, 4004, 3004, 3003, 3001, 3005, 5002, 5004, 4005
        }, new System.Collections.Generic.List<int>
        {
            1, 3001, 3001, 3, 3001, 3001, 3001, 4004, 4004, 5, 3005, 3005, 3005, 4004, 4004
        }, null }));
        m_kAllObject.Add(40007, new Config_FightNPC_Object(new object[] { 40007, "极难电脑7", 100010, 2, 7, 5, 2, 4, new System.Collections.Generic.List<int>
        {
            2001, 2003, 2002, 2004, 1004, 1002, 3004, 4005, 4002
        }, new System.Collections.Generic.List<int>
        {
            1, 2005, 1004, 5, 1004, 1004, 1004, 2005, 2005, 7, 2002, 2002, 2002, 2003, 2003, 9, 2003, 2003, 2004, 2004, 2004
        }, null }));
        m_kAllObject.Add(40008, new Config_FightNPC_Object(new object[] { 40008, "极难电脑8", 100010, 2, 7, 5, 2, 4, new System.Collections.Generic.List<int>
        {
            5001, 5005, 5004, 1002, 5003, 5002, 1001, 1005, 1001
        }, new System.Collections.Generic.List<int>
        {
            1, 5001, 5001, 5001, 3, 5001, 5001, 5001, 5, 5001, 5001, 5001, 5002, 5002, 7, 5001, 1002, 1002, 5002, 5002, 9, 5004, 5004,
            5003, 5003, 5003, 11, 5004, 5004, 5003, 5003, 5003
        }, null }));
        m_kAllObject.Add(40009, new Config_FightNPC_Object(new object[] { 40009, "极难电脑9", 100008, 2, 7, 5, 2, 4, new System.Collections.Generic.List<int>
        {
            5001, 1001, 1002, 1004, 1006, 4001, 5003, 5006, 4003
        }, new System.Collections.Generic.List<int>
        {
            1, 5001, 5001, 1001, 3, 5001, 5001, 5001, 5, 5001, 5001, 1001, 1002, 1002, 7, 4001, 4001, 1002, 1002, 1002, 9, 5003, 5003,
            4003, 4003, 4003, 11, 5003, 5003, 4003, 4003, 4003
        }, null }));
        m_kAllObject.Add(40010, new Config_FightNPC_Object(new object[] { 40010, "极难电脑10", 100008, 2, 7, 5, 2, 4, new System.Collections.Generic.List<int>
        {
            5001, 2004, 1002, 3005, 3002, 2003, 5002, 1001, 5006
        }, new System.Collections.Generic.List<int>
        {
            1, 5001, 5001, 1001, 3, 5001, 5001, 5001, 5, 5001, 5001, 1001, 1002, 1002, 7, 2003, 2003, 2003, 5002, 5002, 9, 2003, 2003,
            2003, 3002, 3002, 11, 5006, 2004, 2004, 2004, 3005
        }, null }));
        m_kAllObject.Add(40011, new Config_FightNPC_Object(new object[] { 40011, "日天君", 100004, 2, 8, 5, 2, 4, new System.Collections.Generic.List<int>
        {
            1005, 5004, 4005, 1002, 1002, 3005, 2005, 5002, 3001
        }, new System.Collections.Generic.List<int>
        {
            1, 3001, 3001, 2005, 3, 3001, 3001, 5002, 5002, 5, 5002, 5002, 5002, 2005, 2005, 7, 5002, 5002, 5002, 1002, 1002, 9,
            5004, 5004, 5004, 3001, 2005, 11, 5004, 4004, 4005, 3005, 3005
        }, null }));
        m_kAllObject.Add(40012, new Config_FightNPC_Object(new object[] { 40012, "极难少林", 100005, 2, 8, 5, 2, 4, new System.Collections.Generic.List<int>
        {
            3001, 3002, 3003, 3004, 3005, 3006, 6001, 6002
        }, new System.Collections.Generic.List<int>
        {
            1, 3001, 3001, 6001, 3, 3001, 3001, 6001, 6002, 5, 6002, 6001, 3001, 6001, 6002, 7, 6002, 6002, 3002, 3002, 3003, 9, 3004,
            3004, 3004, 3004, 3004, 11, 3004, 3003, 3004, 3002, 3002, 13, 3001, 3002, 6002, 3005, 3006
        }, null }));
        m_kAllObject.Add(40013, new Config_FightNPC_Object(new object[] { 40013, "极难电脑11", 100006, 2, 8, 5, 2, 4, new System.Collections.Generic.List<int>
        {
            3001, 4001, 4002, 1004, 2005, 3004, 1005, 2004, 2001
        }, new System.Collections.Generic.List<int>
        {
            1, 3001, 4001, 3001, 2, 3001, 4001, 4002, 3, 1004, 1004, 2005, 4001, 4, 3001, 3001, 3001, 4001, 4001, 6, 1005, 2004, 3004,
            8, 2005, 3004, 2004, 13, 2001, 2004, 2001
        }, null }));
        m_kAllObject.Add(40014, new Config_FightNPC_Object(new object[] { 40014, "极难电脑12", 100007, 2, 8, 5, 2, 4, new System.Collections.Generic.List<int>
        {
            3001, 5002, 2006, 3002, 2005, 5003, 3004, 3006, 2004
        }, new System.Collections.Generic.List<int>
        {
            1, 3001, 3001, 5002, 2, 3001, 5002, 5002, 3, 3001, 5002, 5002, 2006, 4, 3001, 5002, 2006, 3002, 5, 2005, 2005, 2005, 6, 5003,
            5003, 3004, 3004, 8, 5003, 3004, 5003, 3004, 9, 3006, 3006, 2004, 2004, 11, 3006, 2004, 3006, 13, 3006, 2004, 3006, 3004
        }, null }));
        m_kAllObject.Add(40015, new Config_FightNPC_Object(new object[] { 40015, "极难电脑13", 100008, 2, 9, 5, 2, 4, new System.Collections.Generic.List<int>
        {
            3002, 2005, 2006, 3005, 2002, 2003, 6002, 2004, 2001
        }, new System.Collections.Generic.List<int>
        {
            1, 2005, 2, 3002, 2006, 4, 3005, 3005, 2005, 3002, 5, 2006, 3005, 3002, 2003, 6, 6002, 6002, 2003, 2003, 7, 2003, 2003,
            3002, 2005, 8, 2002, 2002, 3005, 2003, 9, 2001, 2004, 6002, 12, 2001, 2001, 2004, 6002, 2003
        }, null }));
    }

    public Config_FightNPC_Object Get(int kID)
    {
        Config_FightNPC_Object kTemp = null;
        if (!m_kAllObject.TryGetValue(kID, out kTemp))
        {
            return null;
        }
        return kTemp;
    }
}
