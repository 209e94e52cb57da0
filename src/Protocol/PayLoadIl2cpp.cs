/*
 * Protocol enums for account, fight message, server state, error, platform and guide codes. Every
 * value is explicit, so reordering members changes no number, and each enum has a zero member
 * named as none.
 */
namespace Protocol
{
    /// <summary>
    /// 账号类型
    /// </summary>
    public enum ACCOUNT_TYPE
    {
        AtNone = 0,
        AtUsername = 1,
        AtGuest = 2,
        AtPhone = 3,
        AtSdk = 4,
    }

    /// <summary>
    /// 战斗消息类型
    /// </summary>
    public enum FIGHT_MESSAGE_TYPE
    {
        /// <summary>
        /// FmyNone is the zero member, and the fight message types run from 1 to 10 without gaps.
        /// </summary>
        FmyNone = 0,
        FmtFightStart = 1,
        FmtNextFightState = 2,
        FmtUpdateShopList = 3,
        FmtEnhanceRoleExp = 4,
        FmtPaySkillItem = 5,
        FmtUpdateSkillPos = 6,
        FmtSellSkill = 7,
        FmtSwitchLockShop = 8,
        FmtUserExitFight = 9,
        FmtUserPauseFight = 10,
    }

    public enum GAME_SERVER_STATE
    {
        GssNone = 0,
        GssFluent = 1,
        GssCrowding = 2,
        GssQueue = 3,
        GssShutdown = 4,
    }

    /// <summary>
    /// 游戏错误码
    /// </summary>
    public enum GameError
    {
        GeNone = 0,                      // 无错误
        GeUnknown = 1,                   // 未知错误
        GeOpearTimeout = 2,              // 操作超时
        GeOtherLogin = 3,                // 其他地方登陆
        GeRoleNameExist = 4,             // 角色名称重复
        /// <summary>
        /// Values jump from 4 to 10 here, so 5 to 9 are unassigned.
        /// </summary>
        GeMatchingRepeat = 10,           // 匹配重复
        GeFightRepeat = 11,              // 战斗重复
        GeRecordInFight = 12,            // 录像还在战斗中
        GeRecordMiss = 13,               // 录像丢失
    }

    /// <summary>
    /// 登录错误码
    /// </summary>
    public enum LoginError
    {
        /// <summary>
        /// LoginError is numbered apart from GameError. The same login-elsewhere case is
        /// LeOtherLogin 9 but GeOtherLogin 3, so a value cannot be cast from one enum to the other.
        /// </summary>
        LeNone = 0,                      // 无错误
        LeUnknown = 1,                   // 未知错误
        LeUsernameExist = 2,             // 账号已经存在
        LeUsernameNotFound = 3,          // 账号没有找到
        LePasswordWrong = 4,             // 密码错误
        LeGameServerNotStart = 5,        // 游戏服务器没有启动
        LeGameServerFull = 6,            // 游戏服务器满了
        LeOpearRepeat = 7,               // 操作重复
        LeOpearTimeout = 8,              // 操作超时
        LeOtherLogin = 9,                // 其他地方登陆
    }

    /// <summary>
    /// 平台类型
    /// </summary>
    public enum PLATFORM_TYPE
    {
        PtNone = 0,
        PtIos = 1,
        PtAndroid = 2,
        PtOther = 3,
        /// <summary>
        /// PtMaxcount (4) equals the number of members before it, PtNone through PtOther.
        /// </summary>
        PtMaxcount = 4,
    }

    /// <summary>
    /// 用户引导类型
    /// </summary>
    public enum USER_GUIDE_TYPE
    {
        UgtNone = 0,
        UgtFirstEnterMainmenu = 1,
        UgtFirstFight = 2,
        UgtFirstChangename = 3,
    }
}
