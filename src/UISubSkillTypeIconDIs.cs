using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One skill-type icon of the handbook's set-bonus panel, built like UIMainSkill_WayItem: p[0] is
/// the parent, p[1] the skill type. A click shows that type's set bonus.
/// </summary>
public class UISubSkillTypeIconDIs : UISubBase
{
    private Config_Ways_Object m_kInfo;
    private Button m_kButton;

    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kInfo = (Config_Ways_Object)p[1];
        m_kUIObject.transform.SetParent(((GameObject)p[0]).transform, false);

        m_kRcScript.Get("Image_Way").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(m_kInfo.kFateIcon, "dynui_utility");
        m_kRcScript.Get("Text_Name").GetComponent<Text>().text = m_kInfo.kName;
        m_kButton = m_kUIObject.GetComponent<Button>();
        m_kButton.onClick.AddListener(onClickButton_Way);
    }

    void onClickButton_Way()
    {
        UIManager.Instance.GetUI<UIHandBook>()?.OnLianXieSelectWay(m_kInfo.iID);
    }

    public override void End()
    {
        m_kButton.onClick.RemoveListener(onClickButton_Way);
        base.End();
    }
}
