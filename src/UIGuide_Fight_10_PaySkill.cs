/*
 * First purchase step of the fight tutorial. The overlay stays hidden until dialogue 200111 ends,
 * then points at shop slot 0 of UIAuraField, and releasing the marker buys that slot. Any PaySkill
 * event ends this step and opens UIGuide_Fight_11_PaySkill.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Common;
using AutoGen;





/// <summary>
/// 战斗开始后借阅一个武学，引导
/// </summary> 
public class UIGuide_Fight_10_PaySkill : UIGuide_FightCommon
{


    protected override void Init()
    {
        InitGuideInfo(m_kDesText, m_kDesImage);
        var ui_shopkongfu = UIManager.Instance.GetUI<UIAuraField>();
        // If UIAuraField is absent, Init returns before the dialogue and the listener, so this
        // step cannot advance on its own.
        if (null == ui_shopkongfu)
        {
            LoggerLib.Error("找不到UI资源UIAuraField");
            return;
        }
        SetHandPos(ui_shopkongfu.m_kShopKongFuList[m_iShopIndex].GetPostion());
        // Hidden while the dialogue plays; Action_DialogueEnd shows the overlay again.
        m_kUIObject.SetActive(false);
        UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 200111, DIALOGUE_TYPE.Guide, "").Action_DialogueEnd = () => {
            m_kUIObject.SetActive(true); };
        EventLib.AddListener<long, long, int, int, bool>(FightEvent.PaySkill, onEventCallback_PayCard);
    }
    public override void End()
    {
        base.End();

        EventLib.RemoveListener<long, long, int, int, bool>(FightEvent.PaySkill, onEventCallback_PayCard);
    }
    void onEventCallback_PayCard(long iRoleLogicId, long eventCardLogicID, int eventCardConfigID, int eventCardStarLevel, bool eventbUseCompose)
    {
        // End runs first, so this listener is removed before the next step registers its own
        // PaySkill listener.
        End();
        UIManager.Instance.CreateUI<UIGuide_Fight_11_PaySkill>(UI_LAYOUT.Top);

    }

    protected override void onDragUp(Vector2 pos)
    {
        var ui_shopkongfu = UIManager.Instance.GetUI<UIAuraField>();
        if (null == ui_shopkongfu)
        {
            LoggerLib.Error("找不到UI资源UIAuraField");
            return;
        }
        // m_iShopIndex is both the list index and the argument, so releasing the marker anywhere
        // buys exactly that slot.
        ui_shopkongfu.m_kShopKongFuList[m_iShopIndex].onClickButtonDoShop(m_iShopIndex);


    }

    string m_kDesText = "点击借阅武学";
    string m_kDesImage = null;


    int m_iShopIndex = 0;

}
