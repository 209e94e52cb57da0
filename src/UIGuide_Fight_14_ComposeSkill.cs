/*
 * Walks the player through nine actions numbered by m_iStep: buy shop slots 0–3, press the refresh
 * button, then buy slots 0–3 again. Every PaySkill or UpdateShop event increments m_iStep and
 * places the marker again through GetHandPos, which also resets the caption. Releasing the marker
 * performs the action for the current step. After the step-8 purchase, dialogue 200115 plays and
 * its end calls Hide. Only ReadlyState events after that end this step and open
 * UIGuide_Fight_15_PayMoreSkill.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Common;
using AutoGen;


/// <summary>
/// 先借阅武学合成在合成卷，大量金钱提示
/// </summary> 
public class UIGuide_Fight_14_ComposeSkill : UIGuide_FightCommon
{

    UIAuraField m_kUIAuraField;

    /// <summary>
    /// Meaningful values are 0 to 8. Above 8, GetHandPos returns Vector2.zero without changing the
    /// caption, and onDragUp does nothing.
    /// </summary>
    int m_iStep = 0;



    protected override void Init()
    {
        InitGuideInfo( m_kDesText,m_kDesImage);
        m_kUIAuraField = UIManager.Instance.GetUI<UIAuraField>();
        if (null == m_kUIAuraField)
        {
            LoggerLib.Error("找不到UI资源UIAuraField");
            return;
        }
        // At m_iStep 0, GetHandPos sets the caption again and returns the position of shop slot 0.
        SetHandPos(GetHandPos());

        m_kUIObject.SetActive(false);
        // The overlay stays hidden until dialogue 200114 ends.
        UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 200114, DIALOGUE_TYPE.Guide,"Guide_pic_zhezhao_3h1").Action_DialogueEnd = () => {
            m_kUIObject.SetActive(true); };
        EventLib.AddListener<long, long, int, int, bool>(FightEvent.PaySkill, onEventCallback_PayCard);
        EventLib.AddListener<long>(FightEvent.UpdateShop, onEventCallback_UpdateShop);

        EventLib.AddListener<int>(FightEvent.ReadlyState, onEventCallback_ReadlyState);
        EventLib.AddListener(FightEvent.ActionState, onEventCallback_ActionState);
        EventLib.AddListener(FightEvent.SumaryState, onEventCallback_SumaryState);
    }


    /// <summary>
    /// Sets the caption as a side effect and returns a world position. Steps 0–3 map to slots 0–3,
    /// step 4 maps to the refresh button with its own caption, and steps 5–8 map to slot step−5.
    /// For example, step 6 gives slot 1.
    /// </summary>
    Vector2 GetHandPos()
    {
        switch (m_iStep)
        {
            case 0:
                InitGuideInfo(m_kDesText, m_kDesImage);

                return m_kUIAuraField.m_kShopKongFuList[0].GetPostion();
            case 1:
                InitGuideInfo(m_kDesText, m_kDesImage);
                return m_kUIAuraField.m_kShopKongFuList[1].GetPostion();
            case 2:
                InitGuideInfo(m_kDesText, m_kDesImage);
                return m_kUIAuraField.m_kShopKongFuList[2].GetPostion();
            case 3:
                InitGuideInfo(m_kDesText, m_kDesImage);
                return m_kUIAuraField.m_kShopKongFuList[3].GetPostion();
            case 4:
                InitGuideInfo("点击刷新卷轴");
                // The refresh button's Vector3 position becomes a Vector2 here, so its z is
                // dropped.
                return m_kUIAuraField.m_kButtonRefresh.transform.position;
            case 5:
                InitGuideInfo(m_kDesText, m_kDesImage);
                return m_kUIAuraField.m_kShopKongFuList[0].GetPostion();
            case 6:
                InitGuideInfo(m_kDesText, m_kDesImage);
                return m_kUIAuraField.m_kShopKongFuList[1].GetPostion();
            case 7:
                InitGuideInfo(m_kDesText, m_kDesImage);
                return m_kUIAuraField.m_kShopKongFuList[2].GetPostion();
            case 8:
                InitGuideInfo(m_kDesText, m_kDesImage);
                return m_kUIAuraField.m_kShopKongFuList[3].GetPostion();
        }
        return Vector2.zero;
    }
    public override void End()
    {
        base.End();

        EventLib.RemoveListener<long, long, int, int, bool>(FightEvent.PaySkill, onEventCallback_PayCard);
        EventLib.RemoveListener<long>(FightEvent.UpdateShop, onEventCallback_UpdateShop);

        EventLib.RemoveListener<int>(FightEvent.ReadlyState, onEventCallback_ReadlyState);
        EventLib.RemoveListener(FightEvent.ActionState, onEventCallback_ActionState);
        EventLib.RemoveListener(FightEvent.SumaryState, onEventCallback_SumaryState);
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
        //参加宴会之后的回合才可以进行下一步
        if (m_bHide)
        {
            UtilsLib.InvokeDelay(() =>
            {
                End();
                UIManager.Instance.CreateUI<UIGuide_Fight_15_PayMoreSkill>(UI_LAYOUT.Top);
            }, new WaitWhile(() => UIManager.Instance.GetUI<UIAuraField>() == null));
        }
    }

    void onEventCallback_UpdateShop(long playerlogicId)
    {
        //刷新卷轴之后判断到了第几步
        m_iStep++;
        // bTop is false only at step 4, so the refresh prompt uses the bottom caption box. A
        // purchase after slot 3 moves m_iStep from 3 to 4 and shows that prompt.
        SetHandPos(GetHandPos(), m_iStep != 4);
    }

    /// <summary>
    /// The arguments are ignored, so any purchase advances the step, including one not made through
    /// the marker.
    /// </summary>
    void onEventCallback_PayCard(long iRoleLogicId, long eventCardLogicID, int eventCardConfigID, int eventCardStarLevel, bool eventbUseCompose)
    {
        m_iStep++;
        SetHandPos(GetHandPos(), m_iStep != 4);
    }

    /// <summary>
    /// 合成一流底解
    /// 刷新卷轴
    /// </summary>
    protected override void onDragUp(Vector2 pos)
    {
        // Each case must match GetHandPos for the same m_iStep, so a release acts on the item the
        // marker points at.
        switch (m_iStep)
        {
            case 0:
                m_kUIAuraField.m_kShopKongFuList[0].onClickButtonDoShop(0);

                break;
            case 1:
                m_kUIAuraField.m_kShopKongFuList[1].onClickButtonDoShop(1);
                break;
            case 2:
                m_kUIAuraField.m_kShopKongFuList[2].onClickButtonDoShop(2);
                break;
            case 3:
                m_kUIAuraField.m_kShopKongFuList[3].onClickButtonDoShop(3);
                break;
            case 4:
                m_kUIAuraField.onClickButton_UpdateShop();
                break;

            case 5:
                m_kUIAuraField.m_kShopKongFuList[0].onClickButtonDoShop(0);
                break;
            case 6:
                m_kUIAuraField.m_kShopKongFuList[1].onClickButtonDoShop(1);
                break;
            case 7:
                m_kUIAuraField.m_kShopKongFuList[2].onClickButtonDoShop(2);
                break;
            case 8:
                m_kUIAuraField.m_kShopKongFuList[3].onClickButtonDoShop(3);

                // The overlay hides during dialogue 200115. When it ends, a resume is requested,
                // the overlay is shown again, and then Hide hides the marker and picture and sets
                // m_bHide.
                m_kUIObject.SetActive(false);
                UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 200115, DIALOGUE_TYPE.Guide, "").Action_DialogueEnd = () => {
                    ReqPause(false);
                    m_kUIObject.SetActive(true);
                    Hide();
                };
                break;
        }

    }

    string m_kDesText = "点击借阅武学";
    string m_kDesImage = null;

}
