/// <summary>
/// Shared base for fight phases: holds the current and next phase, and Update counts the countdown
/// down, never below zero, while adding up elapsed time.
/// </summary>
public class FightBaseState
{
    public FIGHT_STATE m_kCurrentState;
    public FIGHT_STATE m_kNextState;
    public float m_iCountDownTime;
    public float m_iCostTime;

    public virtual void Update(float dt)
    {
        m_iCountDownTime -= dt;
        m_iCostTime += dt;

        if (m_iCountDownTime <= 0) m_iCountDownTime = 0;
    }

    public virtual void End()
    {
    }
}
