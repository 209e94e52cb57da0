using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class MainMenuTests
{
    // ---- A user's way to the main menu and back ----

    // Register (which logs in) and pick the area: the main menu with its first quiz.
    private static Game LogIn(string kName, int iSpeed = 1)
    {
        return new Game(true, iSpeed).Then(kGame => kGame.Register(kName, "UIGuide_Question/Button_DaShen"));
    }

    // Answer the quiz right, which opens the rename guide (the rename screen under a dialogue), and give the name.
    private static void ClearGuide(Game kGame, string kRoleName)
    {
        kGame.AnswerQuiz();
        kGame.Do("wait 0.1", "UiMainRename/Button_Enter");
        kGame.Do("tap");
        kGame.Do("type UiMainRename/InputField " + kRoleName);
        kGame.Do("click UiMainRename/Button_Enter");
        kGame.Do("wait 1");
    }

    private static Game EnterMainMenu(string kName, int iSpeed = 1)
    {
        return LogIn(kName, iSpeed).Then(kGame => ClearGuide(kGame, "Sir" + kName));
    }

    // Settings' switch account, back to the login screen, and in again with the saved user.
    private static void SwitchAccountAndLogInAgain(Game kGame)
    {
        kGame.Do("click UIMainMenu/Button_Setting", "UISetting/Button_SwitchAccount");
        kGame.Do("click UISetting/Button_SwitchAccount", "UILoginUserName/Button_Login");
        kGame.Do("wait 1");
        kGame.Do("click UILoginUserName/Button_Login", "UILoginAreaSelect/Button_Login");
        kGame.Do("click UILoginAreaSelect/Button_Login", "UIMainMenu/Button_Start");
        kGame.Do("wait 1");
    }

    // A draw, as far as its report: a rare card is first shown alone over the hidden report
    // (UIMainLotterySkill_Report_Hint), and each click shows the next until the report is back.
    private static void Draw(Game kGame, string kButton)
    {
        kGame.Do("click " + kButton);
        kGame.Do("wait 1");
        while (kGame.Show().Contains("[UIMainLotterySkill_Report_Hint]"))
        {
            kGame.Do("click UIMainLotterySkill_Report_Hint");
            kGame.Do("wait 0.5");
        }
        kGame.Do("wait 0.1", "UIMainLotterySkill_Report/Panel_SafeArea");
    }

    private static string Value(string kScreen, string kPath)
    {
        return Regex.Match(kScreen, Regex.Escape(kPath) + ": \"([^\"]*)\"").Groups[1].Value;
    }

    private static List<string> Values(string kScreen, string kPattern)
    {
        return Regex.Matches(kScreen, kPattern + ": \"([^\"]*)\"").Select(m => m.Groups[1].Value).ToList();
    }

    private static List<string> OwnedNames(string kScreen)
    {
        return Values(kScreen, "UIMainOwnerSkill/Content_Skills/Item[0-9]+/Text_Name");
    }

    // ---- One test per job ----

    // The lottery: one draw and five from the first pool (1211 -> 1215, drawn by the client's own LotterySkillPool
    // from the seed of 1140): the report shows the cards and they are owned; with auto-resolve set (1216 -> 1217) a
    // drawn gray card is resolved at once. The server mirrored each draw and resolve, so a new login shows the same
    // cards, gold and pieces.
    [Fact]
    public void DrawOneAndFiveSkillsThatStayOwned()
    {
        using Game kGame = EnterMainMenu("lottery01");
        kGame.Do("click UIMainMenu/Button_LotterySkill", "UIMainLotterySkill/Button_Ownerskill");
        Draw(kGame, "UIMainLotterySkill_Pool/Button_LotterySkill_One#1");
        List<string> kDrawn = Values(kGame.Show(), "UIMainLotterySkill_Report/Content_GatherSkills/UISub_Common_SkillCard/Text_Name");
        Assert.Single(kDrawn);
        kGame.Do("click UIMainLotterySkill_Report/Panel_SafeArea");
        Draw(kGame, "UIMainLotterySkill_Pool/Button_LotterySkill_Multi#1");
        kGame.Do("wait 0.5");
        List<string> kFive = Values(kGame.Show(), "UIMainLotterySkill_Report/Content_GatherSkills/UISub_Common_SkillCard/Text_Name");
        Assert.Equal(5, kFive.Count);
        kDrawn.AddRange(kFive);
        kGame.Do("click UIMainLotterySkill_Report/Panel_SafeArea");
        string kScreen = kGame.Show();
        Assert.Contains("UIMainLotterySkill/Text_Ownerskill: \"6/200\"", kScreen);
        Assert.Contains("UIMainLotterySkill/UISub_Common_Gold/Text_Gold: \"2250\"", kScreen);

        kGame.Do("toggle UIMainLotterySkill/Toggle_TransExp on");
        kGame.Do("wait 0.5");
        Draw(kGame, "UIMainLotterySkill_Pool/Button_LotterySkill_One#1");
        string kLast = Values(kGame.Show(), "UIMainLotterySkill_Report/Content_GatherSkills/UISub_Common_SkillCard/Text_Name").Single();
        kGame.Do("click UIMainLotterySkill_Report/Panel_SafeArea");
        kGame.Do("click UIMainLotterySkill/Button_Ownerskill", "UIMainOwnerSkill/Button_OpenPanel");
        kGame.Do("wait 0.5");
        kScreen = kGame.Show();
        List<string> kOwned = OwnedNames(kScreen);
        string kPieces = Value(kScreen, "UIMainOwnerSkill/UISub_Common_SkillPieces/Text_SkillPieces");
        string kGold = Value(kScreen, "UIMainLotterySkill/UISub_Common_Gold/Text_Gold");
        // The server's seed gives this role training dummies only: the last card is gray (the setting's quality), so it
        // was resolved for 50 gold into pieces.
        Assert.Equal((int)FIGHT_SKILL_QUALITY.Gray, Config_Skill.Instance.m_kAllObject.Values.First(k => k.kName == kLast).iQuality);
        Assert.True(kPieces != "0" && kGold == "1700", kScreen);
        Assert.Equal(kDrawn.OrderBy(k => k), kOwned.OrderBy(k => k));

        kGame.Do("click UIMainOwnerSkill/Button_Return");
        kGame.Do("click UIMainLotterySkill/Button_Return");
        SwitchAccountAndLogInAgain(kGame);
        kGame.Do("click UIMainMenu/Button_LotterySkill", "UIMainLotterySkill/Button_Ownerskill");
        kGame.Do("click UIMainLotterySkill/Button_Ownerskill", "UIMainOwnerSkill/Button_OpenPanel");
        kGame.Do("wait 0.5");
        kScreen = kGame.Show();
        Assert.Equal(kOwned.OrderBy(k => k), OwnedNames(kScreen).OrderBy(k => k));
        Assert.Equal(kPieces, Value(kScreen, "UIMainOwnerSkill/UISub_Common_SkillPieces/Text_SkillPieces"));
        Assert.Equal(kGold, Value(kScreen, "UIMainLotterySkill/UISub_Common_Gold/Text_Gold"));
        Assert.Contains("UIMainLotterySkill/Toggle_TransExp: toggle on", kScreen);
    }

    // The skills: the owned list (its own return leads back to the main menu) sorted by quality, a skill's detail,
    // stage up with a card of the same skill (1209 -> 1213), lock (1238 -> 1239), resolve the others into pieces
    // (1224 -> 1225), level up with them (1222 -> 1223): the detail shows the new level, and so does the next login.
    // The server's seed gives this role six training dummies of one kind: four are resolved.
    [Fact]
    public void SortStageUpLockResolveAndLevelUpSkills()
    {
        using Game kGame = EnterMainMenu("skills01");
        kGame.Do("click UIMainMenu/Button_OwnerSkill", "UIMainOwnerSkill/Button_Return");
        kGame.Do("click UIMainOwnerSkill/Button_Return");
        kGame.Do("wait 0.5");
        Assert.DoesNotContain("[UIMainOwnerSkill]", kGame.Show());
        kGame.Do("click UIMainMenu/Button_LotterySkill", "UIMainLotterySkill/Button_Ownerskill");
        Draw(kGame, "UIMainLotterySkill_Pool/Button_LotterySkill_One#1");
        kGame.Do("click UIMainLotterySkill_Report/Panel_SafeArea");
        Draw(kGame, "UIMainLotterySkill_Pool/Button_LotterySkill_Multi#1");
        kGame.Do("click UIMainLotterySkill_Report/Panel_SafeArea");
        kGame.Do("click UIMainLotterySkill/Button_Return");
        kGame.Do("click UIMainMenu/Button_OwnerSkill", "UIMainOwnerSkill/Button_OpenPanel");
        kGame.Do("click UIMainOwnerSkill/Button_OpenPanel", "Button_SortByQuality");
        kGame.Do("click Button_SortByQuality");
        kGame.Do("click Button_ClosePanel");
        List<string> kNames = OwnedNames(kGame.Show());
        Assert.Equal(6, kNames.Count);
        // By quality, highest first, after the project's own order of groups: skills below the training dummies'
        // ids, the first dummy (1000000), then the other dummies.
        List<Config_Skill_Object> kSkills = kNames.Select(k => Config_Skill.Instance.m_kAllObject.Values.First(s => s.kName == k)).ToList();
        Assert.Equal(kSkills.OrderBy(s => s.iID.CompareTo(1000000)).ThenByDescending(s => s.iQuality).Select(s => s.iQuality), kSkills.Select(s => s.iQuality));

        // A card that has a twin (draws from this pool are mostly the first dummy).
        int iCard = kNames.FindIndex(k => kNames.Count(n => n == k) > 1);
        kGame.Do("click UIMainOwnerSkill/Content_Skills/Item" + iCard + "/Button_BK", "UISub_Common_DetailSkill/Button_StageUp");
        Assert.Contains("UISub_Common_DetailSkill/Text_Level: \"<size=40>Lv.</size>0\"", kGame.Show());
        kGame.Do("click UISub_Common_DetailSkill/Button_StageUp", "UIMainSkillStageUp/Content_Skills/Item0/Button_BK");
        kGame.Do("click UIMainSkillStageUp/Content_Skills/Item0/Button_BK");
        kGame.Do("click UIMainSkillStageUp/Button_StageUp");
        // The stage-up screen closes itself after its animation; opened again it shows 4 stages left of 5.
        Assert.Contains("UIMainOwnerSkill/Text_Ownerskill: \"5/200\"", kGame.ShowUntil(s => !s.Contains("[UIMainSkillStageUp]")));
        kGame.Do("click UISub_Common_DetailSkill/Button_StageUp", "UIMainSkillStageUp/Text_StageCount");
        string kScreen = kGame.Show();
        Assert.Contains("UIMainSkillStageUp/Text_StageCount: \"0/4\"", kScreen);
        kGame.Do("click UIMainSkillStageUp/Button_Return");

        kGame.Do("toggle UISub_Common_DetailSkill/Toggle_Lock on");
        kGame.Do("wait 0.5");
        Assert.Contains("UISub_Common_DetailSkill/Text_Lock: \"已保护\"", kGame.Show());

        kGame.Do("click UIMainOwnerSkill/UISub_Common_SkillPieces/Button_AddSkillPieces", "UIMainResolveSkill/Button_AutoPush");
        kGame.Do("click UIMainResolveSkill/Button_AutoPush");
        kGame.Do("click UIMainResolveSkill/Button_Resolve_Glod");
        // The resolve screen counts the pieces once its animation has carried them to it.
        Assert.Equal("40", Value(kGame.ShowUntil(s => Value(s, "UIMainResolveSkill/Text_SkillPieces") != "0"), "UIMainResolveSkill/Text_SkillPieces"));
        kGame.Do("click UIMainResolveSkill/Button_Return");
        kGame.Do("wait 0.5");

        kGame.Do("click UISub_Common_DetailSkill/Button_LevelUp");
        kGame.Do("wait 1");
        kScreen = kGame.Show();
        Assert.Contains("UISub_Common_DetailSkill/Text_Level: \"<size=40>Lv.</size>1\"", kScreen);
        string kPieces = Value(kScreen, "UIMainOwnerSkill/UISub_Common_SkillPieces/Text_SkillPieces");
        int iLeft = OwnedNames(kScreen).Count;

        kGame.Do("click UIMainOwnerSkill/Button_Return");
        SwitchAccountAndLogInAgain(kGame);
        kGame.Do("click UIMainMenu/Button_OwnerSkill", "UIMainOwnerSkill/Button_OpenPanel");
        kGame.Do("wait 0.5");
        kScreen = kGame.Show();
        Assert.Equal(iLeft, OwnedNames(kScreen).Count);
        Assert.Single(Values(kScreen, "UIMainOwnerSkill/Content_Skills/Item[0-9]+/Text_Level"), k => k == "<size=40>Lv</size>1");
        Assert.Equal(kPieces, Value(kScreen, "UIMainOwnerSkill/UISub_Common_SkillPieces/Text_SkillPieces"));
    }

    // The achievements: the list with its progress (the first login's achievement done), accepting the reward
    // (1226 -> 1227) adds it to the gold, choosing the achievement shown (1236 -> 1237); the next login shows both.
    // (The pop-up of a new achievement shows after a fight: see the playback test.)
    [Fact]
    public void AcceptAnAchievementRewardAndShowTheAchievement()
    {
        using Game kGame = EnterMainMenu("achieve01");
        kGame.Do("click UIMainMenu/Button_Acc", "UIMainAchievement/Toggle_NormalAchievement");
        kGame.Do("toggle UIMainAchievement/Toggle_NormalAchievement on");
        string kScreen = kGame.Show();
        Assert.Contains("Content/UISubAchievementListIconFrame/Image_BK/Text_Name: \"江湖历练\"", kScreen);
        Assert.Contains("Content/UISubAchievementListIconFrame/Image_BK/Text_Count: \"1/3\"", kScreen);
        kGame.Do("click Content/UISubAchievementListIconFrame/Button_BK", "UISubAchievement_ReceiveAward/Button_Enter");
        kScreen = kGame.Show();
        Assert.Contains("UISubAchievement_ReceiveAward/Text_AchievementName: \"初入江湖\"", kScreen);
        Assert.Contains("UISubAchievement_Item_Details_AssetItem/Text_Num: \"100\"", kScreen);
        Assert.Contains("UIMainMenu/UISub_Common_Gold/Text_Gold: \"5100\"", kScreen);
        kGame.Do("click UISubAchievement_ReceiveAward/Button_Enter");

        kGame.Do("toggle UIMainAchievement/Toggle_MyAchievement on");
        Assert.Empty(Values(kGame.Show(), "UIMainAchievement/Panel_AchieveGroup/UISubAchievementListIconFrame/Image_BK/Text_Name"));
        kGame.Do("click UIMainAchievement/Panel_AchieveGroup/UISubAchievementListIconFrame/Button_BK#2", "UISubAchievement_SelectShow/Button_NotShow");
        kGame.Do("click UISubAchievement_SelectShow/Content/UISubAchievementListIconFrame/Button_BK");
        kGame.Do("wait 0.5");
        Assert.Equal(new[] { "江湖历练" }, Values(kGame.Show(), "UIMainAchievement/Panel_AchieveGroup/UISubAchievementListIconFrame/Image_BK/Text_Name"));
        kGame.Do("click UIMainAchievement/Button_Return");

        SwitchAccountAndLogInAgain(kGame);
        Assert.Contains("UIMainMenu/UISub_Common_Gold/Text_Gold: \"5100\"", kGame.Show());
        kGame.Do("click UIMainMenu/Button_Acc", "UIMainAchievement/Toggle_NormalAchievement");
        Assert.Equal(new[] { "江湖历练" }, Values(kGame.Show(), "UIMainAchievement/Panel_AchieveGroup/UISubAchievementListIconFrame/Image_BK/Text_Name"));
        // Accepted already: the icon now opens the achievement's details.
        kGame.Do("toggle UIMainAchievement/Toggle_NormalAchievement off");
        kGame.Do("toggle UIMainAchievement/Toggle_NormalAchievement on");
        kGame.Do("click Content/UISubAchievementListIconFrame/Button_BK", "UISubAchievement_Details");
        Assert.DoesNotContain("UISubAchievement_ReceiveAward", kGame.Show());
    }

    // The rank lists (1205 -> 1206, 1233 -> 1235, 1232 -> 1234) list the roles the server knows, the own one marked:
    // each row shows its own role's name, rank and value, the header the viewer's (the second role, equal scores
    // keep the order of registration).
    [Fact]
    public void TheRankListsListTheRoles()
    {
        using Game kGame = EnterMainMenu("ranker01");
        kGame.Do("click UIMainMenu/Button_Setting", "UISetting/Button_SwitchAccount");
        kGame.Do("click UISetting/Button_SwitchAccount", "UILoginUserName/Button_Register");
        kGame.Do("wait 1");
        kGame.Register("ranker02", "UIGuide_Question/Button_DaShen");
        ClearGuide(kGame, "Sirranker02");

        kGame.Do("click UIMainMenu/Button_RankingList", "UIMainRankList/ViewContent/Item1");
        string kScreen = kGame.Show();
        Assert.Equal(new[] { "Sirranker01", "Sirranker02" }, Values(kScreen, "UIMainRankList/ViewContent/Item[0-9]/Text_PlayerName"));
        Assert.Equal(new[] { "1", "段位：", "初学" }, new[] { "Text_Ranking", "Text_RankLabel", "Text_RankScore" }.Select(k => Value(kScreen, "UIMainRankList/ViewContent/Item0/" + k)));
        Assert.Contains("UIMainRankList/Text_SelfRank: \"我的排名：2\"", kScreen);
        Assert.Contains("UIMainRankList/Text_RankLabel: \"段位：\"", kScreen);
        Assert.Contains("UIMainRankList/Text_RankScore: \"初学\"", kScreen);
        foreach (string kToggle in new[] { "Toggle_ChampionList", "Toggle_WinningList" })
        {
            kGame.Do("toggle UIMainRankList/" + kToggle + " on");
            kGame.Do("wait 0.5");
            Assert.Equal(2, Values(kGame.Show(), "UIMainRankList/ViewContent/Item[0-9]/Text_PlayerName").Count);
        }
    }

    // The changes: the rename guide after the quiz (1185 -> 1187, then the guide is completed), the hero (1186 ->
    // 1188), the head icon and frame (1191 -> 1193, 1192 -> 1194); the next login shows them all and no rename guide.
    [Fact]
    public void RenameChangeHeroHeadIconAndFrame()
    {
        using Game kGame = LogIn("changer01");
        kGame.AnswerQuiz();
        kGame.Do("wait 0.1", "UiMainRename/Button_Enter");
        kGame.Do("tap");
        kGame.Do("type UiMainRename/InputField ab");
        kGame.Do("click UiMainRename/Button_Enter", "UISubTips_Log/Text");
        // Thirteen letters weigh one more than a name may: refused as well, once the first tip is gone.
        kGame.Do("wait 3");
        kGame.Do("type UiMainRename/InputField Wanderer12345");
        kGame.Do("click UiMainRename/Button_Enter", "UISubTips_Log/Text");
        kGame.Do("type UiMainRename/InputField Wanderer7");
        kGame.Do("click UiMainRename/Button_Enter");
        kGame.Do("wait 1");
        string kScreen = kGame.Show();
        Assert.Contains("UIMainMenu/Text_RoleName: \"Wanderer7\"", kScreen);
        Assert.DoesNotContain("[UiMainRename]", kScreen);

        kGame.Do("click UIMainMenu/Button_Hero", "UIMainHero/Button_UseHero");
        kGame.Do("click Content_HeadPicRoot/Button_HeroPlayerFrame#2");
        string kHero = Value(kGame.Show(), "UIMainHero/Text_HeroName");
        kGame.Do("click UIMainHero/Button_UseHero");
        kGame.Do("wait 0.5");
        Assert.Contains("UIMainHero/Button_UseHero/Child0: \"使用中\"", kGame.Show());
        kGame.Do("click UIMainHero/Button_Return");

        kGame.Do("click UIMainMenu/Button_HeadFrame", "UISubPlayerInformation_SelfInformation/Image_HeadPic");
        kGame.Do("click UISubPlayerInformation_SelfInformation/Image_HeadPic", "UIChangeInformation/Button_UseHeadPicture");
        kGame.Do("toggle HeadPictureLayoutGroup/UISubChangeInformation_Item_ToggleFrame#3 on");
        kGame.Do("click UIChangeInformation/Button_UseHeadPicture");
        kGame.Do("click UIChangeInformation/Button_HeadFrame");
        kGame.Do("toggle FrameLayoutGroup/UISubChangeInformation_Item_ToggleFrame#3 on");
        kGame.Do("click UIChangeInformation/Button_UseFrame");
        kGame.Do("wait 0.5");
        kScreen = kGame.Show();
        string kHead = Value(kScreen, "UIChangeInformation/Text_HeadPicName");
        string kFrame = Value(kScreen, "UIChangeInformation/Text_FrameName");
        Assert.Contains("UIChangeInformation/Button_UseHeadPicture/Child0: \"使用中\"", kScreen);
        Assert.Contains("UIChangeInformation/Button_UseFrame/Child0: \"使用中\"", kScreen);
        kGame.Do("click UIChangeInformation/Button_Return");
        kGame.Do("click UIPlayerInformation/Button_Close");

        SwitchAccountAndLogInAgain(kGame);
        kScreen = kGame.Show();
        Assert.Contains("UIMainMenu/Text_RoleName: \"Wanderer7\"", kScreen);
        Assert.DoesNotContain("[UiMainRename]", kScreen);
        kGame.Do("click UIMainMenu/Button_Hero", "UIMainHero/Button_UseHero");
        Assert.Equal(kHero, Value(kGame.Show(), "UIMainHero/Text_HeroName"));
        kGame.Do("click UIMainHero/Button_Return");
        kGame.Do("click UIMainMenu/Button_HeadFrame", "UISubPlayerInformation_SelfInformation/Image_HeadPic");
        kGame.Do("click UISubPlayerInformation_SelfInformation/Image_HeadPic", "UIChangeInformation/Button_UseHeadPicture");
        kScreen = kGame.Show();
        Assert.Equal(kHead, Value(kScreen, "UIChangeInformation/Text_HeadPicName"));
        Assert.Equal(kFrame, Value(kScreen, "UIChangeInformation/Text_FrameName"));
    }

    // The settings: auto line-up (1199 -> 1201, kept by the server), sound and music volume (kept by LocalSave),
    // switch account back to the login screen; after a restart of the example they are as set.
    [Fact]
    public void SettingsSurviveARestart()
    {
        using Game kGame = EnterMainMenu("setter01");
        kGame.Do("click UIMainMenu/Button_Setting", "UISetting/Slider_Music");
        kGame.Do("slide UISetting/Slider_Music 0.3");
        kGame.Do("slide UISetting/Slider_Sound 0.6");
        kGame.Do("slide UISetting/Slider_LinUp 1");
        kGame.Do("wait 0.5");
        Assert.Contains("UISetting/Text_Music: \"30 %\"", kGame.Show());
        kGame.Do("click UISetting/Button_SwitchAccount", "UILoginUserName/Button_Login");
        Assert.Contains("UILoginUserName/InputField_UserName: input \"setter01\"", kGame.Show());

        kGame.RestartClient();
        kGame.Do("click UILoginUserName/Button_Login", "UILoginAreaSelect/Button_Login");
        kGame.Do("click UILoginAreaSelect/Button_Login", "UIMainMenu/Button_Setting");
        kGame.Do("click UIMainMenu/Button_Setting", "UISetting/Slider_Music");
        string kScreen = kGame.Show();
        Assert.Contains("UISetting/Slider_Music: slider 0.3", kScreen);
        Assert.Contains("UISetting/Slider_Sound: slider 0.6", kScreen);
        Assert.Contains("UISetting/Slider_LinUp: slider 1", kScreen);
    }

    // The player information: the own record (name, id, level, rank) and the tabs of heroes, fates and fights.
    [Fact]
    public void PlayerInformationShowsTheOwnRecord()
    {
        using Game kGame = EnterMainMenu("viewer01");
        kGame.Do("click UIMainMenu/Button_HeadFrame", "UISubPlayerInformation_SelfInformation/Text_PlayerName");
        string kScreen = kGame.Show();
        Assert.Contains("UISubPlayerInformation_SelfInformation/Text_PlayerName: \"Sirviewer01\"", kScreen);
        Assert.Matches("UISubPlayerInformation_SelfInformation/Text_PlayerID: \"ID:[0-9]+\"", kScreen);
        Assert.Contains("UISubPlayerInformation_SelfInformation/Text_Level: \"等级: <color=#FFFFFF>1</color>\"", kScreen);
        Assert.Contains("UISubPlayerInformation_SelfInformation/Text_NowRank: \"初学乍练\"", kScreen);
        foreach (string kTab in new[] { "Toggle_AllHeroRecord", "Toggle_AllFateRecord", "Toggle_AllAchievement", "Toggle_AllFightRecord" })
        {
            kGame.Do("toggle UIPlayerInformation/" + kTab + " on");
        }
        kGame.Do("wait 0.5", "UISubPlayerInformation_AllFightRecord/Dropdown_Mode");
        Assert.DoesNotContain("Content_MatchupsInfo/Item0", kGame.Show());
    }

    // After a fight (played to its end, with the achievement pop-up): the fight history lists it, its detail shows
    // the players, and its playback (1179 -> 1180, the record the server kept) steps round by round to the last;
    // on the fight screen of the playback: the handbook's skill, sect and way lists, the help, the money and skill
    // tips, and the report's auto-open option (1200 -> 1202).
    [Fact]
    public void PlayBackARecordedFightToItsEnd()
    {
        using Game kGame = EnterMainMenu("viewer02", 25);
        kGame.Do("click UIMainMenu/Button_Start", "UIFight");
        kGame.Send("waitfor UIFight_RoleDead/Button_Confirm 150");
        kGame.WaitFor("found UIFight_RoleDead/Button_Confirm", null, 150);
        // The pop-up lasts 2 s of the game's clock, which a fight's catch-up may run fast, so the screens are shown in
        // the frame that finds it.
        kGame.Send("click UIFight_RoleDead/Button_Confirm");
        kGame.Send("waitfor UIAchievementGather");
        Assert.Contains("UIAchievementGather/Text_Name: \"初战\"", kGame.Show());
        kGame.Do("wait 0.1", "UIFightAccount/Button_Close");
        kGame.Do("click UIFightAccount/Button_Close", "UIMainMenu/Button_HeadFrame");

        kGame.Do("click UIMainMenu/Button_HeadFrame", "UIPlayerInformation/Toggle_AllFightRecord");
        kGame.Do("toggle UIPlayerInformation/Toggle_AllFightRecord on", "Content_MatchupsInfo/Item0/Button_Playback");
        string kRank = Value(kGame.Show(), "Content_MatchupsInfo/Item0/Text_Ranking");
        Assert.Matches("^[1-8]$", kRank);
        kGame.Do("click Content_MatchupsInfo/Item0/Button_FightHistory", "UIPlayerFightHistory/Button_Close");
        string kScreen = kGame.Show();
        Assert.Equal(8, Values(kScreen, "UIPlayerFightHistory/Panel_InfoContent/UISubPlayerFightHistory_Item_Right/Text_WinLose").Count);
        kGame.Do("click UIPlayerFightHistory/Button_Close");

        kGame.Do("click Content_MatchupsInfo/Item0/Button_Playback", "UIFight_PlayBack/Button_Add");
        kGame.Do("wait 1");
        kScreen = kGame.Show();
        Assert.Contains("UIFight_PlayBack/Text_PlayRound: \" 1 轮\"", kScreen);
        Assert.Contains("UIFight/UISub_Fight_Top_Root/UISub_Fight_Top/Text_Round: \"第一轮   战斗阶段\"", kScreen);
        string kLast = kScreen;
        for (int i = 2; i < 40; i++)
        {
            kGame.Do("click UIFight_PlayBack/Button_Add");
            kGame.Do("wait 0.2");
            kScreen = kGame.Show();
            if (Value(kScreen, "UIFight_PlayBack/Text_PlayRound") == Value(kLast, "UIFight_PlayBack/Text_PlayRound"))
            {
                break;
            }
            Assert.Equal(string.Format("{0,2} 轮", i), Value(kScreen, "UIFight_PlayBack/Text_PlayRound"));
            kLast = kScreen;
        }
        // The last round: one more step leaves it as it is.
        Assert.Equal(Value(kLast, "UIFight_PlayBack/Text_PlayRound"), Value(kScreen, "UIFight_PlayBack/Text_PlayRound"));
        Assert.NotEqual(" 1 轮", Value(kScreen, "UIFight_PlayBack/Text_PlayRound"));
        Assert.DoesNotContain("录像已过期", kGame.Output);
        Assert.DoesNotContain("回放数据错误", kGame.Output);

        kGame.Do("click UISub_Fight_Top/Button_HandBook", "UIHandBook/Button_Return");
        kScreen = kGame.Show();
        Assert.Equal(Config_Skill.Instance.m_kAllObject.Values.Count(s => s.iID < 1000000), Values(kScreen, "UIHandBook/Content_SKill/UISubHandbookSkillList/Text_SkillName[0-9]").Count);
        Assert.Equal(6, Values(kScreen, "UIHandBook/Panel_Sect/UISubSectIconDis/Text_Name").Count);
        Assert.Equal(6, Values(kScreen, "UIHandBook/Panel_SkillType/UISubSkillTypeIconDIs/Text_Name").Count);
        kGame.Do("click UIHandBook/Button_Return");
        kGame.Do("click UISub_Fight_Top/Button_Help", "UIHelpHandbook/Button_Return");
        Assert.Equal(Config_HelpHandBook.Instance.m_kAllObject.Count, Regex.Matches(kGame.Show(), "UIHelpHandbook/Panel_Menu/UISubUIHelpHandbook_Item: button").Count);
        kGame.Do("click UIHelpHandbook/Button_Return");
        kGame.Do("click UISub_Fight_Top/Button_TipMoney", "UISub_Fight_Top/UITipsMoney");
        kGame.Do("click UISub_Fight_Top/Button_TipSkill", "UISub_Fight_Top/UITipsWU");

        kGame.Do("click UIFight/Button_FightReport", "UIFightReport/Toggle_AutoOpenReport");
        kGame.Do("toggle UIFightReport/Toggle_AutoOpenReport on");
        kGame.Do("wait 0.5");
        Assert.Contains("UIFightReport/Toggle_AutoOpenReport: toggle on", kGame.Show());
    }

    // ---- The rules the jobs rest on ----

    // A draw the gold does not cover is refused (the tip, nothing drawn or paid); a level-up without the pieces is
    // refused (the tip, the level stays); a locked skill cannot be put up to be resolved, by hand or by auto-fill.
    [Fact]
    public void DrawLevelUpAndResolveNeedTheirMeans()
    {
        using Game kGame = EnterMainMenu("rules01");
        kGame.Do("click UIMainMenu/Button_LotterySkill", "UIMainLotterySkill/Button_Ownerskill");
        Draw(kGame, "UIMainLotterySkill_Pool/Button_LotterySkill_One#1");
        kGame.Do("click UIMainLotterySkill_Report/Panel_SafeArea");
        kGame.Do("click UIMainLotterySkill_Pool/Button_LotterySkill_Multi#3", "UISubTips_Log/Text");
        kGame.Do("wait 0.5");
        string kScreen = kGame.Show();
        Assert.Contains("UISubTips_Log/Text: \"铜钱 不足\"", kScreen);
        Assert.Contains("UIMainLotterySkill/Text_Ownerskill: \"1/200\"", kScreen);
        Assert.Contains("UIMainLotterySkill/UISub_Common_Gold/Text_Gold: \"4500\"", kScreen);
        Assert.DoesNotContain("[UIMainLotterySkill_Report]", kScreen);
        kGame.Do("wait 3");

        kGame.Do("click UIMainLotterySkill/Button_Ownerskill", "UIMainOwnerSkill/Content_Skills/Item0/Button_BK");
        kGame.Do("click UIMainOwnerSkill/Content_Skills/Item0/Button_BK", "UISub_Common_DetailSkill/Button_LevelUp");
        kGame.Do("click UISub_Common_DetailSkill/Button_LevelUp", "UISubTips_Log/Text");
        kGame.Do("wait 0.5");
        kScreen = kGame.Show();
        Assert.Contains("UISubTips_Log/Text: \"武学碎片 不足\"", kScreen);
        Assert.Contains("UISub_Common_DetailSkill/Text_Level: \"<size=40>Lv.</size>0\"", kScreen);
        kGame.Do("wait 3");

        kGame.Do("toggle UISub_Common_DetailSkill/Toggle_Lock on");
        kGame.Do("click UIMainOwnerSkill/UISub_Common_SkillPieces/Button_AddSkillPieces", "UIMainResolveSkill/Content_Skills/Item0/Button_BK");
        kGame.Do("click UIMainResolveSkill/Content_Skills/Item0/Button_BK", "UISubTips_Log/Text");
        kGame.Do("click UIMainResolveSkill/Button_AutoPush");
        kGame.Do("wait 0.5");
        kScreen = kGame.Show();
        Assert.Contains("UISubTips_Log/Text: \"上锁保护中\"", kScreen);
        Assert.Contains("UIMainResolveSkill/Text_ResolveCount: \"0/10\"", kScreen);
        Assert.DoesNotContain("Content_ResolveSkills/UISub_Common_SkillCard", kScreen);
    }

    // A resolve for gold pays the card's own 20 pieces and each level below its level once, at 80%: level 3 adds
    // 12 + 44 + 80 (of 15, 55 and 101), 156 pieces in all, on a role as the server keeps it. The role's draw for a
    // double pay (41 in 100) is made to miss.
    [Fact]
    public void AResolvePaysEachLevelBelowTheCardsOnce()
    {
        Role kRole = ServerData.Instance.CreateAccount("resolve" + System.Guid.NewGuid().ToString("N").Substring(0, 4), "secret01").m_kRole;
        Protocol.ST_ROLE_SKILL_ITEM kCard = new Protocol.ST_ROLE_SKILL_ITEM { LogicID = 1, ConfigID = 1001, Level = 3 };
        kRole.m_kDetailedData.SkillItemList.Add(kCard);
        kRole.InitUserAsset();
        kRole.m_kUserAsset.m_kRandomSeed = new NoDouble();
        Protocol.ST_ROLE_ASSET_ITEM kPieces = kRole.m_kUserAsset.m_kConfigAssetItemDict[AssetItemsHelper.m_iSkillPieces];
        long iPieces = kPieces.ItemCount;
        Assert.Equal(156, SkillItemsHelper.ExcuteResolveSkillItem(kRole.m_kUserAsset, kCard, 0));
        Assert.Equal(iPieces + 156, kPieces.ItemCount);
    }

    private sealed class NoDouble : System.Random
    {
        public override int Next(int iMinValue, int iMaxValue) { return iMaxValue - 1; }
    }
}
