/*
 * Defines one skill attribute row with base values, Levelup and Stageup values for the same six
 * stats, and two lists of action IDs. All fields are filled by position from a params array.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class Config_SkillAttribute_Object
{
    public int iID = 0; //技能ID
    public int iExternalAttack = 0; //外功攻击
    public int iInternalAttack = 0; //内功攻击
    public int iExternalDefense = 0; //外功防御
    public int iInternalDefense = 0; //内功防御
    public int iMaxHP = 0; //生命值
    public int iReleaseSpeed = 0; //攻击速度
    public int iLevelExternalAttack = 0; //外功攻击(Levelup)
    public int iLevelInternalAttack = 0; //内功攻击(Levelup)
    public int iLevelExternalDefense = 0; //外功防御(Levelup)
    public int iLevelInternalDefense = 0; //内功防御(Levelup)
    public int iLevelMaxHP = 0; //生命值(Levelup)
    public int iLevelReleaseSpeed = 0; //攻击速度(Levelup)
    public int iStageExternalAttack = 0; //外功攻击(Stageup)
    public int iStageInternalAttack = 0; //内功攻击(Stageup)
    public int iStageExternalDefense = 0; //外功防御(Stageup)
    public int iStageInternalDefense = 0; //内功防御(Stageup)
    public int iStageMaxHP = 0; //生命值(Stageup)
    public int iStageReleaseSpeed = 0; //攻击速度(Stageup)
    /// <summary>
    /// Stays null when the parameterless constructor is used or the array has no index 19, so
    /// readers must handle null.
    /// </summary>
    public List<int> kActions = null; //Action
    public List<int> kStageActions = null; //StageAction

    public Config_SkillAttribute_Object() { }
    /// <summary>
    /// Indices 0 to 18 are unboxed to int in field order, then indices 19 and 20 are cast to
    /// List&lt;int&gt;. The casts keep the caller's list references, so later changes to a passed
    /// list show up in this row.
    /// </summary>
    public Config_SkillAttribute_Object(params object[] kList)
    {
		try
		{
			iID = (int)kList[0];
			iExternalAttack = (int)kList[1];
			iInternalAttack = (int)kList[2];
			iExternalDefense = (int)kList[3];
			iInternalDefense = (int)kList[4];
			iMaxHP = (int)kList[5];
			iReleaseSpeed = (int)kList[6];
			iLevelExternalAttack = (int)kList[7];
			iLevelInternalAttack = (int)kList[8];
			iLevelExternalDefense = (int)kList[9];
			iLevelInternalDefense = (int)kList[10];
			iLevelMaxHP = (int)kList[11];
			iLevelReleaseSpeed = (int)kList[12];
			iStageExternalAttack = (int)kList[13];
			iStageInternalAttack = (int)kList[14];
			iStageExternalDefense = (int)kList[15];
			iStageInternalDefense = (int)kList[16];
			iStageMaxHP = (int)kList[17];
			iStageReleaseSpeed = (int)kList[18];
			kActions = (List<int>)kList[19];
			kStageActions = (List<int>)kList[20];
		}
		catch (Exception ex)
		{
			// On failure the rest of the fields keep their defaults of 0 or null, and the partly
			// filled object is still constructed.
			Common.LoggerLib.Error("Logic Error:" + ex, 62, "D:\\HeroPost\\Client\\Assets\\Script\\Hotfix\\CSV\\Config_SkillAttribute.cs", ".ctor");
		}
    }
}
