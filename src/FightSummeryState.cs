/*
 * Summary phase: clears m_bMatchDataDirty on every role, runs ExecuteSummaryState for living roles
 * only, broadcasts, then points back to Readly for the next round after the countdown.
 */
using System.Collections.Generic;
using Common;

public class FightSummeryState : FightBaseState
{
    public FightSummeryState(ref FightBaseState kFightBaseState, int iCutDown,
        Dictionary<long, FightRoleItem> kRoleItemDict)
    {
        kFightBaseState = this;
        m_kCurrentState = FIGHT_STATE.Summary;
        m_kNextState = FIGHT_STATE.Readly;
        m_iCountDownTime = iCutDown;

        foreach (var kItem in kRoleItemDict.Values)
        {
            // The flag is cleared before the HP check, so dead roles are reset too.
            kItem.m_bMatchDataDirty = false;

            if (kItem.m_iCurrentHP <= 0) continue;

            kItem.ExecuteSummaryState();
        }

        EventLib.Broadcast(FightEvent.SumaryState);
    }

    public override void End()
    {
        base.End();
    }
}
