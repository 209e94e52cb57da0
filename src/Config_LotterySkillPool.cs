/*
 * Holds a fixed, in-code table of lottery skill pool records and returns them by integer ID. The
 * single shared instance is created on the first read of Instance, and its constructor adds every
 * record, so Get only ever sees this fixed set. Each record is built by passing an object array to
 * Config_LotterySkillPool_Object, and the first element of each array equals its dictionary key.
 */
using System.Collections.Generic;
public class Config_LotterySkillPool
{
    /// <summary>
    /// Backing field for the lazily created instance. It stays null until Instance is first read.
    /// </summary>
    private static Config_LotterySkillPool m_kInstance;
    public static Config_LotterySkillPool Instance
    {
        get
        {
            // The first read creates the instance, which runs the constructor and fills the whole
            // table. Later reads return that same object.
            if (m_kInstance == null)
                m_kInstance = new Config_LotterySkillPool();
            return m_kInstance;
        }
    }

    /// <summary>
    /// Maps each record ID to its record. Only the constructor fills it, and Get reads from it.
    /// </summary>
    public readonly Dictionary<int, Config_LotterySkillPool_Object> m_kAllObject = new Dictionary<int, Config_LotterySkillPool_Object>();
    public Config_LotterySkillPool()
    {
        // Dictionary.Add throws if a key repeats, so every key added here must be distinct. The
        // long int list near the end of each array holds pairs whose second values rise and finish
        // at 10000. For example, this one runs 6002, 1, then 5004, 2, and ends with 1000000,
        // 10000.
        m_kAllObject.Add(1, new Config_LotterySkillPool_Object(new object[] { 1, "普通武学", "pic_LotterySkillPool_pai1", "灰卡-蓝卡", new List<int> { 101, 500 }, 0, 0, 500, 1000, 5000, new List<int> { 6002, 1, 5004, 2, 5003, 3, 4005, 4, 4004, 5, 3005, 6, 3004, 7, 2002, 8, 1002, 9, 5002, 11, 4003, 13, 4002, 15, 3003, 17, 3002, 19, 2006, 21, 2005, 23, 2003, 25, 6001, 30, 5001, 35, 4001, 40, 3001, 45, 1004, 50, 1001, 55, 1000005, 105, 1000004, 205, 1000003, 405, 1000002, 805, 1000001, 1605, 1000000, 10000 }, null, 720, 0, 0 }));
        // This record passes a two-element list where most others pass null. Its final value,
        // 100021, is the key of the last record added below.
        m_kAllObject.Add(2, new Config_LotterySkillPool_Object(new object[] { 2, "高级武学", "pic_LotterySkillPool_pai2", "灰卡-橙卡", new List<int> { 102, 200 }, 100, 500, 1000, 2000, 5000, new List<int> { 5006, 5, 2001, 10, 1006, 15, 5005, 23, 4006, 31, 3006, 39, 2004, 47, 1005, 55, 1003, 63, 6002, 73, 5004, 83, 5003, 93, 4005, 103, 4004, 113, 3005, 123, 3004, 133, 2002, 143, 1002, 153, 5002, 173, 4003, 193, 4002, 213, 3003, 233, 3002, 253, 2006, 273, 2005, 293, 2003, 313, 6001, 373, 5001, 433, 4001, 493, 3001, 553, 1004, 613, 1001, 673, 1000005, 873, 1000004, 1273, 1000003, 2073, 1000002, 3673, 1000001, 6873, 1000000, 10000 }, new List<int> { 0, 50 }, 720, 5, 100021 }));
        m_kAllObject.Add(3, new Config_LotterySkillPool_Object(new object[] { 3, "青城I", "pic_LotterySkillPool_pai1", "灰卡-蓝卡", new List<int> { 101, 3000 }, 0, 0, 500, 1000, 5000, new List<int> { 1002, 7, 1004, 43, 1001, 79, 1000005, 438, 1000004, 1159, 1000003, 2599, 1000002, 5479, 1000001, 10000 }, null, 720, 0, 0 }));
        m_kAllObject.Add(4, new Config_LotterySkillPool_Object(new object[] { 4, "少林I", "pic_LotterySkillPool_pai1", "灰卡-蓝卡", new List<int> { 101, 3000 }, 0, 0, 500, 1000, 5000, new List<int> { 3005, 7, 3004, 14, 3003, 28, 3002, 42, 3001, 78, 1000005, 438, 1000004, 1158, 1000003, 2598, 1000002, 5478, 1000001, 10000 }, null, 720, 0, 0 }));
        m_kAllObject.Add(5, new Config_LotterySkillPool_Object(new object[] { 5, "逍遥I", "pic_LotterySkillPool_pai1", "灰卡-蓝卡", new List<int> { 101, 3000 }, 0, 0, 500, 1000, 5000, new List<int> { 2002, 7, 2006, 21, 2005, 35, 2003, 49, 1000005, 409, 1000004, 1129, 1000003, 2569, 1000002, 5449, 1000001, 10000 }, null, 720, 0, 0 }));
        m_kAllObject.Add(6, new Config_LotterySkillPool_Object(new object[] { 6, "大理I", "pic_LotterySkillPool_pai1", "灰卡-蓝卡", new List<int> { 101, 3000 }, 0, 0, 500, 1000, 5000, new List<int> { 5004, 7, 5003, 14, 5002, 28, 5001, 64, 1000005, 424, 1000004, 1144, 1000003, 2584, 1000002, 5464, 1000001, 10000 }, null, 720, 0, 0 }));
        m_kAllObject.Add(7, new Config_LotterySkillPool_Object(new object[] { 7, "丐帮I", "pic_LotterySkillPool_pai1", "灰卡-蓝卡", new List<int> { 101, 3000 }, 0, 0, 500, 1000, 5000, new List<int> { 4005, 7, 4004, 14, 4003, 28, 4002, 42, 1000005, 402, 1000004, 1122, 1000003, 2562, 1000002, 5442, 1000001, 10000 }, null, 720, 0, 0 }));
        m_kAllObject.Add(8, new Config_LotterySkillPool_Object(new object[] { 8, "散人I", "pic_LotterySkillPool_pai1", "灰卡-蓝卡", new List<int> { 101, 3000 }, 0, 0, 500, 1000, 5000, new List<int> { 6002, 7, 6001, 43, 1000005, 403, 1000004, 1123, 1000003, 2563, 1000002, 5443, 1000001, 10000 }, null, 720, 0, 0 }));
        // This key is 100021 rather than the next number in the small sequence. Its number list
        // also rises to 10000 and passes a final 0 where the record above passes 100021.
        m_kAllObject.Add(100021, new Config_LotterySkillPool_Object(new object[] { 100021, "高级武学II", "pic_LotterySkillPool_pai2", "白卡-橙卡", new List<int> { 102, 200 }, 100, 500, 1000, 10000, 0, new List<int> { 5006, 10, 2001, 20, 1006, 30, 5005, 46, 4006, 62, 3006, 78, 2004, 94, 1005, 110, 1003, 126, 6002, 146, 5004, 166, 5003, 186, 4005, 206, 4004, 226, 3005, 246, 3004, 266, 2002, 286, 1002, 306, 5002, 346, 4003, 386, 4002, 426, 3003, 466, 3002, 506, 2006, 546, 2005, 586, 2003, 626, 6001, 746, 5001, 866, 4001, 986, 3001, 1106, 1004, 1226, 1001, 1346, 1000005, 1706, 1000004, 2426, 1000003, 3866, 1000002, 6746, 1000001, 10000 }, new List<int> { 0, 50 }, 720, 0, 0 }));
    }
    
    /// <summary>
    /// Looks up a record by ID. An ID that is not in the table returns null instead of throwing, so
    /// callers must check the result.
    /// </summary>
    public Config_LotterySkillPool_Object Get(int kID)
    {
        Config_LotterySkillPool_Object kConfig = null;
        if (!m_kAllObject.TryGetValue(kID, out kConfig))
            return null;
        
        return kConfig;
    } 
}
