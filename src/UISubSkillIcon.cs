using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One skill icon of the handbook's set-bonus panel: p[0] is the parent, p[1] the skill. A click
/// opens the skill tooltip.
/// </summary>
public class UISubSkillIcon : UISubBase
{
    private Config_Skill_Object m_kInfo;
    private Button m_kButton;

    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kInfo = (Config_Skill_Object)p[1];
        m_kUIObject.transform.SetParent(((GameObject)p[0]).transform, false);

        GameObject kIcon = m_kRcScript.Get("Button_SkillIcon");
        kIcon.GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(m_kInfo.kSmallModel + "_Level1", "dynui_utility");
        m_kButton = kIcon.GetComponent<Button>();
        m_kButton.onClick.AddListener(onClickButton_Skill);
    }

    void onClickButton_Skill()
    {
        UIManager.Instance.CreateUI<UITipsSimpleSkill>(UI_LAYOUT.UiModule, new object[] { null, m_kInfo.iID, 1 });
    }

    public override void End()
    {
        m_kButton.onClick.RemoveListener(onClickButton_Skill);
        base.End();
    }
}
