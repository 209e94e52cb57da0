/*
 * Game state that replays a stored fight record. Start parses the record's first item as the fight
 * start, starts the fight, and copies every item into a queue; Update then replays one item per
 * frame while a loading bar fills. After the last item, the fight UI and playback controls are
 * built and round 1 is played, and Step can later jump to any round. Pause and PlaySpeed control
 * both the frame delta passed to the managers and Unity's global time scale, which End puts back
 * to 1.
 */
using Common;
using DG.Tweening;
using Google.Protobuf.Collections;
using System;
using System.Collections.Generic;
using UnityEngine;

public class GameStateFightPlayBack : GameStateBase
{
    // 战斗数据
    private Protocol.ST_FIGHT_RECORD_DETAILED_DATA m_kMessage = null;
    private Protocol.MG_CG_NOTIFY_FIGHT_START m_kMessageFightStart;
    private List<Protocol.ST_FIGHT_MESSAGE_ITEM> m_kFightMessageList;

    // UI
    private UIFight m_kUIFight;
    public UIFight_PlayBack m_kUIFight_PlayBack;

    // 播放速度
    float m_kTimeScale = 1.0f;
    /// <summary>
    /// Speed saved when pausing and restored when unpausing.
    /// </summary>
    float m_kPreTimeScale;

    // 暂停
    bool m_bPause = false;
    public bool Pause
    {
        get
        {
            return m_bPause;
        }
        set
        {
            // Repeated sets are ignored. Without this check, unpausing while not paused would
            // apply m_kPreTimeScale before any pause had stored it, and its default is 0.
            if(m_bPause == value)
            {
                return;
            }
            if (value)
            {
                m_bPause = true;
                m_kPreTimeScale = PlaySpeed;
                // Pausing zeroes only Unity's time scale; m_kTimeScale keeps the chosen speed so
                // it can be restored.
                Time.timeScale = 0;
            }
            else
            {
                m_bPause = false;
                PlaySpeed = m_kPreTimeScale;

            }
        }
    }

    /// <summary>
    /// Setting this also changes the global Unity time scale, which End resets to 1.
    /// </summary>
    public float PlaySpeed
    {
        get
        {
            return m_kTimeScale;
        }
        set
        {
            m_kTimeScale = value;
            Time.timeScale = value;
        }
    }

    /// <summary>
    /// 游戏整体播放进度
    /// </summary>
    public int iCurrentPlayRound = 1;
    /// <summary>
    /// Item count captured in Start, used as the progress denominator.
    /// </summary>
    int iMsgCount;

    private UIFightLoading m_kUIFightLoading;

    public GameStateFightPlayBack()
    {
        m_kCurrentState = GAME_STATE.FightPlayBack;
        m_kNextState = GAME_STATE.Main;
    }

    public override void Start()
    {
    }
    public void Start(Protocol.ST_FIGHT_RECORD_DETAILED_DATA kMessage)
    {
        m_kMessage = kMessage;

        // The first record item must be the fight start. It is parsed and started here, yet it
        // stays in the copied queue below and is consumed on the first replayed frame.
        m_kMessageFightStart = Protocol.MG_CG_NOTIFY_FIGHT_START.Parser.ParseFrom(m_kMessage.FightMessageList[0].FightMessage);
        FightManager.Instance.Start(m_kMessageFightStart);

        m_kFightMessageList = new List<Protocol.ST_FIGHT_MESSAGE_ITEM>(m_kMessage.FightMessageList);
        iMsgCount = m_kFightMessageList.Count;

        m_kUIFightLoading = UIManager.Instance.CreateUI<UIFightLoading>(UI_LAYOUT.Normal);
    }

    /// <summary>
    /// 初始化战斗UI
    /// </summary>
    private void InitUI()
    {
        UIManager.Instance.Clear();

        m_kUIFight = UIManager.Instance.CreateUI<UIFight>(UI_LAYOUT.Normal);
        m_kUIFight_PlayBack = UIManager.Instance.CreateUI<UIFight_PlayBack>(UI_LAYOUT.Tip);
        // The playback controls are sized by the round count in FightManager's fight record.
        m_kUIFight_PlayBack.Init(FightManager.Instance.m_kFightRecord.m_kFightRecordRoundItemList.Count);
    }

    public override void Update(float unscaledDeltaTime)
    {
        try
        {
            NetManager.Instance.Update(unscaledDeltaTime);
            UserManager.Instance.Update(unscaledDeltaTime);
            Common.TimerManager.Instance.Update(unscaledDeltaTime);
            // While paused, only network, user data and timers tick; UI, audio, effects and the
            // fight are frozen. When unpaused, the delta is scaled by speed: at 2x, 0.016 s
            // becomes 0.032 s, and the fight manager also receives the unscaled value.
            if (!m_bPause)
            {
                m_kUIFight_PlayBack?.Update(unscaledDeltaTime);

                float fDeltaTime = unscaledDeltaTime * m_kTimeScale;
                AudioManager.Instance.Update(fDeltaTime);
                UIManager.Instance.Update(fDeltaTime);
                EffectManager.Instance.Update(fDeltaTime);
                FightManager.Instance.Update(fDeltaTime, unscaledDeltaTime);
            }

            // Progress runs from 0 to 1 as the queue drains; for example, 20 items with 5 left
            // gives 0.75.
            m_kUIFightLoading?.RefreshProgress((float)(iMsgCount - m_kFightMessageList.Count) / iMsgCount);

            SimulatedSendMessage();
        }
        catch (Exception e)
        {
            LoggerLib.Error($"回放数据错误 {e}");
        }
    }

    private void SimulatedSendMessage()
    {
        // Once the queue is empty, nothing more happens here; the UI build below normally ran on
        // the frame that took the last item.
        if (m_kFightMessageList.Count == 0)
        {
            return;
        }

        Protocol.ST_FIGHT_MESSAGE_ITEM kMessageItem = m_kFightMessageList[0];
        m_kFightMessageList.RemoveAt(0);
        switch (kMessageItem.MessageType)
        {
            case Protocol.FIGHT_MESSAGE_TYPE.FmtFightStart:
                {
                    // The start item was already applied in Start, so here it is only parsed.
                    Protocol.MG_CG_NOTIFY_FIGHT_START kMessage = Protocol.MG_CG_NOTIFY_FIGHT_START.Parser.ParseFrom(kMessageItem.FightMessage);
                }
                break;
            case Protocol.FIGHT_MESSAGE_TYPE.FmtNextFightState:
                {
                    Protocol.MG_CG_NOTIFY_NEXT_FIGHT_STATE kMessage = Protocol.MG_CG_NOTIFY_NEXT_FIGHT_STATE.Parser.ParseFrom(kMessageItem.FightMessage);
                    // Same seed check as live play: the draw advances the fight's generator and
                    // must match the recorded seed. If it does not, the client returns to Main and
                    // shows a tip instead of replaying further.
                    int iRandomSeed = FightManager.Instance.m_kFightInstance.m_kRandomSeed.Next(0, 10000);
                    if (iRandomSeed != kMessage.NextRandomSeed)
                    {
                        GameManager.Instance.ChangeGameState(GAME_STATE.Main, false);
                        LogTipsManager.Instance.AddTipsContent("录像已过期");
                        return;
                    }
                    FightManager.Instance.m_kFightInstance.ExcuteEnterNextState(kMessage);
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
        }

        // Runs on the frame that consumed the last item; it builds the fight UI and shows round 1.
        if (m_kFightMessageList.Count == 0)
        {
            InitUI();
            Step(1);
        }
    }

    public void Step(int iRound)
    {
        // Finishing all running tweens first keeps a previous round's animations from carrying
        // into the new one.
        DOTween.CompleteAll();

        iCurrentPlayRound = iRound;
        
        // Rounds are 1-based and record items 0-based, so round 1 reads item 0. If no item exists,
        // null is passed on.
        m_kUIFight.InitPlayerCacheData(FightManager.Instance.m_kFightRecord.GetMatchRecordItem(iCurrentPlayRound - 1)?.m_kRoleItemDic, true);
        //移动敌方场景
        m_kUIFight.RefreshAllPars();
        Common.EventLib.Broadcast(UIFightScene_Event.ChangeScene, UIFight.m_iRolelogicID, true, false);
        //玩家血条数据提前到第二回合开始
        m_kUIFight.SetPlayerCacheDataFighting(true);
        m_kUIFight.PlayAnim_PlayBack(iCurrentPlayRound);
    }

    public override void End()
    {
        FightManager.Instance.End();

        m_kUIFight_PlayBack?.End();
        m_kMessage = null;

        // The field is cleared directly and PlaySpeed is set to 1, which also puts Unity's time
        // scale back to 1 even if the replay ended while paused.
        m_bPause = false;
        PlaySpeed = 1.0f;
    }
}
