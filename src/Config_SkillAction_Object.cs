/*
 * Holds one row of skill action configuration as public fields. The parameterless constructor
 * gives a zeroed row, and the array constructor fills the fields by position from CSV-parsed
 * values. Callers must pass the values in this exact column order: boxed ints in slots 0 to 11 and
 * List<int> in slots 12 to 14.
 */
using Common;
using System;
using System.Collections.Generic;

[System.Serializable]
public class Config_SkillAction_Object
{
    public int iID;
    public int iSkillReleaseType;
    public int iReleaseProbability;
    public int iPrepareTick;
    public int iTargetCamp;
    public int iTargetType;
    public int iAttackType;
    public int iTargetMaxCount;
    public int iDamageTimes;
    public int iSkillExternalDamageRate;
    public int iSkillInternalDamageRate;
    public int iSkillDamageIncreaseRate;
    public List<int> kTakeTicks;
    public List<int> kAppendEffect;
    public List<int> kAppendSkillAction;
    /// <summary>
    /// The three list fields start as null rather than empty, so readers must null-check them.
    /// </summary>
    public Config_SkillAction_Object() 
    {
        iID = 0;
        iSkillReleaseType = 0;
        iReleaseProbability = 0;
        iPrepareTick = 0;
        iTargetCamp = 0;
        iTargetType = 0;
        iAttackType = 0;
        iTargetMaxCount = 0;
        iDamageTimes = 0;
        iSkillExternalDamageRate = 0;
        iSkillInternalDamageRate = 0;
        iSkillDamageIncreaseRate = 0;
        kTakeTicks = null;
        kAppendEffect = null;
        kAppendSkillAction = null;
    }
    /// <summary>
    /// 用Csv解析出的内容初始化一个对象
    /// </summary>
    /// <param name="kList">Csv解析出来的内容</param>
	public Config_SkillAction_Object(params object[] kList)
	{
		// A failure here, such as a too-short array or a boxed long where an int is expected, is
		// logged and swallowed. Fields assigned before the failure keep their values; the rest
		// stay at 0 or null.
		try{
            iID = (int)kList[0];
            iSkillReleaseType = (int)kList[1];
            iReleaseProbability = (int)kList[2];
            iPrepareTick = (int)kList[3];
            iTargetCamp = (int)kList[4];
            iTargetType = (int)kList[5];
            iAttackType = (int)kList[6];
            iTargetMaxCount = (int)kList[7];
            iDamageTimes = (int)kList[8];
            iSkillExternalDamageRate = (int)kList[9];
            iSkillInternalDamageRate = (int)kList[10];
            iSkillDamageIncreaseRate = (int)kList[11];
            // These casts copy no data, so the object shares the caller's list instances.
            kTakeTicks = (List<int>)kList[12];
            kAppendEffect = (List<int>)kList[13];
            kAppendSkillAction = (List<int>)kList[14];
        }catch(Exception ex){
            LoggerLib.Error("Logic Error:" + ex,50,"D:\\HeroPost\\Client\\Assets\\Script\\Hotfix\\CSV\\Config_SkillAction.cs",".ctor");
        }
	}
}
