using Xunit;

public class LoginTests
{
    private static void Register(Game kGame, string kName, string kPassword)
    {
        kGame.Do("click UILoginUserName/Button_Register", "UILoginRegisterUserName/Button_Register");
        kGame.Do("type UILoginRegisterUserName/InputField_UserName " + kName);
        kGame.Do("type UILoginRegisterUserName/InputField_Password " + kPassword);
        kGame.Do("type UILoginRegisterUserName/InputField_Password2 " + kPassword);
    }

    // Register (once refused by the client's own name check), which logs in; pick an area; the game server creates
    // the role on first entry and the main menu shows its hero, name and assets.
    [Fact]
    public void RegisterLogInPickAnAreaAndEnterTheMainMenu()
    {
        using Game kGame = new Game();
        Register(kGame, "ab", "secret01");
        kGame.Do("click UILoginRegisterUserName/Button_Register", "UISubTips_Log/Text");
        Assert.Contains("UISubTips_Log/Text: \"用户名长度为6-11位\"", kGame.Show());
        kGame.Do("wait 3");
        kGame.Do("type UILoginRegisterUserName/InputField_UserName player01");
        kGame.Do("click UILoginRegisterUserName/Button_Register", "UILoginAreaSelect/Button_Login");
        Assert.Contains("Text_SeverName: \"第一服\"", kGame.Show());
        kGame.Do("click UILoginAreaSelect/Button_Login", "UIMainMenu/Text_RoleName");
        string kScreen = kGame.Show();
        Assert.Contains("UIMainMenu/Text_RoleName: \"无名少侠\"", kScreen);
        Assert.Matches("UISub_Common_Gold/Text_Gold: \"[1-9][0-9]*\"", kScreen);
    }

    // A wrong password is answered with the error tip and no area list; the right one then logs in.
    [Fact]
    public void LogInWithAWrongPasswordShowsTheErrorTip()
    {
        using Game kGame = new Game();
        Register(kGame, "player02", "secret02");
        kGame.Do("click UILoginRegisterUserName/Button_Register", "UILoginAreaSelect/Button_Login");
        kGame.RestartClient();
        kGame.Do("type UILoginUserName/InputField_UserName player02");
        kGame.Do("type UILoginUserName/InputField_Password wrongpass");
        kGame.Do("click UILoginUserName/Button_Login", "UISubTips_Log/Text");
        string kScreen = kGame.Show();
        Assert.DoesNotContain("UILoginAreaSelect", kScreen);
        Assert.Matches("UISubTips_Log/Text: \".*密码.*\"", kScreen);
        kGame.Do("wait 3");
        kGame.Do("type UILoginUserName/InputField_Password secret02");
        kGame.Do("click UILoginUserName/Button_Login", "UILoginAreaSelect/Button_Login");
    }
}
