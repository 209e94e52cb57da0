/// <summary>
/// Skill enums with explicit values. SKILL_SECT and SKILL_WAY each number six entries from 1 to 6,
/// with None as 0.
/// </summary>
public enum SKILL_SECT
{
    None = 0,
    QingCheng = 1,
    XiaoYao = 2,
    ShaoLin = 3,
    GaiBang = 4,
    DaLi = 5,
    SanRen = 6,
}

public enum SKILL_TARGET_CAMP
{
    None = 0,
    Attack = 1,
    Defense = 2,
}

public enum SKILL_TARGET_TYPE
{
    None = 0,
    TargetObject = 1,
    TargetObjectZone = 2,
    TargetObjectNearestZone = 3,
    TargetObjectAndNearestZone = 4,
    TargetObjectAndRandomZone = 5,
    RandomOneZone = 6,
    RandomTwoZone = 7,
    TotalZone = 8,
    /// <summary>
    /// Target types come in blocks: 1–8, 30–32, 40–45, 50–55 and 100. Each TargetWay value is 39
    /// plus its SKILL_WAY value (Hu 1 gives 40), and each TargetSect value is 49 plus its
    /// SKILL_SECT value (SanRen 6 gives 55).
    /// </summary>
    TargetDaZhouTian = 30,
    TargetXiaoZhouTian = 31,
    TargetDanTian = 32,
    TargetWayHu = 40,    
    TargetWayLiao = 41,  
    TargetWayDang = 42,  
    TargetWayFu = 43,    
    TargetWayPing = 44,  
    TargetWayLi = 45,    
    TargetSectQingCheng = 50,
    TargetSectXiaoYao = 51,   
    TargetSectShaoLin = 52,     
    TargetSectGaiBang = 53,
    TargetSectDaLi = 54,
    TargetSectSanRen = 55,
    InheritSkillTaget = 100,
}

public enum SKILL_WAY
{
    None = 0,
    Hu = 1,   
    Liao = 2,
    Dang = 3,
    Fu = 4,
    Ping = 5,
    Li = 6,
}
