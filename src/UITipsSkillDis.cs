/*
 * Shows a skill's key description as a title and its detailed description as the body, both read
 * from the skill config by id. The star level from p[2] is stored but unused here. Any Close_TipUI
 * event ends the panel.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UITipsSkillDis : UIBase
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
        m_kUIObject.transform.SetParent(m_kPar.transform, false);
        Config_Skill_Object kSkillObj = Config_Skill.Instance.Get(m_iConfigId);

        // Concatenating with "" turns a null config string into an empty label instead of passing
        // null.
        m_kRcScript.Get("Text_Title").GetComponent<Text>().text = kSkillObj.kKeyDescribe + "";
        m_kRcScript.Get("Text_Describe").GetComponent<Text>().text = kSkillObj.kDetailDescribe + "";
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
