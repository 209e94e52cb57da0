/*
 * Carries one table row, set by position from an object array in the params constructor: an ID, a
 * name, several int values and three int lists.
 */
using System;
using System.Collections.Generic;
/// <summary>
/// CSV配置表
/// </summary>
[Serializable]
public class Config_FightNPC_Object
{
	//ID
	public int iID = 0;
	//名字
	public string kName = string.Empty;
	//形象ID
	public int iConfigID = 0;
	public int iType = 0;
	//每回合加的经验
	public int iRoundAddExp = 0;
	//每回合加的奖励
	public int iRoundAddCoin = 0;
	//胜利金币
	public int iWinAddCoin = 0;
	public int iStarCoin = 0;
	//锁定随从
	public List<int> kLockCardList = null;
	//商店指定随从
	public List<int> kShopCardList = null;
	//赢的时候给的随从
	public List<int> kWinGiveCardID = null;
	
	
	public Config_FightNPC_Object()
	{
	}
	public Config_FightNPC_Object(params object[] kList)
	{
		try
		{
			iID = (int)kList[0];
			// Because kName uses as, a value that is not a string gives null instead of throwing.
			kName = kList[1] as string;
			iConfigID = (int)kList[2];
			iType = (int)kList[3];
			iRoundAddExp = (int)kList[4];
			iRoundAddCoin = (int)kList[5];
			iWinAddCoin = (int)kList[6];
			iStarCoin = (int)kList[7];
			// The list casts keep the caller's own list objects rather than copies, and a null
			// element leaves that list null.
			kLockCardList = (List<int>)kList[8];
			kShopCardList = (List<int>)kList[9];
			kWinGiveCardID = (List<int>)kList[10];
		}
		catch (Exception e)
		{
			Common.LoggerLib.Error("Logic Error:" + e);
		}
	}
}
