using Xunit;

public class LaunchTests
{
    // The launch job: from Launch.Start() through the launch screen, the version check and the bundle loading
    // to the Login state, which opens the login screens (no server needs to run for this).
    [Fact]
    public void LaunchReachesTheLoginScreens()
    {
        Host.Start();
        Assert.True(Host.RunUntil(() => GameManager.Instance != null, 1));
        Assert.Equal(GAME_STATE.Launch, GameManager.Instance.CurrentGameState);
        Assert.True(Host.RunUntil(() => GameManager.Instance.CurrentGameState == GAME_STATE.Login
            && Host.FindActive("UILoginUserName/Button_Login") != null, 60));
    }
}
