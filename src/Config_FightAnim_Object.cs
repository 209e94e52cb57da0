/*
 * Holds one row of fight animation settings, built empty or from an 18-element positional array
 * whose order follows the field order.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class Config_FightAnim_Object
{
	public int iID = 0;
	public string kName = string.Empty;
	public string kImageName = string.Empty;
	public string kBattleDescribe = string.Empty;
	public string kSmallIcon = string.Empty;
	public int iControl = 0;
	public int iType = 0;
	public string kAnim = string.Empty;
	public string kAudio = string.Empty;
	public string kAnimAttackEffect = string.Empty;
	public List<int> kAnimAttackEffect_Offset = null;
	public string kAnimDefendEffect = string.Empty;
	public List<int> kAnimDefendEffect_Offset = null;
	public string kAnimHurt = string.Empty;
	public int kAnimHurtDelay = 0;
	public string kAnimHurtEffect = string.Empty;
	public List<int> kAnimHurtEffect_Offset = null;
	public List<int> kAnimHurtEffect_Count = null;
	public Config_FightAnim_Object()
	{
	}
	public Config_FightAnim_Object(params object[] kList)
	{
		try
		{
			// Int and list casts throw on null, wrong type or a short array, leaving earlier
			// fields set and later ones at defaults.
			iID = (System.Int32)kList[0];
			// "as" yields null rather than throwing, so a wrong type replaces the empty-string
			// default with null.
			kName = kList[1] as string;
			kImageName = kList[2] as string;
			kBattleDescribe = kList[3] as string;
			kSmallIcon = kList[4] as string;
			iControl = (System.Int32)kList[5];
			iType = (System.Int32)kList[6];
			kAnim = kList[7] as string;
			kAudio = kList[8] as string;
			kAnimAttackEffect = kList[9] as string;
			kAnimAttackEffect_Offset = (List<int>)kList[10];
			kAnimDefendEffect = kList[11] as string;
			kAnimDefendEffect_Offset = (List<int>)kList[12];
			kAnimHurt = kList[13] as string;
			// Index 14 must hold a boxed int; a boxed long or a string there throws here.
			kAnimHurtDelay = (System.Int32)kList[14];
			kAnimHurtEffect = kList[15] as string;
			kAnimHurtEffect_Offset = (List<int>)kList[16];
			kAnimHurtEffect_Count = (List<int>)kList[17];
		}
		catch(Exception e)
		{
			// The error is logged and swallowed, so callers still get a partly filled object.
			Common.LoggerLib.Error("Logic Error:"+e,56, @"D:\HeroPost\Client\Assets\Script\Hotfix\CSV\Config_FightAnim.cs",".ctor");
		}
	}
}
