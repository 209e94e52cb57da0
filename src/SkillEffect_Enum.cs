/// <summary>
/// When an effect stops working, in step with SKILL_EFFECT_VALIDE_TIME.
/// </summary>
public enum SKILL_EFFECT_INVALIDE_TIME
{
    None = 0,
    ActionStart = 1,     
    ActionEnd = 2,
}

public enum SKILL_EFFECT_TYPE
{
    None = 0,
    #region 增益
    /// <summary>
    /// 增加绝对攻击力
    /// </summary>
    IncreaseExternalAttackAbsolute  = 101,
    /// <summary>
    /// 增加百分比攻击力
    /// </summary>
    IncreaseExternalAttackPPM = 102,
    /// <summary>
    /// 增加绝对攻击力
    /// </summary>
    IncreaseInternalAttackAbsolute = 103,
    /// <summary>
    /// 增加百分比攻击力
    /// </summary>
    IncreaseInternalAttackPPM = 104,
    /// <summary>
    /// 增加绝对防御力
    /// </summary>
    IncreaseExternalDefenseAbsolute = 105,
    /// <summary>
    /// 增加百分比防御力
    /// </summary>
    IncreaseExternalDefensePPM = 106,
    /// <summary>
    /// 增加绝对防御力
    /// </summary>
    IncreaseInternalDefenseAbsolute = 107,

    /// <summary>
    /// 增加百分比防御力
    /// </summary>
    IncreaseInternalDefensePPM = 108,

    //血量
    IncreaseHP =  109,

    //增加速度
    IncreaseSpeed = 110,

    //增加普通伤害
    IncreaseGeneralDamagePPM = 121,
    //增加主动技能伤害
    IncreaseSkillDamagePPM = 122,     
    //增加外功伤害
    IncreaseExternalDamagePPM = 123,  
    //内功伤害
    IncreaseInternalDamagePPM = 124, 

    //增加普通伤害减伤
    IncreaseGeneralDamageReductionPPM = 131,
    //增加主动技能伤害减伤
    IncreaseSkillDamageReductionPPM = 132,  
    //增加外功伤害减伤
    IncreaseExternalDamageReductionPPM = 133,
    //动内功伤害减伤
    IncreaseInternalDamageReductionPPM = 134,

    #region 额外效果
    //额外增加行动次数
    AppendActionTimes = 141,
    //额外增加发动技能概率
    IncreaseSkillReleaseProp = 142,
    //额外增加效果持续时间
    IncreaseSkillEffectDuringTick = 143,
    //闪避(万分比)
    DodgePPM = 144,
    //反击
    StrikeBackPPM = 145,
    //反伤
    InjuryBackPPM = 146,
    //普通伤害倍数
    GeneralMultiple = 147,
    //追击概率
    PursueHitPPM = 148,

    #endregion 额外效果

    #endregion 增益

    #region 减益

    #region 属性
    /// <summary>
    /// 削减绝对攻击力
    /// </summary>
    DecreaseExternalAttackAbsolute = 201,

    /// <summary>
    /// 削减百分比攻击力
    /// </summary>
    DecreaseExternalAttackPPM = 202,

        /// <summary>
    /// 削减绝对攻击力
    /// </summary>
    DecreaseInternalAttackAbsolute = 203,
    /// <summary>
    /// 削减百分比攻击力
    /// </summary>
    DecreaseInternalAttackPPM = 204,

    /// <summary>
    /// 削减绝对防御力
    /// </summary>
    DecreaseExternalDefenseAbsolute = 205,
    /// <summary>
    /// 削减百分比防御力
    /// </summary>
    DecreaseExternalDefensePPM = 206,
    /// <summary>
    /// 削减绝对防御力
    /// </summary>
    DecreaseInternalDefenseAbsolute = 207,
    /// <summary>
    /// 削减百分比防御力
    /// </summary>
    DecreaseInternalDefensePPM = 208,

    /// <summary>
    /// Debuff codes mirror their buff codes plus 100, e.g. IncreaseHP 109 and DecreaseHP 209.
    /// </summary>
    DecreaseHP = 209,

    DecreaseSpeed = 210,

    //减少普通伤害
    DecreaseGeneralDamagePPM = 221,
    //减少主动技能伤害
    DecreaseSkillDamagePPM = 222,  
    //减少外功伤害
    DecreaseExternalDamagePPM = 223,  
    //减少内功伤害
    DecreaseInternalDamagePPM = 224, 

    //减少普通伤害减伤
    DecreaseGeneralDamageReductionPPM = 231,
    //减少主动技能伤害减伤
    DecreaseSkillDamageReductionPPM = 232, 
    //减少外功伤害减伤
    DecreaseExternalDamageReductionPPM = 233,
    //减少动内功伤害减伤
    DecreaseInternalDamageReductionPPM = 234,

    //禁疗
    ForbidCure = 215,
    #endregion

    #endregion 减益

    #region 控制

    /// <summary>
    /// 缴械
    /// </summary>
    Disarm = 301,

    /// <summary>
    /// 沉默
    /// </summary>
    Silent = 302,

    /// <summary>
    /// 失明
    /// </summary>
    Blind = 303,

    /// <summary>
    /// 枷锁
    /// </summary>
    Shackles = 304,

    /// <summary>
    /// 混乱
    /// </summary>
    Confusion = 305,

    /// <summary>
    /// 失能
    /// </summary>
    Incapacitated = 306,

    /// <summary>
    /// 干扰
    /// </summary>
    Intervene = 307,

    /// <summary>
    /// 嘲讽
    /// </summary>
    Taunt = 308,

    /// <summary>
    /// 净化
    /// </summary>
    Purify = 309,

    /// <summary>
    /// 免疫
    /// </summary>
    Immune = 310,

    /// <summary>
    /// 清除BUFF
    /// </summary>
    ClearBuffs = 311,

    /// <summary>
    /// 清除DEBUFF
    /// </summary>
    ClearDebuffs = 312,

    #endregion 控制
}


/// <summary>
/// When an effect takes effect; these values differ from SKILL_EFFECT_INVALIDE_TIME, where
/// ActionStart is 1.
/// </summary>
public enum SKILL_EFFECT_VALIDE_TIME
{
    None = 0,
    Release = 1,          //发动时
    ActionStart = 2,      //行动开始时
    ActionEnd = 3,        //行动结束时
    ExternalAttack = 4,   //外攻前
    InternalAttack = 5,   //内功前
}
