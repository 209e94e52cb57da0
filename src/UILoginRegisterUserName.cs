/*
 * Handles the username registration form. Start looks up the three input fields and two buttons by
 * name through m_kRcScript, wires the click handlers and subscribes to the login server's register
 * result on EventLib. Register validates the input and sends a request to the login server
 * session. When the result event arrives, the entered username and password are copied into an
 * open UILoginUserName and this form closes. End undoes every subscription made in Start, so the
 * two must stay paired.
 */
using System.Collections;
using AutoGen;
using Common;
using Protocol;
using UnityEngine;
using UnityEngine.UI;

public class UILoginRegisterUserName : UIBase
{
    private InputField m_kInputUserName;
    private InputField m_kInputPassword;
    /// <summary>
    /// Holds the confirmation entry, which must equal m_kInputPassword exactly before any request
    /// is sent.
    /// </summary>
    private InputField m_kInputPassword2;
    private Button m_kButtonRegister;
    private Button m_kButtonReturn;

    public override void Start(params object[] p)
	{
        base.Start(p);

        m_kInputUserName = m_kRcScript.Get("InputField_UserName").GetComponent<InputField>();
        m_kInputPassword = m_kRcScript.Get("InputField_Password").GetComponent<InputField>();
        m_kInputPassword2 = m_kRcScript.Get("InputField_Password2").GetComponent<InputField>();
        m_kButtonRegister = m_kRcScript.Get("Button_Register").GetComponent<Button>();
        // Starts clickable; onClickRegister disables it on each press and EnableClickButton
        // restores it.
        m_kButtonRegister.interactable = true;
        m_kButtonRegister.onClick.AddListener(onClickRegister);

        m_kButtonReturn = m_kRcScript.Get("Button_Return").GetComponent<Button>();
        m_kButtonReturn.onClick.AddListener(onClickReturn);

        // End removes this with the same event id and delegate; without that, a closed form would
        // still react to register results.
        EventLib.AddListener<MG_CL_RLT_RESISTER>(GameManager_Event.LoginServer2Client_RltRegister, onEventCallBack_LoginServer2Client_RltRegister);
    }

    public override void End()
    {
        EventLib.RemoveListener<MG_CL_RLT_RESISTER>(GameManager_Event.LoginServer2Client_RltRegister, onEventCallBack_LoginServer2Client_RltRegister);

        m_kButtonRegister.onClick.RemoveListener(onClickRegister);
        m_kButtonReturn.onClick.RemoveListener(onClickReturn);

        base.End();
    }

    /// <summary>
    /// Does nothing if no UILoginUserName is open; otherwise it overwrites that form's public input
    /// fields so the login form shows the newly registered account.
    /// </summary>
    public void SaveAccountInfoToUI()
    {
        var kUI = UIManager.Instance.GetUI<UILoginUserName>();
        if (kUI != null)
        {
            kUI.m_kInputUserName.text = m_kInputUserName.text;
            kUI.m_kInputPassword.text = m_kInputPassword.text;
        }
    }

    /// <summary>
    /// Runs for any register result, since the message contents are never inspected: the fields are
    /// copied and the form closes whatever the server returned.
    /// </summary>
    void onEventCallBack_LoginServer2Client_RltRegister(MG_CL_RLT_RESISTER obj)
    {
        SaveAccountInfoToUI();

        End();
    }

    IEnumerator EnableClickButton()
    {
        // The coroutine runs on App.Instance rather than on this form, so it can outlive End; the
        // m_bDestory check keeps it from touching the button after that.
        yield return new WaitForSeconds(3);

        if (m_bDestory) yield break;

        m_kButtonRegister.interactable = true;
    }

     void onClickRegister()
    {

        // The button is disabled before any check, so even input that fails validation locks it
        // for three seconds.
        m_kButtonRegister.interactable = false;
        App.Instance.StartCoroutine(EnableClickButton());
        // Checks run in a fixed order and stop at the first failure, so one press shows at most
        // one tip: username empty, length, format, then password empty, length, format, then
        // confirmation empty and mismatch.
        if (m_kInputUserName.text == "")
        {
            LogTipsManager.Instance.AddTipsContent(CLIENT_ERROR.UserNameEmpty);
            return;
        }

        if (!StringHelper.CheckUserNameSize(m_kInputUserName.text, false))
        {
            LogTipsManager.Instance.AddTipsContent(CLIENT_ERROR.UserNameLengthError);
            return;
        }

        if (!StringHelper.CheckUserNameFormat(m_kInputUserName.text))
        {
            LogTipsManager.Instance.AddTipsContent(CLIENT_ERROR.UserNameFormatError);
            return;
        }

        if (m_kInputPassword.text == "")
        {
            LogTipsManager.Instance.AddTipsContent(CLIENT_ERROR.PasswordEmpty);
            return;
        }

        if (!StringHelper.CheckPasswordSize(m_kInputPassword.text, false))
        {
            LogTipsManager.Instance.AddTipsContent(CLIENT_ERROR.PasswordLengthError);
            return;
        }

        if (!StringHelper.CheckPasswordFormat(m_kInputPassword.text))
        {
            LogTipsManager.Instance.AddTipsContent(CLIENT_ERROR.PasswordFormatError);
            return;
        }

        if (m_kInputPassword2.text == "")
        {
            LogTipsManager.Instance.AddTipsContent(CLIENT_ERROR.ConfirmPasswordEmpty);
            return;
        }

        if (m_kInputPassword.text != m_kInputPassword2.text)
        {
            LogTipsManager.Instance.AddTipsContent(CLIENT_ERROR.ConfirmPasswordError);
            return;
        }

        Client2LoginServer_ReqRegister_Sender kSend = new Client2LoginServer_ReqRegister_Sender();
        kSend.m_kMessage.UserName = m_kInputUserName.text;
        kSend.m_kMessage.Password = m_kInputPassword.text;
        kSend.m_kMessage.AccountType = ACCOUNT_TYPE.AtUsername;
        kSend.Send(NetHelper.GetLoginServerSession);
    }

    void onClickReturn()
    {
        End();
    }
}
