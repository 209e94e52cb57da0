/*
 * The first fight-guide step points the hand at the first shop entry and shows dialogues 200100
 * and 200101 in sequence before revealing the guide object. Any PaySkill event ends this step and
 * opens UIGuide_Fight_2_SelectSkill, and onDragUp passes the tap on as a purchase of shop slot 0.
 */
using AutoGen;
using Common;
using Protocol;
using DG.Tweening;

/// <summary>
/// 1_购买武功
/// </summary>
public class UIGuide_Fight_1_PaySkill : UIGuide_FightCommon
{
    private string m_kDesText = "点击借阅武学";
    private string m_kDesImage = null;
    private UIAuraField m_kUIAuraField;

    protected override void Init()
    {
        InitGuideInfo(m_kDesText, m_kDesImage);
        m_kUIAuraField = UIManager.Instance.GetUI<UIAuraField>();
        SetHandPos(m_kUIAuraField.m_kShopKongFuList[0].GetPostion(), true);
        m_kUIObject.SetActive(false);
        UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 200100, DIALOGUE_TYPE.Guide, "Guide_pic_zhezhao_guize").Action_DialogueEnd = () =>
        {
            // The second dialogue is created only from the first one's end callback, so the two
            // play one after the other.
            UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 200101, DIALOGUE_TYPE.Guide, "Guide_pic_zhezhao_hongyu").Action_DialogueEnd = () =>
            {
                m_kUIObject.SetActive(true);
            };
        };

        EventLib.AddListener<long, long, int, int, bool>(FightEvent.PaySkill, onEventCallback_PayCard);
    }


    public override void End()
    {
        base.End();
        EventLib.RemoveListener<long, long, int, int, bool>(FightEvent.PaySkill, onEventCallback_PayCard);
    }

    void onEventCallback_PayCard(long iRoleLogicId, long eventCardLogicID, int eventCardConfigID, int eventCardStarLevel, bool eventbUseCompose)
    {
        // The event's arguments are not read; any PaySkill event advances the guide.
        End();
        UIManager.Instance.CreateUI<UIGuide_Fight_2_SelectSkill>(UI_LAYOUT.Top);
    }

    protected override void onDragUp(UnityEngine.Vector2 pos)
    {
        // The tap is turned into a purchase of the first shop entry, which is expected to raise
        // PaySkill.
        m_kUIAuraField.m_kShopKongFuList[0].onClickButtonDoShop(0/*第一个格子*/);
    }
}
