/*
 * Stores guide quiz questions, each with four answer texts and a stored answer index.
 * Config_GuideQuestion builds the four rows once in its constructor, and Instance shares that
 * object after first access. Get returns a row by ID, or null if there is none.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class Config_GuideQuestion_Object
{
	public Int32 iID;
	public String kQuestion = String.Empty;
	public String kAnswer1 = String.Empty;
	public String kAnswer2 = String.Empty;
	public String kAnswer3 = String.Empty;
	public String kAnswer4 = String.Empty;
	public Int32 iAnswerIndex;


	public Config_GuideQuestion_Object()
	{
		iID = 0;
		kQuestion = String.Empty;
		kAnswer1 = String.Empty;
		kAnswer2 = String.Empty;
		kAnswer3 = String.Empty;
		kAnswer4 = String.Empty;
		iAnswerIndex = 0;
	}


	/// <summary>
	/// Seven values are expected in field order. The strings go through as, so a non-string becomes
	/// null. The two Int32 reads throw on a wrong type, and the catch logs it.
	/// </summary>
	public Config_GuideQuestion_Object(params object[] kList)
	{
		try
		{
			iID = (Int32)kList[0];
			kQuestion = kList[1] as String;
			kAnswer1 = kList[2] as String;
			kAnswer2 = kList[3] as String;
			kAnswer3 = kList[4] as String;
			kAnswer4 = kList[5] as String;
			// The index is stored as given. The rows shown use 1, 2 or 3, and nothing here checks
			// it against the four answer fields.
			iAnswerIndex = (Int32)kList[6];
		}
		catch (Exception e)
		{
			Common.LoggerLib.Error("Logic Error:" + e, 34, @"D:\HeroPost\Client\Assets\Script\Hotfix\CSV\Config_GuideQuestion.cs", ".ctor");
		}
	}
}

public class Config_GuideQuestion
{
	static Config_GuideQuestion m_kInstance = null;
	public static Config_GuideQuestion Instance
	{
		get
		{
			if(m_kInstance != null)
				return m_kInstance;
			return m_kInstance = new Config_GuideQuestion();
		}
	}
	public readonly Dictionary<Int32, Config_GuideQuestion_Object> m_kAllObject = new Dictionary<Int32, Config_GuideQuestion_Object>();
	public Config_GuideQuestion()
	{
		// Each dictionary key repeats the row's first argument, so editing one without the other
		// makes Get(id) return a row whose iID differs from id.
		m_kAllObject.Add(1, new Config_GuideQuestion_Object(
			1,
			@"游戏中气场分为几大经脉区域？",
			@"A.1",
			@"B.2",
			@"C.3",
			@"D.4",
			3
			));
		m_kAllObject.Add(2, new Config_GuideQuestion_Object(
			2,
			@"武功初级升级到高级需要多少本初级武功？",
			@"A.6",
			@"B.9",
			@"C.12",
			@"D.15",
			2
			));
		m_kAllObject.Add(3, new Config_GuideQuestion_Object(
			3,
			@"如何快速提高气场等级？",
			@"A.连续战斗获胜",
			@"B.使用铜钱购买经验",
			@"C.使用红玉购买经验",
			@"D.无法快速提升",
			3
			));
		m_kAllObject.Add(4, new Config_GuideQuestion_Object(
			4,
			@"以下哪个经脉区域武功总气量为0是会直接判定为本轮失败？",
			@"A.丹田",
			@"B.小周天",
			@"C.大周天",
			@"D.所有区域",
			1
			));

	}

	public Config_GuideQuestion_Object Get(Int32 kID)
	{
		Config_GuideQuestion_Object data;
		if (!m_kAllObject.TryGetValue(kID, out data)) return null;
		return data;
	}

}
