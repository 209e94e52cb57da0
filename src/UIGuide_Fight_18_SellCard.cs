/*
 * Guides the player to select a bench skill and then sell it with the garbage button. Init takes
 * the first m_kAuraKongFuDic key of 9 or more and points the hand at it. The SelectSkill event
 * sets m_bSelect and moves the hand to the garbage button. Closing a tip UI by anything other than
 * Button_Garbage resets the guide to the selection hint. A SellSkill event for the local role ends
 * this guide and opens UIGuide_Fight_19_PreviewCoin, and onDragUp either presses the sell button
 * or releases on the slot, depending on m_bSelect.
 */
using AutoGen;
using Common;
using Protocol;
using System.Collections.Generic;
using DG.Tweening;
using System;
using System.Linq;

/// <summary>
/// 18_卖卡
/// </summary>
public class UIGuide_Fight_18_SellCard : UIGuide_FightCommon
{
    private string m_kDesImage = null;
    private UIAuraField m_kUIAuraField;
    private int m_iCurrentSelectAuraindex = 0;
    /// <summary>
    /// True from a SelectSkill event until a tip close resets it; it decides what onDragUp
    /// triggers.
    /// </summary>
    private bool m_bSelect;
    protected override void Init()
    {
        InitGuideInfo("选中武学", m_kDesImage);
        m_kUIAuraField = UIManager.Instance.GetUI<UIAuraField>();
        if (m_kUIAuraField == null)
        {
            LoggerLib.Error("找不到UI资源UIAuraField");
            return;
        }
        m_iCurrentSelectAuraindex = GetBenchAuraKongFu();
        SetHandPos(m_kUIAuraField.m_kAuraKongFuDic[m_iCurrentSelectAuraindex].GetPostion(), true);
        m_kUIObject.SetActive(false);
        UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 200121, DIALOGUE_TYPE.Guide, "").Action_DialogueEnd = () =>
        {
            m_kUIObject.SetActive(true);
        };
        EventLib.AddListener<long, int, long, int>(FightEvent.SellSkill, onEventCallback_SellCard);
        EventLib.AddListener<UISubAuraKongFu>(FightEvent.SelectSkill, onEventCallback_SelectCard);
        EventLib.AddListener<List<string>>(UIManager_Event.Close_TipUI, onEventCallbackClose_TipUI);
    }

    public override void End()
    {
        base.End();
        EventLib.RemoveListener<long, int, long, int>(FightEvent.SellSkill, onEventCallback_SellCard);
        EventLib.RemoveListener<UISubAuraKongFu>(FightEvent.SelectSkill, onEventCallback_SelectCard);
        EventLib.RemoveListener<List<string>>(UIManager_Event.Close_TipUI, onEventCallbackClose_TipUI);
    }

    void onEventCallbackClose_TipUI(List<string> clickui)
    {
        // A null list is handled like a close by anything other than the garbage button and resets
        // the guide.
        if (clickui != null)
        {
            // A close caused by the garbage button keeps the selected state, so the sale can still
            // go through.
            if (clickui.Contains("Button_Garbage"))
            {
                //不能关闭当前这个界面比较好
            }
            else
            {
                //初始化当前对象状态
                m_bSelect = false;
                SetHandPos(m_kUIAuraField.m_kAuraKongFuDic[m_iCurrentSelectAuraindex].GetPostion(), true);
                InitGuideInfo("选中武学", m_kDesImage);
            }
        }
        else
        {
            //初始化当前对象状态
            m_bSelect = false;
            SetHandPos(m_kUIAuraField.m_kAuraKongFuDic[m_iCurrentSelectAuraindex].GetPostion(), true);
            InitGuideInfo("选中武学", m_kDesImage);
        }
    }

    void onEventCallback_SelectCard(UISubAuraKongFu sourceUI)
    {
        m_bSelect = true;
        // The hand moves from the skill slot to the garbage button for the second half of the
        // step.
        SetHandPos(m_kUIAuraField.m_kButton_Garbage.transform.position, true);
        InitGuideInfo("点击退还", m_kDesImage);
    }

    void onEventCallback_SellCard(long iRoleLogicId, int pos, long iLogicId, int iSellPrice)
    {
        // Sales by other roles are ignored.
        if (UIFight.m_iRolelogicID != iRoleLogicId)
        {
            return;
        }
        End();
        UIManager.Instance.CreateUI<UIGuide_Fight_19_PreviewCoin>(UI_LAYOUT.Top);
    }

    /// <summary>
    /// Returns the first key of 9 or more in the dictionary's enumeration order, or -1 if there is
    /// none.
    /// </summary>
    int GetBenchAuraKongFu()
    {
        foreach (var item in m_kUIAuraField.m_kAuraKongFuDic)
        {
            if (item.Key >= 9)
            {
                return item.Key;
            }
        }
        return -1;
    }

    /// <summary>
    /// Drag movement is not passed on; only press and release reach the slot.
    /// </summary>
    protected override void onDraging(UnityEngine.Vector2 pos)
    {
    }

    protected override void onDragUp(UnityEngine.Vector2 pos)
    {
        // Once a skill is selected, the release presses the sell button instead of touching the
        // slot.
        if (m_bSelect)
        {
            m_kUIAuraField.onClickButtonSellCard();
        }
        else
        {
            m_kUIAuraField.m_kAuraKongFuDic[m_iCurrentSelectAuraindex].onDragUpCallback(pos);
        }
    }

    protected override void onDragDown(UnityEngine.Vector2 pos)
    {
        // The press goes to the slot chosen in Init.
        m_kUIAuraField.m_kAuraKongFuDic[m_iCurrentSelectAuraindex].onDragDownCallback(pos);
    }
}
