/*
 * Tip panel closed by its exit button. Its toggle starts off, so End sends the guide-completion
 * request only if the player turned it on, then removes the exit listener.
 */
using UnityEngine;
using Common;
using AutoGen;
using UnityEngine.UI;

public class UIGuide_SectReal : UIBase
{
    private GameObject m_kButtonExit;
    private Toggle m_kToggle;

    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kButtonExit = m_kRcScript.Get("Button_Exit");
        m_kButtonExit.GetComponent<Button>().onClick.AddListener(onClickButtonExit);
        m_kToggle = m_kRcScript.Get("Toggle").GetComponent<Toggle>();
        // Starting off means that closing without touching the toggle sends nothing.
        m_kToggle.isOn = false;
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        if (m_kToggle.isOn)
        {
            // Sent with no GuideType assigned here.
            Client2GameServer_ReqCompleteGuide_Sender _req = new Client2GameServer_ReqCompleteGuide_Sender();
            _req.Send(NetHelper.GetGameServerSession());
        }
        m_kButtonExit.GetComponent<Button>().onClick.RemoveListener(onClickButtonExit);
        base.End();
    }

    private void onClickButtonExit()
    {
        End();
    }
}
