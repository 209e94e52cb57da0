/*
 * Guides the player to drag bench skills into the formation. It picks a key greater than 8 from
 * m_kAuraKongFuDic, places the marker on that entry and forwards the marker's down, drag and up
 * input to that entry's own drag handlers. After each UpdateSkillPos event it picks again. When no
 * key above 8 remains, the step ends and opens UIGuide_Fight_13_ActiveFates.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Common;
using AutoGen;

/// <summary>
/// 阵法排序
/// </summary> 
public class UIGuide_Fight_12_LineUpSkil : UIGuide_FightCommon
{
    UIAuraField m_kUIAuraField;

    /// <summary>
    /// Key of the m_kAuraKongFuDic entry being dragged, or -1 when GetBenchAuraKongFu finds none.
    /// </summary>
    int m_iCurrentSelectAuraindex;

    protected override void Init()
    {
        InitGuideInfo(m_kDesText, m_kDesImage);
        m_kUIAuraField = UIManager.Instance.GetUI<UIAuraField>();
        if (null == m_kUIAuraField)
        {
            LoggerLib.Error("找不到UI资源UIAuraField");
            return;
        }
        m_iCurrentSelectAuraindex =GetBenchAuraKongFu();
        SetHandPos(m_kUIAuraField.m_kAuraKongFuDic[m_iCurrentSelectAuraindex].GetPostion());

        m_kUIObject.SetActive(false);
        // The overlay stays hidden until dialogue 200112 ends.
        UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 200112, DIALOGUE_TYPE.Guide, "").Action_DialogueEnd = () => {
            m_kUIObject.SetActive(true); };
        EventLib.AddListener<long, int, int>(FightEvent.UpdateSkillPos, onEventCallback_UpdateSkillPos);

    }
    public override void End()
    {
        base.End();

        EventLib.RemoveListener<long, int, int>(FightEvent.UpdateSkillPos, onEventCallback_UpdateSkillPos);
    }
    void onEventCallback_UpdateSkillPos(long iRoleLogicId, int iSource, int iTarget)
    {
        // The pick is redone after every move. A bench skill that was just placed no longer has a
        // key above 8, so the marker moves on to the next one.
        m_iCurrentSelectAuraindex=GetBenchAuraKongFu();
        if (m_iCurrentSelectAuraindex != -1)
        {
            SetHandPos(m_kUIAuraField.m_kAuraKongFuDic[m_iCurrentSelectAuraindex].GetPostion());
        }
        //战斗界面上排序好了之后，会直接出现继续下一步
        else
        {
            End();
            UIManager.Instance.CreateUI<UIGuide_Fight_13_ActiveFates>(UI_LAYOUT.Top);
        }
    }

    /// <summary>
    /// Returns the first key above 8 that the dictionary enumeration yields, or -1. With keys {0,
    /// 3, 5} it returns -1.
    /// </summary>
    int GetBenchAuraKongFu()
    {
        foreach (var kv in m_kUIAuraField.m_kAuraKongFuDic)
            if (kv.Key > 8)
            {
                return kv.Key;
            }
        return -1;
    }
    /// <summary>
    /// The marker is placed again on each drag event, at the entry's current position, so it
    /// follows the dragged item.
    /// </summary>
    protected override void onDraging(Vector2 pos)
    {
        SetHandPos(m_kUIAuraField.m_kAuraKongFuDic[m_iCurrentSelectAuraindex].GetPostion());

        m_kUIAuraField.m_kAuraKongFuDic[m_iCurrentSelectAuraindex].onDragCallback(pos);
    }
    protected override void onDragUp(Vector2 pos)
    {
        SetHandPos(m_kUIAuraField.m_kAuraKongFuDic[m_iCurrentSelectAuraindex].GetPostion());
        m_kUIAuraField.m_kAuraKongFuDic[m_iCurrentSelectAuraindex].onDragUpCallback(pos);
    }
    protected override void onDragDown(Vector2 pos)
    {
        // A press only forwards the pointer; the marker is not moved until drag or release.
        m_kUIAuraField.m_kAuraKongFuDic[m_iCurrentSelectAuraindex].onDragDownCallback(pos);
    }

    string m_kDesText = "长按拖拽武功";
    string m_kDesImage = null;

}
