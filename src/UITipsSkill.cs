/*
 * Shows the full skill tip. Start reads the parent, config id, star level and an optional shop
 * skill item from p. It then fills the icon, name, six stat values, description, sect and way
 * details from config tables. The stats come from the star's attribute row, scaled by the item's
 * stage and level through GetValue. Four buttons open child tips (sect and way UITipsLianXie,
 * detail data, description) under the same parent. Close_TipUI is ignored for clicks on those
 * buttons or child tips, so only outside clicks close this panel. End then removes every listener
 * added in Start.
 */
using Spine.Unity;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UITipsSkill : UIBase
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
        // p[3] may be null. GetValue then returns only the base values, since stage and level
        // count as zero.
        m_kSkillItem = (FightShopSkillItem)p[3];
        Common.EventLib.AddListener<List<string>>(UIManager_Event.Close_TipUI, onEventCallbackClose_TipUI);
        m_kUIObject.transform.SetParent(m_kPar.transform, false);
        Config_Skill_Object kSkillObj = Config_Skill.Instance.Get(m_iConfigId);
        // The icon sprite name is the small model plus the star, e.g. star 2 gives
        // "<kSmallModel>_Level2".
        m_kRcScript.Get("Image_SkillIcon").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(kSkillObj.kSmallModel+ "_Level" + m_iStarLevel, "dynui_utility");
        m_kRcScript.Get("Text_SkillName").GetComponent<Text>().text = kSkillObj.kName;
        m_kRcScript.Get("Text_SkillName").GetComponent<Text>().color = UILib.GetCorlorById(kSkillObj.iQuality);
        // Star level 1 reads index 0. The level must be at least 1 and within iStarAttribute's
        // length, or the indexer throws.
        int iSkillAttributeId = kSkillObj.iStarAttribute[m_iStarLevel - 1];
        Config_SkillAttribute_Object kSkillAttribute = Config_SkillAttribute.Instance.Get(iSkillAttributeId);
        int iValue = GetValue(kSkillAttribute.iInternalAttack, kSkillAttribute.iStageInternalAttack, kSkillAttribute.iLevelInternalAttack);
        m_kRcScript.Get("Text_NeiPu").GetComponent<Text>().text = iValue.ToString();
        // The row holding this value is hidden when the computed value is zero or negative. Only
        // this stat and the next one get hidden; the other four always show, even as "0".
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
        m_kRcScript.Get("Text_SkillDis").GetComponent<Text>().text = kSkillObj.kDescribe;
        Config_Sects_Object kSect = Config_Sects.Instance.Get(kSkillObj.iSect);
        m_kRcScript.Get("Button_SectIcon").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(kSect.kFateIcon, "dynui_utility");
        // The sect and way buttons open UITipsLianXie with the skill's sect or way id and the
        // matching FIGHT_FATE_TYPE.
        m_kRcScript.Get("Button_SectIcon").GetComponent<Button>().onClick.AddListener(onClickButton_SectIcon);
        m_kRcScript.Get("Text_SectName").GetComponent<Text>().text = kSect.kName;
        m_kRcScript.Get("Text_SectNickName").GetComponent<Text>().text = kSect.kNickName;
        Config_Ways_Object kWay = Config_Ways.Instance.Get(kSkillObj.iWay);
        m_kRcScript.Get("Button_WayIcon").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(kWay.kFateIcon, "dynui_utility");
        m_kRcScript.Get("Button_WayIcon").GetComponent<Button>().onClick.AddListener(onClickButton_WayName);
        m_kRcScript.Get("Text_WayName").GetComponent<Text>().text = kWay.kName;
        m_kRcScript.Get("Text_WayNickName").GetComponent<Text>().text = kWay.kNickName;
        m_kRcScript.Get("Button_DetailData").GetComponent<Button>().onClick.AddListener(onClickButton_DetailData);
        m_kRcScript.Get("Button_SkillDis").GetComponent<Button>().onClick.AddListener(onClickButton_SkillDis);
    }

    /// <summary>
    /// Returns 0 when the base is zero or negative, whatever the increments. Otherwise it returns
    /// base + stage × stageIncre + level × levelIncre. Example: base 10, stage 2, stageIncre 3,
    /// level 4, levelIncre 1 gives 10 + 6 + 4 = 20.
    /// </summary>
    private int GetValue(int ibase, int istageIncre, int levelIncre)
    {
        if (ibase<=0)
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

    /// <summary>
    /// Re-reads the skill config by id instead of keeping the object fetched in Start.
    /// </summary>
    private void onClickButton_WayName()
    {
        Config_Skill_Object kSkillObj = Config_Skill.Instance.Get(m_iConfigId);
        UIManager.Instance.CreateUI<UITipsLianXie>(UI_LAYOUT.UiModule, m_kPar, kSkillObj.iWay, FIGHT_FATE_TYPE.WAY);
    }
    private void onClickButton_SectIcon()
    {
        Config_Skill_Object kSkillObj = Config_Skill.Instance.Get(m_iConfigId);
        UIManager.Instance.CreateUI<UITipsLianXie>(UI_LAYOUT.UiModule, m_kPar, kSkillObj.iSect, FIGHT_FATE_TYPE.SECT);
    }

    private void onClickButton_DetailData()
    {
        // Passes the same star level and skill item, so the detail panel computes the same stage
        // and level scaled values.
        UIManager.Instance.CreateUI<UITipsSkillData>(UI_LAYOUT.UiModule, m_kPar, m_iConfigId, m_iStarLevel, m_kSkillItem);
    }

    private void onClickButton_SkillDis()
    {
        UIManager.Instance.CreateUI<UITipsSkillDis>(UI_LAYOUT.UiModule, m_kPar, m_iConfigId, m_iStarLevel);
    }

    /// <summary>
    /// The panel stays open when the clicked-name list contains any of these names: its own four
    /// buttons, the aura panel name, or the child tip UITipsLianXie and its icon button. Any other
    /// list ends the panel.
    /// </summary>
    private void onEventCallbackClose_TipUI(List<string> clickui)
    {
        if (clickui.Contains("UISubAuraKongFu"))
        {
            return;
        }
        if (clickui.Contains("Button_DetailData"))
        {
            return;
        }
        if (clickui.Contains("Button_SkillDis"))
        {
            return;
        }
        if (clickui.Contains("Button_WayIcon"))
        {
            return;
        }
        if (clickui.Contains("Button_SectIcon"))
        {
            return;
        }
        if (clickui.Contains("Button_TipsLianXieIcon"))
        {
            return;
        }
        if (clickui.Contains("UITipsLianXie"))
        {
            return;
        }
        End();
    }

    public override void End()
    {
        // Detaches the four button handlers and the Close_TipUI listener added in Start before
        // handing over to base.End.
        m_kRcScript.Get("Button_DetailData").GetComponent<Button>().onClick.RemoveListener(onClickButton_DetailData);
        m_kRcScript.Get("Button_SkillDis").GetComponent<Button>().onClick.RemoveListener(onClickButton_SkillDis);
        m_kRcScript.Get("Button_SectIcon").GetComponent<Button>().onClick.RemoveListener(onClickButton_SectIcon);
        m_kRcScript.Get("Button_WayIcon").GetComponent<Button>().onClick.RemoveListener(onClickButton_WayName);
        Common.EventLib.RemoveListener<List<string>>(UIManager_Event.Close_TipUI, onEventCallbackClose_TipUI);
        base.End();
    }
}
