/*
 * Shows the player the coin tip, then lets the fight run to its end and reports the first-fight
 * guide as complete to the game server. Init points the hand at the top bar's money-tip button and
 * subscribes to tip-close and fight-state events. onDragUp opens the tip and sets m_bOpen; the
 * next tip close hides the guide and plays dialogue 200123, which calls ReqPause(false) when it
 * ends. Each state event calls ReqPause(false), and FinishState also ends the guide and sends
 * ReqCompleteGuide with UgtFirstFight.
 */
using AutoGen;
using Common;
using Protocol;
using System.Collections.Generic;
using DG.Tweening;

public class UIGuide_Fight_19_PreviewCoin : UIGuide_FightCommon
{
    private string m_kDesText = "点击此处";
    private string m_kDesImage = null;
    private UIAuraField m_kUIAuraField;
    /// <summary>
    /// Set only by onDragUp, so the tip-close handler reacts just once, and only after this guide
    /// has opened the tip.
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
        SetHandPos(m_kUIAuraField.m_kUISub_Fight_Top.m_kButtonTipMoney.transform.position, false);
        m_kUIObject.SetActive(false);
        UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 200122, DIALOGUE_TYPE.Guide, "").Action_DialogueEnd = () =>
        {
            m_kUIObject.SetActive(true);
        };

        EventLib.AddListener<List<string>>(UIManager_Event.Close_TipUI, onEventCallbackClose_TipUI);

        EventLib.AddListener<int>(FightEvent.ReadlyState, onEventCallback_ReadlyState);
        EventLib.AddListener(FightEvent.ActionState, onEventCallback_ActionState);
        EventLib.AddListener(FightEvent.SumaryState, onEventCallback_SumaryState);
        EventLib.AddListener<long>(FightEvent.FinishState, onEventCallbackFightFinish);
    }

    public override void End()
    {
        base.End();
        EventLib.RemoveListener<List<string>>(UIManager_Event.Close_TipUI, onEventCallbackClose_TipUI);

        EventLib.RemoveListener<int>(FightEvent.ReadlyState, onEventCallback_ReadlyState);
        EventLib.RemoveListener(FightEvent.ActionState, onEventCallback_ActionState);
        EventLib.RemoveListener(FightEvent.SumaryState, onEventCallback_SumaryState);
        EventLib.RemoveListener<long>(FightEvent.FinishState, onEventCallbackFightFinish);
    }

    void onEventCallback_ActionState()
    {
        ReqPause(false);
    }
    void onEventCallback_SumaryState()
    {
        ReqPause(false);
    }

    void onEventCallback_ReadlyState(int iRound)
    {
        ReqPause(false);
    }
    void onEventCallbackFightFinish(long iWinRoldLogicID)
    {
        ReqPause(false);
        End();
        // End runs first, so no further state events reach this guide after the completion message
        // is sent.
        Client2GameServer_ReqCompleteGuide_Sender kMsgSend = new Client2GameServer_ReqCompleteGuide_Sender();
        kMsgSend.m_kMessage.GuideType = USER_GUIDE_TYPE.UgtFirstFight;
        kMsgSend.Send(NetHelper.GetGameServerSession());
    }


    void onEventCallbackClose_TipUI(List<string> clickui)
    {
        if (m_bOpen == false)
        {
            return;
        }
        // Cleared before hiding, so later tip closes return early.
        m_bOpen = false;
        Hide();
        UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 200123, DIALOGUE_TYPE.Guide, "").Action_DialogueEnd = () =>
        {
            ReqPause(false);
        };
    }

    protected override void onDragUp(UnityEngine.Vector2 pos)
    {
        m_bOpen = true;
        m_kUIAuraField.m_kUISub_Fight_Top.onClickButtonTipMoney();
        InitGuideInfo("点击任意位置继续", m_kDesImage);
        // The hand goes to the guide object's own position, since any tap now continues.
        SetHandPos(m_kUIObject.transform.position, true);
    }
}
