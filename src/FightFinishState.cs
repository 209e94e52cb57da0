/*
 * Final phase, leading to Exit after the countdown: the first role found alive gets rank 1 and its
 * logic ID is broadcast.
 */
using System.Collections.Generic;
using Common;

public class FightFinishState : FightBaseState
{
    public FightFinishState(ref FightBaseState kFightBaseState, int iCutDown,
        Dictionary<long, FightRoleItem> kRoleItemDict)
    {
        kFightBaseState = this;
        m_kCurrentState = FIGHT_STATE.Finish;
        m_kNextState = FIGHT_STATE.Exit;
        m_iCountDownTime = iCutDown;

        foreach (var kObject in kRoleItemDict.Values)
        {
            if (kObject.m_iCurrentHP <= 0) continue;

            kObject.m_iRank = 1;
            EventLib.Broadcast(FightEvent.FinishState, kObject.m_iLogicID);
            // Only the first survivor in dictionary order is ranked; with nobody alive nothing is
            // ranked or broadcast.
            break;
        }
    }

    public override void End()
    {
        base.End();
    }
}
