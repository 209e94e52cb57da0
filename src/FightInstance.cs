/*
 * Runs one fight on the client, built from the server's start message and a battlefield config.
 * The constructor records the start message and then builds the countdowns, a seeded random
 * generator, a skill pool and one role item per listed role. Start enters the loading state, and
 * Update drives the current state unless the fight is paused. Server notifications arrive through
 * ExcuteEnterNextState and the Execute methods, which append their serialized message to
 * m_kMessageList before acting, while the Check methods only query a role. The generator, skill
 * pool and role dictionary are shared by reference with the states and roles, and every call that
 * reads the current state needs Start to have run.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Protocol;
using Google.Protobuf;

public class FightInstance
{
    /// <summary>
    /// Serialized copies of the recorded server messages in arrival order, with the fight-start
    /// message first. Each entry pairs a message type with the message's protobuf bytes.
    /// </summary>
    public List<ST_FIGHT_MESSAGE_ITEM> m_kMessageList;

    MG_CG_NOTIFY_FIGHT_START m_kInitializeMessage;

    public long m_iFightLogicID;
    public int m_iBattleID;

    public FightBaseState m_kFightState;

    /// <summary>
    /// These four are defaults, used when the config's countdown list is invalid; Initialize
    /// replaces all four together or none of them.
    /// </summary>
    public int m_iCutDown_Loading = 5000;
    public int m_iCutDown_Ready = 30000;
    public int m_iCutDown_Summary = 20000;
    public int m_iCutDown_Finish = 1000;

    FightSkillPool m_kFightSkillPool;

    /// <summary>
    /// Seeded from the start message and shared with the Ready and Action states and with shop
    /// refreshes. The values each consumer receives therefore depend on the order of draws across
    /// all of them.
    /// </summary>
    public System.Random m_kRandomSeed;
    public int m_iFightRound;
    public int m_iEloScore;

    public Dictionary<long, FightRoleItem> m_kRoleItemDict;

    public FIGHT_TYPE m_kFightType;

    /// <summary>
    /// While true, Update does not advance the state. It is set after each state transition in
    /// Guide fights and written by ExecuteUserPauseFight.
    /// </summary>
    bool m_bIsPause = false;
    public bool IsPause
    {
        get => m_bIsPause;
    }

    public FightInstance(MG_CG_NOTIFY_FIGHT_START kMessage, Config_BattleFields_Object kObject)
    {
        m_bIsPause = false;
        // Must be stored before Initialize runs, because Initialize reads the IDs, seed, Elo score
        // and role list from this message.
        m_kInitializeMessage = kMessage;

        m_kMessageList = new List<ST_FIGHT_MESSAGE_ITEM>();

        AddMessageList(FIGHT_MESSAGE_TYPE.FmtFightStart, kMessage);

        Initialize(kObject);
    }

    public void Initialize(Config_BattleFields_Object kObject)
    {
        // The list must hold exactly four entries, read in order as loading, ready, summary and
        // finish. A null list or any other count logs an error and keeps all four defaults.
        if (kObject.kCutDownList == null || kObject.kCutDownList.Count != 4)
        {
            Common.LoggerLib.Error($"Config_BattleFields {kObject.iID}: kCutDownList 配置错误");
        }
        else
        {
            m_iCutDown_Loading = kObject.kCutDownList[0];
            m_iCutDown_Ready = kObject.kCutDownList[1];
            m_iCutDown_Summary = kObject.kCutDownList[2];
            m_iCutDown_Finish = kObject.kCutDownList[3];
        }

        m_iFightLogicID = m_kInitializeMessage.FightLogicID;
        m_iBattleID = m_kInitializeMessage.BattleID;

        m_kRandomSeed = new System.Random(m_kInitializeMessage.Seed);

        m_kFightSkillPool = new FightSkillPool(kObject);

        m_kRoleItemDict = new Dictionary<long, FightRoleItem>();

        m_iEloScore = m_kInitializeMessage.EloScore;
        m_kFightType = (FIGHT_TYPE)kObject.iType;

        // Each role item is given the full list count, including null entries that are skipped
        // below.
        for (int i = 0; i < m_kInitializeMessage.FightRoleList.Count; i++)
        {
            var kInfo = m_kInitializeMessage.FightRoleList[i];

            if(kInfo == null)
            {
                continue;
            }

            FightRoleItem kItem = null;

            // Role IDs below this fixed threshold become NPC items. Higher IDs get a guide item
            // only in Guide fights whose config sets a positive iLockRoleNPC, and a plain role
            // item otherwise. Example: in a Guide fight with iLockRoleNPC 0, a player ID gets a
            // plain FightRoleItem.
            if (kInfo.BaseInfo.RoleID < 9999999L)
            {
                kItem = new FightNPCRoleItem(kInfo, m_kInitializeMessage.FightRoleList.Count);
            }
            else
            {
                if (m_kFightType == FIGHT_TYPE.Guide && kObject.iLockRoleNPC > 0)
                {
                    kItem = new FightGuideRoleItem(kInfo, m_kInitializeMessage.FightRoleList.Count, kObject.iLockRoleNPC);
                }
                else
                {
                    kItem = new FightRoleItem(kInfo, m_kInitializeMessage.FightRoleList.Count);
                }
            }

            if (kItem == null)
            {
                continue;
            }

            // Dictionary.Add throws an ArgumentException if two entries in the start message share
            // a RoleID.
            m_kRoleItemDict.Add(kInfo.BaseInfo.RoleID, kItem);
        }
    }

    public void Start()
    {
        m_iFightRound = 0;

        // The constructed state is not stored here; m_kFightState changes only through the ref
        // argument. The round counter is reset to zero before the first state exists.
        new FightLoadingState(ref m_kFightState, m_iCutDown_Loading);
    }

    public void Update(float dt)
    {
        // There is no state before Start or after End. While paused, dt is not forwarded, so the
        // state's timers stop as well.
        if (m_kFightState == null) { return; }

        if (m_bIsPause) { return; }

        m_kFightState.Update(dt);
    }

    public void End()
    {
        // Ends the state and then drops it, so later Update and ExcuteEnterNextState calls return
        // early.
        m_kFightState.End();
        m_kFightState = null;
    }

    void AddMessageList(FIGHT_MESSAGE_TYPE kMessageType, IMessage kMessage)
    {
        ST_FIGHT_MESSAGE_ITEM kMessageItem = new ST_FIGHT_MESSAGE_ITEM();
        kMessageItem.MessageType = kMessageType;
        // The message is kept as protobuf bytes, so later changes to the message object do not
        // alter the recorded entry.
        kMessageItem.FightMessage = kMessage.ToByteString();

        m_kMessageList.Add(kMessageItem);
    }

    public void ExcuteEnterNextState(MG_CG_NOTIFY_NEXT_FIGHT_STATE kMessage)
    {
        // Recorded before the null-state check, so the transition is logged even when no state is
        // running.
        AddMessageList(FIGHT_MESSAGE_TYPE.FmtNextFightState, kMessage);

        if (m_kFightState == null) { return; }

        // The current state is ended first, and its m_kNextState then chooses the successor. The
        // successor receives whichever of the round, countdown, pool, generator and role
        // dictionary it needs, and the round is taken from the message. A next-state value not
        // listed in the switch constructs nothing.
        m_kFightState.End();
        m_iFightRound = kMessage.FightRound;
        switch (m_kFightState.m_kNextState)
        {
            case FIGHT_STATE.Readly:
                new FightReadlyState(ref m_kFightState, m_iCutDown_Ready, m_iFightRound, m_kFightSkillPool, m_kRandomSeed , m_kRoleItemDict);
                break;

            case FIGHT_STATE.Action:
                new FightActionState(ref m_kFightState, m_iFightRound, m_kRandomSeed, m_kRoleItemDict);
                break;

            case FIGHT_STATE.Summary:
                new FightSummeryState(ref m_kFightState, m_iCutDown_Summary, m_kRoleItemDict);
                break;

            case FIGHT_STATE.Finish:
                new FightFinishState(ref m_kFightState, m_iCutDown_Finish, m_kRoleItemDict);
                break;
        }

        // Guide fights pause after every transition and stay paused until a user pause message
        // with IsPause false arrives.
        if (m_kFightType == FIGHT_TYPE.Guide)
        {
            m_bIsPause = true;
        }
    }

    //购买技能
    public bool CheckPaySkillItem(long iRoleID, int iPos)
    {
        FightRoleItem kRoleItem;
        if (!m_kRoleItemDict.TryGetValue(iRoleID, out kRoleItem))
        {
            Common.LoggerLib.Error($"角色不在本场战斗中{iRoleID}");
            return false;
        }
        // Check methods record nothing. They need a running state because they pass its current
        // phase to the role.
        return kRoleItem.CheckPaySkillItem(iPos, m_kFightState.m_kCurrentState);
    }

    public bool ExecutePaySkillItem(MG_CG_NOTIFY_PAY_SKILL_ITEM kMessage)
    {
        // Execute methods record their message before the role lookup. A message for an unknown
        // role is therefore still kept in the list, even though false is returned.
        AddMessageList(FIGHT_MESSAGE_TYPE.FmtPaySkillItem, kMessage);

        FightRoleItem kRoleItem;
        if (!m_kRoleItemDict.TryGetValue(kMessage.RoleID, out kRoleItem))
        {
            Common.LoggerLib.Error($"角色不在本场战斗中{kMessage.RoleID}");
            return false;
        }

        return kRoleItem.ExecutePaySkillItem(kMessage.TargetPos, m_kFightState.m_kCurrentState);
    }

    //交换技能
    public bool CheckUpdateSkillPos(long iRoleID, int iSourcePos, int iTargetPos)
    {
        FightRoleItem kRoleItem;
        if (!m_kRoleItemDict.TryGetValue(iRoleID, out kRoleItem))
        {
            Common.LoggerLib.Error($"角色不在本场战斗中{iRoleID}");
            return false;
        }

        return kRoleItem.CheckUpdateSkillPos(iSourcePos, iTargetPos, m_kFightState.m_kCurrentState);
    }

    public bool ExecuteUpdateSkillPos(MG_CG_NOTIFY_UPDATE_SKILL_POS kMessage)
    {
        AddMessageList(FIGHT_MESSAGE_TYPE.FmtUpdateSkillPos, kMessage);

        FightRoleItem kRoleItem;
        if (!m_kRoleItemDict.TryGetValue(kMessage.RoleID, out kRoleItem))
        {
            Common.LoggerLib.Error($"角色不在本场战斗中{kMessage.RoleID}");
            return false;
        }

        // Unlike purchase and sale checks, the swap itself is not given the current phase.
        return kRoleItem.ExecuteUpdateSkillPos(kMessage.SourcePos, kMessage.TargetPos);
    }

    //升级战场经验
    public bool CheckEnhanceExp(long iRoleID)
    {
        FightRoleItem kRoleItem;
        if (!m_kRoleItemDict.TryGetValue(iRoleID, out kRoleItem))
        {
            Common.LoggerLib.Error($"角色不在本场战斗中{iRoleID}");
            return false;
        }
        return kRoleItem.CheckEnhanceExp();
    }

    public bool ExecuteEnhanceExp(MG_CG_NOTIFY_ENHANCE_ROLE_EXP kMessage)
    {
        AddMessageList(FIGHT_MESSAGE_TYPE.FmtEnhanceRoleExp, kMessage);

        FightRoleItem kRoleItem;
        if (!m_kRoleItemDict.TryGetValue(kMessage.RoleID, out kRoleItem))
        {
            Common.LoggerLib.Error($"角色不在本场战斗中{kMessage.RoleID}");
            return false;
        }

        // The experience amount and its cost are fixed config constants, not values from the
        // message.
        return kRoleItem.ExecuteEnhanceExp(FightConfig.ENHANCE_EXP_VALUE, FightConfig.ENHANCE_EXP_COST);
    }

    //出售技能
    public bool CheckSellSkill(long iRoleID, int iPos)
    {
        FightRoleItem kRoleItem;
        if (!m_kRoleItemDict.TryGetValue(iRoleID, out kRoleItem))
        {
            Common.LoggerLib.Error($"角色不在本场战斗中{iRoleID}");
            return false;
        }

        return kRoleItem.CheckSellSkill(iPos, m_kFightState.m_kCurrentState);
    }

    public bool ExecuteSellSkill(MG_CG_NOTIFY_SELL_SKILL kMessage)
    {
        AddMessageList(FIGHT_MESSAGE_TYPE.FmtSellSkill, kMessage);

        FightRoleItem kRoleItem;
        if (!m_kRoleItemDict.TryGetValue(kMessage.RoleID, out kRoleItem))
        {
            Common.LoggerLib.Error($"角色不在本场战斗中{kMessage.RoleID}");
            return false;
        }

        // The sale is given the shared skill pool.
        return kRoleItem.ExecuteSellSkill(kMessage.TargetPos, m_kFightSkillPool);
    }

    //刷新商店
    public bool CheckUpdateShopSkillList(long iRoleID)
    {
        FightRoleItem kRoleItem;
        if (!m_kRoleItemDict.TryGetValue(iRoleID, out kRoleItem))
        {
            Common.LoggerLib.Error($"角色不在本场战斗中{iRoleID}");
            return false;
        }

        return kRoleItem.CheckUpdateShopSkillList();
    }

    public bool ExecuteUpdateShopList(MG_CG_NOTIFY_UPDATE_SHOP_LIST kMessage)
    {
        AddMessageList(FIGHT_MESSAGE_TYPE.FmtUpdateShopList, kMessage);

        FightRoleItem kRoleItem;
        if (!m_kRoleItemDict.TryGetValue(kMessage.RoleID, out kRoleItem))
        {
            Common.LoggerLib.Error($"角色不在本场战斗中{kMessage.RoleID}");
            return false;
        }

        // A refresh receives the pool, the shared generator, a fixed cost and the current round,
        // so it consumes random draws that the states also use.
        return kRoleItem.ExecuteUpdateShopList(m_kFightSkillPool , m_kRandomSeed , FightConfig.UPDATE_SHOP_COST, m_iFightRound);
    }

    public bool ExecuteSwitchLockShop(MG_CG_NOTIFY_SWITCH_LOCK_SHOP kMessage)
    {
        AddMessageList(FIGHT_MESSAGE_TYPE.FmtSwitchLockShop, kMessage);

        FightRoleItem kRoleItem;
        if (!m_kRoleItemDict.TryGetValue(kMessage.RoleID, out kRoleItem))
        {
            Common.LoggerLib.Error($"角色不在本场战斗中{kMessage.RoleID}");
            return false;
        }

        // The lock flag is written directly on the role, not through a role method. The broadcast
        // event carries the role ID and the new flag value.
        kRoleItem.m_bLockRefresh = kMessage.IsSwitchOn;

        Common.EventLib.Broadcast(FightEvent.SwitchLockShop, kMessage.RoleID , kMessage.IsSwitchOn);
        return true;
    }

    public bool ExecuteUserPauseFight(MG_CG_RLT_PAUSE_FIGHT kMessage)
    {
        // Only Guide fights accept a user pause. In any other fight type the message is neither
        // recorded nor applied, and false is returned.
        if (m_kFightType != FIGHT_TYPE.Guide)
        {
            return false;
        }

        AddMessageList(FIGHT_MESSAGE_TYPE.FmtUserPauseFight, kMessage);

        m_bIsPause = kMessage.IsPause;

        return true;
    }

    public bool ExecuteUserExitFight(MG_CG_NOTIFY_USER_EXIT_FIGHT kMessage)
    {
        AddMessageList(FIGHT_MESSAGE_TYPE.FmtUserExitFight, kMessage);

        FightRoleItem kRoleIem;

        if(!m_kRoleItemDict.TryGetValue(kMessage.RoleID , out kRoleIem))
        {
            Common.LoggerLib.Error($"角色不在本场战斗中{kMessage.RoleID}");
            return false;
        }

        // When the exiting role is still alive, each other living role's rank drops by one.
        // Example: a role with HP 20 exits among three others at HP 50, 10 and 0; the first two
        // lose one rank and the third is unchanged.
        if(kRoleIem.m_iCurrentHP > 0)
        {
            foreach (var kItem in m_kRoleItemDict.Values)
            {
                if (kItem.m_iLogicID == kRoleIem.m_iLogicID) { continue; }
                if (kItem == null) { continue; }
                if (kItem.m_iCurrentHP <= 0) { continue; }

                kItem.m_iRank--;
            }
        }

        // The role's own exit handling is given the current round.
        return kRoleIem.ExecuteUserExitFight(m_iFightRound);
    }
}
