/*
 * Drives the username login form. Start fills the username and password inputs from LocalSave,
 * wires the login and register buttons and subscribes to the login server's login result. Login
 * validates input with the same ordered checks as registration and then sends the request. The
 * result event saves the entered credentials locally, closes this form, shows a success tip and
 * opens UILoginAreaSelect with the server message. Register opens UILoginRegisterUserName, which
 * writes back into the public input fields here after a registration result.
 */
using System.Collections;
using AutoGen;
using Common;
using Protocol;
using UnityEngine;
using UnityEngine.UI;

public class UILoginUserName : UIBase
{
    /// <summary>
    /// Public so that UILoginRegisterUserName.SaveAccountInfoToUI can fill it, together with
    /// m_kInputPassword, after registering.
    /// </summary>
    public InputField m_kInputUserName;
    public InputField m_kInputPassword;
    private Button m_kButtonLogin;
    private Button m_kButtonRegister;

    public override void Start(params object[] p)
    {
        // Both audio names are cleared before base.Start runs.
        m_kOpenAudioName = "";
        m_kCloseAudioName = "";
        base.Start(p);

        m_kInputUserName = m_kRcScript.Get("InputField_UserName").GetComponent<InputField>();
        m_kInputPassword = m_kRcScript.Get("InputField_Password").GetComponent<InputField>();
        // Prefilled from the values SaveAccountInfoToLocal stored after the last successful login;
        // empty values leave the fields blank.
        m_kInputUserName.text = LocalSave.Instance.m_kSaveData.m_kUser.m_UserName;
        m_kInputPassword.text = LocalSave.Instance.m_kSaveData.m_kUser.m_Password;

        m_kButtonLogin = m_kRcScript.Get("Button_Login").GetComponent<Button>();
        m_kButtonLogin.interactable = true;
        m_kButtonLogin.onClick.AddListener(onClickLogin);

        m_kButtonRegister = m_kRcScript.Get("Button_Register").GetComponent<Button>();
        m_kButtonRegister.interactable = true;
        m_kButtonRegister.onClick.AddListener(onClickRegister);

        EventLib.AddListener<MG_CL_RLT_LOGIN>(GameManager_Event.LoginServer2Client_RltLogin,
            onEventCallBack_LoginServer2Client_RltLogin);
    }

    void onEventCallBack_LoginServer2Client_RltLogin(MG_CL_RLT_LOGIN kMessage)
    {
        // Saved before End, while the input fields still hold the credentials that were just sent.
        SaveAccountInfoToLocal();

        End();
        LogTipsManager.Instance.AddTipsContent(CLIENT_TIP.LoginSuccess);
        // The login result kMessage is passed on as the start parameter of the area selection UI.
        UIManager.Instance.CreateUI<UILoginAreaSelect>(UI_LAYOUT.Normal, kMessage);
    }

    public override void End()
    {
        m_kButtonLogin.onClick.RemoveListener(onClickLogin);
        m_kButtonRegister.onClick.RemoveListener(onClickRegister);
        EventLib.RemoveListener<MG_CL_RLT_LOGIN>(GameManager_Event.LoginServer2Client_RltLogin,
            onEventCallBack_LoginServer2Client_RltLogin);
        base.End();
    }

    /// <summary>
    /// Takes the button as a parameter so login and register share one three-second re-enable; it
    /// runs on App.Instance and stops early if m_bDestory is set by then.
    /// </summary>
    IEnumerator EnableClickButton(Button kButton)
    {
        yield return new WaitForSeconds(3);

        if (m_bDestory) yield break;

        kButton.interactable = true;
    }

    void onClickLogin()
    {
        // Disabled before validation, so a failed check also blocks a retry for three seconds.
        m_kButtonLogin.interactable = false;
        App.Instance.StartCoroutine(EnableClickButton(m_kButtonLogin));
        // Stops at the first failing check in order: username empty, length, format, then password
        // empty, length, format.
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

        Client2LoginServer_ReqLogin_Sender kSend = new Client2LoginServer_ReqLogin_Sender();
        kSend.m_kMessage.UserName = m_kInputUserName.text;
        kSend.m_kMessage.Password = m_kInputPassword.text;
        kSend.m_kMessage.AccountType = ACCOUNT_TYPE.AtUsername;
        kSend.Send(NetHelper.GetLoginServerSession);
    }

    void onClickRegister()
    {
        // This form is not ended here, so the register form can still find it through
        // UIManager.GetUI and copy the new account into it.
        m_kButtonRegister.interactable = false;
        App.Instance.StartCoroutine(EnableClickButton(m_kButtonRegister));
        UIManager.Instance.CreateUI<UILoginRegisterUserName>(UI_LAYOUT.Normal);
    }

    /// <summary>
    /// Stores the username and the password exactly as typed into LocalSave, then calls
    /// DoThreadSave to store the data.
    /// </summary>
    private void SaveAccountInfoToLocal()
    {
        //记录本地登录
        LocalSave.Instance.m_kSaveData.m_kUser.m_UserName = m_kInputUserName.text;
        LocalSave.Instance.m_kSaveData.m_kUser.m_Password = m_kInputPassword.text;
        LocalSave.Instance.DoThreadSave();
    }
}
