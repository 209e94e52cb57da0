/*
 * Builds a player information window with a close button and five toggles, where each toggle owns
 * one content panel that is created under Panel_Content. Start looks up the widgets through
 * m_kRcScript, connects every toggle to its Refresh handler, and then switches the
 * self-information tab on through RefreshInit. Each handler shows or hides its panel when the
 * toggle changes, and creates the panel the first time its toggle is switched on. End, which the
 * close button also reaches, detaches the listeners and ends whichever panels were created before
 * it ends the window itself.
 */
using UnityEngine;
using UnityEngine.UI;


public class UIPlayerInformation : UIBase
{
    private GameObject m_kButtonReturn;
    private GameObject m_kPanelContent;

    /// <summary>
    /// Each sub-panel stays null until its toggle is first switched on, so every use goes through a
    /// null check.
    /// </summary>
    private UISubPlayerInformation_SelfInformation m_kUISub_SelfInformation;
    private UISubPlayerInformation_AllHeroRecord m_kUISub_AllHeroRecord;
    private UISubPlayerInformation_AllFightRecord m_kUISub_AllFightRecord;
    private UISubPlayerInformation_AllFateRecord m_kUISub_AllFateRecord;
    private UISubPlayerInformation_AllAchievement m_kUISub_AllAchievement;

    private GameObject m_kToggleAllFightRecord = null;
    private GameObject m_kToggleSelfInformation = null;
    private GameObject m_kToggleAllHeroRecord = null;
    private GameObject m_kToggleAllFateRecord = null;
    private GameObject m_kToggleAllAchievement = null;

    public override void Start(params object[] p)
    {
        base.Start(p);

        this.m_kPanelContent = this.m_kRcScript.Get("Panel_Content");

        this.m_kButtonReturn = this.m_kRcScript.Get("Button_Close");
        this.m_kButtonReturn.GetComponent<Button>().onClick.AddListener(onClickButtonReturn);

        this.m_kToggleSelfInformation = this.m_kRcScript.Get("Toggle_SelfInformation");
        this.m_kToggleSelfInformation.GetComponent<Toggle>().onValueChanged.AddListener(RefreshSelfInformation);

        this.m_kToggleAllFightRecord = this.m_kRcScript.Get("Toggle_AllFightRecord");
        this.m_kToggleAllFightRecord.GetComponent<Toggle>().onValueChanged.AddListener(RefreshAllFightRecord);

        this.m_kToggleAllHeroRecord = this.m_kRcScript.Get("Toggle_AllHeroRecord");
        this.m_kToggleAllHeroRecord.GetComponent<Toggle>().onValueChanged.AddListener(RefreshAllHeroRecord);

        this.m_kToggleAllFateRecord = this.m_kRcScript.Get("Toggle_AllFateRecord");
        this.m_kToggleAllFateRecord.GetComponent<Toggle>().onValueChanged.AddListener(RefreshAllFateRecord);

        this.m_kToggleAllAchievement = this.m_kRcScript.Get("Toggle_AllAchievement");
        this.m_kToggleAllAchievement.GetComponent<Toggle>().onValueChanged.AddListener(RefreshAllAchievement);

        // This runs after all listeners are attached, so turning the toggle on inside RefreshInit
        // reaches RefreshSelfInformation.
        RefreshInit();
    }

    public void RefreshInit()
    {
        // Toggle.onValueChanged fires only when the value actually changes, so setting a toggle
        // that is already on would never reach the handler. This branch calls the handler directly
        // in that case, and the else branch lets the event do it.
        if (this.m_kToggleSelfInformation.GetComponent<Toggle>().isOn)
        {
            RefreshSelfInformation(true);
        }
        else
        {
            this.m_kToggleSelfInformation.GetComponent<Toggle>().isOn = true;
        }
    }

    private void RefreshSelfInformation(bool isOn)
    {
        // This runs before the creation check, so SetUIActive reaches only a panel that already
        // existed. A panel created below relies on its own Start instead.
        this.m_kUISub_SelfInformation?.SetUIActive(isOn);

        if (isOn && this.m_kUISub_SelfInformation == null)
        {
            this.m_kUISub_SelfInformation = new UISubPlayerInformation_SelfInformation();
            this.m_kUISub_SelfInformation.Creator("UISubPlayerInformation_SelfInformation");
            this.m_kUISub_SelfInformation.Start(this.m_kPanelContent);
        }
    }

    /// <summary>
    /// This is the last state the fight record handler saw, starting at false. The click sound
    /// plays once per change, on and off, and the first switch-on plays it.
    /// </summary>
    private bool m_bIsOn = false;
    private void RefreshAllFightRecord(bool isOn)
    {
        if (m_bIsOn != isOn)
        {
            m_bIsOn = isOn;
            AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03");
        }
        this.m_kUISub_AllFightRecord?.SetUIActive(isOn);

        if (isOn && this.m_kUISub_AllFightRecord == null)
        {
            this.m_kUISub_AllFightRecord = new UISubPlayerInformation_AllFightRecord();
            this.m_kUISub_AllFightRecord.Creator("UISubPlayerInformation_AllFightRecord");
            this.m_kUISub_AllFightRecord.Start(this.m_kPanelContent);
        }
    }

    private void RefreshAllHeroRecord(bool isOn)
    {
        this.m_kUISub_AllHeroRecord?.SetUIActive(isOn);

        if (isOn && this.m_kUISub_AllHeroRecord == null)
        {
            this.m_kUISub_AllHeroRecord = new UISubPlayerInformation_AllHeroRecord();
            this.m_kUISub_AllHeroRecord.Creator("UISubPlayerInformation_AllHeroRecord");
            this.m_kUISub_AllHeroRecord.Start(this.m_kPanelContent);
        }
    }

    private void RefreshAllFateRecord(bool isOn)
    {
        this.m_kUISub_AllFateRecord?.SetUIActive(isOn);

        if (isOn && this.m_kUISub_AllFateRecord == null)
        {
            this.m_kUISub_AllFateRecord = new UISubPlayerInformation_AllFateRecord();
            this.m_kUISub_AllFateRecord.Creator("UISubPlayerInformation_AllFateRecord");
            this.m_kUISub_AllFateRecord.Start(this.m_kPanelContent);
        }
    }

    private void RefreshAllAchievement(bool isOn)
    {
        this.m_kUISub_AllAchievement?.SetUIActive(isOn);

        if (isOn && this.m_kUISub_AllAchievement == null)
        {
            this.m_kUISub_AllAchievement = new UISubPlayerInformation_AllAchievement();
            this.m_kUISub_AllAchievement.Creator("UISubPlayerInformation_AllAchievement");
            this.m_kUISub_AllAchievement.Start(this.m_kPanelContent);
        }
    }


    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        // The button listener is removed by reference. The toggles clear every listener added with
        // AddListener, not just this window's handlers.
        this.m_kButtonReturn.GetComponent<Button>().onClick.RemoveListener(onClickButtonReturn);
        this.m_kToggleSelfInformation.GetComponent<Toggle>().onValueChanged.RemoveAllListeners();
        this.m_kToggleAllFightRecord.GetComponent<Toggle>().onValueChanged.RemoveAllListeners();
        this.m_kToggleAllHeroRecord.GetComponent<Toggle>().onValueChanged.RemoveAllListeners();
        this.m_kToggleAllFateRecord.GetComponent<Toggle>().onValueChanged.RemoveAllListeners();
        this.m_kToggleAllAchievement.GetComponent<Toggle>().onValueChanged.RemoveAllListeners();

        // Only panels that were opened at least once exist here, and the null-conditional calls
        // skip the others.
        this.m_kUISub_SelfInformation?.End();
        this.m_kUISub_AllFightRecord?.End();
        this.m_kUISub_AllFateRecord?.End();
        this.m_kUISub_AllHeroRecord?.End();
        this.m_kUISub_AllAchievement?.End();


        base.End();
    }

    private void onClickButtonReturn()
    {
        // The close button ends the whole window, which in turn ends its sub-panels.
        this.End();
    }

}
