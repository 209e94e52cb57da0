/*
 * Mode-selection tip placed under a main-menu object; Start expects p[0] as the GameObject to
 * parent under and p[1] as the UIMainMenu to notify. Each of the two buttons passes its fight mode
 * to the menu's SelectMode and closes the tip. A Close_TipUI broadcast also closes it, unless the
 * clicked names include one of the four listed mode buttons.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UITipsMainLevelSelect : UIBase
{
    GameObject m_kPar;
    UIMainMenu m_kParObject;
    public override void Start(params object[] p)
    {
        // With an empty open name, End also sets the close name to that same empty value.
        m_kOpenAudioName = "";
        base.Start(p);

        m_kPar = (GameObject)p[0];
        m_kParObject = (UIMainMenu)p[1];
        Common.EventLib.AddListener<List<string>>(UIManager_Event.Close_TipUI, onEventCallbackClose_TipUI);

        // Reparenting happens after base.Start, so the base's top-panel check used the parent that
        // was passed to Creator.
        m_kUIObject.transform.SetParent(m_kPar.transform, false);
        m_kRcScript.Get("Button_JianDan").GetComponent<Button>().onClick.AddListener(() =>
        {
            OnSelectMode(FIGHT_Mode.Net_8);
        });

        m_kRcScript.Get("Button_YiBan").GetComponent<Button>().onClick.AddListener(() =>
        {
            OnSelectMode(FIGHT_Mode.Single_8);
        });
    }

    public override void Update(float dt)
    {

    }

    void OnSelectMode(FIGHT_Mode i)
    {
        m_kParObject.SelectMode(i);
        End();
    }

    void onEventCallbackClose_TipUI(List<string> clickui)
    {
        if (clickui.Contains("Button_JianDan"))
        {
            return;
        }
        if (clickui.Contains("Button_YiBan"))
        {
            return;
        }
        if (clickui.Contains("Button_KunNan"))
        {
            return;
        }
        if (clickui.Contains("Button_JiNan"))
        {
            return;
        }
        End();
    }

    public override void End()
    {
        // RemoveAllListeners is used because there is no reference to the lambdas added in Start
        // to remove them one by one.
        m_kRcScript.Get("Button_JianDan").GetComponent<Button>().onClick.RemoveAllListeners();
        m_kRcScript.Get("Button_YiBan").GetComponent<Button>().onClick.RemoveAllListeners();

        Common.EventLib.RemoveListener<List<string>>(UIManager_Event.Close_TipUI, onEventCallbackClose_TipUI);
        base.End();
    }
}
