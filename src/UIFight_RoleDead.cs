/*
 * Shows a leave-fight confirmation: Confirm sends an exit-fight request to the game server and
 * closes the dialog, while Cancel only closes it. Start and End add and remove the same two click
 * handlers.
 */
using AutoGen;
using Common;
using UnityEngine;
using UnityEngine.UI;

public class UIFight_RoleDead : UIBase
{
    private GameObject m_kButtonCancel;
    private GameObject m_kButtonConfirm;
    private Text m_kText_Dis;
    private GameStateBase m_kState;

    public override void Start(params object[] p)
    {
        base.Start(p);

        m_kButtonCancel = m_kRcScript.Get("Button_Cancel");
        m_kButtonCancel.GetComponent<Button>().onClick.AddListener(onClickButtonCancel);
        m_kButtonConfirm = m_kRcScript.Get("Button_Confirm");
        m_kButtonConfirm.GetComponent<Button>().onClick.AddListener(onClickButtonConfirm);
        m_kText_Dis = m_kRcScript.Get("Text_Dis").GetComponent<Text>();

    }
    public override void Update(float dt)
    {
        base.Update(dt);

    }

    public override void End()
    {
        m_kButtonCancel.GetComponent<Button>().onClick.RemoveListener(onClickButtonCancel);
        m_kButtonConfirm.GetComponent<Button>().onClick.RemoveListener(onClickButtonConfirm);

        base.End();
    }

    private void onClickButtonConfirm()
    {
        //玩家确定是否离开战斗，不管战斗是否开始，都告诉服务器离开战斗
        Client2GameServer_ReqExitFight_Sender pkt = new Client2GameServer_ReqExitFight_Sender();
        // Sent on the current game server session before End, so the request goes out even though
        // the dialog closes right away.
        pkt.Send(NetHelper.GetGameServerSession);
        End();
    }

    private void onClickButtonCancel()
    {
        // Cancel sends nothing to the server.
        End();
    }
}
