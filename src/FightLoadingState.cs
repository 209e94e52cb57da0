/// <summary>
/// Opening phase: switches the caller's state to itself, sets Readly as next and waits out the
/// given countdown.
/// </summary>
public class FightLoadingState : FightBaseState
{
    public FightLoadingState(ref FightBaseState kFightBaseState, int iCutDown)
    {
        kFightBaseState = this;
        m_kCurrentState = FIGHT_STATE.Loading;
        m_kNextState = FIGHT_STATE.Readly;
        m_iCountDownTime = iCutDown;
    }

    public override void End()
    {
        base.End();
    }
}
