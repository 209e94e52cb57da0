/*
 * Holds a fixed table of dialogue configuration entries keyed by integer id, built in code rather
 * than loaded from a file. The shared instance is created on first access to Instance, and its
 * constructor fills the dictionary in one pass. Lookups then go through Get, which returns null
 * for any id not in the table. Each entry is passed to Config_Dialogue_Object as a three-item
 * array: its own id, a string of one numeric token or two tokens joined by '|', and a text label.
 */
using System.Collections.Generic;
using UnityEngine;
using Common;

public class Config_Dialogue
{
	/// <summary>
	/// Backing field for Instance; it stays null until the first read of Instance.
	/// </summary>
	private static Config_Dialogue m_kInstance;
	/// <summary>
	/// The null-coalescing assignment builds the table on the first read and returns that same
	/// object on every later read. The constructor is public, so code that calls new directly gets
	/// a separate table that Instance never sees.
	/// </summary>
	public static Config_Dialogue Instance{ get { return m_kInstance ?? (m_kInstance = new Config_Dialogue()); } }
    /// <summary>
    /// The field is readonly, but the dictionary itself can still be changed. Code that adds to or
    /// removes from it changes what Get returns for every caller of Instance.
    /// </summary>
    public readonly Dictionary<int, Config_Dialogue_Object> m_kAllObject = new Dictionary<int, Config_Dialogue_Object>();
	/// <summary>
	/// Dictionary.Add throws ArgumentException on a repeated key. A duplicate id in this list would
	/// therefore make the first access to Instance fail, so each key here must be unique.
	/// </summary>
	public Config_Dialogue()
	{
		// Every key matches the first element of its own array (100101 and 100101), so the id
		// stored in the entry and the lookup key agree.
		m_kAllObject.Add(100101, new Config_Dialogue_Object(new object[] { 100101, "100101001|100101010", "快男到店", }));
		m_kAllObject.Add(100102, new Config_Dialogue_Object(new object[] { 100102, "100102001|100102003", "女剑到店", }));
		m_kAllObject.Add(100103, new Config_Dialogue_Object(new object[] { 100103, "100103001|100103009", "长老到店", }));
		m_kAllObject.Add(100104, new Config_Dialogue_Object(new object[] { 100104, "100104001|100104002", "侠客对话", }));
		m_kAllObject.Add(100105, new Config_Dialogue_Object(new object[] { 100105, "100105001|100105002", "侠客对话", }));
		m_kAllObject.Add(100106, new Config_Dialogue_Object(new object[] { 100106, "100106001|100106003", "逍遥快男随机", }));
		m_kAllObject.Add(100201, new Config_Dialogue_Object(new object[] { 100201, "100201001|100201007", "侠客对话", }));
		m_kAllObject.Add(100202, new Config_Dialogue_Object(new object[] { 100202, "100202001|100202003", "侠客对话", }));
		m_kAllObject.Add(100203, new Config_Dialogue_Object(new object[] { 100203, "100203001|100203009", "侠客对话", }));
		m_kAllObject.Add(100204, new Config_Dialogue_Object(new object[] { 100204, "100204001|100204002", "侠客对话", }));
		m_kAllObject.Add(100205, new Config_Dialogue_Object(new object[] { 100205, "100205001|100205002", "侠客对话", }));
		m_kAllObject.Add(100206, new Config_Dialogue_Object(new object[] { 100206, "100206001|100206003", "青城女剑随机", }));
		m_kAllObject.Add(100301, new Config_Dialogue_Object(new object[] { 100301, "100301001|100301007", "侠客对话", }));
		m_kAllObject.Add(100302, new Config_Dialogue_Object(new object[] { 100302, "100302001|100302003", "侠客对话", }));
		m_kAllObject.Add(100303, new Config_Dialogue_Object(new object[] { 100303, "100303001|100303009", "侠客对话", }));
		m_kAllObject.Add(100304, new Config_Dialogue_Object(new object[] { 100304, "100304001|100304002", "侠客对话", }));
		m_kAllObject.Add(100305, new Config_Dialogue_Object(new object[] { 100305, "100305001|100305002", "侠客对话", }));
		m_kAllObject.Add(100306, new Config_Dialogue_Object(new object[] { 100306, "100306001|100306003", "丐帮长老随机", }));
		// In this block the numeric tokens do not start with the entry's key. For example, key
		// 120101 carries "110001001|110001004", so the second element is not derived from the key.
		m_kAllObject.Add(120101, new Config_Dialogue_Object(new object[] { 120101, "110001001|110001004", "闻人哭胜利", }));
		m_kAllObject.Add(120102, new Config_Dialogue_Object(new object[] { 120102, "110002001|110002004", "闻人哭失败", }));
		m_kAllObject.Add(120201, new Config_Dialogue_Object(new object[] { 120201, "120001001|120001004", "苗疆女胜利", }));
		m_kAllObject.Add(120202, new Config_Dialogue_Object(new object[] { 120202, "120002001|120002003", "苗疆女失败", }));
		m_kAllObject.Add(120301, new Config_Dialogue_Object(new object[] { 120301, "130001001|130001004", "觉明胜利", }));
		m_kAllObject.Add(120302, new Config_Dialogue_Object(new object[] { 120302, "130002001|130002003", "觉明失败", }));
		m_kAllObject.Add(120401, new Config_Dialogue_Object(new object[] { 120401, "140001001|140001004", "皇子胜利", }));
		m_kAllObject.Add(120402, new Config_Dialogue_Object(new object[] { 120402, "140002001|140002003", "皇子失败", }));
		m_kAllObject.Add(120501, new Config_Dialogue_Object(new object[] { 120501, "150001001|150001003", "逍遥师妹胜利", }));
		m_kAllObject.Add(120502, new Config_Dialogue_Object(new object[] { 120502, "150002001|150002004", "逍遥师妹失败", }));
		m_kAllObject.Add(120601, new Config_Dialogue_Object(new object[] { 120601, "160001001|160001004", "丐帮正太胜利", }));
		m_kAllObject.Add(120602, new Config_Dialogue_Object(new object[] { 120602, "160002001|160002004", "丐帮正太失败", }));
		// These entries also reference tokens from a different numeric range than their keys. For
		// example, 130101 carries "100401001|100401008".
		m_kAllObject.Add(130101, new Config_Dialogue_Object(new object[] { 130101, "100401001|100401008", "皇子到店", }));
		m_kAllObject.Add(130102, new Config_Dialogue_Object(new object[] { 130102, "100402001|100402008", "觉明到店", }));
		m_kAllObject.Add(130103, new Config_Dialogue_Object(new object[] { 130103, "100403001|100403007", "闻人哭到店", }));
		m_kAllObject.Add(130104, new Config_Dialogue_Object(new object[] { 130104, "100404001|100404006", "苗疆女到店", }));
		m_kAllObject.Add(130105, new Config_Dialogue_Object(new object[] { 130105, "100405001|100405008", "小师妹到店", }));
		m_kAllObject.Add(130106, new Config_Dialogue_Object(new object[] { 130106, "100406001|100406007", "小正太到店", }));
		// From here on, some entries carry a single token with no '|' separator, such as
		// "200102001" under 200101. Config_Dialogue_Object receives both shapes.
		m_kAllObject.Add(200100, new Config_Dialogue_Object(new object[] { 200100, "200101001|200101004", "淘汰机制", }));
		m_kAllObject.Add(200101, new Config_Dialogue_Object(new object[] { 200101, "200102001", "红玉买卡（半透明遮罩）", }));
		m_kAllObject.Add(200102, new Config_Dialogue_Object(new object[] { 200102, "200103001", "查看武学（半透明遮罩）", }));
		m_kAllObject.Add(200103, new Config_Dialogue_Object(new object[] { 200103, "200104001|200104003", "经脉说明上阵（半透明遮罩）", }));
		m_kAllObject.Add(200104, new Config_Dialogue_Object(new object[] { 200104, "200105001", "自动战斗说明", }));
		m_kAllObject.Add(200105, new Config_Dialogue_Object(new object[] { 200105, "200106001|200106002", "丹田血量说明（半透明遮罩）", }));
		m_kAllObject.Add(200106, new Config_Dialogue_Object(new object[] { 200106, "200107001", "打开战报按钮", }));
		m_kAllObject.Add(200107, new Config_Dialogue_Object(new object[] { 200107, "200108001|200108002", "查看武学战报", }));
		m_kAllObject.Add(200108, new Config_Dialogue_Object(new object[] { 200108, "200109001", "提前回气场", }));
		m_kAllObject.Add(200109, new Config_Dialogue_Object(new object[] { 200109, "200110001", "查看他人气场", }));
		m_kAllObject.Add(200110, new Config_Dialogue_Object(new object[] { 200110, "200111001", "再回到自己气场", }));
		m_kAllObject.Add(200111, new Config_Dialogue_Object(new object[] { 200111, "200112001|200112003", "连携介绍", }));
		m_kAllObject.Add(200112, new Config_Dialogue_Object(new object[] { 200112, "200113001", "再次上阵武学", }));
		m_kAllObject.Add(200113, new Config_Dialogue_Object(new object[] { 200113, "200114001|200114002", "查看激活连携", }));
		m_kAllObject.Add(200114, new Config_Dialogue_Object(new object[] { 200114, "200115001|200115002", "三合一介绍（整图）", }));
		m_kAllObject.Add(200115, new Config_Dialogue_Object(new object[] { 200115, "200116001", "再次开始战斗", }));
		m_kAllObject.Add(200116, new Config_Dialogue_Object(new object[] { 200116, "200117001", "连续借阅", }));
		m_kAllObject.Add(200117, new Config_Dialogue_Object(new object[] { 200117, "200118001", "升级气场", }));
		m_kAllObject.Add(200118, new Config_Dialogue_Object(new object[] { 200118, "200119001", "查看概率（半透明遮罩）", }));
		m_kAllObject.Add(200119, new Config_Dialogue_Object(new object[] { 200119, "200120001", "拖拽上阵", }));
		m_kAllObject.Add(200120, new Config_Dialogue_Object(new object[] { 200120, "200121001", "替换初级武学", }));
		m_kAllObject.Add(200121, new Config_Dialogue_Object(new object[] { 200121, "200122001", "出售武学", }));
		m_kAllObject.Add(200122, new Config_Dialogue_Object(new object[] { 200122, "200123001", "红玉规则", }));
		m_kAllObject.Add(200123, new Config_Dialogue_Object(new object[] { 200123, "200124001", "老头最后一句话", }));
		m_kAllObject.Add(200124, new Config_Dialogue_Object(new object[] { 200124, "200125001|200125002", "太弱了需要试炼（掌柜）", }));
		m_kAllObject.Add(200125, new Config_Dialogue_Object(new object[] { 200125, "200126001", "非常强直接签名（掌柜）", }));
		// The 300xxx keys point at tokens in the 1003xx range, continuing the numbering of the
		// 1003xx tokens used by the 100301 to 100306 entries.
		m_kAllObject.Add(300101, new Config_Dialogue_Object(new object[] { 300101, "100307001|100307002", "丐帮正太随机", }));
		m_kAllObject.Add(300102, new Config_Dialogue_Object(new object[] { 300102, "100308001|100308002", "少林觉明随机", }));
		m_kAllObject.Add(300103, new Config_Dialogue_Object(new object[] { 300103, "100309001|100309002", "大理皇子随机", }));
		m_kAllObject.Add(300104, new Config_Dialogue_Object(new object[] { 300104, "100310001|100310002", "散闻人哭随机", }));
		m_kAllObject.Add(300105, new Config_Dialogue_Object(new object[] { 300105, "100311001|100311002", "逍遥师妹随机", }));
		m_kAllObject.Add(300106, new Config_Dialogue_Object(new object[] { 300106, "100312001|100312002", "散苗疆女随机", }));
	}

	/// <summary>
	/// Gets the entry for an id in one dictionary lookup. It returns null when the id is absent,
	/// for example Get(100107), so callers must check the result before using it.
	/// </summary>
	public Config_Dialogue_Object Get(int kID)
	{
		Config_Dialogue_Object kObj = null;
		// On a miss, TryGetValue already sets kObj to null. The early return gives the same result
		// as falling through.
		if(!m_kAllObject.TryGetValue(kID, out kObj))
		{
			return null;
		}
		return kObj;
	}
}
