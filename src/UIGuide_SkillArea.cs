/*
 * Exit-button tip panel whose toggle starts off. End, reached through the exit button, sends a
 * guide-completion request only if the toggle was turned on, then unhooks the listener and runs
 * base cleanup.
 */
using UnityEngine;
using Common;
using AutoGen;
using UnityEngine.UI;

public class UIGuide_SkillArea : UIBase
{
    private GameObject m_kButtonExit;
    private Toggle m_kToggle;

    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kButtonExit = m_kRcScript.Get("Button_Exit");
        m_kButtonExit.GetComponent<Button>().onClick.AddListener(onClickButtonExit);
        m_kToggle = m_kRcScript.Get("Toggle").GetComponent<Toggle>();
        // Off by default, so the request is opt-in.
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
            Client2GameServer_ReqCompleteGuide_Sender _req = new Client2GameServer_ReqCompleteGuide_Sender();
            _req.Send(NetHelper.GetGameServerSession());
        }
        // Removed before base.End so a later click on this button no longer reaches End.
        m_kButtonExit.GetComponent<Button>().onClick.RemoveListener(onClickButtonExit);
        base.End();
    }

    private void onClickButtonExit()
    {
        End();
    }
}
