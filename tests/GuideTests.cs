using System.Text.RegularExpressions;
using Xunit;

public class GuideTests
{
    private static void LogInAgain(Game kGame, string kName)
    {
        kGame.RestartClient();
        kGame.LogIn(kName, "UIMainMenu/Button_Start");
        kGame.Do("wait 2");
    }

    /// <summary>Taps through the open dialogue; returns the screens once none is open.</summary>
    private static string TapThroughDialogue(Game kGame)
    {
        for (int i = 0; i < 30; i++)
        {
            string kScreen = kGame.Show();
            if (!kScreen.Contains("[UIDialogue]"))
            {
                return kScreen;
            }
            kGame.Do("tap");
            kGame.Do("wait 0.3");
        }
        Assert.Fail("the dialogue does not end\n" + kGame.Output);
        return null;
    }

    // The tutorial job: the newcomer's choice in the quiz, the dialogue, the guide's hand on Start (battle 10001),
    // then each step of the tutorial fight as its hand and hint ask (tap a dialogue or "tap anywhere", press or drag
    // the hand, onto a slot where a skill is to be placed) until the fight's account; back in the main menu, and on
    // the next login the quiz is not offered again.
    [Fact]
    public void QuizThenTutorialFightToItsEndCompletesTheGuide()
    {
        using Game kGame = new Game();
        kGame.Register("tutor01", "UIGuide_Question/Button_DaShen");  // a new role meets the quiz on its first main menu
        kGame.Do("click UIGuide_Question/Button_MengXin", "UIDialogue");
        Assert.Contains("UIGuide_FightCommon/Text_Top_Des: \"开始游戏\"", TapThroughDialogue(kGame));
        kGame.Do("drag UIGuide_FightCommon/Fx_ui_zhiyin", "UIAuraField");

        // The line-up slots are filled in order (the tutorial's shop is scripted); a replacement goes onto the
        // line-up's skills in turn.
        int iLineUp = 0;
        int iReplace = 0;
        string kScreen = "";
        for (int i = 0; i < 1500 && !kScreen.Contains("[UIFightAccount]"); i++)
        {
            kScreen = kGame.Show();
            string kHint = Regex.Match(kScreen, "UIGuide_FightCommon/Text_Top_Des: \"(.*)\"").Groups[1].Value;
            if (kScreen.Contains("[UIDialogue]") || kHint == "点击任意位置继续")
            {
                kGame.Do("tap");
            }
            else if (kScreen.Contains("UIGuide_FightCommon/Fx_ui_zhiyin: drag"))
            {
                string kDrop = kHint switch
                {
                    "长按拖拽到丹田" or "长按拖拽武功" or "长按拖拽上阵" => " LineNode/Image_Line" + ++iLineUp,
                    "拖拽中级武学替换初级武学" => " LightNode/Image_L" + ++iReplace,
                    _ => "",
                };
                kGame.Do("drag UIGuide_FightCommon/Fx_ui_zhiyin" + kDrop);
            }
            kGame.Do("wait 0.3");
        }
        Assert.Contains("[UIFightAccount]", kScreen);
        kGame.Do("click UIFightAccount/Button_Close", "UIMainMenu/Button_Start");
        Assert.DoesNotContain("数据不匹配", kGame.Output);
        Assert.DoesNotContain("[UIGuide_Question]", kGame.Show());

        LogInAgain(kGame, "tutor01");
        Assert.DoesNotContain("UIGuide_", kGame.Show());
    }

    // The quiz: all answers right completes both guides without the fight (the rename follows, and the next login
    // offers no guide); one wrong answer leads, after the dialogue, to the tutorial fight's entrance.
    [Theory]
    [InlineData(0)]
    [InlineData(3)]
    public void QuizRightAnswersSkipTheTutorialFightAWrongOneLeadsToIt(int iWrongQuestion)
    {
        using Game kGame = new Game();
        kGame.Register("quizzer" + iWrongQuestion, "UIGuide_Question/Button_DaShen");  // a new role meets the quiz on its first main menu
        kGame.AnswerQuiz(iWrongQuestion);
        string kScreen = kGame.Show();
        if (iWrongQuestion == 0)
        {
            Assert.Contains("[UiMainRename]", kScreen);
            Assert.DoesNotContain("UIGuide_FightCommon", TapThroughDialogue(kGame));
            LogInAgain(kGame, "quizzer" + iWrongQuestion);
            Assert.DoesNotContain("UIGuide_", kGame.Show());
        }
        else
        {
            Assert.Contains("UIGuide_FightCommon/Text_Top_Des: \"开始游戏\"", TapThroughDialogue(kGame));
        }
    }
}
