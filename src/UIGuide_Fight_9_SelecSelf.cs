/*
 * Single-step guide that points the hand at the aura field's return-self button behind a dialogue.
 * On onDragUp it selects the local role, ends itself, creates UIGuide_Fight_10_PaySkill and then
 * switches the aura field's main panel.
 */
using Common;
using UnityEngine.UI;
using UnityEngine;

public class UIGuide_Fight_9_SelecSelf : UIGuide_FightCommon
{
    private string m_kDesText = "点我返回自己气场";
    private string m_kDesImage = null;
    private UIAuraField m_kUIAuraField;
    protected override void Init()
    {
        InitGuideInfo(m_kDesText, m_kDesImage);
        m_kUIAuraField = UIManager.Instance.GetUI<UIAuraField>();
        // Without an aura field, Init logs and returns before the hand or dialogue is set up,
        // leaving m_kUIAuraField null.
        if (m_kUIAuraField == null)
        {
            LoggerLib.Error("找不到UI资源UIFight");
            return;
        }
        Transform _trans = m_kUIAuraField.m_kUISub_FateAndPlayer.m_kButton_ReturnSelf.transform;
        SetHandPos(_trans.position, true);
        m_kUIObject.SetActive(false);
        UIDialogue _uiUIDialogue = UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 200110, DIALOGUE_TYPE.Guide, "");
        _uiUIDialogue.Action_DialogueEnd = () =>
        {
            m_kUIObject.SetActive(true);
        };
    }

    public override void End()
    {
        base.End();
    }
    protected override void onDragUp(Vector2 pos)
    {
        m_kUIAuraField.m_kUISub_FateAndPlayer.onClickButton_SelectRole(UserManager.Instance.RoleLogicID);
        End();
        UIManager.Instance.CreateUI<UIGuide_Fight_10_PaySkill>(UI_LAYOUT.Top);
        m_kUIAuraField.onClickSwitchMainPanel();
    }
}
