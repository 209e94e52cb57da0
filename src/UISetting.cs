/*
 * Drives the settings window: sliders for music and sound volume saved locally as whole percents,
 * a slider that asks the game server to toggle auto line-up, and buttons to return, switch
 * account, confirm exit or pop up tip texts. Start loads saved values into the sliders before
 * attaching their listeners, and End detaches each listener added there. The window also moves
 * itself to the front when another UI is created under its parent.
 */
using UnityEngine;
using UnityEngine.UI;
using AutoGen;
using Common;

public class UISetting : UIBase
{
    private GameObject m_kButtonExit;

    private GameObject m_kButtonSwitchAccount;
    private GameObject m_kButtonReturn;
    private GameObject m_kButtonProducer;
    private GameObject m_kButtonCallProducer;
    /// <summary>
    /// Music and sound sliders run 0–1, while the save keeps 0–100 ints.
    /// </summary>
    private Slider m_kSliderMusic;
    private Slider m_kSliderSound;
    private Slider m_kSliderCombine;
    private Slider m_kSliderLinUp;
    private Text m_kTextMusic;
    private Text m_kTextSound;

    public override void Start(params object[] p)
    {
        m_kOpenAudioName = "Yinxiao_ui04";
        m_kCloseAudioName = "Yinxiao_ui04_1";

        base.Start(p);

        m_kButtonExit = m_kRcScript.Get("Button_Exit");
        m_kButtonExit.GetComponent<Button>().onClick.AddListener(onClickButtonExit);

        m_kButtonSwitchAccount = m_kRcScript.Get("Button_SwitchAccount");
        m_kButtonSwitchAccount.GetComponent<Button>().onClick.AddListener(onClickButtonSwitchAccount);

        m_kButtonReturn = m_kRcScript.Get("Button_Return");
        m_kButtonReturn.GetComponent<Button>().onClick.AddListener(onClickButtonReturn);

        m_kButtonProducer = m_kRcScript.Get("Button_Producer");
        m_kButtonProducer.GetComponent<Button>().onClick.AddListener(onClickButtonProducer);

        m_kButtonCallProducer = m_kRcScript.Get("Button_CallProducer");
        m_kButtonCallProducer.GetComponent<Button>().onClick.AddListener(onClickButtonCallProducer);

        m_kSliderMusic = m_kRcScript.Get("Slider_Music").GetComponent<Slider>();
        // A saved 75 becomes 0.75; the value is set before the listener is attached, so loading
        // does not write the setting back.
        m_kSliderMusic.value = LocalSave.Instance.m_kSaveData.m_kUserSetting.m_iMusic / 100.0f;
        m_kSliderMusic.onValueChanged.AddListener(OnMusicValueChanged);

        m_kSliderSound = m_kRcScript.Get("Slider_Sound").GetComponent<Slider>();
        m_kSliderSound.value = LocalSave.Instance.m_kSaveData.m_kUserSetting.m_iSound / 100.0f;
        m_kSliderSound.onValueChanged.AddListener(OnSoundValueChanged);

        m_kSliderCombine = m_kRcScript.Get("Slider_Combine").GetComponent<Slider>();
        m_kSliderCombine.onValueChanged.AddListener(OnCombineValueChanged);

        m_kSliderLinUp = m_kRcScript.Get("Slider_LinUp").GetComponent<Slider>();
        // 1 means auto line-up is on and 0 off, read from the user's role data.
        m_kSliderLinUp.value = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.UserSetting.IsAutoLineUp ? 1 : 0;
        m_kSliderLinUp.onValueChanged.AddListener(OnLineUpValueChanged);

        m_kTextMusic = m_kRcScript.Get("Text_Music").GetComponent<Text>();
        m_kTextSound = m_kRcScript.Get("Text_Sound").GetComponent<Text>();
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    /// <summary>
    /// When another UI is created under the same parent, this window is moved to the last sibling,
    /// which Unity draws on top, before the base handling runs.
    /// </summary>
    protected override void onEventCallback_Creator_UI(Transform kParentTrans, UIBase kUi, UI_LAYOUT kLayer)
    {
        if (kParentTrans == m_kParentTrans)
        {
            m_kUIObject.transform.SetAsLastSibling();
        }
        base.onEventCallback_Creator_UI(kParentTrans, kUi, kLayer);
    }

    /// <summary>
    /// Shows the value as a whole percent, stores it truncated to an int (0.756 becomes 75), saves
    /// through DoThreadSave and applies it to the audio manager.
    /// </summary>
    private void OnMusicValueChanged(float value)
    {
        m_kTextMusic.text = value.ToString("p0");
        LocalSave.Instance.m_kSaveData.m_kUserSetting.m_iMusic = (int)(value * 100.0f);
        LocalSave.Instance.DoThreadSave();
        AudioManager.Instance.SetMusicValue(value);
    }

    /// <summary>
    /// Same mapping as the music handler, applied to the sound setting.
    /// </summary>
    private void OnSoundValueChanged(float value)
    {
        m_kTextSound.text = value.ToString("p0");
        LocalSave.Instance.m_kSaveData.m_kUserSetting.m_iSound = (int)(value * 100.0f);
        LocalSave.Instance.DoThreadSave();
        AudioManager.Instance.SetSoundValue(value);
    }

    private void OnCombineValueChanged(float value)
    { }

    /// <summary>
    /// Only a value of exactly 1 counts as on; if SettingHelper.CheckAutoLineUp rejects the change,
    /// no request is sent.
    /// </summary>
    private void OnLineUpValueChanged(float value)
    {
        bool bIsAutoLineUp = value == 1;
        if (!SettingHelper.CheckAutoLineUp(UserManager.Instance.m_kUserAsset, bIsAutoLineUp))
            return;
        
        var kSender = new Client2GameServer_ReqAutoLineUp_Sender();
        kSender.m_kMessage.IsChoose = bIsAutoLineUp;
        kSender.Send(NetHelper.GetGameServerSession());
    }

    public override void End()
    {
        m_kButtonExit.GetComponent<Button>().onClick.RemoveListener(onClickButtonExit);
        m_kButtonSwitchAccount.GetComponent<Button>().onClick.RemoveListener(onClickButtonSwitchAccount);
        m_kButtonReturn.GetComponent<Button>().onClick.RemoveListener(onClickButtonReturn);
        m_kButtonProducer.GetComponent<Button>().onClick.RemoveListener(onClickButtonProducer);
        m_kButtonCallProducer.GetComponent<Button>().onClick.RemoveListener(onClickButtonCallProducer);
        m_kSliderMusic.onValueChanged.RemoveListener(OnMusicValueChanged);
        m_kSliderSound.onValueChanged.RemoveListener(OnSoundValueChanged);
        m_kSliderCombine.onValueChanged.RemoveListener(OnCombineValueChanged);
        m_kSliderLinUp.onValueChanged.RemoveListener(OnLineUpValueChanged);

        base.End();
    }

    /// <summary>
    /// Flags the current game state for teardown with Login as the next state, then ends the
    /// network manager.
    /// </summary>
    private void onClickButtonSwitchAccount()
    {
        GameManager.Instance.m_kGameState.m_bDestroy = true;
        GameManager.Instance.m_kGameState.m_kNextState = GAME_STATE.Login;
        NetManager.Instance.End();
    }

    /// <summary>
    /// Closes this window first, then opens the exit confirmation on the Normal layer.
    /// </summary>
    private void onClickButtonExit()
    {
        End();
        UIManager.Instance.CreateUI<UISetting_Confirm>(UI_LAYOUT.Normal);
    }

    private void onClickButtonReturn()
    {
        End();
    }

    private void onClickButtonProducer()
    {
        // Shows a tip parented to this window on the Tip layer with fixed text, moved 240 units
        // down from its anchor.
        UISubTips_Log kCallProducer = UIManager.Instance.CreateUI<UISubTips_Log>(UI_LAYOUT.Tip, m_kUIObject, "星河，晚风，青石，朝露，远山，\n竹影，秋水，明月，清泉");
        kCallProducer.m_kUIObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -240);
    }

    private void onClickButtonCallProducer()
    {
        // Same tip setup with another fixed text, placed 50 units to the right of the previous
        // one.
        UISubTips_Log kCallProducer = UIManager.Instance.CreateUI<UISubTips_Log>(UI_LAYOUT.Tip, m_kUIObject, "QQ群10000000");
        kCallProducer.m_kUIObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(50, -240);
    }
}
