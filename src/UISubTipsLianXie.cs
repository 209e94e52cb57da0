/*
 * Shows one skill's small icon inside a fate tip. Start parents the icon under p[0] and takes the
 * skill config from p[1] and a parent for the follow-up tip from p[2]. It scans the line-up of
 * role UIFight.m_iRolelogicID for that config and tints the icon white when held or grey when not,
 * using the highest held star level. A click opens a simple skill tip at that star level under
 * p[2].
 */
using UnityEngine;
using UnityEngine.UI;
using Common;
using System.Collections.Generic;
using AutoGen;


public class UISubTipsLianXie : UISubBase
{
    public override void Start(params object[] p)
    {
        base.Start(p);

        m_kObject = (GameObject)p[0];
        m_kInfo = (Config_Skill_Object)p[1];

        m_kRealpar = (GameObject)p[2];


        m_iStarLevel = 1;


        m_kUIObject.transform.SetParent(m_kObject.transform, false);


        long logicID = UIFight.m_iRolelogicID;
        
        FightRoleItem item = FightManager.Instance.GetFightRoleItem(logicID);
        // On a missing role it returns before the click listener is added, leaving the default
        // icon.
        if (item == null)
        {
            Common.LoggerLib.Error(string.Format("找不到对应战斗角色{0}", logicID));
            return;
        }
        List<FightRoleSkillItem> allSkillItems = item.LineUpRoleSkillItemList;

        bool isAcitve = false;
        // Keeps the maximum star level among matching skills. If none match, the level stays 1 and
        // the icon is greyed.
        for (int i=0; i<allSkillItems.Count; i++)
        {
            if (allSkillItems[i].m_iConfigID == m_kInfo.iID)
            {
                isAcitve = true;

                if (allSkillItems[i].m_iStarLevel > m_iStarLevel)
                {
                    m_iStarLevel = allSkillItems[i].m_iStarLevel;
                }
            }
        }

        
        
        

        GameObject button = m_kRcScript.Get("Button_TipsLianXieIcon");
        button.GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(m_kInfo.kSmallModel + "_Level" + m_iStarLevel.ToString(), "dynui_utility");
        button.GetComponent<Image>().color = isAcitve ? UILib.HexToColor("FFFFFF"): UILib.HexToColor("4e4e4e");

        button.GetComponent<Button>().onClick.AddListener(this.onClickButton_Skill);
    }

    public override void Update(float dt)
    {
    }

    void onClickButton_Skill()
    {
        // Opened under m_kRealpar rather than this icon's own parent.
        UITipsSimpleSkill mUITipsSimple = UIManager.Instance.CreateUI<UITipsSimpleSkill>(UI_LAYOUT.UiModule, new object[] { m_kRealpar, m_kInfo.iID, m_iStarLevel});
    }

    public override void End()
    {
        m_kRcScript.Get("Button_TipsLianXieIcon").GetComponent<Button>().onClick.RemoveListener(this.onClickButton_Skill);

        base.End();
    }


    private UnityEngine.GameObject m_kObject;
    private Config_Skill_Object m_kInfo;

    /// <summary>
    /// Star level used for both the icon sprite and the tip, at least 1.
    /// </summary>
    int m_iStarLevel = 1;

    private UnityEngine.GameObject m_kRealpar;
}
