/*
 * Holds the single client-side fight session and routes UI and network queries to it. Start builds
 * the animation, floating-text and record helpers, looks up the battlefield config, creates the
 * FightInstance and then starts them all. Update forwards frame time, and End tears everything
 * down. Most getters read the instance's role dictionary or current state and return null, zero or
 * None when no fight exists, and the Check methods pass the local user's role ID. Two overloads
 * resync the current state's countdown and elapsed time from server values, and playback mode
 * decides where the current round is read from.
 */
using Protocol;
using System;
using System.Collections.Generic;
using UnityEngine;

public class FightManager
{
    /// <summary>
    /// Created on the first access of Instance and never reset in this class.
    /// </summary>
    private static FightManager m_kInstance;

    public FightInstance m_kFightInstance;
    public FightAnimation m_kFightAnimation;
    public FightFloatWord m_kFightFloatWord;
    public FightRecord m_kFightRecord;
    private bool bGameStateFightPlayBack;

    //创建单例
    public static FightManager Instance
    {
        get
        {
            if (m_kInstance == null)
            {
                m_kInstance = new FightManager();
            }
            return m_kInstance;
        }
    }

    /// <summary>
    /// Playback mode is read when the singleton is built and read again whenever the current round
    /// is queried.
    /// </summary>
    public FightManager()
    {
        bGameStateFightPlayBack = GameManager.Instance.m_kGameState is GameStateFightPlayBack;
    }

    public void Start(MG_CG_NOTIFY_FIGHT_START kMessage)
    {
        // The helpers are created before the config lookup. When the config is missing, they exist
        // but are never started, no FightInstance is built, and the error log is the only signal.
        m_kFightAnimation = new FightAnimation();
        m_kFightFloatWord = new FightFloatWord();
        m_kFightRecord = new FightRecord();

        Config_BattleFields_Object kObj = Config_BattleFields.Instance.Get(kMessage.BattleID);
        if (kObj == null)
        {
            Common.LoggerLib.Error($"配置缺失Config_BattleFields:{kMessage.BattleID}");
            return;
        }

        m_kFightInstance = new FightInstance(kMessage , kObj);

        // The user asset keeps this fight's logic ID for the session.
        UserManager.Instance.m_kUserAsset.m_iFightLogicID = kMessage.FightLogicID;

        // The helpers start before the instance, so the record's event listeners are registered
        // before the fight's first state is created.
        m_kFightAnimation.Start();
        m_kFightFloatWord.Start();
        m_kFightRecord.Start();

        m_kFightInstance.Start();

        Common.LoggerLib.Core($"进入战斗{kMessage.BattleID}");
    }

    public void Update(float kDt , float kUnScaledt)
    {
        if(m_kFightInstance == null)
        { return; }

        // The fight and the floating text advance with the scaled delta, while the animation
        // receives the unscaled delta instead.
        m_kFightInstance.Update(kDt);
        m_kFightAnimation.Update(kUnScaledt);
        m_kFightFloatWord.Update(kDt);
    }

    public void End()
    {
        // The helpers are ended before the instance. Every field is dereferenced here, so each
        // must have been built by Start.
        m_kFightAnimation.End();
        m_kFightAnimation = null;

        m_kFightFloatWord.End();
        m_kFightFloatWord = null;

        m_kFightRecord.End();
        m_kFightRecord = null;

        m_kFightInstance.End();
        m_kFightInstance = null;
    }

    public bool TryGetSkillRolePoint(int iSkillLogicID, out long iRoleID, out FightRoleSkillPoint kFightRoleSkillPoint)
    {
        // Scans roles in dictionary order and each role's skill point list, skipping null points,
        // bench slots and empty points. It returns the first point whose skill logic ID matches.
        // Both out values are set on every path: to the match, or to 0 and null together with an
        // error log.
        foreach (var pair in m_kFightInstance.m_kRoleItemDict)
        {
            for (int i = 0; i < pair.Value.m_kRoleSkillPointList.Count; i++)
            {
                var kSkillPoint = pair.Value.m_kRoleSkillPointList[i];

                if (kSkillPoint == null) { continue; }
                if (kSkillPoint.m_kSkillPos == FIGHT_SKILL_POS.Bench) { continue; }
                if (kSkillPoint.m_kSkillItem == null) { continue; }
                if (kSkillPoint.m_kSkillItem.m_iLogicID != iSkillLogicID) { continue; }

                iRoleID = pair.Key;

                kFightRoleSkillPoint = kSkillPoint;
                return true;
            }
        }

        Common.LoggerLib.Error($"找不到日志中需要记录的技能{iSkillLogicID}");
        iRoleID = 0;
        kFightRoleSkillPoint = null;
        return false;
    }

    public FightRoleItem GetFightRoleItem(long iLogicID)
    {
        if(m_kFightInstance == null)
        {
            Common.LoggerLib.Error($"未找到战斗副本");
            return null;
        }

        FightRoleItem kFightRoleItem;
        // TryGetValue leaves the result null when the role is missing, and no error is logged in
        // that case.
        m_kFightInstance.m_kRoleItemDict.TryGetValue(iLogicID , out kFightRoleItem);
        return kFightRoleItem;
    }

    /// <summary>
    /// 获取战报记录的角色
    /// </summary>
    /// <param name="iLogicID"></param>
    /// <returns></returns>
    public FightRecordRoleItem GetFightRoleItem_ByRecord(long iLogicID)
    {
        FightRecordRoleItem kFightRoleItem;
        //战斗
        var kFightRecordRoundItem = m_kFightRecord?.GetFightRecordItem(int.MaxValue);
        if (kFightRecordRoundItem != null)
        {
            kFightRecordRoundItem.m_kRoleItemDic.TryGetValue(iLogicID, out kFightRoleItem);
            return kFightRoleItem;
        }
        //匹配
        var kMatchRecordRoundItem = m_kFightRecord?.GetMatchRecordItem(int.MaxValue);
        if (kMatchRecordRoundItem != null)
        {
            kMatchRecordRoundItem.m_kRoleItemDic.TryGetValue(iLogicID, out kFightRoleItem);
            return kFightRoleItem;
        }
        
        if (kFightRecordRoundItem == null)
        {
            Common.LoggerLib.Error($"未找到战报数据 iLogicID:{iLogicID}");
        }
        return null;
    }

    public void SynFightStateCuteDownTime(int iCutDownTime)
    {
        // Takes the remaining countdown and derives the elapsed time as the state's total minus
        // the countdown. Example: a Ready state with total 30000 and 12000 remaining stores an
        // elapsed time of 18000. Action states supply their own m_iMaxCutDownTime, and a loading
        // state matches no case, so only its countdown changes.
        m_kFightInstance.m_kFightState.m_iCountDownTime = iCutDownTime;
        switch (m_kFightInstance.m_kFightState.m_kCurrentState)
        {
            case FIGHT_STATE.Readly:
                m_kFightInstance.m_kFightState.m_iCostTime = m_kFightInstance.m_iCutDown_Ready - iCutDownTime;
                break;

            case FIGHT_STATE.Action:
                var kState = m_kFightInstance.m_kFightState as FightActionState;
                m_kFightInstance.m_kFightState.m_iCostTime = kState.m_iMaxCutDownTime - iCutDownTime;
                break;

            case FIGHT_STATE.Summary:
                m_kFightInstance.m_kFightState.m_iCostTime = m_kFightInstance.m_iCutDown_Summary - iCutDownTime;
                break;

            case FIGHT_STATE.Finish:
                m_kFightInstance.m_kFightState.m_iCostTime = m_kFightInstance.m_iCutDown_Finish - iCutDownTime;
                break;
        }
    }

    public void SynFightStateCuteDownTime(long iCurrentTick , long iStateTick)
    {
        // Elapsed time is the current tick minus the state's start tick, held as a float. It
        // replaces the state's elapsed value only when it exceeds 5000. The countdown is always
        // the state's total minus the elapsed time, so it can go negative. Example: ticks 100000
        // and 88000 give 12000, so a Ready state gets an elapsed time of 12000 and a countdown of
        // 18000. A gap of 3000 leaves the elapsed value untouched and sets the countdown to 27000.
        float iCostTime = iCurrentTick - iStateTick;

        //状态开始时间。
        if (iCostTime > 5000)
        {
            m_kFightInstance.m_kFightState.m_iCostTime = iCostTime;
        }

        switch (m_kFightInstance.m_kFightState.m_kCurrentState)
        {
            case FIGHT_STATE.Readly:
                m_kFightInstance.m_kFightState.m_iCountDownTime = m_kFightInstance.m_iCutDown_Ready - iCostTime;
                break;

            case FIGHT_STATE.Action:
                var kState = m_kFightInstance.m_kFightState as FightActionState;
                m_kFightInstance.m_kFightState.m_iCountDownTime = kState.m_iMaxCutDownTime - iCostTime;
                break;

            case FIGHT_STATE.Summary:
                m_kFightInstance.m_kFightState.m_iCountDownTime = m_kFightInstance.m_iCutDown_Summary - iCostTime;
                break;

            case FIGHT_STATE.Finish:
                m_kFightInstance.m_kFightState.m_iCountDownTime = m_kFightInstance.m_iCutDown_Finish - iCostTime;
                break;
        }
    }

    public FightRoleItem FightPlayerRoleItem
    {
        get
        {
            if (m_kFightInstance == null)
            {
                Common.LoggerLib.Error($"未找到战斗副本");
                return null;
            }

            FightRoleItem kFightRoleItem;
            // Looks up the logged-in user's role; the result is null if that role is not in this
            // fight.
            m_kFightInstance.m_kRoleItemDict.TryGetValue(UserManager.Instance.RoleLogicID, out kFightRoleItem);
            return kFightRoleItem;
        }
    }

    public int FightCurrentRound
    {
        get
        {
            if (m_kFightInstance == null)
            {
                Common.LoggerLib.Error($"未找到战斗副本");
                return 0;
            }

            // Re-read on every call, so the result follows game-state changes made after the
            // singleton was built.
            bGameStateFightPlayBack = GameManager.Instance.m_kGameState is GameStateFightPlayBack;
            if (bGameStateFightPlayBack)
            {
                if (m_kFightRecord == null)
                {
                    Common.LoggerLib.Error($"未找到战报数据");
                    return 0;
                }
                return m_kFightRecord.CurrentRecordRound;
            }
            else
            {
                return m_kFightInstance.m_iFightRound;
            }
        }
    }

    public FIGHT_STATE FightCurrentState
    {
        get
        {
            // Both a missing instance and a missing state yield None, but only the missing
            // instance is logged.
            if (m_kFightInstance == null)
            {
                Common.LoggerLib.Error($"未找到战斗副本");
                return FIGHT_STATE.None;
            }

            if (m_kFightInstance.m_kFightState == null)
            {
                return FIGHT_STATE.None;
            }

            return m_kFightInstance.m_kFightState.m_kCurrentState;
        }
    }

    public int FightStateActionTime
    {
        get
        {
            if (m_kFightInstance == null)
            {
                return 0;
            }

            if (m_kFightInstance.m_kFightState == null)
            {
                return 0;
            }

            int iTime = 0;
            try
            {
                // Convert.ToInt32 rounds to the nearest integer with halves to even, so 1234.5
                // becomes 1234. A value outside the int range throws OverflowException, which is
                // caught so that 0 is returned.
                iTime = Convert.ToInt32(m_kFightInstance.m_kFightState.m_iCostTime);
            }
            catch
            {
                iTime = 0;
            }

            return iTime;
        }
    }

    public int FightCutDown
    {
        get
        {
            if (m_kFightInstance == null)
            {
                return 0;
            }

            if (m_kFightInstance.m_kFightState == null)
            {
                return 0;
            }

            int iTime = 0;
            try
            {
                // The countdown is converted the same way and can be negative after a tick resync.
                iTime = Convert.ToInt32(m_kFightInstance.m_kFightState.m_iCountDownTime);
            }
            catch
            {
                iTime = 0;
            }

            return iTime;
        }
    }

    public List<FightRoleItem> FightRoleItemList
    {
        get
        {
            if (m_kFightInstance == null)
            {
                Common.LoggerLib.Error($"未找到战斗副本");
                return null;
            }

            // A fresh list is built on each call, so callers can change it without touching the
            // dictionary. Its order follows the dictionary's enumeration.
            List<FightRoleItem> kList = new List<FightRoleItem>();

            foreach (var kItem in m_kFightInstance.m_kRoleItemDict.Values)
            {
                kList.Add(kItem);
            }

            return kList;
        }
    }

    /// <summary>
    /// 技能位置是否可购买
    /// </summary>
    /// <param name="iPos"></param>
    /// <returns></returns>
    public bool CheckPaySkillItem(int iPos)
    {
        if (m_kFightInstance == null)
        {
            Common.LoggerLib.Error($"未找到战斗副本");
            return false;
        }

        // Each Check wrapper uses the logged-in user's role ID, so it answers only for the local
        // player. Each returns false with a log when no fight exists.
        return m_kFightInstance.CheckPaySkillItem(UserManager.Instance.RoleLogicID, iPos);
    }

    /// <summary>
    /// 技能位置交换是否可行
    /// </summary>
    /// <param name="iSourcePos"></param>
    /// <param name="iTargetPos"></param>
    /// <returns></returns>
    public bool CheckUpdateSkillPos(int iSourcePos, int iTargetPos)
    {
        if (m_kFightInstance == null)
        {
            Common.LoggerLib.Error($"未找到战斗副本");
            return false;
        }

        return m_kFightInstance.CheckUpdateSkillPos(UserManager.Instance.RoleLogicID, iSourcePos, iTargetPos);
    }

    /// <summary>
    /// 是否能升级战场经验
    /// </summary>
    /// <returns></returns>
    public bool CheckEnhanceExp()
    {
        if (m_kFightInstance == null)
        {
            Common.LoggerLib.Error($"未找到战斗副本");
            return false;
        }

        return m_kFightInstance.CheckEnhanceExp(UserManager.Instance.RoleLogicID);
    }

    /// <summary>
    /// 技能是否能出售
    /// </summary>
    /// <param name="iPos"></param>
    /// <returns></returns>
    public bool CheckSellSkill(int iPos)
    {
        if (m_kFightInstance == null)
        {
            Common.LoggerLib.Error($"未找到战斗副本");
            return false;
        }

        return m_kFightInstance.CheckSellSkill(UserManager.Instance.RoleLogicID, iPos);
    }

    /// <summary>
    /// 刷新商店
    /// </summary>
    /// <returns></returns>
    public bool CheckUpdateShopSkillList()
    {
        if (m_kFightInstance == null)
        {
            Common.LoggerLib.Error($"未找到战斗副本");
            return false;
        }

        return m_kFightInstance.CheckUpdateShopSkillList(UserManager.Instance.RoleLogicID);
    }
}
