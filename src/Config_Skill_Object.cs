/*
 * Describes one skill record as public fields, filled either by the empty constructor or from an
 * object array whose slots 0 to 16 map onto the fields in declaration order.
 */
using Common;
using System.Collections.Generic;

/// <summary>
/// [Config_Skill_Config]数据配置类
/// </summary>
[System.Serializable]
public class Config_Skill_Object
{
    public int iID = 0;
    public string kModel = string.Empty;
    public string kIcon = string.Empty;
    public string kSmallModel = string.Empty;
    public int iAnimID = 0;
    public string kName = string.Empty;
    public string kBackstory = string.Empty;
    public string kDescribe = string.Empty;
    public string kKeyDescribe = string.Empty;
    public string kDetailDescribe = string.Empty;
    public int iSect = 0;
    public int iWay = 0;
    public int iCost = 0;
    public List<int> iSell = null;
    public int iQuality = 0;
    public int iResolveCount = 0;
    public List<int> iStarAttribute = null;

    public Config_Skill_Object()
    {
    }

    /// <summary>
    /// Integer and list slots are cast directly, so a wrong type or a short array throws and is
    /// caught below, while string slots use as, which yields null for a non-string.
    /// </summary>
    public Config_Skill_Object(params object[] kList)
	{
        try
        {
		    this.iID = (int)kList[0];
		    this.kModel = kList[1] as string;
		    this.kIcon = kList[2] as string;
		    this.kSmallModel = kList[3] as string;
		    this.iAnimID = (int)kList[4];
		    this.kName = kList[5] as string;
		    this.kBackstory = kList[6] as string;
		    this.kDescribe = kList[7] as string;
		    this.kKeyDescribe = kList[8] as string;
		    this.kDetailDescribe = kList[9] as string;
		    this.iSect = (int)kList[10];
		    this.iWay = (int)kList[11];
		    this.iCost = (int)kList[12];
		    this.iSell = (List<int>)kList[13];
		    this.iQuality = (int)kList[14];
		    this.iResolveCount = (int)kList[15];
		    this.iStarAttribute = (List<int>)kList[16];
        }
        catch (System.Exception ex)
        {
            // The error is only logged: fields set before the failing slot keep their values and
            // the rest stay at defaults, e.g. a 10-element array fills iID through
            // kDetailDescribe, then fails at slot 10.
            LoggerLib.Error("Logic Error:" + ex);
        }
    }
}
