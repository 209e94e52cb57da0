/*
 * Runs the login screen, where the player picks one of three characters and the game server's
 * login answer decides the next step. Start binds the buttons, hides the selection panels, opens
 * UILoginUserName and subscribes to the login, fight-start and fight-reconnect results. A login
 * result first stores the role ID. It then asks to reconnect to a pending fight, flags the game
 * state for destruction, or sends a create-role request. The selection buttons change only
 * m_iCurrentCharIndex and then call updateCurrentCharInfo, which tweens the background and fills
 * in text from the character config.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Common;

public class UILogin : UIBase
{
    // 武侠ID
    List<int> m_kCharIDList = new List<int>() { 1001, 1002, 1003 };
    /// <summary>
    /// This list, the two below it and m_kCharIDList are parallel, all indexed by
    /// m_iCurrentCharIndex. Entry i gives the background position, background scale and info-panel
    /// anchored position for character i, so all four lists must keep the same length.
    /// </summary>
    List<Vector3> m_kCharImagePosList = new List<Vector3>() { new Vector3(233f, -190, 0f), new Vector3(-517f, 25, 0f),
        new Vector3(-1219, 500, 0f)};
    // 武侠背景缩放
    List<Vector3> m_kCharImageScaleList = new List<Vector3>() { new Vector3(1.5f, 1.5f, 1f), new Vector3(1.6f, 1.6f, 1f),
        new Vector3(3f, 3f, 1f)};
    // 武侠信息面板位置
    List<Vector2> m_kCharEnterImageScaleList = new List<Vector2>() { new Vector2(48f, 31f), new Vector2(-307f, 31f),
        new Vector2(-170f, 31f)};
    /// <summary>
    /// Sends a create-role request for the character at m_iCurrentCharIndex.
    /// </summary>
    Button m_kButtonEnter;
    // 上一个按钮
    Button m_kButtonPreview;
    // 下一个按钮
    Button m_kButtonLast;
    // 图片背景
    GameObject m_kImageBack;
    // 男角色
    Button m_kButtonMan;
    // 女角色
    Button m_kButtonWoMan;
    // 章老那个角色试用
    Button m_kButtonZhangLao;
    // 该图片内包含了，选择中的人物“名字，详细信息，当前武侠的按钮可点击”
    GameObject m_kImageMiddleBk;
    // 登录引导页面背景
    GameObject m_kImagedengluyindao;
    // 武侠名字
    Text m_kTextCharName;
    // 武侠信息
    Text m_kTextCharDesc;
    // 当前展示的武侠索引
    int m_iCurrentCharIndex = 0;
    public override void Start(params object[] p)
    {
        // Set before base.Start(p), so the value is already in place when the base start runs.
        m_kOpenAudioName = "";
        base.Start(p);
        AudioManager.Instance.PlayBKMusic("Yinyue_denglu", 0);
        m_kButtonEnter = m_kRcScript.Get<GameObject>("Button_Enter").GetComponent<Button>();
        m_kButtonEnter.onClick.AddListener(onClickButtonEnter);
        // 上一个按钮
        m_kButtonPreview = m_kRcScript.Get<GameObject>("Button_Preview").GetComponent<Button>();
        m_kButtonPreview.onClick.AddListener(onClickPreChar);
        // 下一个按钮
        m_kButtonLast = m_kRcScript.Get<GameObject>("Button_Last").GetComponent<Button>();
        m_kButtonLast.onClick.AddListener(onClickLastChar);
        // 男角色
        m_kButtonMan = m_kRcScript.Get<GameObject>("SkeletonGraphic_man").GetComponent<Button>();
        m_kButtonMan.onClick.AddListener(onClickMan);
        // 女角色
        m_kButtonWoMan = m_kRcScript.Get<GameObject>("SkeletonGraphic_women").GetComponent<Button>();
        m_kButtonWoMan.onClick.AddListener(onClickWoMan);
        // 章老那个角色试用
        m_kButtonZhangLao = m_kRcScript.Get<GameObject>("SkeletonGraphic_zhanglao").GetComponent<Button>();
        m_kButtonZhangLao.onClick.AddListener(onClickZhangLao);
        // 图片背景
        m_kImageBack = m_kRcScript.Get<GameObject>("Image_Back");
        m_kImageBack.GetComponent<Button>().onClick.AddListener(onClickBackImage);
        // 武侠名字
        m_kTextCharName = m_kRcScript.Get<GameObject>("Text_Name").GetComponent<Text>();
        // 武侠信息
        m_kTextCharDesc = m_kRcScript.Get<GameObject>("Text_Disc").GetComponent<Text>();
        // 该图片内包含了，选择中的人物“名字，详细信息，当前武侠的按钮可点击”
        m_kImageMiddleBk = m_kRcScript.Get<GameObject>("Image_MiddleBK");
        // The info panel and Image_Enter stay hidden until a character is chosen, and the guide
        // background appears only after the background image is clicked.
        m_kImageMiddleBk.SetActive(false);
        // 选中之后人物右下角相连接的图片
        m_kRcScript.Get<GameObject>("Image_Enter").SetActive(false);
        // 登录引导页面背景
        m_kImagedengluyindao = m_kRcScript.Get<GameObject>("Image_dengluyindao");
        m_kImagedengluyindao.SetActive(false);

        // Opens UILoginUserName on the Normal layer alongside this screen.
        UIManager.Instance.CreateUI<UILoginUserName>(UI_LAYOUT.Normal);

        // Each of these three subscriptions is removed again in End.
        EventLib.AddListener<Protocol.MG_CG_RLT_LOGIN>(GameManager_Event.GameServer2Client_RltLogin, onEventCallBack_GameServer2Client_RltLogin);
        EventLib.AddListener<Protocol.MG_CG_NOTIFY_FIGHT_START>(FightEvent.EnterFight, onEventCallback_EnterFight);
        EventLib.AddListener<Protocol.MG_CG_RLT_RECONNECT_FIGHT>(GameManager_Event.GameServer2Client_RltReconnectFight, onEventCallBack_GameServer2Client_RltReconnectFight);
    }

    /// <summary>
    /// 事件：网关服连接关闭回调
    /// </summary>
    private void onEventCallBack_CloseLoginGateway()
    {
        App.Instance.StartCoroutine(EnableClickButton());
    }

    /// <summary>
    /// 延后提示登录连接断开
    /// </summary>
    /// <returns></returns>
    private IEnumerator EnableClickButton()
    {
        yield return new WaitForSeconds(3f);
        if (m_bDestory)
            yield break;
        LogTipsManager.Instance.AddTipsContent(CLIENT_ERROR.LoginDisConnect);
    }

    private void onEventCallback_EnterFight(Protocol.MG_CG_NOTIFY_FIGHT_START kMessage)
    {
        // Switches to the FightLoading state. A null result ends the handler here; otherwise the
        // new state is started with the fight-start message.
        GameStateBase kGameStateBase = GameManager.Instance.ChangeGameState(GAME_STATE.FightLoading, true);
        if (kGameStateBase == null)
            return;
        (kGameStateBase as GameStateFightLoading).Start(kMessage);
    }

    /// <summary>
    /// 事件：重连战斗结果回调
    /// </summary>
    /// <param name="kMessage">消息</param>
    private void onEventCallBack_GameServer2Client_RltReconnectFight(Protocol.MG_CG_RLT_RECONNECT_FIGHT kMessage)
    {
        // Only a failed reconnect is handled here, by flagging the current game state for
        // destruction.
        if (!kMessage.Succeed)
        {
            GameManager.Instance.m_kGameState.m_bDestroy = true;
        }
    }

    private void onEventCallBack_GameServer2Client_RltLogin(Protocol.MG_CG_RLT_LOGIN kMessage)
    {
        UserManager.Instance.m_kUserAsset.m_iRoleID = kMessage.RoleID;
        // A nonzero fight logic ID means a fight is still open, so a reconnect is requested and
        // the role handling below is skipped.
        if (UserManager.Instance.m_kUserAsset.m_iFightLogicID != 0)
        {
            AutoGen.Client2GameServer_ReqReconnectFight_Sender kRlt = new AutoGen.Client2GameServer_ReqReconnectFight_Sender();
            kRlt.Send(NetHelper.GetGameServerSession);
            return;
        }
        // When IsCreatorRole is false, the game state is flagged for destruction. When it is true,
        // a create-role request goes out at once with character 1001 and the same fixed role name
        // that onClickButtonEnter uses.
        if (!kMessage.IsCreatorRole)
        {
            GameManager.Instance.m_kGameState.m_bDestroy = true;
        }
        else
        {
            AutoGen.Client2GameServer_ReqCreatorRole_Sender kRlt = new AutoGen.Client2GameServer_ReqCreatorRole_Sender();
            kRlt.m_kMessage.CharacterID = 1001;
            kRlt.m_kMessage.RoleName = "无名少侠";
            kRlt.Send(NetHelper.GetGameServerSession());
        }
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        // Removes the listeners in the same set Start added, before base.End runs.
        m_kButtonEnter.onClick.RemoveListener(onClickButtonEnter);
        m_kButtonPreview.onClick.RemoveListener(onClickPreChar);
        m_kButtonLast.onClick.RemoveListener(onClickLastChar);
        m_kButtonMan.onClick.RemoveListener(onClickMan);
        m_kButtonWoMan.onClick.RemoveListener(onClickWoMan);
        m_kButtonZhangLao.onClick.RemoveListener(onClickZhangLao);
        m_kImageBack.GetComponent<Button>().onClick.RemoveListener(onClickBackImage);
        EventLib.RemoveListener<Protocol.MG_CG_RLT_LOGIN>(GameManager_Event.GameServer2Client_RltLogin, onEventCallBack_GameServer2Client_RltLogin);
        EventLib.RemoveListener<Protocol.MG_CG_NOTIFY_FIGHT_START>(FightEvent.EnterFight, onEventCallback_EnterFight);
        EventLib.RemoveListener<Protocol.MG_CG_RLT_RECONNECT_FIGHT>(GameManager_Event.GameServer2Client_RltReconnectFight, onEventCallBack_GameServer2Client_RltReconnectFight);
        base.End();
    }

    /// <summary>
    /// 点击背景返回上一个界面
    /// </summary>
    private void onClickBackImage()
    {
        // Undoes a selection: the entry image and info panel are hidden and the guide background
        // is shown. The background then tweens back to scale 1 over 1.3 seconds and to the origin
        // over 1.1 seconds.
        m_kRcScript.Get<GameObject>("Image_Enter").SetActive(false);
        m_kImagedengluyindao.SetActive(true);
        m_kImageMiddleBk.SetActive(false);

        m_kImageBack.transform.DOScale(new Vector3(1f, 1f, 1f), 1.3f);
        m_kImageBack.transform.DOLocalMove(new Vector3(0f, 0f, 0f), 1.1f, false);
    }

    /// <summary>
    /// 点击进入游戏按钮
    /// </summary>
    private void onClickButtonEnter()
    {
        Debug.Log("进入游戏");
        // The index stays within 0 to 2, because every selection handler either wraps it or
        // assigns it inside the list range.
        int iCharID = m_kCharIDList[m_iCurrentCharIndex];
        AutoGen.Client2GameServer_ReqCreatorRole_Sender kRlt = new AutoGen.Client2GameServer_ReqCreatorRole_Sender();
        kRlt.m_kMessage.CharacterID = iCharID;
        kRlt.m_kMessage.RoleName = "无名少侠";
        kRlt.Send(NetHelper.GetGameServerSession());
    }

    /// <summary>
    /// 刷新当前武侠的名字
    /// </summary>
    private void updateCurrentCharInfo()
    {
        m_kRcScript.Get<GameObject>("Image_Enter").SetActive(true);
        m_kImageMiddleBk.SetActive(true);

        // Tweens the background to the zoom and offset stored for the selected character, using
        // the same durations that onClickBackImage uses to undo it.
        m_kImageBack.transform.DOScale(m_kCharImageScaleList[m_iCurrentCharIndex], 1.3f);
        m_kImageBack.transform.DOLocalMove(m_kCharImagePosList[m_iCurrentCharIndex], 1.1f, false);

        m_kImageMiddleBk.GetComponent<RectTransform>().anchoredPosition = m_kCharEnterImageScaleList[m_iCurrentCharIndex];
        int iCharID = m_kCharIDList[m_iCurrentCharIndex];
        Config_PlayerCharacter_Object kConfig = Config_PlayerCharacter.Instance.Get(iCharID);
        // A missing config entry is logged and ends the refresh early. By then the panels are
        // already shown and the tweens started, so the previous name and description text stay in
        // place.
        if (kConfig == null)
        {
            LoggerLib.Error(String.Format("配置缺失 Config_PlayerCharacter：{0}", iCharID));
            return;
        }
        m_kTextCharName.text = kConfig.kName;
        // ASCII and full-width parentheses become the vertical forms ︵ and ︶, so Slash(fire) shows
        // as Slash︵fire︶, which suits vertical text.
        string sStr = kConfig.kHeroSkillDesc.Replace("(", "︵");
        sStr = sStr.Replace(")", "︶");
        sStr = sStr.Replace("（", "︵");
        sStr = sStr.Replace("）", "︶");
        m_kTextCharDesc.text = sStr;
    }

    // 上一个按钮
    private void onClickPreChar()
    {
        // Wraps backwards: from index 0 this gives -1, which resets to the last index, 2.
        m_iCurrentCharIndex--;
        if (m_iCurrentCharIndex < 0)
        {
            m_iCurrentCharIndex = m_kCharIDList.Count - 1;
        }
        updateCurrentCharInfo();
    }

    // 下一个按钮
    private void onClickLastChar()
    {
        // Wraps forwards: from index 2 this gives 3, past the last index, so it resets to 0.
        m_iCurrentCharIndex++;
        if (m_iCurrentCharIndex > m_kCharIDList.Count - 1)
        {
            m_iCurrentCharIndex = 0;
        }
        updateCurrentCharInfo();
    }


    /// <summary>
    /// 点击男角色
    /// </summary>
    private void onClickMan()
    {
        // Index 0 selects character 1001 in m_kCharIDList.
        m_iCurrentCharIndex = 0;
        updateCurrentCharInfo();
    }

    /// <summary>
    /// 点击女角色
    /// </summary>
    private void onClickWoMan()
    {
        // Index 1 selects character 1002.
        m_iCurrentCharIndex = 1;
        updateCurrentCharInfo();
    }

    /// <summary>
    /// 点击张老
    /// </summary>
    private void onClickZhangLao()
    {
        // Index 2 selects character 1003.
        m_iCurrentCharIndex = 2;
        updateCurrentCharInfo();
    }
}
