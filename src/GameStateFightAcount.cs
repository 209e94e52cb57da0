/*
 * Shows the fight result. Start opens a result logo; when the logo completes,
 * AchievementManager.CheckGatherNew runs, and its callback opens the full result screen. Each
 * frame it ticks the same managers as the fight state, but not FightManager. End ends the fight
 * manager and detaches the logo listeners; the state that follows is Main.
 */
using UnityEngine;

public class GameStateFightAcount : GameStateBase
{
    /// <summary>
    /// Kept so that End can remove the completion listener added in Start.
    /// </summary>
    private UIFightAccountLogo kUIFightAccountLogo;
    public GameStateFightAcount()
    {
        m_kCurrentState = GAME_STATE.FightAccount;
        m_kNextState = GAME_STATE.Main;
    }

    public override void Start()
    {
        kUIFightAccountLogo = UIManager.Instance.CreateUI<UIFightAccountLogo>(UI_LAYOUT.Tip);
        kUIFightAccountLogo.m_kOnComplete.AddListener(OnActionCallBack_FightResult);
    }

    private void OnActionCallBack_FightResult()
    {
        AchievementManager.Instance.CheckGatherNew(OnActionCallBack_CheckGatherNew);
    }

    private void OnActionCallBack_CheckGatherNew() 
    {
        UIManager.Instance.CreateUI<UIFightAccount>(UI_LAYOUT.Normal);
    }

    public override void Update(float unscaledDeltaTime)
    {
        NetManager.Instance.Update(unscaledDeltaTime);
        UserManager.Instance.Update(unscaledDeltaTime);
        AchievementManager.Instance.Update(unscaledDeltaTime);
        AudioManager.Instance.Update(unscaledDeltaTime);
        UIManager.Instance.Update(unscaledDeltaTime);
        EffectManager.Instance.Update(unscaledDeltaTime);
        LogTipsManager.Instance.Update(unscaledDeltaTime);

        Common.TimerManager.Instance.Update(unscaledDeltaTime);
    }

    public override void End()
    {
        FightManager.Instance.End();
        // Relies on Start having run, since the field is only assigned there.
        kUIFightAccountLogo.m_kOnComplete.RemoveAllListeners();
    }
}
