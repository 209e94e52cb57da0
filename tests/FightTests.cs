using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Google.Protobuf;
using Protocol;
using Xunit;

public class FightTests
{
    // The fight's phases (30 s to get ready, 20 s of summary, rounds of 12 s and more) run this many times faster,
    // on the server (--fight-speed) and in the example (--speed), so a fight ends within a few minutes, while a ready
    // phase (3 s) still leaves the shop's clicks several times the time they take.
    private const int SPEED = 10;

    // Register, pick the area and answer the main menu's first quiz right (as a user clears it), so Start is free.
    private static Game EnterMainMenu(string kName)
    {
        return new Game(true, SPEED).Then(kGame =>
        {
            kGame.Register(kName, "UIGuide_Question/Button_DaShen");
            kGame.AnswerQuiz();
            kGame.Do("wait 0.5", "UIMainMenu/Button_Start");
        });
    }

    // Start asks for a match (1165 -> 1168: the matching button with its timer); pressing it cancels (1166 -> 1169).
    [Fact]
    public void MatchAFightAndCancelTheMatching()
    {
        using Game kGame = EnterMainMenu("fighter01");
        kGame.Do("click UIMainMenu/Button_Start", "UIMainMenu/Button_Matching");
        Assert.DoesNotContain("UIMainMenu/Button_Start", kGame.Show());
        kGame.Do("wait 0.5");
        kGame.Do("click UIMainMenu/Button_Matching", "UIMainMenu/Button_Start");
        kGame.Do("wait 1");
        string kScreen = kGame.Show();
        Assert.DoesNotContain("Button_Matching", kScreen);
        Assert.DoesNotContain("UIFight", kScreen);
    }

    // The player's coins in the fight, as the top bar shows them.
    private static int Coin(string kScreen)
    {
        return int.Parse(Regex.Match(kScreen, "UIAuraField/UISub_Fight_Top_Root/UISub_Fight_Top/Text_Money: \"([0-9]+)\"").Groups[1].Value);
    }

    // A fight from the main menu to its end: the shop (buy, move onto the line-up, sell, refresh, lock, experience),
    // the report, the defeat and leaving, the result screen, and the main menu showing the result, which the
    // server also keeps (the next login shows the same). No phase change fails the client's seed check.
    [Fact]
    public void PlayAFightToItsEndAndSeeTheResult()
    {
        using Game kGame = EnterMainMenu("fighter02");
        string kBefore = kGame.Show();
        kGame.Do("click UIMainMenu/Button_Start", "UIFight");
        kGame.Do("wait 0.1", "UIAuraField/Panel_Shop_KongFu/UISubShopKongFu");
        kGame.Do("click UISubShopKongFu", "UIAuraField/Panel_Aura_KongFu1/UISubAuraKongFu");
        kGame.Do("drag UISubAuraKongFu Image_Line1", "UIAuraField/Panel_Aura_KongFu3/UISubAuraKongFu");
        kGame.Do("click UISubShopKongFu", "UIAuraField/Panel_Aura_KongFu1/UISubAuraKongFu");
        kGame.Do("drag Panel_Aura_KongFu1/UISubAuraKongFu");
        kGame.Do("click Button_Garbage");
        kGame.Do("wait 0.2");
        Assert.DoesNotContain("Panel_Aura_KongFu1/UISubAuraKongFu", kGame.Show());
        kGame.Do("wait 0.1", "UIFight/Button_FightReport");
        kGame.Do("click UIFight/Button_FightReport", "UIFightReport");
        // Round 2's shop opens by itself with the round's income: a refresh and experience are paid from it.
        int iCoin = Coin(kGame.ShowUntil(s => s.Contains("第二轮   准备阶段")));
        kGame.Do("click Button_Refresh");
        kGame.Do("click Button_Exp");
        kGame.Do("click Button_UnLock");
        kGame.Do("wait 0.2");
        Assert.Equal(iCoin - FightConfig.UPDATE_SHOP_COST - FightConfig.ENHANCE_EXP_COST, Coin(kGame.Show()));
        kGame.Send("waitfor UIFight_RoleDead/Button_Confirm 300");
        kGame.WaitFor("found UIFight_RoleDead/Button_Confirm", null, 300);
        kGame.Do("click UIFight_RoleDead/Button_Confirm", "UIFightAccount/Button_Close");
        Assert.Matches("UIFightAccount/.*Text_Ranking: \"[1-8]\"", kGame.Show());
        kGame.Do("click UIFightAccount/Button_Close", "UIMainMenu/Button_Start");
        string kAfter = kGame.Show();
        string kGold = Regex.Match(kAfter, "Text_Gold: \"[0-9]+\"").Value;
        string kLevel = Regex.Match(kAfter, "Text_HeroLevel: .*").Value;
        Assert.NotEqual(Regex.Match(kBefore, "Text_Gold: \"[0-9]+\"").Value, kGold);
        Assert.DoesNotContain("数据不匹配", kGame.Output);

        kGame.RestartClient();
        kGame.Do("click UILoginUserName/Button_Login", "UILoginAreaSelect/Button_Login");
        kGame.Do("click UILoginAreaSelect/Button_Login", "UIMainMenu/Button_Start");
        string kNext = kGame.Show();
        Assert.Contains(kGold, kNext);
        Assert.Contains(kLevel, kNext);
    }

    // ---- The rules the fight rests on, through the project's own FightInstance as the server runs it. ----

    private static Role NewPlayer()
    {
        Role kRole = ServerData.Instance.CreateAccount("rules" + System.Guid.NewGuid().ToString("N").Substring(0, 6), "secret01").m_kRole;
        kRole.m_kRoleName = "rules";
        kRole.m_kDetailedData.CharacterID = 1001;
        return kRole;
    }

    // A fight of battle 4004 for the player, its phases run to round 1's ready phase (the shop rolled).
    private static FightRoom NewFightInReady(Role kRole, int iSeed)
    {
        Common.TimerManager.Instance.Start();
        MG_CG_NOTIFY_FIGHT_START kStart = FightRoom.NewStartMessage(iSeed, Config_BattleFields.Instance.Get(4004), new List<Role> { kRole }, iSeed, new System.Random(iSeed));
        FightRoom kRoom = new FightRoom(kStart, new List<Role> { kRole });
        kRoom.EnterNextState(0);
        return kRoom;
    }

    // A purchase is refused, and nothing is echoed or recorded, once the price is above the coins left; a line-up
    // card cannot be sold in the action round; selling gives the card's sell price back once and frees its slot.
    [Fact]
    public void ThePurchaseNeedsTheCoinsAndTheSaleGivesThemBack()
    {
        Role kRole = NewPlayer();
        FightRoom kRoom = NewFightInReady(kRole, 1234);
        FightRoleItem kItem = kRoom.m_kFightInstance.m_kRoleItemDict[kRole.m_iRoleID];
        for (int i = 0; i < kItem.m_kShopSkillPointList.Count; i++)
        {
            kRoom.ExecutePaySkillItem(kRole, i);
        }
        int iMessageCount = kRoom.m_kFightInstance.m_kMessageList.Count;
        int iCoin = kItem.m_iCoin;
        int iLeft = kItem.m_kShopSkillPointList.FindIndex(p => p.m_kSkillItem != null);
        Assert.True(kItem.m_kShopSkillPointList[iLeft].m_kSkillItem.SkillPrice > iCoin);
        Assert.False(kRoom.ExecutePaySkillItem(kRole, iLeft));
        Assert.Equal(iMessageCount, kRoom.m_kFightInstance.m_kMessageList.Count);
        Assert.Equal(iCoin, kItem.m_iCoin);

        Assert.True(kRoom.ExecuteUpdateSkillPos(kRole, 9, 0));
        kRoom.EnterNextState(0);
        Assert.Equal(FIGHT_STATE.Action, kRoom.m_kFightInstance.m_kFightState.m_kCurrentState);
        Assert.False(kRoom.ExecuteSellSkill(kRole, 0));
        kRoom.EnterNextState(0);
        int iSell = kItem.m_kRoleSkillPointList[0].m_kSkillItem.SkillSell;
        Assert.True(kRoom.ExecuteSellSkill(kRole, 0));
        Assert.Equal(iCoin + iSell, kItem.m_iCoin);
        Assert.Null(kItem.m_kRoleSkillPointList[0].m_kSkillItem);
        Assert.False(kRoom.ExecuteSellSkill(kRole, 0));
        Assert.Equal(iCoin + iSell, kItem.m_iCoin);
    }

    // Swapping a line-up card with a bench copy of the same card (battle 4004, seed 2: the shop holds 6001 twice)
    // brings the copy onto the line-up with the card's fates still counted.
    [Fact]
    public void ASwapWithABenchCopyKeepsTheCardsFates()
    {
        Role kRole = NewPlayer();
        FightRoom kRoom = NewFightInReady(kRole, 2);
        FightRoleItem kItem = kRoom.m_kFightInstance.m_kRoleItemDict[kRole.m_iRoleID];
        Assert.True(kRoom.ExecutePaySkillItem(kRole, 1));
        Assert.True(kRoom.ExecutePaySkillItem(kRole, 4));
        Assert.True(kRoom.ExecuteUpdateSkillPos(kRole, 9, 0));
        Config_Skill_Object kSkill = kItem.m_kRoleSkillPointList[10].m_kSkillItem.m_kSkillObject;
        Assert.Equal(kSkill.iID, kItem.m_kRoleSkillPointList[0].m_kSkillItem.m_iConfigID);
        Assert.True(kRoom.ExecuteUpdateSkillPos(kRole, 0, 10));
        Assert.Contains(kSkill.iID, kItem.m_kSectFateTakeEffectDict[kSkill.iSect]);
        Assert.Contains(kSkill.iID, kItem.m_kWayFateTakeEffectDict[kSkill.iWay]);
    }

    // What the client does with the server's messages: before each phase change it draws from its own fight Random
    // and compares with NextRandomSeed; the actions are applied in arrival order. Returns the client's fight, with
    // the round of the first mismatch (0 when every check passes).
    private static FightInstance ReplayAsTheClient(IEnumerable<ST_FIGHT_MESSAGE_ITEM> kMessageList, out int iMismatchRound)
    {
        FightInstance kClient = null;
        iMismatchRound = 0;
        foreach (ST_FIGHT_MESSAGE_ITEM kItem in kMessageList)
        {
            ByteString kBytes = kItem.FightMessage;
            switch (kItem.MessageType)
            {
                case FIGHT_MESSAGE_TYPE.FmtFightStart:
                    MG_CG_NOTIFY_FIGHT_START kStart = MG_CG_NOTIFY_FIGHT_START.Parser.ParseFrom(kBytes);
                    kClient = new FightInstance(kStart, Config_BattleFields.Instance.Get(kStart.BattleID));
                    kClient.Start();
                    break;
                case FIGHT_MESSAGE_TYPE.FmtNextFightState:
                    MG_CG_NOTIFY_NEXT_FIGHT_STATE kNext = MG_CG_NOTIFY_NEXT_FIGHT_STATE.Parser.ParseFrom(kBytes);
                    if (kClient.m_kRandomSeed.Next(0, 10000) != kNext.NextRandomSeed)
                    {
                        iMismatchRound = kNext.FightRound;
                        return kClient;
                    }
                    kClient.ExcuteEnterNextState(kNext);
                    break;
                case FIGHT_MESSAGE_TYPE.FmtPaySkillItem:
                    kClient.ExecutePaySkillItem(MG_CG_NOTIFY_PAY_SKILL_ITEM.Parser.ParseFrom(kBytes));
                    break;
                case FIGHT_MESSAGE_TYPE.FmtSellSkill:
                    kClient.ExecuteSellSkill(MG_CG_NOTIFY_SELL_SKILL.Parser.ParseFrom(kBytes));
                    break;
                case FIGHT_MESSAGE_TYPE.FmtUpdateSkillPos:
                    kClient.ExecuteUpdateSkillPos(MG_CG_NOTIFY_UPDATE_SKILL_POS.Parser.ParseFrom(kBytes));
                    break;
                case FIGHT_MESSAGE_TYPE.FmtUpdateShopList:
                    kClient.ExecuteUpdateShopList(MG_CG_NOTIFY_UPDATE_SHOP_LIST.Parser.ParseFrom(kBytes));
                    break;
                case FIGHT_MESSAGE_TYPE.FmtEnhanceRoleExp:
                    kClient.ExecuteEnhanceExp(MG_CG_NOTIFY_ENHANCE_ROLE_EXP.Parser.ParseFrom(kBytes));
                    break;
                case FIGHT_MESSAGE_TYPE.FmtSwitchLockShop:
                    kClient.ExecuteSwitchLockShop(MG_CG_NOTIFY_SWITCH_LOCK_SHOP.Parser.ParseFrom(kBytes));
                    break;
            }
        }
        return kClient;
    }

    // The server's fight (start, phases, a player's purchases, move, sale, refresh, lock and experience) run to its
    // end: a client fed the same messages passes every seed check to the end; a client that missed one refresh
    // fails the check at the next phase change. The end (1171) mirrors the exit onto the role as the client
    // computes it (FightHelper.ExcuteExitFight), and keeps the record (message [0] the start, a line per role).
    [Fact]
    public void TheSeedCheckPassesWithTheSameActionsAndTheEndIsMirrored()
    {
        Role kRole = NewPlayer();
        ST_ROLE_DETAILED_DATA kClientData = ST_ROLE_DETAILED_DATA.Parser.ParseFrom(kRole.m_kDetailedData.ToByteString());
        FightRoom kRoom = NewFightInReady(kRole, 4321);
        Assert.True(kRoom.ExecuteUpdateShopList(kRole));
        Assert.True(kRoom.ExecutePaySkillItem(kRole, 0));
        Assert.True(kRoom.ExecuteUpdateSkillPos(kRole, 9, 0));
        for (int i = 0; i < 3; i++)
        {
            kRoom.EnterNextState(0);
        }
        Assert.True(kRoom.ExecutePaySkillItem(kRole, 1));
        Assert.True(kRoom.ExecuteSellSkill(kRole, 9));
        Assert.True(kRoom.ExecuteEnhanceExp(kRole));
        Assert.True(kRoom.ExecuteSwitchLockShop(kRole, true));
        while (!kRoom.m_bEnd)
        {
            kRoom.EnterNextState(0);
        }

        DB_FIGHT_RECORD_INFO kRecord = ServerData.Instance.m_kFightRecordDict[kRoom.FightLogicID];
        List<ST_FIGHT_MESSAGE_ITEM> kMessageList = kRecord.DetailedData.FightMessageList.ToList();
        Assert.Equal(FIGHT_MESSAGE_TYPE.FmtFightStart, kMessageList[0].MessageType);
        Assert.Contains(kRecord.DetailedData.RoleRecordList, r => r.RoleLogicID == kRole.m_iRoleID);
        Assert.Equal(0, kRole.m_iFightLogicID);

        FightInstance kClientFight = ReplayAsTheClient(kMessageList, out int iMismatchRound);
        Assert.Equal(0, iMismatchRound);
        int iRefresh = kMessageList.FindIndex(m => m.MessageType == FIGHT_MESSAGE_TYPE.FmtUpdateShopList);
        ReplayAsTheClient(kMessageList.Where((m, i) => i != iRefresh), out iMismatchRound);
        Assert.Equal(1, iMismatchRound);

        UserAsset kClientAsset = new UserAsset { m_iRoleID = kRole.m_iRoleID };
        kClientAsset.Init(kClientData);
        Assert.True(FightHelper.ExcuteExitFight(kClientAsset, kClientFight));
        Assert.Equal(kClientData.ScoreRaceRankScore, kRole.m_kDetailedData.ScoreRaceRankScore);
        Assert.Equal(kClientData.ScoreRaceEloScroe, kRole.m_kDetailedData.ScoreRaceEloScroe);
        Assert.Equal(kClientData.Level, kRole.m_kDetailedData.Level);
        Assert.Equal(kClientData.Exp, kRole.m_kDetailedData.Exp);
        Assert.Equal(kClientData.AssetItemList.Select(a => a.ConfigID + ":" + a.ItemCount), kRole.m_kDetailedData.AssetItemList.Select(a => a.ConfigID + ":" + a.ItemCount));
        Assert.Equal(kClientData.ScoreRaceRecordItemList.Single().Rank, kRole.m_kDetailedData.ScoreRaceRecordItemList.Single().Rank);
    }
}
