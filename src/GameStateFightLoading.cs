/*
 * Game state that catches a client up on a fight before it enters the Fight state. A fresh fight
 * is started directly from the start notice. A restart instead loads the server's full fight
 * message list, skips the part the local fight instance already holds, and replays the rest one
 * item per frame from Update while a loading bar shows progress. Notices that arrive meanwhile
 * through the Notify overrides are appended to the same queue, so they run after the backlog in
 * arrival order. Once the queue is empty the state flags itself for destruction, and End turns
 * floating words back on.
 */
using Common;
using AutoGen;
using Google.Protobuf;

public class GameStateFightLoading : GameStateBase
{
    /// <summary>
    /// Pending fight items, consumed from the front. It stays null if ReStart never fills it, and
    /// then SimulatedSendMessage flags the state as finished on the first frame.
    /// </summary>
    private System.Collections.Generic.List<Protocol.ST_FIGHT_MESSAGE_ITEM> m_kFightMessageList;
    public UIFightLoading m_kUIFightLoading;

    /// <summary>
    /// Queue length taken after ReStart's trimming, so progress rises from 0 toward 1 as items are
    /// consumed.
    /// </summary>
    private int m_iMaxCount;

    public GameStateFightLoading()
    {
        m_kCurrentState = GAME_STATE.FightLoading;
        m_kNextState = GAME_STATE.Fight;
    }

    public override void Start()
    {
        UIManager.Instance.Clear();
    }
    public void Start(Protocol.MG_CG_NOTIFY_FIGHT_START kMessage)
    {
        // Guide fights are recognised by battle ID alone: only the battle whose ID equals
        // GuideFightConfig.BattleFieldID (10001) starts the guide manager, and it starts before
        // the fight does.
        if (kMessage.BattleID == GuideFightConfig.BattleFieldID)
        {
            GuideFightManager.Instance.Start();
        }
        // This path creates no loading UI and queues nothing: the fight is started and the state
        // moves to Fight at once.
        FightManager.Instance.Start(kMessage);

        GameManager.Instance.ChangeGameState(GAME_STATE.Fight, true);

        // 发送战斗加载完协议
        Client2GameServer_ReqFightLoaded_Sender kMessageSender = new Client2GameServer_ReqFightLoaded_Sender();
        kMessageSender.Send(NetHelper.GetGameServerSession);
    }

    public void ReStart(Protocol.MG_CG_NOTIFY_FIGHT_RE_START kMessage)
    {
        // The loading UI is created before validation, so it exists even when the message list is
        // rejected below.
        m_kUIFightLoading= UIManager.Instance.CreateUI<UIFightLoading>(UI_LAYOUT.Normal);

        // A valid list starts with a fight-start item, so an empty list is refused and the queue
        // stays null.
        if (kMessage.FightMessageList.Count < 1)
        {
            LoggerLib.Error("协议错误 战斗消息不应该小于1条");
            return;
        }
        m_kFightMessageList = new System.Collections.Generic.List<Protocol.ST_FIGHT_MESSAGE_ITEM>();
        m_kFightMessageList.AddRange(kMessage.FightMessageList);

        Protocol.ST_FIGHT_MESSAGE_ITEM kFightMessageFirst = m_kFightMessageList[0];
        // On a wrong first item the queue is emptied rather than left null. Either way the next
        // Update finds nothing to replay and ends the state.
        if (kFightMessageFirst.MessageType != Protocol.FIGHT_MESSAGE_TYPE.FmtFightStart)
        {
            LoggerLib.Error("协议错误 战斗消息第一条应该是开始");
            m_kFightMessageList.Clear();
            return;
        }

        Protocol.MG_CG_NOTIFY_FIGHT_START kFightStart = Protocol.MG_CG_NOTIFY_FIGHT_START.Parser.ParseFrom(kFightMessageFirst.FightMessage);

        // With no local fight, the fight is rebuilt from the start item, which is then dropped so
        // it is not replayed. Otherwise the local instance's message count says how many leading
        // server items it has already applied. For example, 10 server items against 4 local ones
        // leave 6 to replay; whenever the local count is at least 1, the start item at index 0 is
        // the first one removed.
        if (FightManager.Instance.m_kFightInstance == null)
        {
            FightManager.Instance.Start(kFightStart);
            m_kFightMessageList.RemoveAt(0);
        }
        else
        {
            int iCount = FightManager.Instance.m_kFightInstance.m_kMessageList.Count;
            // A server list shorter than the local one cannot be aligned, so the queue is emptied
            // and the state ends on the next frame without replaying anything.
            if (m_kFightMessageList.Count < iCount)
            {
                LoggerLib.Error("服务器战斗消息小于本地战斗消息数目");
                m_kFightMessageList.Clear();
                return;
            }
            // Removes items from the front one at a time, iCount times, so the remaining server
            // order is kept.
            while (iCount > 0)
            {
                m_kFightMessageList.RemoveAt(0);
                iCount--;
            }
        }
        // Floating words stay off while the backlog is replayed; End switches them back on.
        FightManager.Instance.m_kFightFloatWord.m_bEnable = false;

        // Total used for the progress bar. If it is 0, no progress is shown before the state ends.
        m_iMaxCount = m_kFightMessageList.Count;
    }
    public override void Update(float unscaledDeltaTime)
    {
        // Everything ticks at unscaled time. The fight manager gets the same value for both of its
        // time arguments, whereas playback passes a scaled value first.
        NetManager.Instance.Update(unscaledDeltaTime);

        UserManager.Instance.Update(unscaledDeltaTime);

        AudioManager.Instance.Update(unscaledDeltaTime);
        UIManager.Instance.Update(unscaledDeltaTime);
        EffectManager.Instance.Update(unscaledDeltaTime);
        LogTipsManager.Instance.Update(unscaledDeltaTime);

        FightManager.Instance.Update(unscaledDeltaTime, unscaledDeltaTime);

        Common.TimerManager.Instance.Update(unscaledDeltaTime);

        // One queued item is replayed per frame, after the managers have ticked, so each item's
        // effects see a full round of manager updates before the next item runs.
        SimulatedSendMessage();

        // The m_iMaxCount > 0 guard keeps the division defined. For example, with 6 items at the
        // start and 2 left, progress is (6 - 2) / 6 ≈ 0.67.
        if (m_kFightMessageList != null && m_iMaxCount > 0)
            m_kUIFightLoading?.RefreshProgress((float)(m_iMaxCount - m_kFightMessageList.Count) / m_iMaxCount);
    }
    public override void End()
    {
        m_kUIFightLoading?.End();
        FightManager.Instance.m_kFightFloatWord.m_bEnable = true;
    }

    private void SimulatedSendMessage()
    {
        // A null queue and an empty one are treated alike: either one ends the state.
        if (m_kFightMessageList == null || m_kFightMessageList.Count <= 0)
        {
            m_bDestroy = true;
            return;
        }

        // The item is removed before it is handled, so an early return below still consumes it.
        Protocol.ST_FIGHT_MESSAGE_ITEM kMessageItem = m_kFightMessageList[0];
        m_kFightMessageList.RemoveAt(0);
        switch (kMessageItem.MessageType)
        {
            case Protocol.FIGHT_MESSAGE_TYPE.FmtNextFightState:
                {
                    Protocol.MG_CG_NOTIFY_NEXT_FIGHT_STATE kMessage = Protocol.MG_CG_NOTIFY_NEXT_FIGHT_STATE.Parser.ParseFrom(kMessageItem.FightMessage);
                    // Drawing from the fight's random generator advances it, and the draw in [0,
                    // 10000) must equal the seed the server recorded for this transition. A
                    // mismatch means the local sequence no longer follows the server's, so the
                    // client leaves for the Main state instead of applying the transition.
                    int iRandomSeed = FightManager.Instance.m_kFightInstance.m_kRandomSeed.Next(0, 10000);
                    if (iRandomSeed != kMessage.NextRandomSeed)
                    {
                        GameManager.Instance.ChangeGameState(GAME_STATE.Main, false);
                        return;
                    }
                    FightManager.Instance.m_kFightInstance.ExcuteEnterNextState(kMessage);

                    // The countdown is resynced from the local timer tick and the tick stamped on
                    // the transition message.
                    FightManager.Instance.SynFightStateCuteDownTime(TimerManager.Instance.Tick, kMessage.TickTime);
                }
                break;
            case Protocol.FIGHT_MESSAGE_TYPE.FmtUpdateShopList:
                {
                    Protocol.MG_CG_NOTIFY_UPDATE_SHOP_LIST kMessage = Protocol.MG_CG_NOTIFY_UPDATE_SHOP_LIST.Parser.ParseFrom(kMessageItem.FightMessage);
                    FightManager.Instance.m_kFightInstance.ExecuteUpdateShopList(kMessage);
                }
                break;
            case Protocol.FIGHT_MESSAGE_TYPE.FmtEnhanceRoleExp:
                {
                    Protocol.MG_CG_NOTIFY_ENHANCE_ROLE_EXP kMessage = Protocol.MG_CG_NOTIFY_ENHANCE_ROLE_EXP.Parser.ParseFrom(kMessageItem.FightMessage);
                    FightManager.Instance.m_kFightInstance.ExecuteEnhanceExp(kMessage);
                }
                break;
            case Protocol.FIGHT_MESSAGE_TYPE.FmtPaySkillItem:
                {
                    Protocol.MG_CG_NOTIFY_PAY_SKILL_ITEM kMessage = Protocol.MG_CG_NOTIFY_PAY_SKILL_ITEM.Parser.ParseFrom(kMessageItem.FightMessage);
                    FightManager.Instance.m_kFightInstance.ExecutePaySkillItem(kMessage);
                }
                break;
            case Protocol.FIGHT_MESSAGE_TYPE.FmtUpdateSkillPos:
                {
                    Protocol.MG_CG_NOTIFY_UPDATE_SKILL_POS kMessage = Protocol.MG_CG_NOTIFY_UPDATE_SKILL_POS.Parser.ParseFrom(kMessageItem.FightMessage);
                    FightManager.Instance.m_kFightInstance.ExecuteUpdateSkillPos(kMessage);
                }
                break;
            case Protocol.FIGHT_MESSAGE_TYPE.FmtSellSkill:
                {
                    Protocol.MG_CG_NOTIFY_SELL_SKILL kMessage = Protocol.MG_CG_NOTIFY_SELL_SKILL.Parser.ParseFrom(kMessageItem.FightMessage);
                    FightManager.Instance.m_kFightInstance.ExecuteSellSkill(kMessage);
                }
                break;
            case Protocol.FIGHT_MESSAGE_TYPE.FmtSwitchLockShop:
                {
                    Protocol.MG_CG_NOTIFY_SWITCH_LOCK_SHOP kMessage = Protocol.MG_CG_NOTIFY_SWITCH_LOCK_SHOP.Parser.ParseFrom(kMessageItem.FightMessage);
                    FightManager.Instance.m_kFightInstance.ExecuteSwitchLockShop(kMessage);
                }
                break;
            case Protocol.FIGHT_MESSAGE_TYPE.FmtUserExitFight:
                {
                    Protocol.MG_CG_NOTIFY_USER_EXIT_FIGHT kMessage = Protocol.MG_CG_NOTIFY_USER_EXIT_FIGHT.Parser.ParseFrom(kMessageItem.FightMessage);
                    FightManager.Instance.m_kFightInstance.ExecuteUserExitFight(kMessage);
                }
                break;
            case Protocol.FIGHT_MESSAGE_TYPE.FmtUserPauseFight:
                {
                    Protocol.MG_CG_RLT_PAUSE_FIGHT kMessage = Protocol.MG_CG_RLT_PAUSE_FIGHT.Parser.ParseFrom(kMessageItem.FightMessage);
                    FightManager.Instance.m_kFightInstance.ExecuteUserPauseFight(kMessage);

                    // 同步暂停剩余时间
                    FightManager.Instance.SynFightStateCuteDownTime(kMessage.CutDownTime);
                }
                break;
        }
    }

    public void AddFightMessage(Protocol.FIGHT_MESSAGE_TYPE kMessageType, Google.Protobuf.IMessage kMessage)
    {
        // Wraps a live notice as a queue item by serialising it to bytes, the same form the server
        // list uses, so SimulatedSendMessage parses both kinds alike.
        Protocol.ST_FIGHT_MESSAGE_ITEM messageItem = new Protocol.ST_FIGHT_MESSAGE_ITEM();
        messageItem.MessageType = kMessageType;
        messageItem.FightMessage = kMessage.ToByteString();
        m_kFightMessageList.Add(messageItem);
    }

    // 进入下一个阶段
    public override void NotifyEnterNextFightState(Protocol.MG_CG_NOTIFY_NEXT_FIGHT_STATE kMessage)
    {
        AddFightMessage(Protocol.FIGHT_MESSAGE_TYPE.FmtNextFightState, kMessage);
    }

    // 刷新商店列表
    public override void NotifyUpdateShopList(Protocol.MG_CG_NOTIFY_UPDATE_SHOP_LIST kMessage)
    {
        AddFightMessage(Protocol.FIGHT_MESSAGE_TYPE.FmtUpdateShopList, kMessage);
    }

    // 增加战斗经验
    public override void NotifyEnhanceExp(Protocol.MG_CG_NOTIFY_ENHANCE_ROLE_EXP kMessage)
    {
        AddFightMessage(Protocol.FIGHT_MESSAGE_TYPE.FmtEnhanceRoleExp, kMessage);
    }

    // 购买技能
    public override void NotifyPaySkillItem(Protocol.MG_CG_NOTIFY_PAY_SKILL_ITEM kMessage)
    {
        AddFightMessage(Protocol.FIGHT_MESSAGE_TYPE.FmtPaySkillItem, kMessage);
    }

    // 设置技能栏位置
    public override void NotifyUpdateSkillPos(Protocol.MG_CG_NOTIFY_UPDATE_SKILL_POS kMessage)
    {
        AddFightMessage(Protocol.FIGHT_MESSAGE_TYPE.FmtUpdateSkillPos, kMessage);
    }

    // 出售技能
    public override void NotifySellSkill(Protocol.MG_CG_NOTIFY_SELL_SKILL kMessage)
    {
        AddFightMessage(Protocol.FIGHT_MESSAGE_TYPE.FmtSellSkill, kMessage);
    }

    // 切换商店锁定
    public override void NotifySwitchLockShop(Protocol.MG_CG_NOTIFY_SWITCH_LOCK_SHOP kMessage)
    {
        AddFightMessage(Protocol.FIGHT_MESSAGE_TYPE.FmtSwitchLockShop, kMessage);
    }

    // 退出战斗
    public override void NotifyUserExitFight(Protocol.MG_CG_NOTIFY_USER_EXIT_FIGHT kMessage)
    {
        AddFightMessage(Protocol.FIGHT_MESSAGE_TYPE.FmtUserExitFight, kMessage);
    }
    /// <summary>
    /// Pause results also go through the queue, so they are applied in order with the backlog.
    /// </summary>
    public override void NotifyUserPauseFight(Protocol.MG_CG_RLT_PAUSE_FIGHT kMessage)
    {
        AddFightMessage(Protocol.FIGHT_MESSAGE_TYPE.FmtUserPauseFight, kMessage);
    }
}
