/*
 * Defines the data row for a lottery skill pool. It has three texts, a cost list, five Int32
 * fields named by colour, two further lists and three Int32 settings. The array constructor reads
 * fifteen positional values, indices 0 to 14, in declaration order.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class Config_LotterySkillPool_Object
{
	public Int32 iID;
	public String kName = String.Empty;
	public String kImageBk = String.Empty;
	public String kDes = String.Empty;
	public List<Int32> kCostAsset;
	public Int32 iOrangeSkillProp;
	public Int32 iPurpleSkillProp;
	public Int32 iBlueSkillProp;
	public Int32 iGreenSkillProp;
	public Int32 iWhiteSkillProp;
	public List<Int32> kSpecialSkillUpProp;
	public List<Int32> kDiscountRatio;
	public Int32 iDiscountDuring;
	public Int32 iReplaceCount;
	public Int32 iReplaceID;


	/// <summary>
	/// All three lists are left null, so readers must check them before use.
	/// </summary>
	public Config_LotterySkillPool_Object()
	{
		iID = 0;
		kName = String.Empty;
		kImageBk = String.Empty;
		kDes = String.Empty;
		kCostAsset = null;
		iOrangeSkillProp = 0;
		iPurpleSkillProp = 0;
		iBlueSkillProp = 0;
		iGreenSkillProp = 0;
		iWhiteSkillProp = 0;
		kSpecialSkillUpProp = null;
		kDiscountRatio = null;
		iDiscountDuring = 0;
		iReplaceCount = 0;
		iReplaceID = 0;
	}


	public Config_LotterySkillPool_Object(params object[] kList)
	{
		try
		{
			iID = (Int32)kList[0];
			kName = kList[1] as String;
			kImageBk = kList[2] as String;
			kDes = kList[3] as String;
			// The list casts pass null through, but a wrong list type such as List<Int64> throws.
			// The catch logs it, and every later field keeps its default.
			kCostAsset = (List<Int32>)kList[4];
			iOrangeSkillProp = (Int32)kList[5];
			iPurpleSkillProp = (Int32)kList[6];
			iBlueSkillProp = (Int32)kList[7];
			iGreenSkillProp = (Int32)kList[8];
			iWhiteSkillProp = (Int32)kList[9];
			kSpecialSkillUpProp = (List<Int32>)kList[10];
			kDiscountRatio = (List<Int32>)kList[11];
			iDiscountDuring = (Int32)kList[12];
			iReplaceCount = (Int32)kList[13];
			iReplaceID = (Int32)kList[14];
		}
		catch (Exception e)
		{
			Common.LoggerLib.Error("Logic Error:" + e, 50, @"D:\HeroPost\Client\Assets\Script\Hotfix\CSV\Config_LotterySkillPool.cs", ".ctor");
		}
	}
}
