/*
 * Carries one player character's settings: model and audio paths, icon IDs, name, sect, dialogue
 * IDs and hero skill text. It is filled either by the parameterless constructor, which keeps the
 * defaults below, or from a positional object array whose element order must match the field
 * order.
 */
using System;
using UnityEngine;
/// <summary>
/// The class is Serializable and its fields are public, so Unity's serializer can store and restore
/// these values.
/// </summary>
[Serializable]
public class Config_PlayerCharacter_Object
{
    public int iID = 0;
    public int iLevel = 0;
    public string kModel = string.Empty;
    public string kModelHeroBK = string.Empty;
    public string kMainMenuModel = string.Empty;
    public string kAudio = string.Empty;
    public int iDefaultIcon = 0;
    public int iDefaultIconFrame = 0;
    public string kBodyIcon = string.Empty;
    public string kTalkBodyIcon = string.Empty;
    public string kAttackAudio = string.Empty;
    public string kName = string.Empty;
    public int iSect = 0;
    public string kHeroIcon = string.Empty;
    public string kHeroSkillIcon = string.Empty;
    public int iEnterDialogue = 0;
    public int iWinDialogue = 0;
    public int iLoseDialogue = 0;
    public int iRandomDialogue = 0;
    public string kHeroSkillDesc = string.Empty;
    public string kHeroBKDisc = string.Empty;
    public int iFate = 0;

    public Config_PlayerCharacter_Object() { }
    /// <summary>
    /// Reads 22 elements by position. Integer fields use unboxing casts, so an element that is not
    /// a boxed int throws. String fields use as, so a null or non-string element becomes null
    /// instead of string.Empty.
    /// </summary>
    public Config_PlayerCharacter_Object(params object[] kList)
    {
        try
        {
            this.iID = (int)kList[0];
            this.iLevel = (int)kList[1];
            this.kModel = kList[2] as string;
            this.kModelHeroBK = kList[3] as string;
            this.kMainMenuModel = kList[4] as string;
            this.kAudio = kList[5] as string;
            this.iDefaultIcon = (int)kList[6];
            this.iDefaultIconFrame = (int)kList[7];
            this.kBodyIcon = kList[8] as string;
            this.kTalkBodyIcon = kList[9] as string;
            this.kAttackAudio = kList[10] as string;
            this.kName = kList[11] as string;
            this.iSect = (int)kList[12];
            this.kHeroIcon = kList[13] as string;
            this.kHeroSkillIcon = kList[14] as string;
            this.iEnterDialogue = (int)kList[15];
            this.iWinDialogue = (int)kList[16];
            this.iLoseDialogue = (int)kList[17];
            this.iRandomDialogue = (int)kList[18];
            this.kHeroSkillDesc = kList[19] as string;
            this.kHeroBKDisc = kList[20] as string;
            this.iFate = (int)kList[21];
        }
        catch (Exception kE)
        {
            Common.LoggerLib.Error("Logic Error:" + kE);
        }
    }
}
