/*
 * Builds a fixed table of fight reward rows in code and keys it by integer ID. Each
 * Config_FightReward_Object is filled from an object array whose elements follow field order.
 * Config_FightReward adds every row in its constructor, and Instance lets callers share one table
 * and read rows through Get.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class Config_FightReward_Object
{
	public Int32 iID;
	public Int32 iRankScore;
	public Int32 iEloScore;
	public Int32 iExp;
	public List<Int32> kAssetReward;


	public Config_FightReward_Object()
	{
		iID = 0;
		iRankScore = 0;
		iEloScore = 0;
		iExp = 0;
		kAssetReward = null;
	}


	/// <summary>
	/// Each element is unboxed with an exact cast, so a long, or a null where an Int32 is expected,
	/// throws. The catch logs the exception, and every field after the failing one keeps its
	/// default.
	/// </summary>
	public Config_FightReward_Object(params object[] kList)
	{
		try
		{
			iID = (Int32)kList[0];
			iRankScore = (Int32)kList[1];
			iEloScore = (Int32)kList[2];
			iExp = (Int32)kList[3];
			// Of the five casts, only this one accepts null, and row 100 relies on that.
			kAssetReward = (List<Int32>)kList[4];
		}
		catch (Exception e)
		{
			Common.LoggerLib.Error("Logic Error:" + e, 30, @"D:\HeroPost\Client\Assets\Script\Hotfix\CSV\Config_FightReward.cs", ".ctor");
		}
	}
}

public class Config_FightReward
{
	static Config_FightReward m_kInstance = null;
	public static Config_FightReward Instance
	{
		get
		{
			if(m_kInstance != null)
				return m_kInstance;
			return m_kInstance = new Config_FightReward();
		}
	}
	public readonly Dictionary<Int32, Config_FightReward_Object> m_kAllObject = new Dictionary<Int32, Config_FightReward_Object>();
	public Config_FightReward()
	{
		// Add throws on a repeated key, so a duplicate ID makes this constructor throw and leaves
		// Instance unset. From row 101 to row 108, the rank score falls from 70 to -35.
		m_kAllObject.Add(100, new Config_FightReward_Object(
			100,
			0,
			0,
			0,
			null
			));
		m_kAllObject.Add(101, new Config_FightReward_Object(
			101,
			70,
			70,
			100,
			new List<Int32>(){ 101,100,102,100 }
			));
		m_kAllObject.Add(102, new Config_FightReward_Object(
			102,
			45,
			45,
			100,
			new List<Int32>(){ 101,101 }
			));
		m_kAllObject.Add(103, new Config_FightReward_Object(
			103,
			25,
			25,
			100,
			new List<Int32>(){ 101,102 }
			));
		m_kAllObject.Add(104, new Config_FightReward_Object(
			104,
			15,
			15,
			100,
			new List<Int32>(){ 101,103 }
			));
		m_kAllObject.Add(105, new Config_FightReward_Object(
			105,
			-5,
			-15,
			100,
			new List<Int32>(){ 101,104 }
			));
		m_kAllObject.Add(106, new Config_FightReward_Object(
			106,
			-15,
			-25,
			100,
			new List<Int32>(){ 101,105 }
			));
		m_kAllObject.Add(107, new Config_FightReward_Object(
			107,
			-25,
			-45,
			100,
			new List<Int32>(){ 101,106 }
			));
		m_kAllObject.Add(108, new Config_FightReward_Object(
			108,
			-35,
			-70,
			100,
			new List<Int32>(){ 101,107 }
			));

	}

	public Config_FightReward_Object Get(Int32 kID)
	{
		Config_FightReward_Object data;
		// A missing ID such as 99 returns null rather than throwing.
		if (!m_kAllObject.TryGetValue(kID, out data)) return null;
		return data;
	}

}
