/*
 * Keeps help handbook entries, each with a title, a description and a picture name, under IDs 1001
 * to 1008. Config_HelpHandBook creates all the entries in its constructor and stores them in
 * m_kAllObject. Instance creates that object the first time it is read and reuses it afterwards,
 * and Get is the lookup that callers use.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class Config_HelpHandBook_Object
{
	public Int32 iID;
	public String kName = String.Empty;
	/// <summary>
	/// The text holds inline &lt;color=...&gt;...&lt;/color&gt; rich-text tags, stored as written.
	/// Whether they render depends on the text component that shows them.
	/// </summary>
	public String kDisc = String.Empty;
	/// <summary>
	/// This is a resource name kept as a plain string. The rows do not share one prefix or one
	/// casing, so each name must be matched exactly as written.
	/// </summary>
	public String kPicture = String.Empty;


	public Config_HelpHandBook_Object()
	{
		iID = 0;
		kName = String.Empty;
		kDisc = String.Empty;
		kPicture = String.Empty;
	}


	/// <summary>
	/// The constructor takes an Int32 followed by three strings. A wrong ID type or too few
	/// elements throws, and the catch logs it, leaving the unread strings empty.
	/// </summary>
	public Config_HelpHandBook_Object(params object[] kList)
	{
		try
		{
			iID = (Int32)kList[0];
			kName = kList[1] as String;
			kDisc = kList[2] as String;
			kPicture = kList[3] as String;
		}
		catch (Exception e)
		{
			Common.LoggerLib.Error("Logic Error:" + e, 28, @"D:\HeroPost\Client\Assets\Script\Hotfix\CSV\Config_HelpHandBook.cs", ".ctor");
		}
	}
}

public class Config_HelpHandBook
{
	static Config_HelpHandBook m_kInstance = null;
	public static Config_HelpHandBook Instance
	{
		get
		{
			if(m_kInstance != null)
				return m_kInstance;
			return m_kInstance = new Config_HelpHandBook();
		}
	}
	/// <summary>
	/// readonly fixes only the reference. Callers can still add or remove entries through it, and
	/// that changes what Get returns for every user of Instance.
	/// </summary>
	public readonly Dictionary<Int32, Config_HelpHandBook_Object> m_kAllObject = new Dictionary<Int32, Config_HelpHandBook_Object>();
	public Config_HelpHandBook()
	{
		m_kAllObject.Add(1001, new Config_HelpHandBook_Object(
			1001,
			@"分区",
			@"气场经脉分为<color=#a13e19>上阵区</color>和<color=#a13e19>备战区</color>，备战区分为<color=#a13e19>丹田区、小周天、大周天</color>",
			@"Help_HandBook_sandaqu"
			));
		m_kAllObject.Add(1002, new Config_HelpHandBook_Object(
			1002,
			@"上阵",
			@"话费<color=#a13e19>【红玉】</color>购买武学，在准备阶段<color=#a13e19>拖拽</color>其上阵，武学会在战斗阶段<color=#a13e19>自动</color>运行攻击敌方侠客",
			@"Help_HandBook_shangzheng"
			));
		m_kAllObject.Add(1003, new Config_HelpHandBook_Object(
			1003,
			@"升级",
			@"提升<color=#a13e19>【侠客等级】</color>可以上阵更多武学，你可以在<color=#a13e19>右上角</color>查看自己的已上阵武学数量和【侠客等级】",
			@"Help_HandBook_shengji"
			));
		m_kAllObject.Add(1004, new Config_HelpHandBook_Object(
			1004,
			@"出售",
			@"拖拽不需要的武学至<color=#a13e19>卷轴</color>出售，可以为你腾出备战区的位置，同时返还<color=#a13e19>【红玉】</color>",
			@"Help_HandBook_chushou"
			));
		m_kAllObject.Add(1005, new Config_HelpHandBook_Object(
			1005,
			@"红玉",
			@"<color=#a13e19>每回合</color>战斗结束后，你都会获得<color=#a13e19>【红玉】</color>，你可以在右上角查看详细的【红玉】获取途径",
			@"Help_HandBook_hongyu"
			));
		m_kAllObject.Add(1006, new Config_HelpHandBook_Object(
			1006,
			@"连携",
			@"同<color=#a13e19>【门派】</color>或者同<color=#a13e19>【路数】</color>的武学一起上阵可以激活连携，你可以<color=#a13e19>点击选中</color>武学查看门派和路数的信息",
			@"Help_HandBook_jiban"
			));
		m_kAllObject.Add(1007, new Config_HelpHandBook_Object(
			1007,
			@"转场",
			@"点击下方<color=#a13e19>【侠客】</color>或者<color=#a13e19>【经脉】</color>可以进行气场经脉和侠客决斗场景的<color=#a13e19>【切换】</color>",
			@"pic_help_zhuanchang"
			));
		m_kAllObject.Add(1008, new Config_HelpHandBook_Object(
			1008,
			@"攻略",
			@"不同<color=#a13e19>【门派】</color>之间存在着相互<color=#a13e19>克制</color>、<color=#a13e19>联合</color>、<color=#a13e19>对抗</color>的关系",
			@"Help_Handbook_gonglve"
			));

	}

	public Config_HelpHandBook_Object Get(Int32 kID)
	{
		Config_HelpHandBook_Object data;
		if (!m_kAllObject.TryGetValue(kID, out data)) return null;
		return data;
	}

}
