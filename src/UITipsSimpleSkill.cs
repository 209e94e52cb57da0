/*
 * Shows a compact tip for one skill config. Start reads the parent, config id and star level from
 * p and looks up the skill. It gives the Spine icon a skin chosen by star level and loads the
 * skeleton data named after the skill's model. It also sets the name, quality colour and
 * description, plus sect and way icons taken from their own configs. Any Close_TipUI event ends
 * the panel.
 */
using Spine.Unity;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UITipsSimpleSkill : UIBase
{
    private GameObject m_kPar = null;
    private int m_iConfigId = 0;
    private int m_iStarLevel;
    public override void Start(params object[] p)
    {
        m_kOpenAudioName = "Yinxiao_ui04";
        m_kCloseAudioName = "Yinxiao_ui04_1";
        base.Start(p);
        m_kPar = (GameObject)p[0];
        m_iConfigId = (int)p[1];
        m_iStarLevel = (int)p[2];
        Common.EventLib.AddListener<List<string>>(UIManager_Event.Close_TipUI, onEventCallbackClose_TipUI);
        // Unlike the sibling tips, this one accepts a null parent and then leaves the panel
        // unparented.
        if (m_kPar!= null)
        {
            m_kUIObject.transform.SetParent(m_kPar.transform, false);
        }
        Config_Skill_Object kSkillObj = Config_Skill.Instance.Get(m_iConfigId);
        SkeletonGraphic kSkeleton = m_kRcScript.Get("Spine_SkillIcon").GetComponent<SkeletonGraphic>();
        // Star levels 1, 2 and 3 map to the skins "wood", "iron" and "gold". Any other level
        // leaves initialSkinName unchanged.
        switch (m_iStarLevel)
        {
            case 1:
                kSkeleton.initialSkinName = "wood";
                break;
            case 2:
                kSkeleton.initialSkinName = "iron";
                break;
            case 3:
                kSkeleton.initialSkinName = "gold";
                break;
        }
        kSkeleton.skeletonDataAsset = UILib.GetSkeletonDataAsset(kSkillObj.kModel + "_z_SkeletonData");
        // Initialize(true) rebuilds the graphic, so the skin and data asset set just above take
        // effect. Both assignments must come before this call.
        kSkeleton.Initialize(true);
        m_kRcScript.Get("Text_SkillName").GetComponent<Text>().text = kSkillObj.kName;
        m_kRcScript.Get("Text_SkillName").GetComponent<Text>().color = UILib.GetCorlorById(kSkillObj.iQuality);
        m_kRcScript.Get("Text_SkillDis").GetComponent<Text>().text = kSkillObj.kDescribe;
        Config_Sects_Object kSect = Config_Sects.Instance.Get(kSkillObj.iSect);
        m_kRcScript.Get("Image_SectIcon").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(kSect.kFateIcon, "dynui_utility");
        Config_Ways_Object kWay = Config_Ways.Instance.Get(kSkillObj.iWay);
        m_kRcScript.Get("Image_WayIcon").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(kWay.kFateIcon, "dynui_utility");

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
