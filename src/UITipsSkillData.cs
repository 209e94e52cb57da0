/*
 * Shows the six skill stats on their own. Start reads the parent, config id, star level and
 * optional shop skill item from p. It looks up the star's attribute row and writes each stat
 * through GetValue. The internal and external attack rows hide when their value is not positive.
 * Any Close_TipUI event ends the panel.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UITipsSkillData : UIBase
{
    private GameObject m_kPar = null;
    private int m_iConfigId = 0;
    private int m_iStarLevel;
    private FightShopSkillItem m_kSkillItem = null;
    public override void Start(params object[] p)
    {
        m_kOpenAudioName = "Yinxiao_ui04";
        m_kCloseAudioName = "Yinxiao_ui04_1";
        base.Start(p);
        m_kPar = (GameObject)p[0];
        m_iConfigId = (int)p[1];
        m_iStarLevel = (int)p[2];
        // A null item is allowed; GetValue then returns unscaled base values.
        m_kSkillItem = (FightShopSkillItem)p[3];
        Common.EventLib.AddListener<List<string>>(UIManager_Event.Close_TipUI, onEventCallbackClose_TipUI);
        m_kUIObject.transform.SetParent(m_kPar.transform, false);
        Config_Skill_Object kSkillObj = Config_Skill.Instance.Get(m_iConfigId);
        // Star level 1 maps to index 0, so the level must be between 1 and the array length.
        int iSkillAttributeId = kSkillObj.iStarAttribute[m_iStarLevel - 1];
        Config_SkillAttribute_Object kSkillAttribute = Config_SkillAttribute.Instance.Get(iSkillAttributeId);
        int iValue = GetValue(kSkillAttribute.iInternalAttack, kSkillAttribute.iStageInternalAttack, kSkillAttribute.iLevelInternalAttack);
        m_kRcScript.Get("Text_NeiPu").GetComponent<Text>().text = iValue.ToString();
        // The enclosing row is hidden for values of zero or less; the last four stats stay visible
        // even at "0".
        m_kRcScript.Get("Text_NeiPu").transform.parent.gameObject.SetActive(iValue > 0);
        iValue = GetValue(kSkillAttribute.iExternalAttack, kSkillAttribute.iStageExternalAttack, kSkillAttribute.iLevelExternalAttack);
        m_kRcScript.Get("Text_ZhaoPu").GetComponent<Text>().text = iValue.ToString();
        m_kRcScript.Get("Text_ZhaoPu").transform.parent.gameObject.SetActive(iValue > 0);
        iValue = GetValue(kSkillAttribute.iExternalDefense, kSkillAttribute.iStageExternalDefense, kSkillAttribute.iLevelExternalDefense);
        m_kRcScript.Get("Text_ZhaoFang").GetComponent<Text>().text = iValue.ToString();
        iValue = GetValue(kSkillAttribute.iInternalDefense, kSkillAttribute.iStageInternalDefense, kSkillAttribute.iLevelInternalDefense);
        m_kRcScript.Get("Text_NeiFang").GetComponent<Text>().text = iValue.ToString();
        iValue = GetValue(kSkillAttribute.iReleaseSpeed, kSkillAttribute.iStageReleaseSpeed, kSkillAttribute.iLevelReleaseSpeed);
        m_kRcScript.Get("Text_SuDu").GetComponent<Text>().text = iValue.ToString();
        iValue = GetValue(kSkillAttribute.iMaxHP, kSkillAttribute.iStageMaxHP, kSkillAttribute.iLevelMaxHP);
        m_kRcScript.Get("Text_QiLiang").GetComponent<Text>().text = iValue.ToString();
    }
    /// <summary>
    /// A non-positive base yields 0. Otherwise it returns base plus stage and level times their
    /// increments. Example: base 5, stage 1 × 2, level 3 × 1 gives 10.
    /// </summary>
    private int GetValue(int ibase, int istageIncre, int levelIncre)
    {
        if (ibase <= 0)
        {
            return 0;
        }
        int SkillStage = m_kSkillItem == null ? 0 : m_kSkillItem.SkillStage;
        int SkillLevel = m_kSkillItem == null ? 0 : m_kSkillItem.SkillLevel;
        return ibase + SkillStage * istageIncre + SkillLevel * levelIncre;
    }
    public override void Update(float dt)
    {

    }

    private void onEventCallbackClose_TipUI(List<string> clickui)
    {
        End();
    }

    public override void End()
    {
        Common.EventLib.RemoveListener<List<string>>(UIManager_Event.Close_TipUI, onEventCallbackClose_TipUI);
        base.End();
    }
}
