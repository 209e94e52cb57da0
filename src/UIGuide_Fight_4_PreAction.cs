/*
 * Waits for the fight's action phase with no hint text and the hand far off screen. When dialogue
 * 200104 ends it calls ReqPause(false). On ActionState it calls ReqPause(false) again and starts
 * DelayFuc on App.Instance; after 4 seconds that calls ReqPause(true), and after 2 more it ends
 * this step and opens UIGuide_Fight_5_Action.
 */
using AutoGen;
using Common;
using Protocol;
using System.Collections.Generic;
using DG.Tweening;
using System.Collections;
using UnityEngine;
/// <summary>
/// 4_准备动作
/// </summary>
public class UIGuide_Fight_4_PreAction : UIGuide_FightCommon
{
    private string m_kDesText = "";
    private string m_kDesImage = null;

    protected override void Init()
    {
        InitGuideInfo(m_kDesText, m_kDesImage);
        SetHandPos(new UnityEngine.Vector3(999999, 9999999, 0), true);
        m_kUIObject.SetActive(false);
        UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 200104, DIALOGUE_TYPE.Guide, "").Action_DialogueEnd = () =>
        {
            m_kUIObject.SetActive(true);
            ReqPause(false);
        };

        EventLib.AddListener(FightEvent.ActionState, onEventCallback_ActionState);
    }

    public override void End()
    {
        base.End();
        EventLib.RemoveListener(FightEvent.ActionState, onEventCallback_ActionState);
    }

    void onEventCallback_ActionState()
    {
        ReqPause(false);
        // The coroutine is started on App.Instance, so End and the next step run 6 seconds after
        // ActionState.
        App.Instance.StartCoroutine(DelayFuc());
    }

    IEnumerator DelayFuc()
    {
        yield return new WaitForSeconds(4);
        ReqPause(true);
        yield return new WaitForSeconds(2);
        End();
        UIManager.Instance.CreateUI<UIGuide_Fight_5_Action>(UI_LAYOUT.Top);
    }

    /// <summary>
    /// Taps do nothing during this step; only the timed coroutine advances it.
    /// </summary>
    protected override void onDragUp(UnityEngine.Vector2 pos)
    {
    }
}
