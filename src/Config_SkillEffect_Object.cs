/*
 * Holds one skill effect's settings as public fields, built either empty or from an array of
 * sixteen values whose positions follow the field order. Conversion errors are logged rather than
 * thrown.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Common;

[Serializable]
public class Config_SkillEffect_Object{
    public int iID = 0;
    public string kName = string.Empty;
    public string kBaseDescription = string.Empty;
    public int iEffectType = 0;
    public int kValidTime = 0;
    public  List<int> kValidTicks = null;
    public int kInvalidTime = 0;
    public int iValidProbability = 0;
    public int iDuringTick = 0;
    public int iTargetCamp = 0;
    public int iTargetType = 0;
    public int iAttackType = 0;
    public int iTargetMaxCount = 0;
    public int iEffectValue = 0;
    public  List<int> kEffectValueList = null;
    public int iAppendEffectValue = 0;
    public Config_SkillEffect_Object(){
    }

    /// <summary>
    /// Each element must already be the exact type: unboxing with (int) throws for a boxed long,
    /// and the list casts need a List&lt;int&gt;.
    /// </summary>
    public Config_SkillEffect_Object(params object[] kList){
        try {
            iID = (int)kList[0];
            // The string fields use as, so a non-string element becomes null instead of throwing.
            kName = kList[1] as string;
            kBaseDescription = kList[2] as string;
            iEffectType = (int)kList[3];
            kValidTime = (int)kList[4];
            kValidTicks = (List<int>)kList[5];
            kInvalidTime = (int)kList[6];
            iValidProbability = (int)kList[7];
            iDuringTick = (int)kList[8];
            iTargetCamp = (int)kList[9];
            iTargetType = (int)kList[10];
            iAttackType = (int)kList[11];
            iTargetMaxCount = (int)kList[12];
            iEffectValue = (int)kList[13];
            kEffectValueList = (List<int>)kList[14];
            iAppendEffectValue = (int)kList[15];
        } catch ( Exception kException ) {
            // Fields set before the failing element keep their values; later ones keep their
            // defaults.
            LoggerLib.Error("Logic Error:" + kException );
        }
    }
}
