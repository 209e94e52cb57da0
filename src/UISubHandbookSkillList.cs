using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One row of the handbook's skill list, holding up to three skills in slots 0 to 2. A click on a
/// skill opens its tooltip.
/// </summary>
public class UISubHandbookSkillList : UISubBase
{
    private const int m_iSlotCount = 3;
    private Config_Skill_Object[] m_kSkillArray = new Config_Skill_Object[m_iSlotCount];

    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kUIObject.transform.SetParent(((GameObject)p[0]).transform, false);
        // Rows come from the pool, so every slot is hidden until a skill is added to it.
        for (int i = 0; i < m_iSlotCount; i++)
        {
            int iSlot = i;
            m_kSkillArray[i] = null;
            GameObject kButton = m_kRcScript.Get("Button_Skill" + i);
            kButton.SetActive(false);
            kButton.GetComponent<Button>().onClick.AddListener(() => onClickButton_Skill(iSlot));
        }
    }

    public void AddSkillItem(int iSlot, Config_Skill_Object kSkill)
    {
        m_kSkillArray[iSlot] = kSkill;
        GameObject kButton = m_kRcScript.Get("Button_Skill" + iSlot);
        kButton.SetActive(true);
        kButton.GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(kSkill.kSmallModel + "_Level1", "dynui_utility");
        Text kName = m_kRcScript.Get("Text_SkillName" + iSlot).GetComponent<Text>();
        kName.text = kSkill.kName;
        kName.color = UILib.GetCorlorById(kSkill.iQuality);
    }

    void onClickButton_Skill(int iSlot)
    {
        if (m_kSkillArray[iSlot] == null)
        {
            return;
        }
        UIManager.Instance.CreateUI<UITipsSimpleSkill>(UI_LAYOUT.UiModule, new object[] { null, m_kSkillArray[iSlot].iID, 1 });
    }

    public override void End()
    {
        for (int i = 0; i < m_iSlotCount; i++)
        {
            m_kRcScript.Get("Button_Skill" + i).GetComponent<Button>().onClick.RemoveAllListeners();
        }
        base.End();
    }
}
