/*
 * Computes the whole action phase inside the constructor: every living home-side role that has no
 * result yet is paired with its recorded opponent in a FightAgainstItem, and all pairs are then
 * stepped together until each reports its calculation finished. After each step the highest
 * first-HP and lineup counts across all pairs are pushed back into every pair, so the pairs share
 * those maxima; the highest first-fall skill count is pushed once at the end. The countdown is set
 * to the longest pair's countdown, so the state only paces playback of results already computed.
 */
using System;
using System.Collections.Generic;
using Common;

public class FightActionState : FightBaseState
{
    //服务器使用属性
    private List<FightAgainstItem> m_kAgainstItemList;
    public int m_iMaxCutDownTime = 0;

    //服务器使用
    public FightActionState(ref FightBaseState kFightBaseState, int iRound, Random kRandom,
        Dictionary<long, FightRoleItem> kRoleItemDict)
    {
        // The caller's state reference is switched to this object before any event below is
        // broadcast.
        kFightBaseState = this;
        m_kCurrentState = FIGHT_STATE.Action;
        m_kNextState = FIGHT_STATE.Summary;
        m_iCountDownTime = 0;
        m_iMaxCutDownTime = 0;

        EventLib.Broadcast(FightEvent.FightRecord_PreActionState);

        m_kAgainstItemList = new List<FightAgainstItem>();

        foreach (var kRoleItem in kRoleItemDict.Values)
        {
            if (kRoleItem.m_iCurrentHP <= 0) continue;

            if (true != kRoleItem.m_bHomeFiled) continue;

            if (kRoleItem.ResultState != FIGHT_RESULT_STATE.None) continue;

            var kAgainstRole = kRoleItemDict[kRoleItem.m_iAgainstRoleID];
            if (null == kAgainstRole) continue;

            var kAgainstItem = new FightAgainstItem(kRoleItem, kAgainstRole, kRandom, kRoleItemDict);
            m_kAgainstItemList.Add(kAgainstItem);

            m_iMaxCutDownTime = Math.Max(m_iMaxCutDownTime, kAgainstItem.m_iMaxCutDownTime);
        }

        m_iCountDownTime = m_iMaxCutDownTime;

        // Ends only on a pass where every pair already reports m_bCalculateEnd; with no pairs the
        // first pass finishes at once.
        while (true)
        {
            var iCurrentFirstHp = 0;
            var iFirstFallSkillCount = 0;
            var iCurrentFirstLineUpCount = 0;
            var bFinsh = true;
            for (var i = 0; i < m_kAgainstItemList.Count; i++)
            {
                if (m_kAgainstItemList[i].m_bCalculateEnd) continue;

                bFinsh = false;
                m_kAgainstItemList[i].Update(iRound, kRandom, kRoleItemDict);
                iCurrentFirstHp = Math.Max(iCurrentFirstHp, m_kAgainstItemList[i].GetCurrentFirstHp());
                iCurrentFirstLineUpCount =
                    Math.Max(iCurrentFirstLineUpCount, m_kAgainstItemList[i].GetCurrentFirstLineUpCount());
            }

            for (var i = 0; i < m_kAgainstItemList.Count; i++)
            {
                m_kAgainstItemList[i].UpdateCurrentFirstFallHp(iCurrentFirstHp);
                m_kAgainstItemList[i].UpdatetCurrentFirsLineUpCount(iCurrentFirstLineUpCount);
                iFirstFallSkillCount =
                    Math.Max(iFirstFallSkillCount, m_kAgainstItemList[i].GetFinalFirstFallSkillCount());
            }

            // On this finishing pass no pair was updated, so the HP and lineup maxima pushed above
            // were 0.
            if (true == bFinsh)
            {
                for (var i = 0; i < m_kAgainstItemList.Count; i++)
                {
                    m_kAgainstItemList[i].UpdateFirstFallSkillCount(iFirstFallSkillCount);
                    m_kAgainstItemList[i].ExecuteFinishState();
                }

                EventLib.Broadcast(FightEvent.ActionState);

                return;
            }
        }
    }

    public override void End()
    {
        base.End();
    }
}
