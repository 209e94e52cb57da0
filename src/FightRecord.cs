/*
 * Keeps per-round snapshots of a fight, with one list for matching phases and one for action
 * phases. Start creates the lists and subscribes to the pre-ready and pre-action events. Each
 * event ends the newest item of its list and appends a freshly started one. End unsubscribes and
 * then ends and clears every item. Lookups turn a one-based round into a list index, with
 * int.MaxValue meaning the current round.
 */
using Protocol;
using System.Collections.Generic;
using UnityEngine;

public class FightRecord
{
    //匹配（记录每轮匹配信息）
    public List<FightRecordRoundMatchItem> m_kFightRecordRoundMatchItemList;
    //战斗
    public List<FightRecordRoundItem> m_kFightRecordRoundItemList;
    private bool bGameStateFightPlayBack;

    public FightRecord()
    {
        // Captured once at construction; CurrentRecordRound does not re-read the game state
        // afterwards.
        bGameStateFightPlayBack = (GameManager.Instance.m_kGameState is GameStateFightPlayBack);
    }

    public void Start()
    {
        m_kFightRecordRoundMatchItemList = new List<FightRecordRoundMatchItem>();
        m_kFightRecordRoundItemList = new List<FightRecordRoundItem>();
        
        Common.EventLib.AddListener(FightEvent.FightRecord_PreReadyState, onEventCallback_FightRecord_PreReadyState);
        Common.EventLib.AddListener(FightEvent.FightRecord_PreActionState, onEventCallback_FightRecord_PreActionState);
    }

    public void End()
    {
        // The listeners are removed first, so no event can append an item while the lists are
        // being ended and cleared.
        Common.EventLib.RemoveListener(FightEvent.FightRecord_PreReadyState, onEventCallback_FightRecord_PreReadyState);
        Common.EventLib.RemoveListener(FightEvent.FightRecord_PreActionState, onEventCallback_FightRecord_PreActionState);

        foreach (var kFightRecordRoundMatchItem in m_kFightRecordRoundMatchItemList)
        {
            kFightRecordRoundMatchItem.End();
        }
        m_kFightRecordRoundMatchItemList.Clear();

        foreach (var kFightRecordRoundItem in m_kFightRecordRoundItemList)
        {
            kFightRecordRoundItem.End();
        }
        m_kFightRecordRoundItemList.Clear();
    }

    void onEventCallback_FightRecord_PreReadyState()
    {
        // Ending the previous newest item before appending leaves at most one match item running.
        if (m_kFightRecordRoundMatchItemList.Count > 0)
        {
            m_kFightRecordRoundMatchItemList[m_kFightRecordRoundMatchItemList.Count - 1].End();
        }

        var kFightRecordRoundMatchItem = new FightRecordRoundMatchItem();
        kFightRecordRoundMatchItem.Start();
        m_kFightRecordRoundMatchItemList.Add(kFightRecordRoundMatchItem);
    }

    void onEventCallback_FightRecord_PreActionState()
    {
        if (m_kFightRecordRoundItemList.Count > 0)
        {
            m_kFightRecordRoundItemList[m_kFightRecordRoundItemList.Count - 1].End();
        }
            
        var kFightRecordRoundItem = new FightRecordRoundItem();
        kFightRecordRoundItem.Start();
        m_kFightRecordRoundItemList.Add(kFightRecordRoundItem);
    }

    public FightRecordRoundMatchItem GetMatchRecordItem(int iPlayRound = int.MaxValue)
    {
        if (iPlayRound == int.MaxValue)
        {
            // The round is one-based and the index is zero-based. Example: with CurrentRecordRound
            // at 3, index 2 is returned if the list holds at least three items; otherwise, or for
            // a negative round, null is returned.
            iPlayRound = CurrentRecordRound - 1;
        }

        if (m_kFightRecordRoundMatchItemList.Count > iPlayRound && iPlayRound >= 0)
        {
            return m_kFightRecordRoundMatchItemList[iPlayRound];
        }
        else
        {
            return null;
        }
    }
    
    public FightRecordRoundItem GetFightRecordItem(int iPlayRound = int.MaxValue)
    {
        if (iPlayRound == int.MaxValue)
        {
            iPlayRound = CurrentRecordRound - 1;
        }

        if(m_kFightRecordRoundItemList.Count > iPlayRound && iPlayRound >= 0)
        {
            return m_kFightRecordRoundItemList[iPlayRound];
        }
        else
        {
            return null;
        }
    }

    public int CurrentRecordRound
    {
        get
        {
            if (bGameStateFightPlayBack)
            {
                GameStateFightPlayBack kPlayBackState = (GameStateFightPlayBack)GameManager.Instance.m_kGameState;
                return kPlayBackState.iCurrentPlayRound;
            }
            else
            {
                // The live round is the number of action items started, so it rises by one on each
                // pre-action event, and the match lookup also uses this count. In playback, the
                // playback state's iCurrentPlayRound is used instead.
                return m_kFightRecordRoundItemList.Count;
            }
        }
    }
}
