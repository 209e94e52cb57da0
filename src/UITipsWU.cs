/*
 * Shows one fight role's maximum line-up count in a tip panel. The role is found through
 * FightManager by the player id in p[1]. The panel is placed under p[0] and closes on any
 * Close_TipUI event.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UITipsWU : UIBase
{
    private GameObject m_kPar = null;
    private FightRoleItem m_kRoleItem = null;
    private long m_kSelectedPlayerId;
    public override void Start(params object[] p)
    {
        m_kOpenAudioName = "Yinxiao_ui04";
        m_kCloseAudioName = "Yinxiao_ui04_1";
        base.Start(p);
        m_kPar = (GameObject)p[0];
        // The cast needs a boxed long in p[1]; a boxed int throws InvalidCastException.
        m_kSelectedPlayerId = (long)p[1];
        m_kRoleItem= FightManager.Instance.GetFightRoleItem(m_kSelectedPlayerId);
        Common.EventLib.AddListener<List<string>>(UIManager_Event.Close_TipUI, onEventCallbackClose_TipUI);
        m_kUIObject.transform.SetParent(m_kPar.transform, false);

        m_kRcScript.Get("Text_SkillNum").GetComponent<Text>().text = m_kRoleItem.m_iMaxLineUpCount.ToString();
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
