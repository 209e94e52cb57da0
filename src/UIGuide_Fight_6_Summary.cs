/*
 * Calls ReqPause(true), points the hand at the fight-report button and reveals the guide object
 * after dialogue 200106. onDragUp opens the report through UIFight, ends this step and opens
 * UIGuide_Fight_7_FightReport.
 */
using AutoGen;
using Common;
using Protocol;
using DG.Tweening;
public class UIGuide_Fight_6_Summary : UIGuide_FightCommon
{
    private string m_kDesText = "点击我查看详情";
    private string m_kDesImage = null;
    private UIFight m_kUIFight;
    protected override void Init()
    {
        InitGuideInfo(m_kDesText, m_kDesImage);

        m_kUIFight = UIManager.Instance.GetUI<UIFight>();
        if (m_kUIFight == null)
        {
            LoggerLib.Error("找不到UI资源UIFight");
            return;
        }
        SetHandPos(m_kUIFight.m_kButtonFightReport.transform.position, true);
        ReqPause(true);
        m_kUIObject.SetActive(false);
        UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 200106, DIALOGUE_TYPE.Guide, "").Action_DialogueEnd = () =>
        {
            m_kUIObject.SetActive(true);
        };
    }

    public override void End()
    {
        base.End();
    }

    protected override void onDragUp(UnityEngine.Vector2 pos)
    {
        // This relies on m_kUIFight having been found in Init.
        m_kUIFight.onClickButtonFightReport();
        End();
        UIManager.Instance.CreateUI<UIGuide_Fight_7_FightReport>(UI_LAYOUT.Top);
    }
}
