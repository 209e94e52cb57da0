/*
 * Defines one dialogue row holding an ID, a content string and a remarks string, filled by
 * position from an object array. A failed int cast at position 0 is logged and leaves the defaults
 * in place.
 */
using System;
using UnityEngine;
using Common;

[Serializable]
public class Config_Dialogue_Object
{
    public int iID = 0;//ID
    public string kContent = string.Empty;//标题
    public string kRemarks = string.Empty;//备注

    
    public Config_Dialogue_Object()
	{
    }

    public Config_Dialogue_Object(params object[] kList)
    {
        try
        {
            iID = (int)kList[0];//ID
            kContent = kList[1] as string;//标题
            kRemarks = kList[2] as string;//备注
        }
        catch (Exception e)
        {
            LoggerLib.Error("Logic Error:" + e);
        }
    }
}
