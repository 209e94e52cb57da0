/// <summary>
/// Defines the fight-related enums and a struct that pairs a logic ID with a config ID. The
/// damage-source, damage-type and result enums number implicitly from None = 0.
/// </summary>
public enum FIGHT_SKILL_POS
{
    None = 0,
    Bench = 1,
    DaZhouTian = 2,
    XiaoZhouTian = 3,
    DanTian = 4,
}

public enum FIGHT_Mode
{
    None = 0,
    Single_8 = 1,
    Net_8 = 2,
}
public enum FIGHT_STATE
{
    None = 0,
    /// <summary>
    /// Members after None count up from 1, so Exit is 6.
    /// </summary>
    Loading,
    Readly,      //skillGroup Wait Start
    Action,      //skillGroup Running
    Summary,     //skillGroup Call certain fight
    Finish,      //skillGroup Finish
    Exit,        //Buff Exit
}

public enum FIGHT_TYPE
{
    None=0,
    PVE= 1,
    ScoreRace = 2,
    Guide = 3,
}

public enum FIGHT_FATE_TYPE
{
    None = 0,
    SECT = 1,
    WAY = 2,
    CHAR = 3
}

public enum FIGHT_LAUNCH_SKILL_TYPE
{
    None,
    PassiveSkillDamage,
    ActiveSkillDamage,
    PursuitSkillDamge,
}

public enum FIGHT_ATTACK_DAMAGE_TYPE
{
    None,
    GeneralExternalDamage,
    GeneralInternalDamage,
    SkillExternalDamage,
    SkillInternalDamage,
}

public enum FIGHT_RESULT_STATE
{
    None,
    Win,
    Lose,
    Draw
}

public enum FIGHT_SKILL_QUALITY
{
    None,
    /// <summary>
    /// Quality values start at 10, so Gray through Orange map to 10–15 while None stays 0.
    /// </summary>
    Gray  = 10,
    White = 11,
    Green = 12,
    Blue  = 13,
    Purple= 14,
    Orange= 15,
}

public enum FIGHTANIM_STATE
{
    NONE = 0,
    ENTRANCE = 1,
    ADDBUFF = 2,
    CENTERHEDGE = 3,
    SKILLANIM = 4,
    WINORLOSE = 5,
}

public struct FightPoolSkillObject
{
    public int m_iLogicID;
    public int m_iConfigID;
}
