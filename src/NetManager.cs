/*
 * Manages the client's two TCP links, one to a login gateway and one to a game gateway, and keeps
 * them alive. Start reads the login gateway address from an XML resource and connects. The game
 * gateway is connected later through ConnectGameGateway, using an address and IDs supplied by the
 * caller. Update must run every frame: it counts down to periodic heartbeats and watches network
 * reachability and the last heartbeat result time in the user asset. When either looks lost, it
 * schedules a reconnect three seconds later. Connect callbacks clear the shared static reconnect
 * flag and counter, while close and error callbacks drop the Network reference so no heartbeat is
 * sent on it.
 */
using System;
using System.Net;
using System.Xml;
using UnityEngine;
using Common;
using AutoGen;

public class NetManager 
{
    /// <summary>
    /// Resources path, without extension, of the TextAsset holding the server XML read by Start.
    /// </summary>
    private const string m_kClientConfigFileName = "Config/ServerConfig";
    private static NetManager m_kInstance;

    /// <summary>
    /// Last reachability seen by CheckNetWorkSignal; a change away from a reachable value triggers
    /// a reconnect.
    /// </summary>
    public static NetworkReachability m_kNetWorkSignal;

    /// <summary>
    /// Set when a link seems lost and cleared by each successful connect callback; while set,
    /// CheckNetWorkSignal keeps scheduling attempts.
    /// </summary>
    public static bool m_bNeedReConnect;
    /// <summary>
    /// Counts reconnect attempts since the last successful connect; once it exceeds
    /// MaxReConnectCount, the next attempt resets it and goes to the login gateway.
    /// </summary>
    public static int m_bReConnectCount;

    /// <summary>
    /// True while a delayed reconnect attempt is pending, so at most one attempt is scheduled at a
    /// time.
    /// </summary>
    public static bool m_bReConnecting;

    public  Network NetworkACGameGateway { get; set; } = null;
    public  Network NetworkACLoginGateway { get; set; } = null;

    private string m_kLoginGatewayIP;
    private int m_iLoginGatewayPort = 2001;

    private string m_kGameGatewayIP;
    private int m_iGameGatewayPort;

    /// <summary>
    /// Lowered by each Update delta; a heartbeat is sent when it reaches zero or below.
    /// </summary>
    private float m_iHearBeartCutDownTime = 0;
    public static int MaxReConnectCount = 10;
    /// <summary>
    /// Heartbeat period; CheckNetWorkSignal also doubles it as the silence limit before
    /// reconnecting.
    /// </summary>
    public static readonly int HeartBeatInterval = 5000;


    public long m_iReqHeartBeatTime = 0;
    private long m_iNetWorkDelay = 0;
    /// <summary>
    /// The setter subtracts the last request tick, so assign the tick at which the reply arrived: a
    /// request at tick 1000 and a value of 1040 store a delay of 40.
    /// </summary>
    public long NetWorkDelay { get { return m_iNetWorkDelay; } set { m_iNetWorkDelay = value - m_iReqHeartBeatTime; } }

    /// <summary>
    /// Sent as the old session ID in the game gateway reconnect request.
    /// </summary>
    public long m_iGameSessionID; 
    public long m_iLoginSessionID;
    /// <summary>
    /// Created on first access.
    /// </summary>
    public static NetManager Instance { get { return m_kInstance == null ? m_kInstance = new NetManager() : m_kInstance; } }

    private long m_iRoleID;

    public void Start()
    {
        object kObject = Resources.Load(m_kClientConfigFileName);

        // A missing or non-text config stops Start without connecting.
        if (kObject == null)
        {
            return;
        }
        TextAsset kAsset = kObject as UnityEngine.TextAsset;
        if (kAsset == null)
            return;
        XmlDocument kConfigXml = new XmlDocument();
        kConfigXml.LoadXml(kAsset.text);

        // Login gate way
        XmlNodeList kLoginGateWayNodeList = kConfigXml.SelectNodes("/Root/LoginServer");
        // Exactly one LoginServer node is required; zero or several stop Start with an error.
        if (kLoginGateWayNodeList.Count != 1)
        {
            LoggerLib.Error("xml file node : Server error!");
            return;
        }
        XmlNode kLoginGateWayNode = kLoginGateWayNodeList[0];
        if (kLoginGateWayNode == null)
        {
            LoggerLib.Error("Logic Error!");
            return;
        }
        // Both attributes must be present; only PublishIP becomes the login gateway address.
        string kDevelopIP = kLoginGateWayNode.Attributes["DevelopIP"].Value;
        string kPublishIP = kLoginGateWayNode.Attributes["PublishIP"].Value;
        m_kLoginGatewayIP = kPublishIP;
        // Starts a full heartbeat period, so the first heartbeat waits one interval.
        m_iHearBeartCutDownTime = HeartBeatInterval;

        ConnectLoginGateway();
    }

    public void ConnectLoginGateway()
    {
        IPEndPoint kIPEndPoint = NetworkHelper.ToIPEndPoint(m_kLoginGatewayIP, m_iLoginGatewayPort);
        NetworkACLoginGateway = new Network();

        // Incoming bytes go to the login message handler, and OnConnectLoginGateway runs once the
        // link is up.
        NetworkACLoginGateway.AutoConnect(AppType.AT_Client, AppType.AT_LoginGateway, NetworkProtocol.TCP, kIPEndPoint, StaticLoginServer2ClientMessageHandler.Instance.OnReceive, this.OnConnectLoginGateway, this.OnCloseLoginGateway, this.OnErrorLoginGateway);

        // The login UI opens right after the connect starts, without waiting for the callback.
        UIManager.Instance.CreateUI<UILogin>(UI_LAYOUT.Normal);
    }

    public void ReConnectLoginGateway()
    {
        if (NetworkACLoginGateway != null)
        {
            NetworkACLoginGateway.Dispose();
        }

        // Cleared before the version check, so on a mismatch no link remains and login heartbeats
        // stop.
        NetworkACLoginGateway = null;

        // On a mismatch m_bNeedReConnect stays set, so CheckNetWorkSignal schedules another
        // attempt later.
        if (UpdateVersionManager.CheckVersionMatch() == false)
        {
            return;
        }

        m_iReqHeartBeatTime = TimerManager.Instance.Tick;

        IPEndPoint kIPEndPoint = NetworkHelper.ToIPEndPoint(m_kLoginGatewayIP, m_iLoginGatewayPort);
        NetworkACLoginGateway = new Network();
        // Uses OnReConnectLoginGateway, so the UI and game state are reset on success.
        NetworkACLoginGateway.AutoConnect(AppType.AT_Client, AppType.AT_LoginGateway, NetworkProtocol.TCP, kIPEndPoint, StaticLoginServer2ClientMessageHandler.Instance.OnReceive, this.OnReConnectLoginGateway, this.OnCloseLoginGateway, this.OnErrorLoginGateway);
    }

    public void End()
    {
        shutdownNetWork();
    }

    public void Update(float unscaledDeltaTime)
    {
        trySendHeartBeat(unscaledDeltaTime);
        CheckNetWorkSignal();
    }

    private void OnConnectLoginGateway(Session kSession)
    {
        Client2LoginServer_ReqConnect_Sender kSender = new Client2LoginServer_ReqConnect_Sender();
        kSender.Send(kSession);

        LoggerLib.Core(String.Format("连接LoginGateway...Session ID:{0}", kSession.Id));
        // Resetting the last heartbeat time to now keeps CheckNetWorkSignal from treating the
        // fresh link as silent; clearing the flag and counter ends the reconnect loop.
        UserManager.Instance.m_kUserAsset.m_iLastHeartRltBeatTime = TimerManager.Instance.Tick;
        m_bNeedReConnect = false;
        m_bReConnectCount = 0;
    }
    private void OnReConnectLoginGateway(Session kSession)
    {
        Client2LoginServer_ReqConnect_Sender kSender = new Client2LoginServer_ReqConnect_Sender();
        kSender.Send(kSession);

        LoggerLib.Core(String.Format("连接LoginGateway...Session ID:{0}", kSession.Id));

        UserManager.Instance.m_kUserAsset.m_iLastHeartRltBeatTime = TimerManager.Instance.Tick;
        m_bNeedReConnect = false;
        m_bReConnectCount = 0;

        // Already in the Login state, only the UI is rebuilt; otherwise the game returns to the
        // Login state.
        if(GameManager.Instance.CurrentGameState == GAME_STATE.Login)
        {
            UIManager.Instance.Clear();
            UIManager.Instance.CreateUI<UILogin>(UI_LAYOUT.Normal);
        }
        else
        {
            GameManager.Instance.ChangeGameState(GAME_STATE.Login, true);
        }
        LogTipsManager.Instance.Debug("重连成功");
    }
    private void OnCloseLoginGateway(Session kSession)
    {
        LoggerLib.Core(String.Format("断开LoginGateway...Session ID:{0}", kSession.Id));
        // Dropping the reference stops trySendHeartBeat from using the closed link.
        NetworkACLoginGateway = null;
    }

    private void OnErrorLoginGateway()
    {
        LoggerLib.Core("错误LoginGateway..");
        NetworkACLoginGateway = null;
    }

    public void ConnectGameGateway(string kIP,int iPort,long iSessionID,long iRoleID)
    {
        // Address and IDs are kept for ReConnectGameGateway and OnConnectGameGateway.
        m_kGameGatewayIP = kIP;
        m_iGameGatewayPort = iPort;
        m_iLoginSessionID = iSessionID;
        m_iRoleID = iRoleID;
        UserManager.Instance.m_kUserAsset.m_iRoleID = iRoleID;

        m_iReqHeartBeatTime = TimerManager.Instance.Tick;

        IPEndPoint kIPEndPoint = NetworkHelper.ToIPEndPoint(kIP, iPort);
        NetworkACGameGateway = new Network();
        NetworkACGameGateway.AutoConnect(AppType.AT_Client, AppType.AT_GameGateway, NetworkProtocol.TCP, kIPEndPoint, StaticGameServer2ClientMessageHandler.Instance.OnReceive, this.OnConnectGameGateway, this.OnCloseGameGateway, this.OnErrorGameGateway);
    }

    private void OnConnectGameGateway(Session kSession)
    {
        Client2GameServer_ReqLogin_Sender kSender = new Client2GameServer_ReqLogin_Sender();
        // Identifies the role with the login session ID given to ConnectGameGateway.
        kSender.m_kMessage.RoleID = m_iRoleID;
        kSender.m_kMessage.SessionID = m_iLoginSessionID;
        kSender.Send(kSession);
        LoggerLib.Info(String.Format("连接GameGateway...Session ID:{0}", kSession.Id));
        UserManager.Instance.m_kUserAsset.m_iLastHeartRltBeatTime = TimerManager.Instance.Tick;
        m_bNeedReConnect = false;
        m_bReConnectCount = 0;
    }
    private void OnCloseGameGateway(Session kSession)
    {
        LoggerLib.Info(String.Format("断开GameGateway...Session ID:{0}", kSession.Id));
        NetworkACGameGateway = null;
    }

    private void OnErrorGameGateway()
    {
        LoggerLib.Info("错误GameGateway...");
        NetworkACGameGateway = null;
    }

    public void ReConnectGameGateway()
    {
        if (NetworkACGameGateway != null)
        {
            NetworkACGameGateway.Dispose();
        }

        // Cleared before the version check, so on a mismatch no game link remains.
        NetworkACGameGateway = null;

        if (UpdateVersionManager.CheckVersionMatch() == false)
        {
            return;
        }

        IPEndPoint kIPEndPoint = NetworkHelper.ToIPEndPoint(m_kGameGatewayIP, m_iGameGatewayPort);
        NetworkACGameGateway = new Network();
        NetworkACGameGateway.AutoConnect(AppType.AT_Client, AppType.AT_GameGateway, NetworkProtocol.TCP, kIPEndPoint, StaticGameServer2ClientMessageHandler.Instance.OnReceive, this.OnReConnectGameGateway, this.OnCloseGameGateway, this.OnErrorGameGateway);

        // Stamped after the connect starts, whereas ReConnectLoginGateway stamps it before.
        m_iReqHeartBeatTime = TimerManager.Instance.Tick;
    }

    private void OnReConnectGameGateway(Session kSession)
    {
        Client2GameServer_ReqReConnect_Sender kSender = new Client2GameServer_ReqReConnect_Sender();
        kSender.m_kMessage.RoleID = m_iRoleID;
        kSender.m_kMessage.OldSessionID = m_iGameSessionID;
        kSender.Send(kSession);
        LoggerLib.Info(String.Format("连接GameGateway...Session ID:{0}", kSession.Id));
        UserManager.Instance.m_kUserAsset.m_iLastHeartRltBeatTime = TimerManager.Instance.Tick;
        LogTipsManager.Instance.Debug("重连成功");
        m_bNeedReConnect = false;
        m_bReConnectCount = 0;
    }

    private void trySendHeartBeat(float unscaledDeltaTime)
    {
        // Example: with 3 left and a delta of 5, the countdown reaches -2 and resets to
        // HeartBeatInterval, and the heartbeats below may be sent.
        m_iHearBeartCutDownTime -= unscaledDeltaTime;
        if (m_iHearBeartCutDownTime > 0)
        {
            return;
        }
        m_iHearBeartCutDownTime = HeartBeatInterval;

        if (NetworkACLoginGateway != null)
        {
            Client2LoginServer_ReqHeartBeat_Sender kSender = new Client2LoginServer_ReqHeartBeat_Sender();
            kSender.Send(NetworkACLoginGateway.GetAutoConnectedSession());
            m_iReqHeartBeatTime = TimerManager.Instance.Tick;
        }
        // The game heartbeat is skipped in the Login state, even while the game link exists.
        if (NetworkACGameGateway != null && GameManager.Instance.CurrentGameState!=GAME_STATE.Login)
        {
            Client2GameServer_ReqHeartBeat_Sender kSender = new Client2GameServer_ReqHeartBeat_Sender();
            kSender.Send(NetworkACGameGateway.GetAutoConnectedSession());

            // The request tick is stamped through UtilsLib.InvokeDelay rather than directly.
            UtilsLib.InvokeDelay(() =>
            {
                m_iReqHeartBeatTime = TimerManager.Instance.Tick;
            }, (YieldInstruction)null);
        }
    }
    private void CheckNetWorkSignal()
    {
        // Detection runs only while no reconnect is pending.
        if (m_bNeedReConnect == false)
        {
            // Coming from NotReachable only records the current signal, so regaining the network
            // is not treated as a change.
            if (m_kNetWorkSignal == NetworkReachability.NotReachable)
            {
                m_bNeedReConnect = false;
                m_kNetWorkSignal = UtilsLib.GetNetWorkSignal();
            }
            else if (m_kNetWorkSignal != UtilsLib.GetNetWorkSignal())
            {
                // Reached when the stored signal was reachable and the current one differs,
                // including a drop to NotReachable.
                m_bNeedReConnect = true;
                LogTipsManager.Instance.Debug("网络波动 准备重连....");
                m_kNetWorkSignal = UtilsLib.GetNetWorkSignal();
                return;
            }
           
            if(UserManager.Instance.m_kUserAsset!=null)
            {
                long Interval = TimerManager.Instance.Tick - UserManager.Instance.m_kUserAsset.m_iLastHeartRltBeatTime;

                // More than two intervals without a heartbeat result, 10000 in Tick units, flags a
                // reconnect.
                if (Interval> 2 * HeartBeatInterval)
                {
                    LogTipsManager.Instance.Debug("未收到心跳 准备重连....");
                    m_bNeedReConnect = true;
                    return;
                }
            }

           
        }
        // Schedules one attempt three seconds later; m_bReConnecting blocks further scheduling
        // until that attempt runs.
        if (m_bNeedReConnect && m_bReConnecting == false)
        {
            m_bReConnecting = true;
            UtilsLib.InvokeDelay(() =>
            {
                m_bReConnecting = false;

                // Rechecks the flag, since a connect callback may have cleared it during the wait.
                if (m_bNeedReConnect == true)
                {
                    // With no network the attempt is skipped; the flag stays set, so the next
                    // Update schedules another one.
                    if (UtilsLib.GetNetWorkSignal() == NetworkReachability.NotReachable)
                    {
                        LogTipsManager.Instance.Debug("无网络连接...");
                        return;

                    }
                    LogTipsManager.Instance.Debug("重连中...");

                    // In the Login state every attempt targets the login gateway; the counter
                    // wraps back to 0 once it passes MaxReConnectCount.
                    if (GameManager.Instance.CurrentGameState == GAME_STATE.Login)
                    {
                        if (m_bReConnectCount > MaxReConnectCount)
                        {
                            m_bReConnectCount = 0;

                            ReConnectLoginGateway();
                        }
                        else
                        {
                            m_bReConnectCount++;
                            ReConnectLoginGateway();
                        }
                    }
                    else if (GameManager.Instance.CurrentGameState == GAME_STATE.Launch)
                    {
                        // No reconnect is made during Launch, and the flag stays set.
                        return;
                    }
                    else
                    {
                        // Starting from 0, attempts 1 to 11 go to the game gateway; the 12th
                        // resets the count and falls back to the login gateway.
                        if (m_bReConnectCount > MaxReConnectCount)
                        {
                            m_bReConnectCount = 0;

                            ReConnectLoginGateway();
                        }
                        else
                        {
                            m_bReConnectCount++;
                            ReConnectGameGateway();
                        }
                    }
                }

            }, new WaitForSeconds(3));
        }
    }
    /// <summary>
    /// Disposes whichever links exist; the references themselves are left set.
    /// </summary>
    private void shutdownNetWork()
    {

        if (NetworkACLoginGateway != null)
        {
            NetworkACLoginGateway.Dispose();
        }

        if (NetworkACGameGateway != null)
        {
            NetworkACGameGateway.Dispose();
        }
    }
}
