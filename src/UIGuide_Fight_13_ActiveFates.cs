/*
 * Points at the last fate icon in UISub_FateAndPlayer once dialogue 200113 ends. Releasing the
 * marker opens that icon's tip, changes the caption and sets m_bOpen. Closing a tip while m_bOpen
 * is set hides the marker and sends a resume request. The action, summary and finish fight states
 * also send resume requests. The next ReadlyState event waits until UIAuraField exists, then ends
 * this step and opens UIGuide_Fight_14_ComposeSkill.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Common;
using AutoGen;



/// <summary>
/// 点击激活连携规则，引导
/// </summary> 
public class UIGuide_Fight_13_ActiveFates : UIGuide_FightCommon
{

    UISub_FateAndPlayer m_kUISub_FateAndPlayer;
    /// <summary>
    /// True only between opening the tip through the marker and the next tip close.
    /// </summary>
    bool m_bOpen = false;
    UISubBuffStats m_kUISubBuffStats;
    protected override void Init()
    {
        InitGuideInfo(m_kDesText, m_kDesImage);
        // With ?., a missing UIAuraField also leaves the field null, so both cases take the error
        // path below.
        m_kUISub_FateAndPlayer = UIManager.Instance.GetUI<UIAuraField>()?.m_kUISub_FateAndPlayer;
        if (null == m_kUISub_FateAndPlayer)
        {
            LoggerLib.Error("找不到UI资源UISub_FateAndPlayer");
            return;
        }
        // The icon is read at end of frame, and the marker is offset by (30, -30) from the icon's
        // position.
        UtilsLib.InvokeDelay(() => {
            m_kUISubBuffStats = m_kUISub_FateAndPlayer.kUiSubList[m_kUISub_FateAndPlayer.kUiSubList.Count - 1];
            SetHandPos(m_kUISubBuffStats.GetPostion() + new Vector2(30, -30));
        }, new WaitForEndOfFrame());

        m_kUIObject.SetActive(false);
        UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 200113, DIALOGUE_TYPE.Guide, "").Action_DialogueEnd = () => {
            m_kUIObject.SetActive(true); };


        EventLib.AddListener<int>(FightEvent.ReadlyState, onEventCallback_ReadlyState);
        EventLib.AddListener(FightEvent.ActionState, onEventCallback_ActionState);
        EventLib.AddListener(FightEvent.SumaryState, onEventCallback_SumaryState);
        EventLib.AddListener<List<string>>(UIManager_Event.Close_TipUI, onEventCallbackClose_TipUI); ;
        EventLib.AddListener<long>(FightEvent.FinishState, onEventCallbackFightFinish);

    }

    public override void End()
    {
        base.End();

        EventLib.RemoveListener<int>(FightEvent.ReadlyState, onEventCallback_ReadlyState);
        EventLib.RemoveListener(FightEvent.ActionState, onEventCallback_ActionState);
        EventLib.RemoveListener(FightEvent.SumaryState, onEventCallback_SumaryState);
        EventLib.RemoveListener<List<string>>(UIManager_Event.Close_TipUI, onEventCallbackClose_TipUI);
        EventLib.RemoveListener<long>(FightEvent.FinishState, onEventCallbackFightFinish);
    }

    void onEventCallbackClose_TipUI(List<string> clickui)
    {
        // Tip closes that happen while m_bOpen is false are ignored, so only the tip opened by
        // this guide hides the marker and resumes.
        if (m_bOpen)
        {
            m_bOpen = false;
            Hide();
            ReqPause(false);
        }
    }

    void onEventCallback_ActionState()
    {
        ReqPause(false);
    }

    void onEventCallback_SumaryState()
    {
        ReqPause(false);
    }
    void onEventCallbackFightFinish(long iWinRoldLogicID)
    {
        ReqPause(false);
    }

    void onEventCallback_ReadlyState(int iRound)
    {
        // WaitWhile checks every frame until GetUI finds UIAuraField again, then tears this step
        // down and opens the next.
        UtilsLib.InvokeDelay(() =>
        {
            End();
            UIManager.Instance.CreateUI<UIGuide_Fight_14_ComposeSkill>(UI_LAYOUT.Top);
        }, new WaitWhile(() => UIManager.Instance.GetUI<UIAuraField>() == null));
    }
    protected override void onDragUp(Vector2 pos)
    {
        m_bOpen = true;
        // m_kUISubBuffStats is assigned only in the delayed callback in Init.
        m_kUISubBuffStats.onClickButton_Icon();
        InitGuideInfo("点击任意位置继续");
        // The marker moves to the overlay's own position, and the caption asks for a tap anywhere
        // to continue.
        SetHandPos(m_kUIObject.transform.position);
    }

    string m_kDesText = "点我查看连携介绍";
    string m_kDesImage = null;


}
