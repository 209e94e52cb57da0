/*
 * Lets the player pick a game gateway from the login server's reply and ask to enter it. Start
 * keys the reply's gateways by GatewayID and picks the saved default, or else the first listed
 * gateway. It then fills a pooled list and shows the chosen gateway. Clicking a list item changes
 * m_iCurrentGatewayID, which onClickLogin sends and saves. The screen ends itself once a
 * game-server login result reports IsCreatorRole.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Protocol;
using Common;

public class UILoginAreaSelect : UIBase
{
    private Dictionary<int, ST_GAME_GATEWAY_INFO> m_kGameGatewayInfoDic = new Dictionary<int, ST_GAME_GATEWAY_INFO>();
    private MG_CL_RLT_LOGIN m_kLoginMessage;
    private GameObject m_kPanelSelectList;
    private Button m_kButtonLogin;
    private int m_iCurrentGatewayID = 0;
    public override void Start(params object[] p)
    {
        base.Start(p);
        // p[0] must be the MG_CL_RLT_LOGIN reply; any other type makes the cast throw.
        m_kLoginMessage = (MG_CL_RLT_LOGIN)p[0];
        m_kPanelSelectList = m_kRcScript.Get<GameObject>("Panel_SeverSelectList");

        // Button_BK toggles the server list. End clears this lambda with RemoveAllListeners, since
        // it cannot be removed by reference.
        m_kRcScript.Get<GameObject>("Button_BK").GetComponent<Button>().onClick.AddListener(() => m_kPanelSelectList.SetActive(!m_kPanelSelectList.activeSelf));
        m_kButtonLogin = m_kRcScript.Get<GameObject>("Button_Login").GetComponent<Button>();
        m_kButtonLogin.onClick.AddListener(onClickLogin);

        EventLib.AddListener<MG_CG_RLT_LOGIN>(GameManager_Event.GameServer2Client_RltLogin, onEventCallBack_GameServer2Client_RltLogin);

        // ToDictionary throws if two entries share a GatewayID.
        m_kGameGatewayInfoDic = m_kLoginMessage.GameGatewayInfoList.ToDictionary(key => key.GatewayID, value => value);
        m_iCurrentGatewayID = LocalSave.Instance.m_kSaveData.m_kUser.m_iDefaultGatewayID;
        // A saved gateway that is absent from this reply falls back to the first listed gateway,
        // so the list needs at least one entry.
        if (!m_kGameGatewayInfoDic.ContainsKey(m_iCurrentGatewayID))
        {
            m_iCurrentGatewayID = m_kLoginMessage.GameGatewayInfoList[0].GatewayID;
        }

        m_kPanelSelectList.SetActive(false);
        InitSeverList();
        Refresh(m_kRcScript, m_kGameGatewayInfoDic[m_iCurrentGatewayID]);
    }

    void InitSeverList()
    {
        GameObject kContent = m_kRcScript.Get<GameObject>("Content");
        // Existing children of Content are cleared first, then one pooled item is added per
        // gateway.
        UIManager.ClearButtonChildren(kContent);
        foreach (KeyValuePair<int, ST_GAME_GATEWAY_INFO> it in m_kGameGatewayInfoDic)
        {
            GameObject kItem = ObjectPool.Instance.Fetch("UISubLoginAreaSelect_Item");
            kItem.transform.SetParent(kContent.transform, false);
            ReferenceCollector kRcScript = kItem.GetComponent<ReferenceCollector>();
            // Each item is filled through its own ReferenceCollector, using the same Refresh as
            // the main display.
            Refresh(kRcScript, it.Value);
            kItem.GetComponent<Button>().onClick.AddListener(() =>
            {
                // Clicking an item copies its details into the main display, toggles the list and
                // makes its key the gateway that onClickLogin will send.
                Refresh(m_kRcScript, it.Value);
                m_kPanelSelectList.SetActive(!m_kPanelSelectList.activeSelf);
                m_iCurrentGatewayID = it.Key;
            });
        }
    }

    private void Refresh(ReferenceCollector RcScript, ST_GAME_GATEWAY_INFO info)
    {
        // Looks up the server config by GatewayID, and the same ID is shown as the zone number.
        Config_GameServerList_Object kConfig = Config_GameServerList.Instance.Get(info.GatewayID);
        RcScript.Get<GameObject>("Text_SeverName").GetComponent<Text>().text = kConfig.kServerName.ToString();
        RcScript.Get<GameObject>("Text_ServerNumber").GetComponent<Text>().text = string.Format("第{0}区", info.GatewayID);

        string command = "";
        Color color = new Color();
        // Each of the three listed states gets its own label and color; any other value shows as
        // closed.
        switch (info.ServerState)
        {
            case GAME_SERVER_STATE.GssFluent:
                command = "流畅";
                color = UILib.HexToColor("58B83F");
                break;
            case GAME_SERVER_STATE.GssCrowding:
                command = "拥挤";
                color = UILib.HexToColor("D6CF15");
                break;
            case GAME_SERVER_STATE.GssQueue:
                command = "排队";
                color = UILib.HexToColor("BD0808");
                break;
            default:
                command = "关闭";
                color = UILib.HexToColor("9F9F9F");
                break;
        }
        RcScript.Get<GameObject>("Text_SeverState").GetComponent<Text>().text = command;
        RcScript.Get<GameObject>("Text_SeverState").GetComponent<Text>().color = color;
        RcScript.Get<GameObject>("Image_SeverState").GetComponent<Image>().color = color;
    }

    private void onEventCallBack_GameServer2Client_RltLogin(MG_CG_RLT_LOGIN kMessage)
    {
        if (kMessage.IsCreatorRole)
        {
            // Only a result with IsCreatorRole closes this screen; other results leave it open.
            this.End();
        }
    }

    public override void End()
    {
        m_kButtonLogin.onClick.RemoveListener(onClickLogin);
        m_kRcScript.Get<GameObject>("Button_BK").GetComponent<Button>().onClick.RemoveAllListeners();
        EventLib.RemoveListener<MG_CG_RLT_LOGIN>(GameManager_Event.GameServer2Client_RltLogin, onEventCallBack_GameServer2Client_RltLogin);
        base.End();
    }

    /// <summary>
    /// 点击登录按钮
    /// </summary>
    private void onClickLogin()
    {
        // Requests the chosen gateway, then stores it as the default that the next Start
        // preselects.
        AutoGen.Client2LoginServer_ReqEnterGameServer_Sender kRlt = new AutoGen.Client2LoginServer_ReqEnterGameServer_Sender();
        kRlt.m_kMessage.GatewayID = m_iCurrentGatewayID;
        kRlt.Send(NetHelper.GetLoginServerSession());
        LocalSave.Instance.m_kSaveData.m_kUser.m_iDefaultGatewayID = m_iCurrentGatewayID;
        LocalSave.Instance.DoThreadSave();
    }
}
