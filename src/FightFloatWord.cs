/*
 * Holds fixed fight tuning values, the string names of client fight events, and a class that turns
 * some of those events into on-screen text for the local player. FightFloatWord registers four
 * handlers on EventLib in Start and removes the same four in End. Every handler returns early
 * until Start has set m_bEnable. A round-ready event shows a round banner, except during fight
 * playback. When the local role's fight animation ends, a streak notice appears at exactly 3, 5 or
 * 10 wins, followed by a win/lose logo. Float-word events for that role are forwarded to the tips
 * log.
 */
using Common;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The values are static readonly rather than const, so other assemblies read them from this type
/// at run time instead of compiling the numbers into themselves.
/// </summary>
public static class FightConfig
{
    /// <summary>
    /// 镜像pvp的roleID
    /// </summary>
    public static readonly int MIRROR_ROLE_ID = 1;
    /// <summary>
    /// 刷新商店消耗
    /// </summary>
    public static readonly int UPDATE_SHOP_COST = 2;
    /// <summary>
    /// 伙伴的最大等级
    /// </summary>
    public static readonly int ROLE_MAX_LEVEL = 8;
    /// <summary>
    /// 技能最大星级
    /// </summary>
    public static readonly int SKILL_MAX_STAR = 3;
    /// <summary>
    /// 合成消耗个数
    /// </summary>
    public static readonly int COMPOSE_COUNT = 3;
    /// <summary>
    /// 最大回合数
    /// </summary>
    public static readonly int MAX_TICK = 999;
    /// <summary>
    /// 降低经验培养消耗的单位
    /// </summary>
    public static readonly int ENHANCE_EXP_VALUE = 5;
    /// <summary>
    /// 经验培养的消耗
    /// </summary>
    public static readonly int ENHANCE_EXP_COST = 5;
    /// <summary>
    /// 利息金币的最大值
    /// </summary>
    public static readonly int INTEREST_MAX_COIN = 5;
    /// <summary>
    /// 连胜/失金币的持续回合数
    /// </summary>
    public static readonly int ROUND_STREAK_COIN = 1;
    /// <summary>
    /// 连胜失金币的最大值
    /// </summary>
    public static readonly int STREAK_MAX_COIN = 3;
    /// <summary>
    /// 丹田的技能槽位数量
    /// </summary>
    public static readonly int DANTIAN_SKILL_COUNT = 2;
    /// <summary>
    /// 小周天的技能槽位数量
    /// </summary>
    public static readonly int XIAOZHOUTIAN_SKILL_COUNT = 3;
    /// <summary>
    /// 大周天的技能槽位数量
    /// </summary>
    public static readonly int DAZHOUTIAN_SKILL_COUNT = 4;
    /// <summary>
    /// 背包里的技能槽位数量
    /// </summary>
    public static readonly int BENCH_SKILL_COUTN = 12;
    /// <summary>
    /// 商店的技能数量
    /// </summary>
    public static readonly int SHOP_SKILL_COUNT = 5;
}

/// <summary>
/// 客户端事件定义
/// </summary>
public static class FightEvent
{
    /// <summary>
    /// EventLib matches listeners to raisers by these strings, so a listener only fires when both
    /// sides use the same text.
    /// </summary>
    public static string EnterFight = "EnterFight";
    public static string ExitFight = "ExitFight";
    public static string PaySkill = "PaySkill";
    public static string SellSkill = "SellSkill";
    public static string EnhanceExp = "EnhanceExp";
    public static string ComposeSkillStar = "ComposeSkillStar";
    public static string SelectSkill = "SelectSkill";
    public static string UpdateShop = "UpdateShop";
    public static string SwitchLockShop = "SwitchLockShop";
    public static string UpdateSkillPos = "UpdateSkillPos";
    public static string ReadlyState = "ReadlyState";
    public static string ActionState = "ActionState";
    public static string SumaryState = "SumaryState";
    public static string FinishState = "FinishState";
    public static string FightFloatWord = "FightFloatWord";
    public static string FightRecord_PreReadyState = "FightRecord_PreReadyState";
    public static string FightRecord_Ready = "FightRecord_Ready";
    public static string FightRecord_PreActionState = "FightRecord_PreActionState";
    public static string FightAnimStart = "FightAnimStart";
    /// <summary>
    /// The string here is "FightRecord_StartAction", which differs from the field name, so any code
    /// that raises this event by literal text must use that string.
    /// </summary>
    public static string FightRecord_ActionStart = "FightRecord_StartAction";
    public static string FightRecord_ActionEnd = "FightRecord_ActionEnd";
    public static string FightRecord_NextTick = "FightRecord_NextTick";
    public static string FightRecord_LauchSkill = "FightRecord_LauchSkill";
    public static string FightRecord_AttackDamage = "FightRecord_AttackDamage";
    public static string FightRecord_EffectDamage = "FightRecord_EffectDamage";
    public static string FightRecord_AddSkillEffect = "FightRecord_AddSkillEffect";
    public static string FightRecord_VaildSkillEffect = "FightRecord_VaildSkillEffect";
    public static string FightRecord_InVaildSkillEffect = "FightRecord_InVaildSkillEffect";
    public static string FightRecord_State = "FightRecord_State";
    public static string FightRecord_Number = "FightRecord_Number";
    public static string FightRecord_Effect = "FightRecord_Effect";
    public static string FightRecord_AttackEffect = "FightRecord_AttackEffect";
    public static string FightRecord_Anim = "FightRecord_Anim";
}
public class FightFloatWord
{
    /// <summary>
    /// Read once in the constructor from the game state current at that moment; a later change of
    /// game state is not reflected.
    /// </summary>
    bool m_bGameStateFightPlayBack;
    public FightFloatWord()
    {
        m_bGameStateFightPlayBack = GameManager.Instance.m_kGameState is GameStateFightPlayBack;
    }

    /// <summary>
    /// Every callback checks this first, so events raised before Start show nothing.
    /// </summary>
    public bool m_bEnable = false;
    public void Start()
    {
        m_bEnable = true;
        // The generic argument types must match both those used by the raisers and those in End's
        // RemoveListener calls, or the pairing fails.
        Common.EventLib.AddListener<int>(FightEvent.ReadlyState, onEventCallbackReadlyState);
        Common.EventLib.AddListener<long>(FightEvent.FinishState, onEventCallbackFightFinish);
        Common.EventLib.AddListener<long>(FightAnimManager_Event.AnimEnd,onEventCallbackFightAnimEnd);
        Common.EventLib.AddListener<long,string>(FightEvent.FightFloatWord, onEventCallbackFightFloatWord);
    }
    public void End()
    {
        Common.EventLib.RemoveListener<int>(FightEvent.ReadlyState, onEventCallbackReadlyState);
        Common.EventLib.RemoveListener<long>(FightEvent.FinishState, onEventCallbackFightFinish);
        Common.EventLib.RemoveListener<long>(FightAnimManager_Event.AnimEnd, onEventCallbackFightAnimEnd);
        Common.EventLib.RemoveListener<long,string>(FightEvent.FightFloatWord, onEventCallbackFightFloatWord);
    }
    /// <summary>
    /// Does no per-frame work; all output is driven by the event callbacks.
    /// </summary>
    public void Update(float dt)
    {

    }
    #region callback
    void onEventCallbackReadlyState(int fightRound)
    {
        if (!m_bEnable)
            return;
        // Fight playback shows no round banner.
        if (m_bGameStateFightPlayBack)
            return;
        // For round 3, the banner text is "第" + NumberToChinese(3) + "轮".
        string kContent = UILib.NumberToChinese(fightRound);
        UIManager.Instance.CreateUI<UIFightRoundFloatWord>(UI_LAYOUT.Tip,"第" + kContent + "轮");
    }
    void onEventCallbackFightAnimEnd(long iRoleID)
    {
        if (!m_bEnable)
            return;
        // Animation ends for other roles are ignored, so results are only shown for the local
        // player's role.
        if (iRoleID != UserManager.Instance.RoleLogicID)
            return;
        //找出该角色的战斗结果以及连胜次数
        FightRecordRoleItem kFightResultRoleInfo = FightManager.Instance.m_kFightRecord.GetFightRecordItem(int.MaxValue).GetFightRecordRoleItem(iRoleID);
        // If the record has no entry for this role, nothing is shown, not even the logo.
        if (kFightResultRoleInfo == null)
            return;
        if (kFightResultRoleInfo.m_kResultState == FIGHT_RESULT_STATE.Win)
        {
            //打印连胜信息
            int iWins = kFightResultRoleInfo.m_iWinningStreak;
            // Only these exact counts trigger the notice: 3 and 5 do, while 4 or 6 do not.
            if (iWins == 10 || iWins == 5 || iWins == 3)
            {
                UIManager.Instance.CreateUI<UIFightWinsFloatWord>(UI_LAYOUT.Tip,iWins);
            }
        }
        // Shown for every result that gets this far. The flag is true only for Win, so every other
        // result state passes false.
        UIManager.Instance.CreateUI<UIFightReportLogo>(UI_LAYOUT.Tip, kFightResultRoleInfo.m_kResultState == FIGHT_RESULT_STATE.Win);
    }
    /// <summary>
    /// Apart from the enable check this handler does nothing with the winner id.
    /// </summary>
    void onEventCallbackFightFinish(long iWinRoldLogicID)
    {
        if (!m_bEnable)
            return;
    }
    void onEventCallbackFightFloatWord(long iRoleID,string kContent)
    {
        if (!m_bEnable)
            return;
        // Float words aimed at other roles are dropped.
        if (iRoleID != UserManager.Instance.RoleLogicID)
            return;
        // The content is passed on as received, with no formatting or filtering here.
        LogTipsManager.Instance.AddTipsContent(kContent);
    }
    #endregion
}
