/*
 * Login state: Start brings up the object pool, UI, audio, user, tips and achievement managers,
 * with networking started last. UIManager is started before it is cleared. Update ticks network,
 * audio, UI, effects, tips and timers each frame, and End does nothing.
 */
using Common;


public class GameStateLogin : GameStateBase
{
    public GameStateLogin()
    {
        m_kCurrentState = GAME_STATE.Login;
        m_kNextState = GAME_STATE.Main;
    }

    public override void Start()
    {
        ObjectPool.Instance.Start();
        UIManager.Instance.Start();
        UIManager.Instance.Clear();
        AudioManager.Instance.Start();
        UserManager.Instance.Start();
        LogTipsManager.Instance.Start();
        AchievementManager.Instance.Start();

        NetManager.Instance.Start();
    }
    public override void Update(float unscaledDeltaTime)
    {
        NetManager.Instance.Update(unscaledDeltaTime);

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
