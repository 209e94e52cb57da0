/*
 * Holds a fixed table of six entries keyed 1 to 6, each carrying display texts, an animation ID
 * and three integer lists. The table is built once on first access of Instance and read through
 * Get, which returns null for unknown IDs. In every entry iAnimID is 100 plus the ID. Each iFates
 * value is 2000 plus ten times the entry ID plus its 1-based position, so entry 3 lists 2031,
 * 2032, 2033.
 */
using System;
using System.Collections.Generic;


[Serializable]
public class Config_Ways_Object
{
    public int iID = 0; //id
    public string kName = string.Empty; //名称
    public int iAnimID = 0; //动画
    public string kNickName = string.Empty; //昵称
    public string kFateIcon = string.Empty; //缘分图标
    public string kFightReportBGIcon = string.Empty; //战报详情背景图
    public string kStory = string.Empty; //背景故事
    public string kWayDis1 = string.Empty; //描述1
    public string kWayDis2 = string.Empty; //描述2
    public string kWayDis3 = string.Empty; //描述3
    /// <summary>
    /// kGrade, kRequired and iFates stay null when built with the empty constructor, or when the
    /// positional constructor fails before reaching them.
    /// </summary>
    public List<int> kGrade = null; //层级
    public List<int> kRequired = null; //说明
    public List<int> iFates = null; //缘分ID

    public Config_Ways_Object()
    {
    }

    /// <summary>
    /// Reads thirteen values by position. The int and List&lt;int&gt; casts throw on a mismatched
    /// or missing item, which is caught and logged, leaving that field and every later one at its
    /// default. String slots use as, so a non-string becomes null without throwing.
    /// </summary>
    public Config_Ways_Object(params object[] kList)
    {
        try
        {
            iID = (int) kList[0];

            kName = kList[1] as string;

            iAnimID = (int) kList[2];

            kNickName = kList[3] as string;

            kFateIcon = kList[4] as string;

            kFightReportBGIcon = kList[5] as string;

            kStory = kList[6] as string;

            kWayDis1 = kList[7] as string;

            kWayDis2 = kList[8] as string;

            kWayDis3 = kList[9] as string;

            kGrade = (List<int>) kList[10];

            kRequired = (List<int>) kList[11];

            iFates = (List<int>) kList[12];
        }
        catch (Exception ex)
        {
            Common.LoggerLib.Error("Logic Error:" + ex);
        }
    }
}

public class Config_Ways
{
    private static Config_Ways m_kInstance;

    public static Config_Ways Instance
    {
        get { return m_kInstance ?? (m_kInstance = new Config_Ways()); }
    }

    public readonly System.Collections.Generic.Dictionary<int, Config_Ways_Object> m_kAllObject = new System.Collections.Generic.Dictionary<int, Config_Ways_Object>();

    public Config_Ways()
    {
        // In every entry kGrade holds four integers, and kRequired and iFates have the same
        // length, pairing by position. Entries with only two tiers pass a newline string as
        // kWayDis3 in place of a third text.
        m_kAllObject.Add(1, new Config_Ways_Object(1, 
            "守", 
            101,
            "避敌锋芒",
            "FateIcon_shou",
            "pjc_k1",
            "守的背景故事", 
            "2守:开场前2回合，敌方所有涉及我方丹田区的首次攻击，都有35%的几率击空。",
            "4守:开场前2回合，敌方所有涉及我方丹田区的首次攻击，都有65%的几率击空。",
            "\n",
            new List<int>(){7,1,1,1},
            new List<int>(){2, 4},
            new List<int>(){2011, 2012}));

        m_kAllObject.Add(2, new Config_Ways_Object(2,
            "撩",
            102,
            "连击",
            "FateIcon_liao",
            "pjc_k1",
            "撩的背景故事",
            "2撩:开场前3回合，我方随机2区域，20%概率获得连击，每回合独立判断。",
            "4撩:开场前3回合，我方随机2区，45%概率获得连击，每回合独立判断。",
            "6撩:开场前3回合，我方随机2区，95%概率获得连击，每回合独立判断。",
            new List<int>(){1,1,1,7},
            new List<int>(){2, 4, 6},
            new List<int>(){2021, 2022, 2023}));


        m_kAllObject.Add(3, new Config_Ways_Object(3,
            "荡",
            103,
            "破敌之胆",
            "FateIcon_dang",
            "pjc_k1",
            "荡的背景故事",
            "2荡:开场前3回合，敌方随机2区，受到的所有伤害提高10%。",
            "4荡:开场前3回合，敌方随机2区，受到的所有伤害提高38%。",
            "6荡:开场前3回合，敌方随机2区，受到的所有伤害提高75%。",
            new List<int>(){1,4,1,4},
            new List<int>(){2, 4, 6},
            new List<int>(){2031, 2032, 2033}));

        m_kAllObject.Add(4, new Config_Ways_Object(4,
            "辅",
            104,
            "气势如虹",
            "FateIcon_fu",
            "pjc_k1",
            "辅的背景故事",
            "3辅:开场前3回合，我方随机2区，造成所有伤害增加10%。",
            "6辅:开场前3回合，我方随机2区，造成所有伤害增加38%。所有区域每回合回复气量10，持续8回合。",
            "9辅:开场前3回合，我方随机2区，造成所有伤害增加75%。所有区域每回合回复气量40，持续8回合。",
            new List<int>(){1,7,1,1},
            new List<int>(){3, 6, 9},
            new List<int>(){2041, 2042, 2043}));

        m_kAllObject.Add(5, new Config_Ways_Object(5,
            "平",
            105,
            "百发百中",
            "FateIcon_ping",
            "pjc_k1",
            "平的背景故事",
            "2平:丹田区所有技能伤害提高50%，所有需要几率发动的技能，几率提高5%。",
            "4平:丹田区所有技能伤害提高110%，所有需要几率发动的技能，几率提高10%。",
            "\n",
            new List<int>(){2,2,2,4},
            new List<int>(){2, 4},
            new List<int>(){2051, 2052}));

        m_kAllObject.Add(6, new Config_Ways_Object(6,
            "离",
            106,
            "暴力提升",
            "FateIcon_li",
            "pjc_k1",
            "离的背景故事",
            "2离:相关武功效果伤害提高11%，有30%概率多持续1回合。",
            "4离:相关武功效果伤害提高22%，有50%概率多持续1回合。",
            "\n",
            new List<int>(){2,4,2,2},
            new List<int>(){2, 3},
            new List<int>(){2061, 2062}));
    }


    /// <summary>
    /// 找配置
    /// </summary>
    /// <param name="kID"></param>
    /// <returns></returns>
    public Config_Ways_Object Get(int kID)
    {
        Config_Ways_Object kObject = null;
        // TryGetValue leaves kObject null on a miss, so lookups of absent IDs return null and
        // never throw.
        if (!m_kAllObject.TryGetValue(kID, out kObject))
            return null;

        return kObject;
    }
}
