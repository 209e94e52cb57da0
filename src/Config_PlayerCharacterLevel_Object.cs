/*
 * Row type for one character level, built from a two-int object array; a bad cast or a short array
 * is logged, and the fields not yet set stay at zero.
 */
using System;
using Common;

[Serializable]
public class Config_PlayerCharacterLevel_Object
{
    public int iID = 0; /* 角色等级 */
    public int iMaxExp = 0; /* 升级所需要的经验 */
    public Config_PlayerCharacterLevel_Object(){}
    public Config_PlayerCharacterLevel_Object(params object[] kList)
    {
        try
        {
            iID = (int)kList[0];
            iMaxExp = (int)kList[1];
        }
        catch (Exception ex)
        {
            LoggerLib.Error("Logic Error:" + ex);
        }
    }
}
