/*
 * Guides the player to open the description of the first skill slot and then close it. onDragUp
 * sends a release to the first entry of m_kAuraKongFuDic, changes the hint image and moves the
 * hand far off screen. The SelectSkill event then sets m_bOpen, and the next tip-UI close while
 * m_bOpen is set ends this step and opens UIGuide_Fight_3_LineUpSkill.
 */
using AutoGen;
using Common;
using Protocol;
using System.Collections.Generic;
using DG.Tweening;
using System.Linq;

/// <summary>
/// 2_选中武功
/// </summary>
public class UIGuide_Fight_2_SelectSkill : UIGuide_FightCommon
{
    private string m_kDesText = "点我查看介绍";
    private string m_kDesImage = null;
    private UIAuraField m_kUIAuraField;
    /// <summary>
    /// Guards the close handler, so a tip that closes before a skill was selected does not advance
    /// the guide.
    /// </summary>
    private bool m_bOpen;

    protected override void Init()
    {
        InitGuideInfo(m_kDesText, m_kDesImage);
        m_kUIAuraField = UIManager.Instance.GetUI<UIAuraField>();
        if (m_kUIAuraField == null)
        {
            LoggerLib.Error("找不到UI资源UIAuraField");
            return;
        }
        // First() follows the dictionary's enumeration order and throws if the dictionary is
        // empty.
        SetHandPos(m_kUIAuraField.m_kAuraKongFuDic.First().Value.GetPostion(), true);
        m_kUIObject.SetActive(false);
        UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 200102, DIALOGUE_TYPE.Guide, "").Action_DialogueEnd = () =>
        {
            m_kUIObject.SetActive(true);
        };

        EventLib.AddListener<UISubAuraKongFu>(FightEvent.SelectSkill, onEventCallback_SelectCard);
        EventLib.AddListener<List<string>>(UIManager_Event.Close_TipUI, onEventCallbackClose_TipUI);
    }

    public override void End()
    {
        base.End();
        EventLib.RemoveListener<UISubAuraKongFu>(FightEvent.SelectSkill, onEventCallback_SelectCard);
        EventLib.RemoveListener<List<string>>(UIManager_Event.Close_TipUI, onEventCallbackClose_TipUI);
    }

    void onEventCallbackClose_TipUI(List<string> clickui)
    {
        if (m_bOpen == false)
        {
            return;
        }
        m_bOpen = false;
        End();
        UIManager.Instance.CreateUI<UIGuide_Fight_3_LineUpSkill>(UI_LAYOUT.Top);
    }

    void onEventCallback_SelectCard(UISubAuraKongFu sourceUI)
    {
        m_bOpen = true;
    }

    protected override void onDragUp(UnityEngine.Vector2 pos)
    {
        m_kUIAuraField.m_kAuraKongFuDic.First().Value.onDragUpCallback(pos);
        InitGuideInfo("点击任意位置继续", "Guide_pic_zhezhao_wuxuexiangqing");
        // Coordinates of 9999999 place the hand far outside the screen, out of view while the
        // description is up.
        SetHandPos(new UnityEngine.Vector3(9999999, 9999999, 0), true);
    }
}
