/*
 * Holds a fixed table of eight levels, keyed by ID, giving an experience cap, a line-up count and
 * five rate columns for each. Each row object is filled by position from an object array. The
 * table fills its dictionary once in its constructor, and callers reach it through the lazily
 * created Instance and look rows up with Get.
 */
using System;
using System.Collections.Generic;
/// <summary>
/// CSV配置表
/// </summary>
[Serializable]
public class Config_FightCharLevelUp_Object
{
	//ID
	public int iID = 0;
	//最大经验
	public int iMaxExp = 0;
	//随从上阵位置数量
	public int iLineUpCount = 0;
	//白色概率增加
	public int iWhiteProp = 0;
	//绿色概率增加
	public int iGreenProp = 0;
	//蓝色概率增加
	public int iBlueProp = 0;
	//紫色概率增加
	public int iPurpleProp = 0;
	//橙色概率增加
	public int iOrangeProp = 0;
	
	
	public Config_FightCharLevelUp_Object()
	{
	}
	public Config_FightCharLevelUp_Object(params object[] kList)
	{
		// Each element must be a boxed int because the casts unbox. A wrong type or a short array
		// throws and is logged, leaving that field and every later one at 0 while earlier fields
		// keep their values.
		try
		{
			iID = (int)kList[0];
			iMaxExp = (int)kList[1];
			iLineUpCount = (int)kList[2];
			iWhiteProp = (int)kList[3];
			iGreenProp = (int)kList[4];
			iBlueProp = (int)kList[5];
			iPurpleProp = (int)kList[6];
			iOrangeProp = (int)kList[7];
		}
		catch (Exception e)
		{
			Common.LoggerLib.Error("Logic Error:" + e);
		}
	}
}

/// <summary>
/// CSV配置表
/// </summary>
public class Config_FightCharLevelUp
{
	public static Config_FightCharLevelUp Instance
	{
		get
		{
			// The table is built on the first read of Instance and reused after that.
			return m_kInstance ?? (m_kInstance = new Config_FightCharLevelUp());
		}
	}

	private static Config_FightCharLevelUp m_kInstance;

	public readonly Dictionary<int, Config_FightCharLevelUp_Object> m_kAllObject = new Dictionary<int, Config_FightCharLevelUp_Object>();

	public Config_FightCharLevelUp()
	{
		// Each key matches the row's first element, and Add throws on a repeated key. In every row
		// the five rates add up to 100; for row 4 that is 25+35+35+5+0.
		m_kAllObject.Add(1, new Config_FightCharLevelUp_Object(new object[]{1, 5, 2, 70, 30, 0, 0, 0}));
		m_kAllObject.Add(2, new Config_FightCharLevelUp_Object(new object[]{2, 10, 3, 55, 35, 10, 0, 0}));
		m_kAllObject.Add(3, new Config_FightCharLevelUp_Object(new object[]{3, 15, 4, 35, 40, 25, 0, 0}));
		m_kAllObject.Add(4, new Config_FightCharLevelUp_Object(new object[]{4, 20, 5, 25, 35, 35, 5, 0}));
		m_kAllObject.Add(5, new Config_FightCharLevelUp_Object(new object[]{5, 30, 6, 20, 30, 40, 10, 0}));
		m_kAllObject.Add(6, new Config_FightCharLevelUp_Object(new object[]{6, 35, 7, 18, 24, 35, 20, 3}));
		m_kAllObject.Add(7, new Config_FightCharLevelUp_Object(new object[]{7, 40, 8, 15, 21, 30, 28, 6}));
		m_kAllObject.Add(8, new Config_FightCharLevelUp_Object(new object[]{8, 0, 9, 12, 18, 28, 32, 10}));
	}

	public Config_FightCharLevelUp_Object Get(int kID)
	{
		Config_FightCharLevelUp_Object o = null;
		// An unknown ID returns null, so callers must check the result.
		if (!m_kAllObject.TryGetValue(kID, out o))
			return null;
		
		return o;
	}
}
