using AutoGen;
using Common;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Guide popup for combining skills. Start wires the exit button and turns the toggle on. End tells
/// the game server the guide is complete, but only if the toggle is still on, and then unhooks the
/// button.
/// </summary>
public class UIGuide_CombineSkill : UIBase
{
    GameObject m_kButtonExit;
    Toggle m_kToggle;
    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kButtonExit = m_kRcScript.Get("Button_Exit");
        m_kButtonExit.GetComponent<Button>().onClick.AddListener(onClickButtonExit);
        m_kToggle = m_kRcScript.Get("Toggle").GetComponent<Toggle>();
        // The toggle starts on, so closing without touching it still sends the completion request.
        m_kToggle.isOn = true;
    }
    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        // The toggle is read at close time, so only its final state counts.
        if (m_kToggle.isOn)
        {
            Client2GameServer_ReqCompleteGuide_Sender kSender = new Client2GameServer_ReqCompleteGuide_Sender();
            kSender.Send(NetHelper.GetGameServerSession());
        }
        // Removing the listener stops this button from calling this instance's End again after it
        // has closed.
        m_kButtonExit.GetComponent<Button>().onClick.RemoveListener(onClickButtonExit);
        base.End();
    }
    private void onClickButtonExit()
    {
        End();
    }
}
