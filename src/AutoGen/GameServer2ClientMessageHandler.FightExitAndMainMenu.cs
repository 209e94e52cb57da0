/*
 * Client-side handlers for game-server replies and notices: leaving or restarting a fight, fight
 * records, profile edits, guide completion, settings, rank lists and skill updates. Each class is
 * bound by its MessageHandler attribute to one GameServer2Client code on the game-server-to-client
 * route. OnReceive parses the payload into the class's m_kMessage field, logs "Logic Error!" and
 * stops if the result is null, and otherwise calls run. run applies the data to shared singletons
 * (UserManager.Instance.m_kUserAsset, FightManager.Instance.m_kFightInstance,
 * GameManager.Instance), passes it to a helper, or broadcasts it through EventLib for listeners.
 * The two exit handlers take no payload at all.
 */
using System;
using Common;

using Protocol;

namespace AutoGen
{
    /// <summary>
    /// Handles the reply to the local user's own exit from a fight. It needs a live fight instance;
    /// without one it logs and returns, so the user asset, the fight and the game state all stay
    /// unchanged.
    /// </summary>
    [Common.MessageHandler(Common.AppType.AT_GameServer, Common.AppType.AT_Client, (int)GameServer2Client.RltExitFight)]
    public class GameServer2Client_RltExitFight : Common.IMessageHandler
    {
        /// <summary>
        /// Three steps in order: apply the exit to the user asset and fight, tell the fight
        /// instance that this role left, then end the game state. The notice is built locally from
        /// the user's own role ID, so the local exit goes through the same ExecuteUserExitFight
        /// entry that takes a parsed MG_CG_NOTIFY_USER_EXIT_FIGHT.
        /// </summary>
        private void run(Common.ASession kSession)
        {
            // The log text says the fight instance could not be found; both exit handlers use this
            // same guard.
            if (FightManager.Instance.m_kFightInstance == null)
            {
                Common.LoggerLib.Error(string.Format("找不到战斗实例"));

                return;
            }

            // Runs while FightManager still holds the instance and before EndGameState, which is
            // the last step in both exit handlers.
            FightHelper.ExcuteExitFight(UserManager.Instance.m_kUserAsset, FightManager.Instance.m_kFightInstance);
            MG_CG_NOTIFY_USER_EXIT_FIGHT notifyMessage = new MG_CG_NOTIFY_USER_EXIT_FIGHT();

            notifyMessage.RoleID = UserManager.Instance.RoleLogicID;
            // The exit is stamped with the client's own timer tick at the moment this reply is
            // handled, not with a value sent by the server.
            notifyMessage.TickTime = TimerManager.Instance.Tick;

            // 通知战斗队列有人推出战斗
            FightManager.Instance.m_kFightInstance.ExecuteUserExitFight(notifyMessage);

            // 战斗结束，将状态机切入Lobby
            GameManager.Instance.EndGameState(false);
        }

        /// <summary>
        /// messageBytes, offset and count are not read. The message code alone triggers the exit.
        /// </summary>
        public override void OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            this.run(kSession);
        }
    }

    /// <summary>
    /// Server-initiated exit. It does the same as RltExitFight but does not report the leaving role
    /// to the fight instance.
    /// </summary>
    [Common.MessageHandler(Common.AppType.AT_GameServer, Common.AppType.AT_Client, (int)GameServer2Client.NotifyExitFight)]
    public class GameServer2Client_NotifyExitFight : Common.IMessageHandler
    {
        private void run(Common.ASession kSession)
        {
            if (FightManager.Instance.m_kFightInstance == null)
            {
                Common.LoggerLib.Error(string.Format("找不到战斗实例"));

                return;
            }

            // Unlike RltExitFight, no ExecuteUserExitFight call follows. Only the asset and fight
            // update and the state change happen here.
            FightHelper.ExcuteExitFight(UserManager.Instance.m_kUserAsset, FightManager.Instance.m_kFightInstance);

            // 战斗结束，将状态机切入Lobby
            GameManager.Instance.EndGameState(false);
        }

        public override void OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            this.run(kSession);
        }
    }

    /// <summary>
    /// Notice that some user left the fight. The parsed message goes to the current game state
    /// rather than to the fight instance. Neither the state nor the fight instance is checked for
    /// null here.
    /// </summary>
    [Common.MessageHandler(Common.AppType.AT_GameServer, Common.AppType.AT_Client, (int)GameServer2Client.NotifyUserExitFight)]
    public class GameServer2Client_NotifyUserExitFight : Common.IMessageHandler
    {
        /// <summary>
        /// Holds the most recently parsed message. The empty instance set here is replaced in
        /// OnReceive before run reads it. The same pattern holds for every m_kMessage field below.
        /// </summary>
        private MG_CG_NOTIFY_USER_EXIT_FIGHT m_kMessage = new MG_CG_NOTIFY_USER_EXIT_FIGHT();
        private void run(Common.ASession kSession)
        {
            // The message goes through unchanged, so the leaving role and tick come from the
            // server here, not from local values as in RltExitFight.
            GameManager.Instance.m_kGameState.NotifyUserExitFight(this.m_kMessage);
        }

        public override void OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            // Parsing happens before run, so run always sees the payload of the current call.
            this.m_kMessage = MG_CG_NOTIFY_USER_EXIT_FIGHT.Parser.ParseFrom(messageBytes, offset, count);
            if (this.m_kMessage == null)
            {
                Common.LoggerLib.Error("Logic Error!");

                return;
            }

            this.run(kSession);
        }
    }

    /// <summary>
    /// Restart of a fight: switches the game state to fight loading and hands the restart data to
    /// that state.
    /// </summary>
    [Common.MessageHandler(Common.AppType.AT_GameServer, Common.AppType.AT_Client, (int)GameServer2Client.NotifyFightReStart)]
    public class GameServer2Client_NotifyFightReStart : Common.IMessageHandler
    {
        private MG_CG_NOTIFY_FIGHT_RE_START m_kMessage = new MG_CG_NOTIFY_FIGHT_RE_START();
        private void run(Common.ASession kSession)
        {
            // ChangeGameState is asked for FightLoading with true as its second argument. If the
            // result is not a GameStateBase, the handler returns with no log and the restart data
            // is dropped.
            GameStateBase gameState = GameManager.Instance.ChangeGameState(GAME_STATE.FightLoading, true) as GameStateBase;
            if (gameState == null)
            {
                return;
            }

            (gameState as GameStateFightLoading).ReStart(this.m_kMessage);
        }

        public override void OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            this.m_kMessage = MG_CG_NOTIFY_FIGHT_RE_START.Parser.ParseFrom(messageBytes, offset, count);
            if (this.m_kMessage == null)
            {
                Common.LoggerLib.Error("Logic Error!");

                return;
            }

            this.run(kSession);
        }
    }

    /// <summary>
    /// Reply carrying one fight record. Nothing is stored here; the record is broadcast to
    /// listeners of UserManagerEvent.CacheFightRecord.
    /// </summary>
    [Common.MessageHandler(Common.AppType.AT_GameServer, Common.AppType.AT_Client, (int)GameServer2Client.RltFightRecord)]
    public class GameServer2Client_RltFightRecord : Common.IMessageHandler
    {
        private MG_CG_RLT_FIGHT_RECORD m_kMessage = new MG_CG_RLT_FIGHT_RECORD();
        private void run(Common.ASession kSession)
        {
            // Arguments are [FightLogicID, detailed data]. A null DetailedData is replaced by a
            // new empty ST_FIGHT_RECORD_DETAILED_DATA, so listeners never receive null as the
            // second element. Example: a record sent without details arrives as its fight ID plus
            // an empty detail object.
            Common.EventLib.Broadcast(UserManagerEvent.CacheFightRecord, 
                new object[] { 
                    this.m_kMessage.FightRecordInfo.FightLogicID, 
                    this.m_kMessage.FightRecordInfo.DetailedData == null ? new ST_FIGHT_RECORD_DETAILED_DATA() : this.m_kMessage.FightRecordInfo.DetailedData });
        }

        public override void OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            this.m_kMessage = MG_CG_RLT_FIGHT_RECORD.Parser.ParseFrom(messageBytes, offset, count);
            if (this.m_kMessage == null)
            {
                Common.LoggerLib.Error("Logic Error!");

                return;
            }

            this.run(kSession);
        }
    }

    /// <summary>
    /// Reply to a rename. It applies the name and may report completion of the first-rename guide.
    /// </summary>
    [Common.MessageHandler(Common.AppType.AT_GameServer, Common.AppType.AT_Client, (int)GameServer2Client.RltChangeRoleName)]
    public class GameServer2Client_RltChangeRoleName : Common.IMessageHandler
    {
        private MG_CG_RLT_CHANGE_ROLE_NAME m_kMessage = new MG_CG_RLT_CHANGE_ROLE_NAME();
        /// <summary>
        /// The guide check runs on every rename reply. A completion request is sent each time
        /// CheckIsCompleteGuide reports UgtFirstChangename as not complete for the user asset.
        /// </summary>
        private void run(Common.ASession kSession)
        {
            // 修改角色姓名
            UserHelper.ExcuteChangeRoleName(UserManager.Instance.m_kUserAsset, this.m_kMessage.RoleName);

            // 检查是否需要发送完成改名新手引导
            if (!GuideHelper.CheckIsCompleteGuide(UserManager.Instance.m_kUserAsset, USER_GUIDE_TYPE.UgtFirstChangename))
            {
                // A new sender is built for each request, and its m_kMessage is filled before
                // Send.
                AutoGen.Client2GameServer_ReqCompleteGuide_Sender sender = new AutoGen.Client2GameServer_ReqCompleteGuide_Sender();

                // 封装消息
                {
                    sender.m_kMessage.GuideType = USER_GUIDE_TYPE.UgtFirstChangename;
                }

                // The request goes out on the session from NetHelper.GetGameServerSession, not on
                // the kSession this reply arrived on.
                sender.Send(NetHelper.GetGameServerSession());
            }
        }

        public override void OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            this.m_kMessage = MG_CG_RLT_CHANGE_ROLE_NAME.Parser.ParseFrom(messageBytes, offset, count);
            if (this.m_kMessage == null)
            {
                Common.LoggerLib.Error("Logic Error!");

                return;
            }

            this.run(kSession);
        }
    }

    /// <summary>
    /// Reply to a character change. The new CharacterID is written to the user asset through
    /// UserHelper.
    /// </summary>
    [Common.MessageHandler(Common.AppType.AT_GameServer, Common.AppType.AT_Client, (int)GameServer2Client.RltChangeCharacterID)]
    public class GameServer2Client_RltChangeCharacterID : Common.IMessageHandler
    {
        private MG_CG_RLT_CHANGE_CHARACTER_ID m_kMessage = new MG_CG_RLT_CHANGE_CHARACTER_ID();
        private void run(Common.ASession kSession)
        {
            UserHelper.ExcuteChangeCharacterID(UserManager.Instance.m_kUserAsset, this.m_kMessage.CharacterID);
        }

        public override void OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            this.m_kMessage = MG_CG_RLT_CHANGE_CHARACTER_ID.Parser.ParseFrom(messageBytes, offset, count);
            if (this.m_kMessage == null)
            {
                Common.LoggerLib.Error("Logic Error!");

                return;
            }

            this.run(kSession);
        }
    }

    /// <summary>
    /// Reply to a head-icon change. CharacterHeadIconID is applied to the user asset as received.
    /// </summary>
    [Common.MessageHandler(Common.AppType.AT_GameServer, Common.AppType.AT_Client, (int)GameServer2Client.RltChangeCharacterHeadIconID)]
    public class GameServer2Client_RltChangeCharacterHeadIconID : Common.IMessageHandler
    {
        private MG_CG_RLT_CHANGE_CHARACTER_HEADICON_ID m_kMessage = new MG_CG_RLT_CHANGE_CHARACTER_HEADICON_ID();
        private void run(Common.ASession kSession)
        {
            UserHelper.ExcuteCharacterHeadIconID(UserManager.Instance.m_kUserAsset, this.m_kMessage.CharacterHeadIconID);
        }

        public override void OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            this.m_kMessage = MG_CG_RLT_CHANGE_CHARACTER_HEADICON_ID.Parser.ParseFrom(messageBytes, offset, count);
            if (this.m_kMessage == null)
            {
                Common.LoggerLib.Error("Logic Error!");

                return;
            }

            this.run(kSession);
        }
    }

    /// <summary>
    /// Reply to a frame change. CharacterFrameID is applied to the user asset as received.
    /// </summary>
    [Common.MessageHandler(Common.AppType.AT_GameServer, Common.AppType.AT_Client, (int)GameServer2Client.RltChangeCharacterFrameID)]
    public class GameServer2Client_RltChangeCharacterFrameID : Common.IMessageHandler
    {
        private MG_CG_RLT_CHANGE_CHARACTER_FRAME_ID m_kMessage = new MG_CG_RLT_CHANGE_CHARACTER_FRAME_ID();
        private void run(Common.ASession kSession)
        {
            UserHelper.ExcuteCharacterFrameID(UserManager.Instance.m_kUserAsset, this.m_kMessage.CharacterFrameID);
        }

        public override void OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            this.m_kMessage = MG_CG_RLT_CHANGE_CHARACTER_FRAME_ID.Parser.ParseFrom(messageBytes, offset, count);
            if (this.m_kMessage == null)
            {
                Common.LoggerLib.Error("Logic Error!");

                return;
            }

            this.run(kSession);
        }
    }

    /// <summary>
    /// Reply to a change of displayed achievement. Index and ConfigID go to the helper together, so
    /// the change is applied at the position given by Index.
    /// </summary>
    [Common.MessageHandler(Common.AppType.AT_GameServer, Common.AppType.AT_Client, (int)GameServer2Client.RltChangeShowAchieveID)]
    public class GameServer2Client_RltChangeShowAchieveID : Common.IMessageHandler
    {
        private MG_CG_RLT_CHANGE_SHOWACHIEVE_ID m_kMessage = new MG_CG_RLT_CHANGE_SHOWACHIEVE_ID();
        private void run(Common.ASession kSession)
        {
            // No range check on Index happens here; any limits live inside
            // ExcuteChangeShowAchieveID.
            UserHelper.ExcuteChangeShowAchieveID(UserManager.Instance.m_kUserAsset, this.m_kMessage.Index, this.m_kMessage.ConfigID);
        }

        public override void OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            this.m_kMessage = MG_CG_RLT_CHANGE_SHOWACHIEVE_ID.Parser.ParseFrom(messageBytes, offset, count);
            if (this.m_kMessage == null)
            {
                Common.LoggerLib.Error("Logic Error!");

                return;
            }

            this.run(kSession);
        }
    }

    /// <summary>
    /// Reply that marks a guide as complete. The guide type from the message is applied to the user
    /// asset through GuideHelper.
    /// </summary>
    [Common.MessageHandler(Common.AppType.AT_GameServer, Common.AppType.AT_Client, (int)GameServer2Client.RltCompleteGuide)]
    public class GameServer2Client_RltCompleteGuide : Common.IMessageHandler
    {
        private MG_CG_RLT_COMPLETE_GUIDE m_kMessage = new MG_CG_RLT_COMPLETE_GUIDE();
        private void run(Common.ASession kSession)
        {
            GuideHelper.ExcuteCompleteGuide(UserManager.Instance.m_kUserAsset, this.m_kMessage.GuideType);
        }

        public override void OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            this.m_kMessage = MG_CG_RLT_COMPLETE_GUIDE.Parser.ParseFrom(messageBytes, offset, count);
            if (this.m_kMessage == null)
            {
                Common.LoggerLib.Error("Logic Error!");

                return;
            }

            this.run(kSession);
        }
    }

    /// <summary>
    /// Reply to the auto line-up toggle. It updates the stored setting and, during a fight, the
    /// local role's in-fight flag as well.
    /// </summary>
    [Common.MessageHandler(Common.AppType.AT_GameServer, Common.AppType.AT_Client, (int)GameServer2Client.RltAutoLineUp)]
    public class GameServer2Client_RltAutoLineUp : Common.IMessageHandler
    {
        private MG_CG_RLT_AUTO_LINEUP m_kMessage = new MG_CG_RLT_AUTO_LINEUP();
        private void run(Common.ASession kSession)
        {
            // The setting is written first and unconditionally, so it changes even when no fight
            // is running.
            SettingHelper.ExcuteAutoLineUp(UserManager.Instance.m_kUserAsset, this.m_kMessage.IsChoose);

            // Both conditions must hold: the asset records a fight logic ID above zero, and a
            // fight instance exists. Example: with m_iFightLogicID 0, only the setting above
            // changes.
            if (UserManager.Instance.m_kUserAsset.m_iFightLogicID > 0 && FightManager.Instance.m_kFightInstance != null)
            {
                FightRoleItem fightRoleItem = null;
                // Looks up the local role by RoleLogicID. If the role is not in m_kRoleItemDict,
                // the in-fight flag is left as it was and nothing is logged.
                if (FightManager.Instance.m_kFightInstance.m_kRoleItemDict.TryGetValue(
                    UserManager.Instance.RoleLogicID, out fightRoleItem))
                {
                    // Keeps the in-fight role item in step with the new setting for the rest of
                    // the current fight.
                    fightRoleItem.m_bAutoLineUp = this.m_kMessage.IsChoose;
                }
            }
        }

        public override void OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            this.m_kMessage = MG_CG_RLT_AUTO_LINEUP.Parser.ParseFrom(messageBytes, offset, count);
            if (this.m_kMessage == null)
            {
                Common.LoggerLib.Error("Logic Error!");

                return;
            }

            this.run(kSession);
        }
    }

    /// <summary>
    /// Reply to the auto-open-report toggle. IsChoose is written to the user's settings through
    /// SettingHelper.
    /// </summary>
    [Common.MessageHandler(Common.AppType.AT_GameServer, Common.AppType.AT_Client, (int)GameServer2Client.RltAutoOpenReport)]
    public class GameServer2Client_RltAutoOpenReport : Common.IMessageHandler
    {
        private MG_CG_RLT_AUTO_OPEN_REPORT m_kMessage = new MG_CG_RLT_AUTO_OPEN_REPORT();
        private void run(Common.ASession kSession)
        {
            SettingHelper.ExcuteAutoOpenReport(UserManager.Instance.m_kUserAsset,this.m_kMessage.IsChoose);
        }

        public override void OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            this.m_kMessage = MG_CG_RLT_AUTO_OPEN_REPORT.Parser.ParseFrom(messageBytes, offset, count);
            if (this.m_kMessage == null)
            {
                Common.LoggerLib.Error("Logic Error!");

                return;
            }

            this.run(kSession);
        }
    }

    /// <summary>
    /// Score-race rank list. RoleInfoList is broadcast as the only element of the argument array
    /// for UI listeners of RltScoreRaceRank. The client does not store it.
    /// </summary>
    [Common.MessageHandler(Common.AppType.AT_GameServer, Common.AppType.AT_Client, (int)GameServer2Client.RltScoreRaceRank)]
    public class GameServer2Client_RltScoreRaceRank : Common.IMessageHandler
    {
        private MG_CG_RLT_SCORE_RACE_RANK m_kMessage = new MG_CG_RLT_SCORE_RACE_RANK();
        private void run(Common.ASession kSession)
        {
            Common.EventLib.Broadcast(UIMainRankList_Event.RltScoreRaceRank, new object[] { this.m_kMessage.RoleInfoList });
        }

        public override void OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            this.m_kMessage = MG_CG_RLT_SCORE_RACE_RANK.Parser.ParseFrom(messageBytes, offset, count);
            if (this.m_kMessage == null)
            {
                Common.LoggerLib.Error("Logic Error!");

                return;
            }

            this.run(kSession);
        }
    }

    /// <summary>
    /// Winning-streak rank list. Same broadcast shape as the score-race list, under
    /// RltWinningStreakRank.
    /// </summary>
    [Common.MessageHandler(Common.AppType.AT_GameServer, Common.AppType.AT_Client, (int)GameServer2Client.RltWinningStreakRank)]
    public class GameServer2Client_RltWinningStreakRank : Common.IMessageHandler
    {
        private MG_CG_RLT_WINNINGSTREAK_RANK m_kMessage = new MG_CG_RLT_WINNINGSTREAK_RANK();
        private void run(Common.ASession kSession)
        {
            Common.EventLib.Broadcast(UIMainRankList_Event.RltWinningStreakRank, new object[] { this.m_kMessage.RoleInfoList });
        }

        public override void OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            this.m_kMessage = MG_CG_RLT_WINNINGSTREAK_RANK.Parser.ParseFrom(messageBytes, offset, count);
            if (this.m_kMessage == null)
            {
                Common.LoggerLib.Error("Logic Error!");

                return;
            }

            this.run(kSession);
        }
    }

    /// <summary>
    /// Win-first rank list. Same broadcast shape, under RltWinFirstRank.
    /// </summary>
    [Common.MessageHandler(Common.AppType.AT_GameServer, Common.AppType.AT_Client, (int)GameServer2Client.RltWinFirstRank)]
    public class GameServer2Client_RltWinFirstRank : Common.IMessageHandler
    {
        private MG_CG_RLT_WINFIRST_RANK m_kMessage = new MG_CG_RLT_WINFIRST_RANK();
        private void run(Common.ASession kSession)
        {
            Common.EventLib.Broadcast(UIMainRankList_Event.RltWinFirstRank, new object[] { this.m_kMessage.RoleInfoList });
        }

        public override void OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            this.m_kMessage = MG_CG_RLT_WINFIRST_RANK.Parser.ParseFrom(messageBytes, offset, count);
            if (this.m_kMessage == null)
            {
                Common.LoggerLib.Error("Logic Error!");

                return;
            }

            this.run(kSession);
        }
    }

    /// <summary>
    /// Skill experience update. It passes SkillLogicID and Exp to SkillItemsHelper for the user
    /// asset.
    /// </summary>
    [Common.MessageHandler(Common.AppType.AT_GameServer, Common.AppType.AT_Client, (int)GameServer2Client.RltUpdateSkillExp)]
    public class GameServer2Client_RltUpdateSkillExp : Common.IMessageHandler
    {
        private MG_CG_RLT_UPDATE_SKILL_EXP m_kMessage = new MG_CG_RLT_UPDATE_SKILL_EXP();
        private void run(Common.ASession kSession)
        {
            SkillItemsHelper.ExcuteUpdateSkillItemExp(UserManager.Instance.m_kUserAsset, this.m_kMessage.SkillLogicID, this.m_kMessage.Exp);
        }

        public override void OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            this.m_kMessage = MG_CG_RLT_UPDATE_SKILL_EXP.Parser.ParseFrom(messageBytes, offset, count);
            if (this.m_kMessage == null)
            {
                Common.LoggerLib.Error("Logic Error!");

                return;
            }

            this.run(kSession);
        }
    }

    /// <summary>
    /// Skill level-up notice. Only SkillLogicID arrives, with no level value, so the new level is
    /// decided inside ExcuteUpdateSkillItemLevel.
    /// </summary>
    [Common.MessageHandler(Common.AppType.AT_GameServer, Common.AppType.AT_Client, (int)GameServer2Client.RltUpdateSkillLevel)]
    public class GameServer2Client_RltUpdateSkillLevel : Common.IMessageHandler
    {
        private MG_CG_RLT_UPDATE_SKILL_LEVEL m_kMessage = new MG_CG_RLT_UPDATE_SKILL_LEVEL();
        private void run(Common.ASession kSession)
        {
            SkillItemsHelper.ExcuteUpdateSkillItemLevel(UserManager.Instance.m_kUserAsset, this.m_kMessage.SkillLogicID);
        }

        public override void OnReceive(Common.ASession kSession, byte[] messageBytes, int offset, int count)
        {
            this.m_kMessage = MG_CG_RLT_UPDATE_SKILL_LEVEL.Parser.ParseFrom(messageBytes, offset, count);
            if (this.m_kMessage == null)
            {
                Common.LoggerLib.Error("Logic Error!");

                return;
            }

            this.run(kSession);
        }
    }
}
