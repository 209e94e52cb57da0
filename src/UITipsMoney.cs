/*
 * Shows a tip panel with coin figures for one fight role. Start reads the parent object and the
 * selected player id from p, fetches the role from FightManager and attaches the panel under the
 * parent. It then fills six labels once: lose streak, win streak, win bonus, interest, per-round
 * coin and total coin. Any Close_TipUI event closes the panel through End, which unsubscribes
 * before base.End.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UITipsMoney : UIBase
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
        // The cast needs a boxed long in p[1]; a boxed int would throw InvalidCastException.
        m_kSelectedPlayerId = (long)p[1];
        m_kRoleItem = FightManager.Instance.GetFightRoleItem(m_kSelectedPlayerId);
        Common.EventLib.AddListener<List<string>>(UIManager_Event.Close_TipUI, onEventCallbackClose_TipUI);
        // Passing false keeps the panel's local position, rotation and scale relative to the new
        // parent rather than its world placement.
        m_kUIObject.transform.SetParent(m_kPar.transform, false);

        m_kRcScript.Get("Text_Lianbai").GetComponent<Text>().text = m_kRoleItem.CoinLoseStreak.ToString();
        m_kRcScript.Get("Text_Liansheng").GetComponent<Text>().text = m_kRoleItem.CoinWinStreak.ToString();
        m_kRcScript.Get("Text_Shengli").GetComponent<Text>().text = m_kRoleItem.m_iWinAddCoin.ToString();
        m_kRcScript.Get("Text_Lixi").GetComponent<Text>().text = m_kRoleItem.CoinInterest.ToString();
        m_kRcScript.Get("Text_Jichu").GetComponent<Text>().text = m_kRoleItem.m_iRoundAddCoin.ToString();
        m_kRcScript.Get("Text_Money").GetComponent<Text>().text = m_kRoleItem.m_iCoin.ToString();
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
