/*
 * Guides the player through buying experience and then previewing the next level's odds, in two
 * steps tracked by m_iStep. Init points the hand at the exp button and keeps the guide object
 * hidden until dialogue 200117 ends. When an EnhanceExp event for the local role reports a
 * level-up, the step advances, the hand moves to the next-quality button and dialogue 200118
 * plays. onDragUp passes each tap to the button for the current step, and on step 1 it ends this
 * guide and opens UIGuide_Fight_17_ChangeSkill.
 */
using AutoGen;
using Common;
using Protocol;
using DG.Tweening;

/// <summary>
/// 16_升级
/// </summary>
public class UIGuide_Fight_16_LevelUp : UIGuide_FightCommon
{
    private string m_kDesText = "点击兑换经验";
    private string m_kDesImage = null;
    private UIAuraField m_kUIAuraField;
    /// <summary>
    /// 0 targets the exp button and 1 targets the next-quality button; onEventCallback_EnhanceExp
    /// is the only place it advances.
    /// </summary>
    private int m_iStep = 0;


    protected override void Init()
    {
        InitGuideInfo(m_kDesText, m_kDesImage);
        m_kUIAuraField = UIManager.Instance.GetUI<UIAuraField>();
        if (m_kUIAuraField == null)
        {
            LoggerLib.Error("找不到UI资源UIAuraField");
            return;
        }

        SetHandPos(m_kUIAuraField.m_kButtonExp.transform.position, false);
        m_kUIObject.SetActive(false);
        UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 200117, DIALOGUE_TYPE.Guide, "").Action_DialogueEnd = () =>
        {
            m_kUIObject.SetActive(true);
        };

        // Keep these generic argument lists identical to the ones in End, so that each listener
        // added here is removed there.
        EventLib.AddListener<long, long, int, int, bool>(FightEvent.PaySkill, onEventCallback_PayCard);
        EventLib.AddListener<long, int, int, int, bool>(FightEvent.EnhanceExp, onEventCallback_EnhanceExp);
    }


    public override void End()
    {
        base.End();
        EventLib.RemoveListener<long, long, int, int, bool>(FightEvent.PaySkill, onEventCallback_PayCard);
        EventLib.RemoveListener<long, int, int, int, bool>(FightEvent.EnhanceExp, onEventCallback_EnhanceExp);
    }

    void onEventCallback_EnhanceExp(long iRoleLogicId, int iCost, int m_iCurrentExp, int m_iCurrentLevel, bool bLevelUp)
    {
        // Events for other roles are ignored; only the role whose id equals UIFight.m_iRolelogicID
        // counts.
        if (UIFight.m_iRolelogicID != iRoleLogicId)
        {
            return;
        }
        // Buying exp without reaching a new level leaves the guide on step 0, so the player keeps
        // being pointed at the exp button.
        if (bLevelUp == false)
        {
            return;
        }
        m_kUIObject.SetActive(false);

        UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 200118, DIALOGUE_TYPE.Guide, "Guide_pic_zhezhao_gailv").Action_DialogueEnd = () =>
        {
            m_kUIObject.SetActive(true);
        };
       
        m_iStep++;

        // The hand is placed 50 units below the next-quality button's position.
        SetHandPos(m_kUIAuraField.m_kButtonNextQuality.transform.position + new UnityEngine.Vector3(0, -50, 0), true);

        InitGuideInfo("点击查看下一等级概率", m_kDesImage);
    }
    void onEventCallback_PayCard(long iRoleLogicId, long eventCardLogicID, int eventCardConfigID, int eventCardStarLevel, bool eventbUseCompose)
    {
        
    }

    protected override void onDragUp(UnityEngine.Vector2 pos)
    {
        if (m_iStep == 0)
        {
            // On step 0 the tap goes to the exp button, which can raise EnhanceExp and so advance
            // the step.
            m_kUIAuraField.onClickButtonButtonExp();
        }
        else if (m_iStep == 1)
        {
            m_kUIAuraField.onClickButton_NextQuality();
            // End runs before the next guide is created, so this guide's listeners are removed
            // first.
            End();
            UIManager.Instance.CreateUI<UIGuide_Fight_17_ChangeSkill>(UI_LAYOUT.Top) ;
        }
    }

}
