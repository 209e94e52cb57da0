/*
 * A longer buy loop counted by m_iStepIndex in cycles of six. Remainders 0–4 point at shop slots
 * 0–4, and remainder 5 points at the refresh button. Every PaySkill or UpdateShop event advances
 * the index. When the index reaches 17, the step ends and opens UIGuide_Fight_16_LevelUp.
 * Releasing the marker performs the action for the current index.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Common;
using AutoGen;


/// <summary>
/// 开始循环大量游戏逻辑之前的引导：交作业这样
/// </summary> 
public class UIGuide_Fight_15_PayMoreSkill : UIGuide_FightCommon
{
    int m_iStepIndex = 0;



    UIAuraField m_kUIAuraField;




    protected override void Init()
    {
        InitGuideInfo("点击借阅武学", m_kDesImage);
        m_kUIAuraField = UIManager.Instance.GetUI<UIAuraField>();
        if (null == m_kUIAuraField)
        {
            LoggerLib.Error("找不到UI资源UIAuraField");
            return;
        }
        // Index 0 starts on shop slot 0; the overlay then waits for dialogue 200116 to end.
        SetHandPos(m_kUIAuraField.m_kShopKongFuList[m_iStepIndex].GetPostion());

        m_kUIObject.SetActive(false);
        UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 200116, DIALOGUE_TYPE.Guide, "").Action_DialogueEnd = () => {
            m_kUIObject.SetActive(true); };
        EventLib.AddListener<long, long, int, int, bool>(FightEvent.PaySkill, onEventCallback_PayCard);
        EventLib.AddListener<long>(FightEvent.UpdateShop, onEventCallback_UpdateShop);

    }
    public override void End()
    {
        base.End();

        EventLib.RemoveListener<long, long, int, int, bool>(FightEvent.PaySkill, onEventCallback_PayCard);
        EventLib.RemoveListener<long>(FightEvent.UpdateShop, onEventCallback_UpdateShop);
    }

    void onEventCallback_UpdateShop(long playerlogicId)
    {
        m_iStepIndex++;
        Next();
    }
    void onEventCallback_PayCard(long iRoleLogicId, long eventCardLogicID, int eventCardConfigID, int eventCardStarLevel, bool eventbUseCompose)
    {
        m_iStepIndex++;
        Next();
    }
    /// <summary>
    /// Indexes 0–16 cover buying slots 0–4, refreshing, buying slots 0–4, refreshing and buying
    /// slots 0–4. Index 11 selects refresh, index 16 selects slot 4, and 17 finishes the step.
    /// </summary>
    void Next()
    {
        //引导结束,继续开始战斗
        if (m_iStepIndex == 17)
        {
            End();
            UIManager.Instance.CreateUI<UIGuide_Fight_16_LevelUp>(UI_LAYOUT.Top);
        }
        //刷新卷轴
        else if (m_iStepIndex % 6 == 5)
        {
            // Refresh uses the bottom caption box; purchases keep the default top box.
            SetHandPos(m_kUIAuraField.m_kButtonRefresh.transform.position,false);
            InitGuideInfo("点击刷新商店",m_kDesImage);
        }
        else
        {
            SetHandPos( m_kUIAuraField.m_kShopKongFuList[m_iStepIndex % 6].GetPostion());
            InitGuideInfo("点击借阅武学");
        }
    }

    protected override void onDragUp(Vector2 pos)
    {

        // Uses the same modulo test as Next, so a release acts on the item the marker currently
        // points at.
        if (m_iStepIndex % 6 == 5)
        {
            m_kUIAuraField.onClickButton_UpdateShop();
        }
        else
        {
            m_kUIAuraField.m_kShopKongFuList[m_iStepIndex % 6].onClickButtonDoShop(m_iStepIndex % 6);
        }
    }




    string m_kDesImage = null;
}
