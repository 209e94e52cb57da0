/*
 * Shows the tip for one sect or way fate. Start takes the parent, config id, fate type and an
 * optional role id, and highlights the matching sub-auras in UIAuraField. It builds a description
 * whose tier lines are green when the role's active count meets each requirement and grey
 * otherwise. It adds a UISubTipsLianXie icon for each battlefield skill of that sect or way. A
 * Close_TipUI event ends the tip unless the click hit this tip or one of its icons. End ends the
 * icons and removes the highlight.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Common;
using System.Collections.Generic;
using AutoGen;

/// <summary>
/// 气场tips buff
/// </summary>
public class UITipsLianXie : UIBase
{
    public override void Start(params object[] p)
    {
        // Both audio names are set before base.Start.
        m_kOpenAudioName = "Yinxiao_ui04";
        m_kCloseAudioName = "Yinxiao_ui04_1";
        base.Start(p);

        // Default role, replaced by p[3] when a fourth argument is passed.
        m_iRoleLogicID = UIFight.m_iRolelogicID;

        m_kPar = (GameObject)p[0];
        m_iConfigId = (int)p[1];
        m_iFateType = (FIGHT_FATE_TYPE)p[2];

        // Any other fate type ends the tip before the close listener or highlight is set up.
        if(m_iFateType != FIGHT_FATE_TYPE.SECT && m_iFateType != FIGHT_FATE_TYPE.WAY)
        {
            End();
            return;
        }

        if (p.Length > 3)
        {
            m_iRoleLogicID = (long)p[3];
        }

        m_bGameStateFightPlayBack = GameManager.Instance.m_kGameState is GameStateFightPlayBack;

        Common.EventLib.AddListener<List<string>>(UIManager_Event.Close_TipUI, this.onEventCallbackClose_TipUI);
        
        m_kUIObject.transform.SetParent(m_kPar.transform, false);

        UIAuraField mUIaf = UIManager.Instance.GetUI<UIAuraField>();

        if (mUIaf != null)
        {
            // The highlight is undone in End with the same sect flag and config id.
            mUIaf.SelectAllSubAura(true, m_iFateType == FIGHT_FATE_TYPE.SECT, m_iConfigId);
        }

        GameObject panelSkillIconRoot = m_kRcScript.Get("Panel_SkillIcon");

        // Candidate skills for the icon row come from the current battlefield's skill list.
        Config_BattleFields_Object mCBF = Config_BattleFields.Instance.Get(FightManager.Instance.m_kFightInstance.m_iBattleID);
        for (int i = 0; i < mCBF.kSkillList.Count; ++i)
        {
            Config_Skill_Object info = Config_Skill.Instance.Get(mCBF.kSkillList[i]);
            m_kCardList.Add(info);
        }

        // During playback the role comes from the fight record. Otherwise a record is wrapped
        // around the live role, so both paths read the same fate dictionaries.
        FightRecordRoleItem t_kFightRecordRoleItem = m_bGameStateFightPlayBack ? 
                                                            FightManager.Instance.GetFightRoleItem_ByRecord(m_iRoleLogicID) : 
                                                            new FightRecordRoleItem(FightManager.Instance.GetFightRoleItem(m_iRoleLogicID));

        if (t_kFightRecordRoleItem == null)
        {
            Common.LoggerLib.Error(string.Format("战斗中找不到对应角色{0}",m_iRoleLogicID));
            return;
        }

        if (m_iFateType == FIGHT_FATE_TYPE.SECT)
        {
            List<int> mCount = null;
            int i = 0;

            // i is the number of config ids stored for this sect, 0 when absent.
            if(t_kFightRecordRoleItem.m_kSectFateTakeEffectDict.TryGetValue(m_iConfigId,out mCount))
            {
                i = mCount.Count;
            }
            
            Config_Sects_Object mSCO = Config_Sects.Instance.Get(m_iConfigId);
            if (mSCO == null)
            {
                Common.LoggerLib.Error(string.Format("配置缺失Config_Sects:{0}", m_iConfigId));
                return;
            }

            string TipsDes = "当我方气场激活<Color=#f8e9b2>" + mSCO.kName + "</Color>时";

            // Each tier is written only when the config has that requirement. For example, with
            // kRequired {2,4} and i = 3, tier 1 is green, tier 2 is grey and no third line
            // appears.
            if (mSCO.kRequired.Count >= 1)
            {
                if (mSCO.kRequired[0] <= i)
                {
                    TipsDes = TipsDes + "\n<Color=#20bc0f>" + (mSCO.kSkillDis1).ToString() + "</Color>";
                }
                else
                {
                    TipsDes = TipsDes + "\n<Color=#9A9C9C>" + (mSCO.kSkillDis1).ToString() + "</Color>";
                }
            }

            if (mSCO.kRequired.Count >= 2)
            {
                if (mSCO.kRequired[1] <= i)
                {
                    TipsDes = TipsDes + "\n<Color=#20bc0f>" + (mSCO.kSkillDis2).ToString() + "</Color>";
                }
                else
                {
                    TipsDes = TipsDes + "\n<Color=#9A9C9C>" + (mSCO.kSkillDis2).ToString() + "</Color>";
                }
            }

            if (mSCO.kRequired.Count >= 3)
            {
                if (mSCO.kRequired[2] <= i)
                {
                    TipsDes = TipsDes + "\n<Color=#20bc0f>" + (mSCO.kSkillDis3).ToString() + "</Color>";
                }
                else
                {
                    TipsDes = TipsDes + "\n<Color=#9A9C9C>" + (mSCO.kSkillDis3).ToString() + "</Color>";
                }
            }


            m_kRcScript.Get("Text_Dis").GetComponent<Text>().text = TipsDes;


            foreach (Config_Skill_Object item in m_kCardList)
            {
                if (item.iSect == m_iConfigId)
                {
                    UISubTipsLianXie mUISST = new UISubTipsLianXie();
                    mUISST.Creator("UISubTipsLianXie");
                    mUISST.Start(panelSkillIconRoot, item, m_kPar);

                    m_kSubTipsLianXieList.Add(mUISST);
                }
            }
        }
        else
        {
            List<int> mCount = null;
            int i = 0;

            if (t_kFightRecordRoleItem.m_kWayFateTakeEffectDict.TryGetValue(m_iConfigId, out mCount))
            {
                i = mCount.Count;
            }

            Config_Ways_Object mSCO = Config_Ways.Instance.Get(m_iConfigId);
            if (mSCO == null)
            {
                Common.LoggerLib.Error(string.Format("配置缺失Config_Sects:{0}", m_iConfigId));
                return;
            }

            string TipsDes = "当我方气场激活<Color=#f8e9b2>" + mSCO.kName + "</Color>时";

            // Unlike the sect branch, all three way lines are always written. A missing
            // requirement just turns its line grey.
            if (mSCO.kRequired.Count >= 1 && mSCO.kRequired[0] <= i)
            {
                TipsDes = TipsDes + "\n<Color=#20bc0f>" + (mSCO.kWayDis1).ToString() + "</Color>";
            }
            else
            {
                TipsDes = TipsDes + "\n<Color=#9A9C9C>" + (mSCO.kWayDis1).ToString() + "</Color>";
            }

            if (mSCO.kRequired.Count >= 2 && mSCO.kRequired[1] <= i)
            {
                TipsDes = TipsDes + "\n<Color=#20bc0f>" + (mSCO.kWayDis2).ToString() + "</Color>";
            }
            else
            {
                TipsDes = TipsDes + "\n<Color=#9A9C9C>" + (mSCO.kWayDis2).ToString() + "</Color>";
            }

            if (mSCO.kRequired.Count >= 3 && mSCO.kRequired[2] <= i)
            {
                TipsDes = TipsDes + "\n<Color=#20bc0f>" + (mSCO.kWayDis3).ToString() + "</Color>";
            }
            else
            {
                TipsDes = TipsDes + "\n<Color=#9A9C9C>" + (mSCO.kWayDis3).ToString() + "</Color>";
            }


            m_kRcScript.Get("Text_Dis").GetComponent<Text>().text = TipsDes;

            // Icons are created only for battlefield skills whose iWay equals the config id.
            foreach (Config_Skill_Object item in m_kCardList)
            {
                if (item.iWay == m_iConfigId)
                {
                    UISubTipsLianXie mUISST = new UISubTipsLianXie();
                    mUISST.Creator("UISubTipsLianXie");
                    mUISST.Start(panelSkillIconRoot, item, m_kPar);

                    m_kSubTipsLianXieList.Add(mUISST);
                }
            }
        }

    }

    public override void Update(float dt)
    {
    }

    /// <summary>
    /// Clicks on this tip or on one of its skill icons keep it open. Any other click closes it.
    /// </summary>
    private void onEventCallbackClose_TipUI(List<string> clickui)
    {
        if (clickui.Contains("Button_TipsLianXieIcon"))
        {
            return;
        }
        else if (clickui.Contains("UITipsLianXie"))
        {
            return;
        }
        else
        {
            End();
        }
    }

    public override void End()
    {
        // Sub-icons end first so their listeners go before the list is cleared.
        foreach (UISubTipsLianXie mUISST in m_kSubTipsLianXieList)
        {
            mUISST.End();
        }

        UIAuraField mUIaf = UIManager.Instance.GetUI<UIAuraField>();

        if (mUIaf != null)
        {
            mUIaf.SelectAllSubAura(false, m_iFateType == FIGHT_FATE_TYPE.SECT, m_iConfigId);
        }

        m_kSubTipsLianXieList.Clear();


        Common.EventLib.RemoveListener<List<string>>(UIManager_Event.Close_TipUI, this.onEventCallbackClose_TipUI);

        base.End();
    }


    private GameObject m_kPar;
    private List<Config_Skill_Object> m_kCardList = new List<Config_Skill_Object>();

    private List<UISubTipsLianXie> m_kSubTipsLianXieList = new List<UISubTipsLianXie>();

    private int m_iConfigId;

    private FIGHT_FATE_TYPE m_iFateType;

    private bool m_bGameStateFightPlayBack;

    private long m_iRoleLogicID;
}
