/*
 * Looks up the auto-connected session of the game gateway network or the login gateway network. A
 * missing network logs an error and returns null, while a missing session returns null without
 * logging, so callers must handle a null session in both cases.
 */
using Common;

/// <summary>
/// 网络工具
/// </summary>
public static class NetHelper
{
    /// <summary>
    /// 获取GameServer的连接
    /// </summary>
    public static Common.Session GetGameServerSession()
    {
        Common.Network kNetworkACGameGateway = NetManager.Instance.NetworkACGameGateway;
        if (kNetworkACGameGateway == null)
        {
            LoggerLib.Error($"Logic Error!");
            return null;
        }

        Common.Session kAutoConnectedSession = kNetworkACGameGateway.GetAutoConnectedSession();
        if (kAutoConnectedSession == null)
        {
            return null;
        }
        return kAutoConnectedSession;
    }
    /// <summary>
    /// 获取 LoginServer 的连接
    /// </summary>
    public static Common.Session GetLoginServerSession()
    {
        Common.Network kNetworkACLoginGateway = NetManager.Instance.NetworkACLoginGateway;
        if (kNetworkACLoginGateway == null)
        {
            LoggerLib.Error($"Logic Error!");
            return null;
        }

        Common.Session kAutoConnectedSession = kNetworkACLoginGateway.GetAutoConnectedSession();
        if (kAutoConnectedSession == null)
        {
            return null;
        }
        return kAutoConnectedSession;
    }
}
