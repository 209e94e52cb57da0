/*
 * Holds one row of fates config as public fields, set either empty or from an object array whose
 * ten entries map in order onto the fields; a bad entry is logged rather than thrown.
 */
using System;
using System.Security.Cryptography;
using System.Collections.Generic;
[System.Serializable]
public class Config_Fates_Object
{
    public int iID = 0;
    public int iBaseID = 0;
    public int iAnimID = 0;
    public string kName = string.Empty;
    public int iLevel = 0;
    public int iSkillConflictType = 0;
    public string kIcon = string.Empty;
    public List<int> kRecords=null;
    public List<int> kAppendEffect=null;
    public List<int> kAppendSkillAction=null;
    #region Logic code

    public Config_Fates_Object()
    {
    }

    public Config_Fates_Object(params object[] kList)
    {
        // A failed cast or a too-short array stops assignment partway, leaving earlier fields set
        // and later ones at their defaults.
        try
        {
            iID = (int)kList[0];
            iBaseID = (int)kList[1];
            iAnimID = (int)kList[2];
            // Using as yields null instead of throwing when the entry is not a string.
            kName = kList[3] as string;
            iLevel = (int)kList[4];
            iSkillConflictType = (int)kList[5];
            kIcon = kList[6] as string;
            // The casts keep the caller's list instances, so later changes to them show here.
            kRecords = (List<int>)kList[7];
            kAppendEffect = (List<int>)kList[8];
            kAppendSkillAction = (List<int>)kList[9];
        }
        catch (Exception kEx)
        {
            Common.LoggerLib.Error("Logic Error:" + kEx, 40, "D:\\HeroPost\\Client\\Assets\\Script\\Hotfix\\CSV\\Config_Fates.cs", ".ctor");
        }
    }
    #endregion
}
