/*
 * Holds a fixed table of Config_Fates_Object rows keyed by integer id, built in code rather than
 * loaded from a file. The first read of Instance runs the constructor, which adds all forty rows
 * to m_kAllObject. Get then looks rows up by id and returns null for ids that are absent. Nothing
 * in this class clears or reloads the table, so its rows stay as the constructor left them.
 */
using System.Collections.Generic;

public class Config_Fates
{
    /// <summary>
    /// Backing field for Instance. It stays null until the first read of Instance creates the
    /// object.
    /// </summary>
    private static Config_Fates m_kInstance;
    /// <summary>
    /// Creates the shared instance on first access through the null-coalescing assignment, and
    /// later reads return that same object. The constructor is public, so calling new Config_Fates
    /// directly builds a separate table that Instance never returns.
    /// </summary>
    public static Config_Fates Instance => m_kInstance ?? (m_kInstance = new Config_Fates());

    /// <summary>
    /// Maps each id to its row. Being readonly stops the reference from being replaced, but the
    /// field is public, so callers can still add or remove entries.
    /// </summary>
    public readonly Dictionary<int, Config_Fates_Object> m_kAllObject = new Dictionary<int, Config_Fates_Object>();

    /// <summary>
    /// Adds every row in a fixed order. In each row the first array element repeats its dictionary
    /// key, so keep the two equal. Dictionary.Add throws ArgumentException on a repeated key, so a
    /// copied row left with an old id makes construction, and with it Instance, fail.
    /// </summary>
    public Config_Fates()
    {
        // In the 1000s rows the tens digit of the id matches the second element and the last digit
        // matches the fifth. For example, 1012 has second element 1 and fifth element 2. The third
        // element equals the second. Every row carries a four-int list, then a list of varying
        // length, and ends with null.
        m_kAllObject.Add(1011, new Config_Fates_Object(new object[]{1011,1,1,"青城1",1,0,"qingcheng",new List<int>{3,0,0,0},new List<int>{2100001,2100002},null}));
        m_kAllObject.Add(1012, new Config_Fates_Object(new object[]{1012,1,1,"青城2",2,0,"qingcheng",new List<int>{4,0,0,0},new List<int>{2100001,2100003},null}));
        m_kAllObject.Add(1013, new Config_Fates_Object(new object[]{1013,1,1,"青城3",3,0,"qingcheng",new List<int>{5,0,0,0},new List<int>{2100001,2100004},null}));
        m_kAllObject.Add(1021, new Config_Fates_Object(new object[]{1021,2,2,"逍遥1",1,0,"xiaoyao",new List<int>{0,0,0,3},new List<int>{2200001},null}));
        m_kAllObject.Add(1022, new Config_Fates_Object(new object[]{1022,2,2,"逍遥2",2,0,"xiaoyao",new List<int>{0,0,0,4},new List<int>{2200002},null}));
        m_kAllObject.Add(1023, new Config_Fates_Object(new object[]{1023,2,2,"逍遥3",3,0,"xiaoyao",new List<int>{0,0,0,5},new List<int>{2200003},null}));
        m_kAllObject.Add(1031, new Config_Fates_Object(new object[]{1031,3,3,"少林1",1,0,"shaolin",new List<int>{0,0,3,0},new List<int>{2300001,2300004},null}));
        m_kAllObject.Add(1032, new Config_Fates_Object(new object[]{1032,3,3,"少林2",2,0,"shaolin",new List<int>{0,0,4,0},new List<int>{2300002,2300005},null}));
        m_kAllObject.Add(1033, new Config_Fates_Object(new object[]{1033,3,3,"少林3",3,0,"shaolin",new List<int>{0,0,5,0},new List<int>{2300003,2300006},null}));
        m_kAllObject.Add(1041, new Config_Fates_Object(new object[]{1041,4,4,"丐帮1",1,0,"gaibang",new List<int>{0,1,0,0},new List<int>{2400001},null}));
        m_kAllObject.Add(1042, new Config_Fates_Object(new object[]{1042,4,4,"丐帮2",2,0,"gaibang",new List<int>{1,2,0,0},new List<int>{2400002,2400004},null}));
        m_kAllObject.Add(1043, new Config_Fates_Object(new object[]{1043,4,4,"丐帮3",3,0,"gaibang",new List<int>{2,3,0,0},new List<int>{2400003,2400004},null}));
        m_kAllObject.Add(1051, new Config_Fates_Object(new object[]{1051,5,5,"大理1",1,0,"dali",new List<int>{0,0,2,0},new List<int>{2500001,2500004},null}));
        m_kAllObject.Add(1052, new Config_Fates_Object(new object[]{1052,5,5,"大理2",2,0,"dali",new List<int>{0,0,3,1},new List<int>{2500002,2500005},null}));
        m_kAllObject.Add(1053, new Config_Fates_Object(new object[]{1053,5,5,"大理3",3,0,"dali",new List<int>{0,0,4,2},new List<int>{2500003,2500006},null}));
        m_kAllObject.Add(1061, new Config_Fates_Object(new object[]{1061,6,6,"散人1",1,0,"sanren",new List<int>{2,0,3,1},new List<int>{2600001,2600002,2600003},null}));
        // In the 2000s rows the third element is the second plus 100, so 2031 with second element
        // 3 has 103. The digit pattern of the 1000s rows holds here too.
        m_kAllObject.Add(2011, new Config_Fates_Object(new object[]{2011,1,101,"守1",1,0,"shou",new List<int>{0,1,0,0},new List<int>{3100001},null}));
        m_kAllObject.Add(2012, new Config_Fates_Object(new object[]{2012,1,101,"守2",2,0,"shou",new List<int>{0,2,0,0},new List<int>{3100002},null}));
        m_kAllObject.Add(2021, new Config_Fates_Object(new object[]{2021,2,102,"撩1",1,0,"liao",new List<int>{0,0,0,1},new List<int>{3200001},null}));
        m_kAllObject.Add(2022, new Config_Fates_Object(new object[]{2022,2,102,"撩2",2,0,"liao",new List<int>{0,0,0,2},new List<int>{3200002},null}));
        m_kAllObject.Add(2023, new Config_Fates_Object(new object[]{2023,2,102,"撩3",3,0,"liao",new List<int>{0,0,0,3},new List<int>{3200003},null}));
        m_kAllObject.Add(2031, new Config_Fates_Object(new object[]{2031,3,103,"荡1",1,0,"dang",new List<int>{0,0,0,2},new List<int>{3300001,3300002},null}));
        m_kAllObject.Add(2032, new Config_Fates_Object(new object[]{2032,3,103,"荡2",2,0,"dang",new List<int>{0,0,0,3},new List<int>{3300003,3300004},null}));
        m_kAllObject.Add(2033, new Config_Fates_Object(new object[]{2033,3,103,"荡3",3,0,"dang",new List<int>{0,0,0,4},new List<int>{3300005,3300006},null}));
        m_kAllObject.Add(2041, new Config_Fates_Object(new object[]{2041,4,104,"辅1",1,0,"fu",new List<int>{0,0,0,2},new List<int>{3400001,3400002},null}));
        m_kAllObject.Add(2042, new Config_Fates_Object(new object[]{2042,4,104,"辅2",2,0,"fu",new List<int>{0,0,0,3},new List<int>{3400003,3400004,3400007},null}));
        m_kAllObject.Add(2043, new Config_Fates_Object(new object[]{2043,4,104,"辅3",3,0,"fu",new List<int>{0,0,0,4},new List<int>{3400005,3400006,3400008},null}));
        m_kAllObject.Add(2051, new Config_Fates_Object(new object[]{2051,5,105,"平1",1,0,"ping",new List<int>{0,0,0,2},new List<int>{3500001,3500003},null}));
        m_kAllObject.Add(2052, new Config_Fates_Object(new object[]{2052,5,105,"平2",2,0,"ping",new List<int>{0,0,0,4},new List<int>{3500002,3500004},null}));
        m_kAllObject.Add(2061, new Config_Fates_Object(new object[]{2061,6,106,"离1",1,0,"li",new List<int>{2,1,0,2},new List<int>{3600001,3600002,3600005},null}));
        m_kAllObject.Add(2062, new Config_Fates_Object(new object[]{2062,6,106,"离2",2,0,"li",new List<int>{2,1,0,3},new List<int>{3600003,3600004,3600006},null}));
        // In the 3000s rows the second element runs from 1 to 9 with the id's last digit, the
        // third is -1, the fifth is 1, and the four-int list is all zeros.
        m_kAllObject.Add(3001, new Config_Fates_Object(new object[]{3001,1,-1,"逍遥快男",1,0,"xiaoyao",new List<int>{0,0,0,0},new List<int>{4100001,4100002,4100004,4100005},null}));
        m_kAllObject.Add(3002, new Config_Fates_Object(new object[]{3002,2,-1,"青城女剑",1,0,"qingcheng",new List<int>{0,0,0,0},new List<int>{4300001,4300002,4300003,4300004,4300005},null}));
        m_kAllObject.Add(3003, new Config_Fates_Object(new object[]{3003,3,-1,"长老",1,0,"gaibang",new List<int>{0,0,0,0},new List<int>{4400001,4400002,4400003,4400004},null}));
        m_kAllObject.Add(3004, new Config_Fates_Object(new object[]{3004,4,-1,"正太",1,0,"gaibang",new List<int>{0,0,0,0},new List<int>{4500001,4500002,4500003},null}));
        m_kAllObject.Add(3005, new Config_Fates_Object(new object[]{3005,5,-1,"小师妹",1,0,"xiaoyao",new List<int>{0,0,0,0},new List<int>{4200001,4200002,4200003,4200004,4200005},null}));
        m_kAllObject.Add(3006, new Config_Fates_Object(new object[]{3006,6,-1,"觉明",1,0,"shaolin",new List<int>{0,0,0,0},new List<int>{4600001,4600002,4600003,4600004,4600005},null}));
        m_kAllObject.Add(3007, new Config_Fates_Object(new object[]{3007,7,-1,"皇子",1,0,"dali",new List<int>{0,0,0,0},new List<int>{4700001,4700002,4700003,4700004,4700005},null}));
        m_kAllObject.Add(3008, new Config_Fates_Object(new object[]{3008,8,-1,"闻人哭",1,0,"sanren",new List<int>{0,0,0,0},new List<int>{4900001,4900002,4900003,4900004,4900005},null}));
        m_kAllObject.Add(3009, new Config_Fates_Object(new object[]{3009,9,-1,"苗疆女",1,0,"sanren",new List<int>{0,0,0,0},new List<int>{4800001,4800002,4800003,4800004},null}));
    }

    /// <summary>
    /// Looks up a row by id. An id with no row, such as 1014 or 0, yields null rather than an
    /// exception, so callers must check the result before using it.
    /// </summary>
    public Config_Fates_Object Get(int kID)
    {
        // TryGetValue avoids the KeyNotFoundException that the dictionary indexer would throw for
        // a missing id.
        if (!m_kAllObject.TryGetValue(kID, out var kObject))
        {
            return null;
        }

        return kObject;
    }
}
