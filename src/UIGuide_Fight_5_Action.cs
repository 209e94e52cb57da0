/*
 * Shows dialogue 200105, and when it ends calls ReqPause(false) and Hide(). The step then waits
 * for SumaryState, which ends it and opens UIGuide_Fight_6_Summary.
 */
using AutoGen;
using Common;
using Protocol;
using DG.Tweening;
public class UIGuide_Fight_5_Action : UIGuide_FightCommon
{
    private string m_kDesText = "点击此处继续";
    private string m_kDesImage = null;
    protected override void Init()
    {
        InitGuideInfo(m_kDesText, m_kDesImage);

        // kUIFight is only checked for existence; if it is missing, no dialogue or listener is set
        // up.
        UIFight kUIFight = UIManager.Instance.GetUI<UIFight>();
        if (kUIFight == null)
        {
            LoggerLib.Error("找不到UI资源UIFight");
            return;
        }
        m_kUIObject.SetActive(false);
        UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 200105, DIALOGUE_TYPE.Guide, "Guide_bg_zhezhao_dantian").Action_DialogueEnd = () =>
        {
            m_kUIObject.SetActive(true);
            ReqPause(false);
            Hide();
        };
        // SumaryState is the only way this step advances.
        EventLib.AddListener(FightEvent.SumaryState, onEventCallback_SumaryState);
    }

    public override void End()
    {
        base.End();
        EventLib.RemoveListener(FightEvent.SumaryState, onEventCallback_SumaryState);
    }

    void onEventCallback_SumaryState()
    {
        End();
        UIManager.Instance.CreateUI<UIGuide_Fight_6_Summary>(UI_LAYOUT.Top);
    }

    /// <summary>
    /// Taps do nothing; only the state event moves the guide on.
    /// </summary>
    protected override void onDragUp(UnityEngine.Vector2 pos)
    {
      
    }
}
