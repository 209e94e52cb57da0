/*
 * Builds the pairings for a round. A mirror left from the previous round is dropped, living roles
 * are shuffled, and if their count is odd a mirror copy of one role is appended so everyone has an
 * opponent. Adjacent entries from the end of the list are then paired and each side is told its
 * opponent. With one or no living role the phase instead skips straight to Finish.
 */
using System;
using System.Collections.Generic;
using Common;

public class FightReadlyState : FightBaseState
{
    //服务器使用
    public FightReadlyState(ref FightBaseState kFightBaseState, int iCutDown, int iRound, FightSkillPool kSkillPool,
        Random kRandom, Dictionary<long, FightRoleItem> kRoleItemDict)
    {
        kFightBaseState = this;
        m_kCurrentState = FIGHT_STATE.Readly;
        m_kNextState = FIGHT_STATE.Action;
        m_iCountDownTime = iCutDown;

        EventLib.Broadcast(FightEvent.FightRecord_PreReadyState);

        // Removing the old mirror first keeps the odd/even test below based on real roles only.
        if (kRoleItemDict.ContainsKey(FightConfig.MIRROR_ROLE_ID)) kRoleItemDict.Remove(FightConfig.MIRROR_ROLE_ID);

        var kLogicList = new List<long>();

        foreach (var kRoleItem in kRoleItemDict.Values)
        {
            if (kRoleItem.m_iCurrentHP <= 0) continue;

            kLogicList.Add(kRoleItem.m_iLogicID);
        }

        // One or zero survivors ends the match: next becomes Finish with no wait.
        if (kLogicList.Count <= 1)
        {
            LoggerLib.Core("玩家数量只剩下一个，对战结束", 34,
                "D:\\HeroPost\\Client\\Assets\\Script\\Hotfix\\Fight\\FightState\\FightReadlyState.cs",
                ".ctor");
            m_kNextState = FIGHT_STATE.Finish;
            m_iCountDownTime = 0;
        }
        else
        {
            // Random insertion shuffle: each ID goes to a random index from 0 to the current count
            // inclusive, e.g. the third ID can land at 0, 1 or 2.
            var kSortList = new List<long>();
            foreach (var kUiLobbyID in kLogicList)
            {
                var iRandomIndex = kRandom.Next(0, kSortList.Count + 1);
                kSortList.Insert(iRandomIndex, kUiLobbyID);
            }

            if (0 != kSortList.Count % 2)
            {
                // The index is drawn from 0 to Count-2, never the last entry; the mirror is
                // appended after the last entry and pairs with it, so it never faces the role it
                // copies. Example with 3 roles: the source is 0 or 1, and the mirror at 3 pairs
                // with 2.
                var iSelectNewHumIndex = kRandom.Next(0, kSortList.Count - 1);
                var kFightRoleItem = kRoleItemDict[kSortList[iSelectNewHumIndex]];
                var kStFightRoleInfo = new Protocol.ST_FIGHT_ROLE_INFO();
                kStFightRoleInfo.MaxHP = kFightRoleItem.m_iMaxHP;
                kStFightRoleInfo.DefaultCoin = kFightRoleItem.m_iCoin;
                kStFightRoleInfo.RoundAddExp = kFightRoleItem.m_iRoundAddExp;
                kStFightRoleInfo.RoundAddCoin = kFightRoleItem.m_iRoundAddCoin;
                kStFightRoleInfo.WinAddCoin = kFightRoleItem.m_iWinAddCoin;
                kStFightRoleInfo.IsAutoLineup = kFightRoleItem.m_bAutoLineUp;
                kStFightRoleInfo.BaseInfo = new Protocol.ST_ROLE_BASE_INFO();
                kStFightRoleInfo.BaseInfo.RoleID = FightConfig.MIRROR_ROLE_ID;
                kStFightRoleInfo.BaseInfo.CharacterID = kFightRoleItem.m_iCharID;
                kStFightRoleInfo.BaseInfo.CharacterHeadIconID = kFightRoleItem.m_iCharHeadIconID;
                kStFightRoleInfo.BaseInfo.CharacterFrameID = kFightRoleItem.m_iCharFrameID;
                kStFightRoleInfo.BaseInfo.Name = kFightRoleItem.m_kRoleName + "(镜像)";
                kStFightRoleInfo.BaseInfo.RankScore = kFightRoleItem.m_iRoleRankScore;
                kStFightRoleInfo.BaseInfo.EloScroe = kFightRoleItem.m_iRoleEloScroe;
                kStFightRoleInfo.BaseInfo.Level = kFightRoleItem.m_iLevel;
                kStFightRoleInfo.BaseInfo.Exp = kFightRoleItem.m_iExp;

                var kMirroProfessRoleRoleItem =
                    new FightMirrorRoleItem(kStFightRoleInfo, kFightRoleItem.m_iRank, kSortList[iSelectNewHumIndex]);
                // The mirror starts with the source role's current HP rather than its max.
                kMirroProfessRoleRoleItem.m_iCurrentHP = kFightRoleItem.m_iCurrentHP;
                kRoleItemDict.Add(FightConfig.MIRROR_ROLE_ID, kMirroProfessRoleRoleItem);
                kSortList.Add(FightConfig.MIRROR_ROLE_ID);
            }

            // Pairs are taken from the end: 4 entries give (3,2) then (1,0); the higher index gets
            // the true flag and the lower one false.
            for (var i = kSortList.Count - 1; i >= 1; i -= 2)
            {
                var iRoleLogicID1 = kSortList[i];
                var iRoleLogicID2 = kSortList[i - 1];
                kRoleItemDict[iRoleLogicID1].ExecuteReadlyState(iRoleLogicID2, true, iRound, kSkillPool, kRandom);
                kRoleItemDict[iRoleLogicID2].ExecuteReadlyState(iRoleLogicID1, false, iRound, kSkillPool, kRandom);
                EventLib.Broadcast(FightEvent.FightRecord_Ready, kRoleItemDict[iRoleLogicID1]);
                EventLib.Broadcast(FightEvent.FightRecord_Ready, kRoleItemDict[iRoleLogicID2]);
            }

            EventLib.Broadcast(FightEvent.ReadlyState, iRound);
        }
    }

    public override void End()
    {
        base.End();
    }
}
