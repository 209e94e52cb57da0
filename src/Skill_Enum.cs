/// <summary>
/// Target selection for a skill.
/// </summary>
public enum SKILL_ATTACK_TYPE
{
    None = 0,
    RandomOne = 1,
    All = 2,
}

public enum SKILL_RELEASE_TYPE
{
    None = 0, //无
    Passive = 1, //被动技能
    Active = 2, //主动技能
    Pursuit = 3, // 追击技能
    Fate = 4, // 命格技能
}
