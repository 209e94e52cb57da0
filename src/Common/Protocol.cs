/*
 * Transport and channel-role enums. Implicit values start at zero, so MAX_COUNT is 7 and MaxCount
 * is 3.
 */
namespace Common
{
    public enum NetworkProtocol
    {
        NONE,
        TCP,
        UDP,
        KCP,
        WEBSOCKET,
        HTTP,
        HTTPS,
        MAX_COUNT,
    }

    public enum ChannelType
    {
        None,
        Connect,
        Accept,
        MaxCount
    }
}
