/*
 * Holds a fixed table of six sect entries keyed 1 to 6, built once in the constructor; callers
 * reach it through Instance, which creates the object on first access and returns that same object
 * afterwards, and look entries up with Get.
 */
using Common;
using System.Collections.Generic;

/// <summary>
/// [Config_Sects_Config]数据配置类
/// </summary>
public class Config_Sects
{
    private static Config_Sects m_kInstance = null;
    public static Config_Sects Instance { get { return m_kInstance ?? (m_kInstance = new Config_Sects()); } }

    /// <summary>
    /// Keys equal the first constructor argument of each entry; readonly only fixes the reference,
    /// so callers can still add or remove entries.
    /// </summary>
    public readonly Dictionary<int, Config_Sects_Object> m_kAllObject = new Dictionary<int, Config_Sects_Object>();
    public Config_Sects()
    {
        // Arguments go to Config_Sects_Object by position, so their order must match that
        // constructor; Add throws ArgumentException if a key repeats.
        m_kAllObject.Add(1, new Config_Sects_Object(1, 
			"青城", 
			1, 
			"控场削弱", 
			"FateIcon_qingcheng",
			"pjc_k4", 
			"青城的背景故事", 
			"2青城：开场前2回合，敌方随机2区，无法发动普通攻击，技能伤害减少10%，每个效果独立判定。",
			"4青城：开场前2回合，敌方随机2区，无法发动普通攻击，技能伤害减少38%，每个效果独立判定。",
			"6青城：开场前2回合，敌方随机2区，无法发动普通攻击，技能伤害减少75%，每个效果独立判定。", 
			new List<int>{1, 2, 3},
			new List <int>{2, 4, 6},
			new List <int>{1011, 1012, 1013}));
        m_kAllObject.Add(2, new Config_Sects_Object(2, 
			"逍遥", 
			2, 
			"三板斧", 
			"FateIcon_xiaoyao",
			"pjc_k3", 
			"逍遥的背景故事", 
			"2逍遥：开场前3回合，我方随机2区，内功伤害加成（1回合15%，2回合8%，3回合4%）",
			"4逍遥：开场前3回合，我方随机2区，内功伤害加成（1回合60%，2回合40%，3回合20%）",
			"6逍遥：开场前3回合，我方随机2区，内功伤害加成（1回合120%，2回合80%，3回合40%）", 
			new List<int>{2, 3, 4},
			new List <int>{2, 4, 6},
			new List <int>{1021, 1022, 1023}));
        m_kAllObject.Add(3, new Config_Sects_Object(3, 
			"少林", 
			3, 
			"超强恢复", 
			"FateIcon_shaolin",
			"pjc_k2", 
			"少林的背景故事", 
			"2少林：我方全区受到伤害时有50%概率恢复28气量",
			"4少林：我方全区受到伤害时有50%概率恢复112气量",
			"6少林：我方全区受到伤害时有50%概率恢复224气量", 
			new List<int>{3, 4, 5},
			new List <int>{2, 4, 6},
			new List <int>{1031, 1032, 1033}));
        m_kAllObject.Add(4, new Config_Sects_Object(4, 
			"丐帮", 
			4, 
			"卸敌之力", 
			"FateIcon_gaibang",
			"pjc_k6", 
			"丐帮的背景故事", 
			"2丐帮：开场前3回合，敌方随机2区，造成所有招式伤害减少8%",
			"4丐帮：开场前3回合，敌方随机2区，造成所有招式伤害减少30%，第4、5回合不分敌我进行攻击",
			"6丐帮：开场前3回合，敌方随机2区，造成所有招式伤害减少60%，第4、5回合不分敌我进行攻击", 
			new List<int>{1, 3, 5},
			new List <int>{2, 4, 6},
			new List <int>{1041, 1042, 1043}));
        m_kAllObject.Add(5, new Config_Sects_Object(5, 
			"大理", 
			5, 
			"恢复再战", 
			"FateIcon_dali",
			"pjc_k5", 
			"大理的背景故事", 
			"2大理：开场前2回合，我方随机2区受到内功伤害恢复25气量。第3、5、7回合普攻后追加25%的伤害",
			"2大理：开场前2回合，我方随机2区受到内功伤害恢复100气量。第3、5、7回合普攻后追加100%的伤害",
			"2大理：开场前2回合，我方随机2区受到内功伤害恢复200气量。第3、5、7回合普攻后追加200%的伤害", 
			new List<int>{1, 2, 5},
			new List <int>{2, 4, 6},
			new List <int>{1051, 1052, 1053}));
        // Unlike entries 1 to 5, this one passes null for the last two texts and one-element
        // lists, so readers of those fields must handle null and length one.
        m_kAllObject.Add(6, new Config_Sects_Object(6, 
			"散人", 
			6, 
			"回复控制", 
			"FateIcon_sanren",
			"pjc_k5", 
			"散人的背景故事", 
			"2散人：前四回合丹田区增加伤害15%，前两回合大周天区免疫所有控制。",
			null,
			null, 
			new List<int>{1, 2, 5},
			new List <int>{2},
			new List <int>{1061}));
    }

    /// <summary>
    /// TryGetValue turns a missing ID into a null result instead of a KeyNotFoundException, e.g.
    /// Get(7) returns null.
    /// </summary>
    public Config_Sects_Object Get(int kID)
    {
        Config_Sects_Object kObj = null;
        if (!m_kAllObject.TryGetValue(kID, out kObj))
        {
            return null;
        }
        return kObj;
    }
}
