using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One sect icon of the handbook's set-bonus panel, built like UIMainSkill's "UISubHeroSectIconDis"
/// items: p[0] is the parent, p[1] the sect. A click shows that sect's set bonus.
/// </summary>
public class UISubSectIconDis : UISubBase
{
    private Config_Sects_Object m_kInfo;
    private Button m_kButton;

    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kInfo = (Config_Sects_Object)p[1];
        m_kUIObject.transform.SetParent(((GameObject)p[0]).transform, false);

        m_kRcScript.Get("Text_Name").GetComponent<Text>().text = m_kInfo.kName;
        GameObject kIcon = m_kRcScript.Get("Button_Icon");
        kIcon.GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(m_kInfo.kFateIcon, "dynui_utility");
        m_kButton = kIcon.GetComponent<Button>();
        m_kButton.onClick.AddListener(onClickButton_Sect);
    }

    void onClickButton_Sect()
    {
        UIManager.Instance.GetUI<UIHandBook>()?.OnLianXieSelectSect(m_kInfo.iID);
    }

    public override void End()
    {
        m_kButton.onClick.RemoveListener(onClickButton_Sect);
        base.End();
    }
}
