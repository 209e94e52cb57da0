/*
 * Runs a fight. Start clears the UI and opens the fight screen, and each frame ticks the network,
 * the managers, the fight logic and the timers with the millisecond delta. Each server fight
 * notification arrives through a Notify override, which defers its work with UtilsLib.InvokeDelay
 * and then hands the message to the current fight instance. The next-state notification first
 * checks the shared random stream against the server's value and requests a reconnect on a
 * mismatch. The state moves on to FightAccount when it is ended.
 */
using Common;
using Protocol;
using System;

public class GameStateFight : GameStateBase
{
    public GameStateFight()
    {
        m_kCurrentState = GAME_STATE.Fight;
        // Without an explicit target, ending this state leads to the fight result state.
        m_kNextState = GAME_STATE.FightAccount;
    }

    public override void Start()
    {
        UIManager.Instance.Clear();
        UIManager.Instance.CreateUI<UIFight>(UI_LAYOUT.Normal);
    }

    public override void Update(float unscaledDeltaTime)
    {
        NetManager.Instance.Update(unscaledDeltaTime);
        UserManager.Instance.Update(unscaledDeltaTime);
        AchievementManager.Instance.Update(unscaledDeltaTime);
        AudioManager.Instance.Update(unscaledDeltaTime);
        UIManager.Instance.Update(unscaledDeltaTime);
        EffectManager.Instance.Update(unscaledDeltaTime);
        LogTipsManager.Instance.Update(unscaledDeltaTime);

        // Both FightManager parameters receive the same unscaled delta.
        FightManager.Instance.Update(unscaledDeltaTime, unscaledDeltaTime);
        TimerManager.Instance.Update(unscaledDeltaTime);
    }

    /// <summary>
    /// Nothing is released here; FightManager is ended by the FightAccount state that follows, or
    /// just before a reconnect request.
    /// </summary>
    public override void End()
    {
    }

    public override void NotifyEnterNextFightState(MG_CG_NOTIFY_NEXT_FIGHT_STATE kMessage)
    {
        // The animation-start event fires immediately, before the deferred check, based on the
        // next state already stored in the fight state.
        if (FIGHT_STATE.Action == FightManager.Instance.m_kFightInstance.m_kFightState.m_kNextState)
        {
            EventLib.Broadcast(FightEvent.FightAnimStart);
        }
   
        UtilsLib.InvokeDelay(() => {
            // Drawing from the fight's random stream advances it, and the value falls between 0
            // and 9999. Client and server agree only while both have drawn the same sequence, so a
            // different value shows that the two simulations have diverged.
            int iRandomSeed = FightManager.Instance.m_kFightInstance.m_kRandomSeed.Next(0, 10000);
            if (iRandomSeed != kMessage.NextRandomSeed)
            {
                LogTipsManager.Instance.AddTipsContent("数据不匹配");
                // A reconnect is requested only when the version check passes; otherwise the tip
                // is shown and the fight is not advanced at all.
                if (UpdateVersionManager.CheckVersionMatch())
                {
                    FightManager.Instance.End();
                    AutoGen.Client2GameServer_ReqReconnectFight_Sender kSender = new AutoGen.Client2GameServer_ReqReconnectFight_Sender();
                    kSender.Send(() => NetHelper.GetGameServerSession());
                }
               
            }
            else
            {
                FightManager.Instance.m_kFightInstance.ExcuteEnterNextState(kMessage);
                // The countdown is synced from the local timer tick and the server's tick time
                // only after the state change is applied.
                FightManager.Instance.SynFightStateCuteDownTime(TimerManager.Instance.Tick, kMessage.TickTime);
            }     
        });
    }

    public override void NotifyUpdateShopList(MG_CG_NOTIFY_UPDATE_SHOP_LIST kMessage)
    {
        // Like every Notify override below, this one passes the message unchanged to the matching
        // Execute method. The fight instance is read when the delayed call runs, not when the
        // message arrives.
        UtilsLib.InvokeDelay(() => {
            FightManager.Instance.m_kFightInstance.ExecuteUpdateShopList(kMessage);
        });
    }

    public override void NotifyEnhanceExp(MG_CG_NOTIFY_ENHANCE_ROLE_EXP kMessage)
    {
        UtilsLib.InvokeDelay(() => {
            FightManager.Instance.m_kFightInstance.ExecuteEnhanceExp(kMessage);
        });
    }

    public override void NotifyPaySkillItem(MG_CG_NOTIFY_PAY_SKILL_ITEM kMessage)
    {
        UtilsLib.InvokeDelay(() => {
            FightManager.Instance.m_kFightInstance.ExecutePaySkillItem(kMessage);
        });
    }

    public override void NotifyUpdateSkillPos(MG_CG_NOTIFY_UPDATE_SKILL_POS kMessage)
    {
        UtilsLib.InvokeDelay(() => {
            FightManager.Instance.m_kFightInstance.ExecuteUpdateSkillPos(kMessage);
        });
    }

    public override void NotifySellSkill(MG_CG_NOTIFY_SELL_SKILL kMessage)
    {
        UtilsLib.InvokeDelay(() => {
            FightManager.Instance.m_kFightInstance.ExecuteSellSkill(kMessage);
        });
    }

    public override void NotifySwitchLockShop(MG_CG_NOTIFY_SWITCH_LOCK_SHOP kMessage)
    {
        UtilsLib.InvokeDelay(() => {
            FightManager.Instance.m_kFightInstance.ExecuteSwitchLockShop(kMessage);
        });
    }

    public override void NotifyUserExitFight(MG_CG_NOTIFY_USER_EXIT_FIGHT kMessage)
    {
        UtilsLib.InvokeDelay(() => {
            FightManager.Instance.m_kFightInstance.ExecuteUserExitFight(kMessage);
        });
    }

    public override void NotifyUserPauseFight(MG_CG_RLT_PAUSE_FIGHT kMessage)
    {
        UtilsLib.InvokeDelay(() => {
            FightManager.Instance.m_kFightInstance.ExecuteUserPauseFight(kMessage);
        });
    }
}
