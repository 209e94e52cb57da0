/*
 * Guides the player to drag a bench skill whose star level is above 1 into the line-up.
 * GetBenchAuraKongFu picks the slot of FightPlayerRoleItem.BestBenchSkillItemIndex from
 * m_kAuraKongFuDic. It returns -1 when that skill has one star or its grid position is not a key,
 * and -1 ends this guide and opens UIGuide_Fight_18_SellCard, both in Init and after each
 * UpdateSkillPos event. The drag hooks pass press, drag and release to the chosen slot and keep
 * the hand on it. m_bPlayed makes sure the full-line-up dialogue 200120 is shown at most once.
 */
using AutoGen;
using Common;
using Protocol;
using DG.Tweening;

public class UIGuide_Fight_17_ChangeSkill : UIGuide_FightCommon
{
    private string m_kDesImage = null;
    private UIAuraField m_kUIAuraField;
    /// <summary>
    /// Key into m_kAuraKongFuDic for the slot being guided. It is picked again after each skill
    /// move, and -1 means there is no candidate.
    /// </summary>
    private int m_iCurrentSelectAuraindex = 0;
    /// <summary>
    /// Set once the replace hint (dialogue 200120) has been shown, so later moves do not repeat it.
    /// </summary>
    private bool m_bPlayed = false;

    protected override void Init()
    {
        InitGuideInfo("长按拖拽上阵", m_kDesImage);
        m_kUIAuraField = UIManager.Instance.GetUI<UIAuraField>();
        if (m_kUIAuraField == null)
        {
            LoggerLib.Error("找不到UI资源UIAuraField");
            return;
        }
        m_iCurrentSelectAuraindex = GetBenchAuraKongFu();
        // When no bench skill qualifies, the step is skipped before any dialogue or listener is
        // set up.
        if (m_iCurrentSelectAuraindex == -1)
        {
            End();
            UIManager.Instance.CreateUI<UIGuide_Fight_18_SellCard>(UI_LAYOUT.Top);
            return;
        }
        SetHandPos(m_kUIAuraField.m_kAuraKongFuDic[m_iCurrentSelectAuraindex].GetPostion(), true);
        m_kUIObject.SetActive(false);
        UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 200119, DIALOGUE_TYPE.Guide, "").Action_DialogueEnd = () =>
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
        FightRoleItem currentFightRoleItem = FightManager.Instance.FightPlayerRoleItem;

        // The hint fires only when m_iCurrentLineUpCount has reached m_iMaxLineUpCount. For
        // example, with 3 of 3 slots filled and a best bench skill of star level 2, the replace
        // hint is shown; with 2 of 3 filled, it is not.
        if (m_bPlayed == false && currentFightRoleItem.m_iCurrentLineUpCount == currentFightRoleItem.m_iMaxLineUpCount)
        {
            FightRoleSkillPoint bestindex = currentFightRoleItem.BestBenchSkillItemIndex;
            if (bestindex.m_kSkillItem.m_iStarLevel > 1)
            {
                InitGuideInfo("拖拽中级武学替换初级武学", m_kDesImage);
                m_bPlayed = true;
                m_kUIObject.SetActive(false);
                UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 200120, DIALOGUE_TYPE.Guide, "").Action_DialogueEnd = () =>
                {
                    m_kUIObject.SetActive(true);
                };
            }
        }
        // The slot is picked again after every move, since the moved skill may no longer be the
        // best bench one. Once nothing qualifies, the guide hands over to the sell-card step.
        m_iCurrentSelectAuraindex = GetBenchAuraKongFu();
        if (m_iCurrentSelectAuraindex != -1)
        {
            SetHandPos(m_kUIAuraField.m_kAuraKongFuDic[m_iCurrentSelectAuraindex].GetPostion(), true);
        }
        else
        {
            End();
            UIManager.Instance.CreateUI<UIGuide_Fight_18_SellCard>(UI_LAYOUT.Top);
        }
    }

    int GetBenchAuraKongFu()
    {
        FightRoleItem currentFightRoleItem = FightManager.Instance.FightPlayerRoleItem;
        var bestindex = currentFightRoleItem.BestBenchSkillItemIndex;
        // A best bench skill of star level 1 gives -1, so only skills above one star are guided.
        if (bestindex.m_kSkillItem.m_iStarLevel == 1)
        {
            return -1;
        }
        // The loop only checks that the best skill's grid position exists as a key, and returns
        // that same key.
        foreach (var item in m_kUIAuraField.m_kAuraKongFuDic)
        {
            if (item.Key == bestindex.m_kSkillGridPos)
            {
                return item.Key;
            }
        }
        return  -1;
    }

    protected override void onDraging(UnityEngine.Vector2 pos)
    {
        // The hand is placed again at the slot's position on each drag update.
        SetHandPos(m_kUIAuraField.m_kAuraKongFuDic[m_iCurrentSelectAuraindex].GetPostion(), true);
        m_kUIAuraField.m_kAuraKongFuDic[m_iCurrentSelectAuraindex].onDragCallback(pos);
    }

    protected override void onDragUp(UnityEngine.Vector2 pos)
    {
        SetHandPos(m_kUIAuraField.m_kAuraKongFuDic[m_iCurrentSelectAuraindex].GetPostion(), true);
        m_kUIAuraField.m_kAuraKongFuDic[ m_iCurrentSelectAuraindex].onDragUpCallback(pos);
    }

    protected override void onDragDown(UnityEngine.Vector2 pos)
    {
        // The press goes to the guided slot, so m_iCurrentSelectAuraindex must be a valid key when
        // this runs.
        m_kUIAuraField.m_kAuraKongFuDic[m_iCurrentSelectAuraindex].onDragDownCallback(pos);
    }
}
