/*
 * Holds one achievement condition record in public serializable fields. The fields keep their
 * defaults, or are filled from a positional argument array whose ten entries map to them in fixed
 * order.
 */
using Common;
using System;
using System.Collections.Generic;


[Serializable]
public class Config_AchievementCondition_Object
{
	public int iID = 0;
	public string kName = string.Empty;
	public int iConditionType = 0;
	public int iCondition1 = 0;
	public int iCondition2 = 0;
	public int iReachCount = 0;
	public List<int> kReachReward = null;
	public int iLevel = 0;
	public int iPoint = 0;
	public string kDesc = string.Empty;
		
	public Config_AchievementCondition_Object()
	{
	}
	public Config_AchievementCondition_Object(params object[] kList)
	{
		// A failed cast, a short array or a null list is caught and logged, not thrown. Fields
		// assigned before the failure keep their values, and later ones stay at their defaults.
		try
		{
			iID = (int)kList[0];					   //成绩ID
			kName = kList[1] as string;				   //成就名称
			iConditionType = (int)kList[2];			   //成就条件类型
			iCondition1 = (int)kList[3];			   //成就条件部分1
			iCondition2 = (int)kList[4];			   //成就条件部分2
		iReachCount = (int)kList[5];                //达成次数 
			kReachReward = (List<int>)kList[6];        //达成奖励道具
			iLevel = (int)kList[7];                    //成就等级
			iPoint = (int)kList[8];                    //成就点数
			kDesc = kList[9] as string;                //成就描述
		}
		catch(Exception err)
		{
			LoggerLib.Error("Logic Error:" + err.ToString());
		}
	}
}
