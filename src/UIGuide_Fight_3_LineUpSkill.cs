/*
 * Guides the player to drag the first skill slot into the line-up. Press, drag and release go to
 * the first entry of m_kAuraKongFuDic, and the hand is placed on that slot again after each drag
 * update and release. An UpdateSkillPos event whose target is below 2 ends this step and opens
 * UIGuide_Fight_4_PreAction.
 */
using AutoGen;
using Common;
using Protocol;
using DG.Tweening;
using System.Linq;

/// <summary>
/// 3_拖拽一个武功全丹田
/// </summary>
public class UIGuide_Fight_3_LineUpSkill : UIGuide_FightCommon
{
    private string m_kDesText = "长按拖拽到丹田";
    private string m_kDesImage = "Guide_bg_zhezhao_jingmai";
    private UIAuraField m_kUIAuraField;

    protected override void Init()
    {
        InitGuideInfo(m_kDesText, m_kDesImage);
        m_kUIAuraField = UIManager.Instance.GetUI<UIAuraField>();

        if (m_kUIAuraField == null)
        {
            LoggerLib.Error("找不到UI资源UIAuraField");
            return;
        }

        SetHandPos(m_kUIAuraField.m_kAuraKongFuDic.First().Value.GetPostion(), true);
        m_kUIObject.SetActive(false);
        UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 200103, DIALOGUE_TYPE.Guide, m_kDesImage).Action_DialogueEnd = () =>
        {
            m_kUIObject.SetActive(true);
        };

        EventLib.AddListener<long, int, int>(FightEvent.UpdateSkillPos, onEventCallback_UpdateSkillPos);
    }


    public override void End()
    {
        base.End();
        EventLib.RemoveListener<long, int, int>(FightEvent.UpdateSkillPos, onEventCallback_UpdateSkillPos);
    }

    void onEventCallback_UpdateSkillPos(long iRoleLogicId, int iSource, int iTarget)
    {
        // Only targets below 2 advance. For example, iTarget 1 ends the step, while iTarget 5
        // leaves the guide waiting.
        if (iTarget >= 2)
        {
            return;
        }
        End();
        UIManager.Instance.CreateUI<UIGuide_Fight_4_PreAction>(UI_LAYOUT.Top);
      
    }

    protected override void onDraging(UnityEngine.Vector2 pos)
    {
        m_kUIAuraField.m_kAuraKongFuDic.First().Value.onDragCallback(pos);
        SetHandPos(m_kUIAuraField.m_kAuraKongFuDic.First().Value.GetPostion(), true);
    }

    protected override void onDragUp(UnityEngine.Vector2 pos)
    {
        m_kUIAuraField.m_kAuraKongFuDic.First().Value.onDragUpCallback(pos);
        // After a release that does not finish the step, the hand returns to the slot so the
        // player can try again.
        SetHandPos(m_kUIAuraField.m_kAuraKongFuDic.First().Value.GetPostion(), true);
    }

    protected override void onDragDown(UnityEngine.Vector2 pos)
    {
        m_kUIAuraField.m_kAuraKongFuDic.First().Value.onDragDownCallback(pos);
    }
}
