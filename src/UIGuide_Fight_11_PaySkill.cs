/*
 * Second purchase step. It has no dialogue, so the overlay shows at once, pointing at shop slot 1.
 * Releasing the marker buys that slot. Any PaySkill event ends this step and opens
 * UIGuide_Fight_12_LineUpSkil.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Common;
using AutoGen;




/// <summary> 
/// 战斗开始后借阅5々武学，引导
/// </summary> 
public class UIGuide_Fight_11_PaySkill : UIGuide_FightCommon
{


    protected override void Init()
    {
        InitGuideInfo(m_kDesText, m_kDesImage);
        var ui_shopkongfu = UIManager.Instance.GetUI<UIAuraField>();
        if (null == ui_shopkongfu)
        {
            LoggerLib.Error("找不到UI资源UIAuraField");
            return;
        }
        SetHandPos(ui_shopkongfu.m_kShopKongFuList[m_iShopIndex].GetPostion());
        EventLib.AddListener<long, long, int, int, bool>(FightEvent.PaySkill, onEventCallback_PayCard);

    }
    public override void End()
    {
        base.End();

        EventLib.RemoveListener<long, long, int, int, bool>(FightEvent.PaySkill, onEventCallback_PayCard);
    }
    /// <summary>
    /// The event arguments are ignored, so any purchase advances the guide, not only the one made
    /// through the marker.
    /// </summary>
    void onEventCallback_PayCard(long iRoleLogicId, long eventCardLogicID, int eventCardConfigID, int eventCardStarLevel, bool eventbUseCompose)
    {
        End();
        UIManager.Instance.CreateUI<UIGuide_Fight_12_LineUpSkil>(UI_LAYOUT.Top);

    }

    protected override void onDragUp(Vector2 pos)
    {
        var ui_shopkongfu = UIManager.Instance.GetUI<UIAuraField>();
        if (null == ui_shopkongfu)
        {
            LoggerLib.Error("找不到UI资源UIAuraField");
            return;
        }
        ui_shopkongfu.m_kShopKongFuList[m_iShopIndex].onClickButtonDoShop(m_iShopIndex);

    }

    string m_kDesText = "点击借阅武学";
    string m_kDesImage = null;

    /// <summary>
    /// Slot 1 is next to slot 0, which the previous step bought.
    /// </summary>
    int m_iShopIndex = 1;

}
