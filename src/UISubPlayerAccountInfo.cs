/*
 * Builds a player's detail panel on the result screen. Start creates one skill icon for each
 * lineup skill, then one bond icon for each sect and way bond whose member count reaches its first
 * threshold. It keeps every child it creates so End can close them before closing itself.
 */
using Common;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UISubPlayerAccountInfo : UISubBase
{
    private GameObject m_kPar;

    private int m_iNum;

    private List<UISubBuffStats> m_kSubBuffStatsList = new List<UISubBuffStats>();

    private List<UISubFightAccountSkill> m_kSubSkillList = new List<UISubFightAccountSkill>();

    public override void Start(params object[] p)
    {
        base.Start(p);
        // Expected p order: parent GameObject, int number, FightRoleItem.
        m_kPar = (GameObject)p[0];
        m_iNum = (int)p[1];
        FightRoleItem kFightRoleItem = (FightRoleItem)p[2];

        m_kUIObject.transform.SetParent(m_kPar.transform, false);

        GameObject kPanelSkill = m_kRcScript.Get("Panel_Skill");
        // Each child gets Creator before Start, because Start reparents the object that Creator
        // produces.
        foreach (FightRoleSkillItem kFightRoleSkillItem in kFightRoleItem.LineUpRoleSkillItemList)
        {
            UISubFightAccountSkill kUISubFightAccountSkill = new UISubFightAccountSkill();
            kUISubFightAccountSkill.Creator(typeof(UISubFightAccountSkill).Name);
            kUISubFightAccountSkill.Start(kPanelSkill,kFightRoleSkillItem.m_iLogicID, kFightRoleSkillItem.m_iConfigID, kFightRoleSkillItem.m_iStarLevel);
            m_kSubSkillList.Add(kUISubFightAccountSkill);
        }
        GameObject kPanelJiBan = m_kRcScript.Get("Panel_JiBan");
        //编队宗门
        foreach (KeyValuePair<int, List<int>> kPair in kFightRoleItem.m_kSectFateTakeEffectDict)
        {
            List<int> kRequired = Config_Sects.Instance.Get(kPair.Key).kRequired;
            // Bonds below their first required count are skipped: with kRequired [2,4], a bond
            // with one member gets no icon.
            if (kPair.Value.Count < kRequired[0])
                continue;
            // Sect and way icons share the same 60 by 60 size; only the bool picks the config
            // table.
            UISubBuffStats kUISubBuffStats = new UISubBuffStats(true, new Vector2(60,60));
            kUISubBuffStats.Creator(typeof(UISubBuffStats).Name);
            kUISubBuffStats.Start(kPanelJiBan, kPair.Key, kPair.Value.Count);
            m_kSubBuffStatsList.Add(kUISubBuffStats);
        }
        //编队方向
        foreach (KeyValuePair<int, List<int>> kPair in kFightRoleItem.m_kWayFateTakeEffectDict)
        {
            List<int> kRequired = Config_Ways.Instance.Get(kPair.Key).kRequired;
            if (kPair.Value.Count < kRequired[0])
                continue;
            UISubBuffStats kUISubBuffStats = new UISubBuffStats(false, new Vector2(60,60));
            kUISubBuffStats.Creator(typeof(UISubBuffStats).Name);
            kUISubBuffStats.Start(kPanelJiBan, kPair.Key, kPair.Value.Count);
            m_kSubBuffStatsList.Add(kUISubBuffStats);
        }
    }

    public override void Update(float dt)
	{
	}

	public override void End()
	{
        // Children are closed first and the lists cleared, so a second End does not close them
        // again.
        foreach (var i in m_kSubBuffStatsList)
        {
            i.End();
        }
        m_kSubBuffStatsList.Clear();
        foreach (var i in m_kSubSkillList)
        {
            i.End();
        }
        m_kSubSkillList.Clear();
        base.End();
	}
}
