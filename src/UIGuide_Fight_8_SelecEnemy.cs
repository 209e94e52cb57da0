/*
 * Two-step guide on the aura field. Init picks an enemy player id and, behind a dialogue, points
 * the hand at the shop panel button. The first onDragUp moves the hand to that enemy and switches
 * the main panel. The second selects the enemy, ends this guide and creates
 * UIGuide_Fight_9_SelecSelf.
 */
using Common;
using UnityEngine.UI;
using UnityEngine;

public class UIGuide_Fight_8_SelecEnemy : UIGuide_FightCommon
{
    private string m_kDesImage = null;
    private UIAuraField m_kUIAuraField;
    private int m_iOperateIndex = 0;
    private long m_iEnemyLogicId;
    protected override void Init()
    {
        InitGuideInfo("点我关闭卷轴", m_kDesImage);
        m_kUIAuraField = UIManager.Instance.GetUI<UIAuraField>();
        // Takes the first key, in Dictionary enumeration order, that differs from the local role
        // id, so with several opponents that order decides which one is chosen.
        foreach (var item in m_kUIAuraField.m_kUISub_FateAndPlayer.m_kPlayerRcDic)
        {
            if (item.Key != UserManager.Instance.RoleLogicID)
            {
                m_iEnemyLogicId = item.Key;
                break;
            }
        }
        Transform _itemTransform = m_kUIAuraField.m_kButton_PanelShop.transform;
        SetHandPos(_itemTransform.position, true);
        m_kUIObject.SetActive(false);
        UIDialogue _uiUIDialogue = UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 200109, DIALOGUE_TYPE.Guide, "");
        _uiUIDialogue.Action_DialogueEnd = () =>
        {
            m_kUIObject.SetActive(true);
        };
    }

    public override void End()
    {
        base.End();
    }
    protected override void onDragUp(Vector2 pos)
    {
        if (m_iOperateIndex == 0)
        {
            m_iOperateIndex++;
            InitGuideInfo("点我查看他人气场", m_kDesImage);
            SetHandPos(m_kUIAuraField.m_kUISub_FateAndPlayer.m_kPlayerRcDic[m_iEnemyLogicId].GetPostion(), true);
            m_kUIAuraField.onClickSwitchMainPanel();
        }
        else if (m_iOperateIndex == 1)
        {
            m_kUIAuraField.m_kUISub_FateAndPlayer.onClickButton_SelectRole(m_iEnemyLogicId);
            End();
            UIManager.Instance.CreateUI<UIGuide_Fight_9_SelecSelf>(UI_LAYOUT.Top);
        }

    }
}
