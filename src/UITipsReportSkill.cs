/*
 * Shows a skill tooltip beside an anchor object, with the name, quality colour, description and
 * sect and way icons read from configuration. Start reads five arguments in order: root, anchor,
 * skill config id, star level and a left-side flag; each is cast straight to its type. A
 * Close_TipUI event closes it, and End removes that listener.
 */
using System.Collections.Generic;
using Common;
using UnityEngine;
using UnityEngine.UI;

public class UITipsReportSkill : UIBase
{
    private GameObject m_kPar;
    private GameObject m_kRoot;
    private int m_iConfigId;
    private int m_iStarLevel;
    private bool m_bIsLeft;

    public override void Start(params object[] p)
    {
        // Cleared before base.Start, so the value is already null when the base start runs.
        m_kOpenAudioName = null;
        base.Start(p);
        m_kRoot = (GameObject) p[0];
        m_kPar = (GameObject) p[1];
        m_iConfigId = (int) p[2];
        m_iStarLevel = (int) p[3];
        m_bIsLeft = (bool) p[4];

        EventLib.AddListener<List<string>>(UIManager_Event.Close_TipUI, onEventCallbackClose_TipUI);

        // Parented first with its local transform kept, then placed in world space.
        m_kUIObject.transform.SetParent(m_kRoot.transform, false);
        RectTransform rt = m_kUIObject.GetComponent<RectTransform>();
        // Placed 55 units left or right of the anchor and 122 units above it, depending on the
        // side flag.
        Vector3 offset = m_bIsLeft ? new Vector3(-55f, 122, 0) : new Vector3(55f, 122, 0);
        m_kUIObject.transform.position = m_kPar.transform.position + offset;

        Config_Skill_Object configSkillObject = Config_Skill.Instance.Get(m_iConfigId);
        m_kRcScript.Get("Text_SkillName").GetComponent<Text>().text = configSkillObject.kName;
        m_kRcScript.Get("Text_SkillName").GetComponent<Text>().color = UILib.GetCorlorById(configSkillObject.iQuality);
        m_kRcScript.Get("Text_SkillDis").GetComponent<Text>().text = configSkillObject.kDescribe;
        // The skill's sect and way ids pick the two icons, both loaded from the dynui_utility
        // sprite set.
        Config_Sects_Object configSectsObject = Config_Sects.Instance.Get(configSkillObject.iSect);
        m_kRcScript.Get("Image_SectIcon").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(configSectsObject.kFateIcon, "dynui_utility");
        var configWaysObject4 = Config_Ways.Instance.Get(configSkillObject.iWay);
        m_kRcScript.Get("Image_WayIcon").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(configWaysObject4.kFateIcon, "dynui_utility");
    }
    public override void Update(float dt)
    {

    }

    /// <summary>
    /// Closes on any Close_TipUI event, whatever UI names the list holds.
    /// </summary>
    private void onEventCallbackClose_TipUI(List<string> clickui)
    {
        End();
    }

    public override void End()
    {
        // The listener is removed before base.End, so later close events no longer reach this
        // tooltip.
        EventLib.RemoveListener<List<string>>(UIManager_Event.Close_TipUI, onEventCallbackClose_TipUI);
        base.End();
    }
}
