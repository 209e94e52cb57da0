/*
 * Main-menu state: Start clears all UI and opens the main menu. Update ticks the network, user,
 * achievement and asset-dirty managers before audio, UI, effects, tips and timers. Its next state
 * is FightLoading, and End does nothing.
 */
using Common;

public class GameStateMain : GameStateBase
{
    public GameStateMain()
    {
        m_kCurrentState = GAME_STATE.Main;
        m_kNextState = GAME_STATE.FightLoading;
    }
    public override void Start()
    {
        UIManager.Instance.Clear();

        UIManager.Instance.CreateUI<UIMainMenu>(UI_LAYOUT.Normal);
    }
    public override void Update(float unscaledDeltaTime)
    {
        NetManager.Instance.Update(unscaledDeltaTime);
        UserManager.Instance.Update(unscaledDeltaTime);
        AchievementManager.Instance.Update(unscaledDeltaTime);
        AssetDirtyManager.Instance.Update(unscaledDeltaTime);

        AudioManager.Instance.Update(unscaledDeltaTime);
        UIManager.Instance.Update(unscaledDeltaTime);
        EffectManager.Instance.Update(unscaledDeltaTime);
        LogTipsManager.Instance.Update(unscaledDeltaTime);

        Common.TimerManager.Instance.Update(unscaledDeltaTime);

    }
    public override void End()
    {

    }
}
