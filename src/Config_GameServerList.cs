/*
 * Defines a hard-coded list of game servers, each with an ID, an area type, an area name and a
 * server name. Config_GameServerList fills a dictionary from these rows when it is constructed.
 * Instance builds that object on first use and returns the same one afterwards, and Get looks a
 * server up by ID.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class Config_GameServerList_Object
{
	public Int32 iID;
	public Int32 iServerAreaType;
	/// <summary>
	/// This field is declared as String despite its prefix. The initializer sets it to an empty
	/// string, but the array constructor can replace that with null.
	/// </summary>
	public String iServerAreaName = String.Empty;
	public String kServerName = String.Empty;


	public Config_GameServerList_Object()
	{
		iID = 0;
		iServerAreaType = 0;
		iServerAreaName = String.Empty;
		kServerName = String.Empty;
	}


	public Config_GameServerList_Object(params object[] kList)
	{
		try
		{
			iID = (Int32)kList[0];
			iServerAreaType = (Int32)kList[1];
			// as returns null instead of throwing when the element is not a string, so a wrong
			// type here is neither caught nor logged.
			iServerAreaName = kList[2] as String;
			kServerName = kList[3] as String;
		}
		catch (Exception e)
		{
			Common.LoggerLib.Error("Logic Error:" + e, 28, @"D:\HeroPost\Client\Assets\Script\Hotfix\CSV\Config_GameServerList.cs", ".ctor");
		}
	}
}

public class Config_GameServerList
{
	static Config_GameServerList m_kInstance = null;
	public static Config_GameServerList Instance
	{
		get
		{
			if(m_kInstance != null)
				return m_kInstance;
			return m_kInstance = new Config_GameServerList();
		}
	}
	public readonly Dictionary<Int32, Config_GameServerList_Object> m_kAllObject = new Dictionary<Int32, Config_GameServerList_Object>();
	public Config_GameServerList()
	{
		// Area 1 uses IDs 1 to 6 and area 2 uses IDs 101 to 106. Each key is passed separately
		// from its iID argument, so both must be changed together.
		m_kAllObject.Add(1, new Config_GameServerList_Object(
			1,
			1,
			@"第一大区",
			@"第一服"
			));
		m_kAllObject.Add(2, new Config_GameServerList_Object(
			2,
			1,
			@"第一大区",
			@"第二服"
			));
		m_kAllObject.Add(3, new Config_GameServerList_Object(
			3,
			1,
			@"第一大区",
			@"第三服"
			));
		m_kAllObject.Add(4, new Config_GameServerList_Object(
			4,
			1,
			@"第一大区",
			@"第四服"
			));
		m_kAllObject.Add(5, new Config_GameServerList_Object(
			5,
			1,
			@"第一大区",
			@"第五服"
			));
		m_kAllObject.Add(6, new Config_GameServerList_Object(
			6,
			1,
			@"第一大区",
			@"第六服"
			));
		m_kAllObject.Add(101, new Config_GameServerList_Object(
			101,
			2,
			@"第二大区",
			@"第一服"
			));
		m_kAllObject.Add(102, new Config_GameServerList_Object(
			102,
			2,
			@"第二大区",
			@"第二服"
			));
		m_kAllObject.Add(103, new Config_GameServerList_Object(
			103,
			2,
			@"第二大区",
			@"第三服"
			));
		m_kAllObject.Add(104, new Config_GameServerList_Object(
			104,
			2,
			@"第二大区",
			@"第四服"
			));
		m_kAllObject.Add(105, new Config_GameServerList_Object(
			105,
			2,
			@"第二大区",
			@"第五服"
			));
		m_kAllObject.Add(106, new Config_GameServerList_Object(
			106,
			2,
			@"第二大区",
			@"第六服"
			));

	}

	public Config_GameServerList_Object Get(Int32 kID)
	{
		Config_GameServerList_Object data;
		// An absent ID, such as 7 or 100, returns null.
		if (!m_kAllObject.TryGetValue(kID, out data)) return null;
		return data;
	}

}
