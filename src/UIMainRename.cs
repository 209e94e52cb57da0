/*
 * Rename panel: the Enter button checks the typed role name locally and, if it passes, sends a
 * change-name request to the game server. The panel closes itself when the ChangeRoleName event is
 * broadcast. End unhooks the button listener and that event before the base teardown.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Protocol;

public class UiMainRename : UIBase
{
    GameObject m_kButtonEnter;
    InputField m_kInputField;
    public override void Start(params object[] p)
    {
        base.Start(p);

        m_kButtonEnter = m_kRcScript.Get("Button_Enter");
        m_kButtonEnter.GetComponent<Button>().onClick.AddListener(onClickEnter);
        m_kInputField = m_kRcScript.Get("InputField").transform.GetComponent<InputField>();

        Common.EventLib.AddListener<string>(UserHelper_Event.ChangeRoleName, onEventCallBack_ChangeRoleName);
        // The input starts empty on every opening, including when a pooled object is reused.
        m_kInputField.text = "";
    }

    void onClickEnter()
    {
        string kComponent = m_kInputField.text;
        // If the check fails, a tip gives the rule and nothing is sent: 4 to 12 letters, digits or
        // Chinese characters, with each Chinese character counting as 2.
        if (!UserHelper.CheckChangeRoleName(UserManager.Instance.m_kUserAsset,
                kComponent))
        {
            LogTipsManager.Instance.AddTipsContent("只能由4-12个字母、数字或中文字符(一个中文长度为2)组成");
            return;
        }

        AutoGen.Client2GameServer_ReqChangeRoleName_Sender kMessage = new AutoGen.Client2GameServer_ReqChangeRoleName_Sender();
        kMessage.m_kMessage.RoleName = kComponent;
        kMessage.Send(NetHelper.GetGameServerSession);
    }

    void onEventCallBack_ChangeRoleName(string obj)
    {
        End();
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }
    public override void End()
    {
        m_kButtonEnter.GetComponent<Button>().onClick.RemoveListener(onClickEnter);
        Common.EventLib.RemoveListener<string>(UserHelper_Event.ChangeRoleName, onEventCallBack_ChangeRoleName);
        base.End();
    }
}
