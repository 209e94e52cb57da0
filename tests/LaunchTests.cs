using System.Threading;
using Xunit;

public class LaunchTests
{
    // The launch job, with no server running: the example calls Launch.Start(), the launch goes through the version
    // check and the bundle loading to the Login state, which opens the login screens and tries the login gateway on
    // 127.0.0.1:2001 (the failure is logged, not thrown).
    [Fact]
    public void LaunchReachesTheLoginScreens()
    {
        using Game kGame = new Game(false);
        Assert.Contains("UILoginUserName/InputField_UserName", kGame.Show());
        Assert.True(SpinWait.SpinUntil(() => kGame.Output.Contains("connect 127.0.0.1:2001 failed"), 30000));
    }
}
