/*
 * Collects one record per role for a round: between Start and End it listens for FightRecord_Ready
 * and snapshots each role item into m_kRoleItemDic keyed by logic ID.
 */
using Common;
using System;
using System.Collections.Generic;

public class FightRecordRoundMatchItem
{
    public Dictionary<long, FightRecordRoleItem> m_kRoleItemDic = new Dictionary<long, FightRecordRoleItem>();

    public FightRecordRoundMatchItem()
    {
    }

    public void Start()
    {
        EventLib.AddListener<FightRoleItem>(FightEvent.FightRecord_Ready, onEventCallback_FightRecord_Ready);
    }

    public void End()
    {
        EventLib.RemoveListener<FightRoleItem>(FightEvent.FightRecord_Ready, onEventCallback_FightRecord_Ready);
    }

    private void onEventCallback_FightRecord_Ready(FightRoleItem kRoleItem)
    {
        try
        {
            FightRecordRoleItem kFightRecordRoleItem = new FightRecordRoleItem(kRoleItem);
            kFightRecordRoleItem.InitData(kRoleItem);
            // Dictionary.Add throws on a repeated logic ID, so a second ready event for the same
            // role is caught, logged and dropped while the first record stays.
            m_kRoleItemDic.Add(kRoleItem.m_iLogicID, kFightRecordRoleItem);
        }
        catch (Exception ex)
        {
            LoggerLib.Error(string.Format("记录战报失败: {0} {1}", kRoleItem, ex));
        }
    }
}
