/*
 * Marks each kind of networked process as one bit, so a set of kinds fits in one int and is tested
 * with a bitwise AND. AT_NONE (0) marks an invalid type and sets no bit.
 */
using System;

namespace Common
{
    [Flags]
    public enum AppType
    {
        AT_NONE                     = 0,                //网络里不合法的APPTYPE

        AT_LoginGateway             = 1 << 0,           //登录服连接网关
        AT_LoginServer              = 1 << 1,           //登录服
        AT_GameGateway              = 1 << 2,           //游戏服连接网关
        AT_GameServer               = 1 << 3,           //游戏服
        AT_FightServer              = 1 << 4,           //战斗服
        AT_CrossServer              = 1 << 5,           //跨服服务器
        AT_SuperServer              = 1 << 6,           //跨服战服务器
        AT_DBCacheServer            = 1 << 7,           //数据库服
        AT_LoginDB                  = 1 << 8,           //账号数据库
        AT_ManagerServer            = 1 << 9,           //管理服务器
        AT_LogServer                = 1 << 10,          //日志服务器
        AT_SuperDBCache             = 1 << 11,          //超级数据库缓存服务器
        AT_Client                   = 1 << 12,          //客户端(角色)
        AT_WebClient                = 1 << 13,          //WEB客户端(GATEWAY/SERVER/LOGGATEWAY/LOGIN)
        AT_Recharge                 = 1 << 14,          //充值服务器
        AT_Robot                    = 1 << 15,          //机器人

        /// <summary>
        /// AllServer sets bits 0–3 and 5–9, for a value of 1007. AT_FightServer (16) &amp;
        /// AllServer is therefore 0, and the fight, log, client and robot types fall outside it.
        /// </summary>
        AllServer = AT_LoginGateway | AT_LoginServer | AT_GameGateway | AT_GameServer | AT_CrossServer | AT_SuperServer | AT_DBCacheServer | AT_LoginDB | AT_ManagerServer,
        AT_MAXCOUNT                 = 1 << 15,          //最大数量
    }
}
