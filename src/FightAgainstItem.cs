/*
 * Runs one head-to-head pairing of two FightRoleItems and settles it. The constructor puts both
 * roles into action state, sets a countdown, broadcasts their start and validates fates; the
 * caller then drives Update repeatedly. Each call either opens a new tick, filling one shared list
 * with both roles' actions ordered by release speed, or resolves the front action, so a tick spans
 * several calls. The pairing is settled when a role's IsDanTainSkillSurvival is false or the tick
 * reaches FightConfig.MAX_TICK. CalculationAgainstResult then sets both result states and may
 * shift ranks across kRoleItemDict.
 */
using Common;
using System;
using System.Collections.Generic;


/// <summary>
/// 战斗哪一对
/// </summary>
public class FightAgainstItem
{
    /// <summary>
    /// 左侧玩家
    /// </summary>
    private FightRoleItem m_kLeftRoleItem;
    /// <summary>
    /// 右侧玩家
    /// </summary>
    private FightRoleItem m_kRightRoleItem;

    /// <summary>
    /// 双方出手配置
    /// </summary>
    private List<FightAgainstSkillItem> m_kRoleAgainstSkillItemList;

    /// <summary>
    /// 当前跳数
    /// </summary>
    private int m_iCurrentTick = 0;

    /// <summary>
    /// 第一个计算出结果的时间
    /// </summary>
    public int m_iMaxCutDownTime = 0;

    /// <summary>
    /// 是否已经计算成功
    /// </summary>
    public bool m_bCalculateEnd = false;


    public FightAgainstItem(FightRoleItem kLeftRoleItem, FightRoleItem kRightRoleItem, Random kRandom, Dictionary<long, FightRoleItem> kRoleItemDict)
    {
        m_kLeftRoleItem = kLeftRoleItem;
        m_kRightRoleItem = kRightRoleItem;

        //设定初始状态
        kLeftRoleItem.ExecuteActionState(kRoleItemDict);
        kRightRoleItem.ExecuteActionState(kRoleItemDict);

        //倒计时计算
        int iSkillKilled = kLeftRoleItem.LineUpRoleSkillItemList.Count + kRightRoleItem.LineUpRoleSkillItemList.Count;
        // Example: 3 and 4 line-up skill items give 7 * 2500 + 12000 = 29500; Math.Max against the
        // initial 0 keeps that value.
        m_iMaxCutDownTime = Math.Max(m_iMaxCutDownTime, iSkillKilled * 2500 + 12000);

        EventLib.Broadcast(FightEvent.FightRecord_ActionStart, kLeftRoleItem);
        EventLib.Broadcast(FightEvent.FightRecord_ActionStart, kRightRoleItem);

        //缘分验证
        kLeftRoleItem.ValidFates(kLeftRoleItem, kRightRoleItem, kRandom);
        // Each role validates its fates with itself first and its opponent second, left before
        // right.
        kRightRoleItem.ValidFates(kRightRoleItem, kLeftRoleItem, kRandom);

        //变量重置
        m_bCalculateEnd = false;
        m_iCurrentTick = 0;
        // The action list starts empty, so the first Update call opens tick 1.
        m_kRoleAgainstSkillItemList = new List<FightAgainstSkillItem>();
    }


    /// <summary>
    /// 每次战斗单元刷新
    /// </summary>
    public void Update(int iRound, Random kRandom, Dictionary<long, FightRoleItem> kRoleItemDict)
    {
        // This is checked ahead of the queue, so the actions queued for tick MAX_TICK receive
        // TickStart but never TickAction; the next call settles the result instead.
        if (m_iCurrentTick >= FightConfig.MAX_TICK)
        {
            CalculationAgainstResult(iRound, kRoleItemDict);
        }
        else
        {
            // An empty list marks the end of a tick. This call only prepares the next tick and
            // each later call resolves one action, so a tick with n actions takes n + 1 calls.
            if (m_kRoleAgainstSkillItemList.Count <= 0)
            {
                //新的一跳
                m_iCurrentTick += 1;

                //计算双方的出手技能
                FightHelper.CalculationLiveSkillList(m_kLeftRoleItem, m_kRightRoleItem, m_kRoleAgainstSkillItemList);
                // The second call swaps the roles, so both sides' actions share one list. The sort
                // orders it by ReleaseSpeed descending because item2 is compared to item1: speeds
                // 5, 9, 7 become 9, 7, 5, and actions are then taken from the front.
                FightHelper.CalculationLiveSkillList(m_kRightRoleItem, m_kLeftRoleItem, m_kRoleAgainstSkillItemList);

                //配置排序 -> 流水线上先加入的 速度 先入先得
                m_kRoleAgainstSkillItemList.Sort((item1, item2) => item2.m_kAcitonRoleSkillPoint.m_kSkillItem.ReleaseSpeed.CompareTo(item1.m_kAcitonRoleSkillPoint.m_kSkillItem.ReleaseSpeed));


                //Next_Tick
                EventLib.Broadcast(FightEvent.FightRecord_NextTick, m_iCurrentTick, m_kLeftRoleItem.m_iLogicID, m_kRightRoleItem.m_iLogicID);

                //开始新的一跳
                for (var i = 0; i < m_kRoleAgainstSkillItemList.Count; i++)
                {
                    // A null entry is logged and skipped here, but it stays in the list to be
                    // popped later.
                    if (m_kRoleAgainstSkillItemList[i] == null)
                    {
                        LoggerLib.Error(string.Format("找不到出手数据{0}", i));
                        continue;
                    }

                    m_kRoleAgainstSkillItemList[i].TickStart(kRandom, m_iCurrentTick);
                }
            }
            else
            {
                //取出最前的配置出来
                FightAgainstSkillItem kFightAgainstSkillItem = m_kRoleAgainstSkillItemList[0];
                // The item is removed before the null check, so a null head is discarded and the
                // call ends without acting.
                m_kRoleAgainstSkillItemList.RemoveAt(0);

                if (kFightAgainstSkillItem == null)
                {
                    LoggerLib.Error("找不到出手数据");
                    return;
                }

                // The attacker is checked first, so when neither role's IsDanTainSkillSurvival
                // holds, the attacker is recorded as the loser. Either way, the remaining queued
                // actions are never resolved.
                if (kFightAgainstSkillItem.m_kAttackRoleItem.IsDanTainSkillSurvival == false)
                {
                    kFightAgainstSkillItem.m_kAttackRoleItem.ResultState = FIGHT_RESULT_STATE.Lose;
                    kFightAgainstSkillItem.m_kDefenseRoleItem.ResultState = FIGHT_RESULT_STATE.Win;

                    CalculationAgainstResult(iRound, kRoleItemDict);
                }
                else if (kFightAgainstSkillItem.m_kDefenseRoleItem.IsDanTainSkillSurvival == false)
                {
                    kFightAgainstSkillItem.m_kAttackRoleItem.ResultState = FIGHT_RESULT_STATE.Win;
                    kFightAgainstSkillItem.m_kDefenseRoleItem.ResultState = FIGHT_RESULT_STATE.Lose;
                    
                    CalculationAgainstResult(iRound, kRoleItemDict);
                }
                else
                {
                    kFightAgainstSkillItem.TickAction(kRandom, m_iCurrentTick);
                }


            }
        }


    }

    /// <summary>
    /// 计算胜负
    /// </summary>
    /// <param name="kRound"></param>
    private void CalculationAgainstResult(int iRound, Dictionary<long, FightRoleItem> kRoleItemDict)
    {
        // Settles the pairing in a fixed order: an already set Win state (left checked first),
        // then m_iSurvivalValue, then the sum of the three HP fields, then m_iDantianHP alone,
        // otherwise a draw.
        m_bCalculateEnd = true;


        m_kLeftRoleItem.AgainstEnd();
        m_kRightRoleItem.AgainstEnd();
        if (m_kLeftRoleItem.ResultState == FIGHT_RESULT_STATE.Win)
        {
            // With a Win already set, the loser's AgainstLose receives the winner's whole survival
            // value rather than a difference.
            m_kRightRoleItem.AgainstLose(m_kLeftRoleItem.m_iSurvivalValue, m_kLeftRoleItem, iRound);
        }
        else if (m_kRightRoleItem.ResultState == FIGHT_RESULT_STATE.Win)
        {
            m_kLeftRoleItem.AgainstLose(m_kRightRoleItem.m_iSurvivalValue, m_kRightRoleItem, iRound);
        }
        //左侧血量大于右侧血量 - 左侧胜利
        else if (m_kLeftRoleItem.m_iSurvivalValue > m_kRightRoleItem.m_iSurvivalValue)
        {
            m_kLeftRoleItem.ResultState = FIGHT_RESULT_STATE.Win;
            m_kRightRoleItem.ResultState = FIGHT_RESULT_STATE.Lose;
            // Example: survival 30 against 18 makes the left side the winner and passes 12 to the
            // right side's AgainstLose.
            m_kRightRoleItem.AgainstLose(m_kLeftRoleItem.m_iSurvivalValue - m_kRightRoleItem.m_iSurvivalValue, m_kLeftRoleItem, iRound);
        }
        //右侧大于左侧 - 右侧胜利
        else if (m_kRightRoleItem.m_iSurvivalValue > m_kLeftRoleItem.m_iSurvivalValue)
        {
            m_kLeftRoleItem.ResultState = FIGHT_RESULT_STATE.Lose;
            m_kRightRoleItem.ResultState = FIGHT_RESULT_STATE.Win;
            m_kLeftRoleItem.AgainstLose(m_kRightRoleItem.m_iSurvivalValue - m_kLeftRoleItem.m_iSurvivalValue, m_kRightRoleItem, iRound);
        }
        //血量相同 - 比较是否有大中小周天血量
        else
        {
            //比较总血量
            int iCurrentHP1 = m_kLeftRoleItem.m_iDaZhoutianHP + m_kLeftRoleItem.m_iXiaoZhoutianHP + m_kLeftRoleItem.m_iDantianHP;
            int iCurrentHP2 = m_kRightRoleItem.m_iDaZhoutianHP + m_kRightRoleItem.m_iXiaoZhoutianHP + m_kRightRoleItem.m_iDantianHP;
            // This is reached only when the survival values are equal; from here on the loser's
            // AgainstLose receives 1 instead of a gap.
            if (iCurrentHP1 > iCurrentHP2)
            {
                m_kLeftRoleItem.ResultState = FIGHT_RESULT_STATE.Win;
                m_kRightRoleItem.ResultState = FIGHT_RESULT_STATE.Lose;
                m_kRightRoleItem.AgainstLose(1, m_kLeftRoleItem, iRound);
            }
            else if (iCurrentHP1 < iCurrentHP2)
            {
                m_kLeftRoleItem.ResultState = FIGHT_RESULT_STATE.Lose;
                m_kRightRoleItem.ResultState = FIGHT_RESULT_STATE.Win;
                m_kLeftRoleItem.AgainstLose(1, m_kRightRoleItem, iRound);
            }
            else
            {
                //比较丹田血量
                int iDantianHP1 = m_kLeftRoleItem.m_iDantianHP;
                int iDantianHP2 = m_kRightRoleItem.m_iDantianHP;
                if (iDantianHP1 > iDantianHP2)
                {
                    m_kLeftRoleItem.ResultState = FIGHT_RESULT_STATE.Win;
                    m_kRightRoleItem.ResultState = FIGHT_RESULT_STATE.Lose;
                    m_kRightRoleItem.AgainstLose(1, m_kLeftRoleItem, iRound);
                }
                else if (iDantianHP1 < iDantianHP2)
                {
                    m_kLeftRoleItem.ResultState = FIGHT_RESULT_STATE.Lose;
                    m_kRightRoleItem.ResultState = FIGHT_RESULT_STATE.Win;
                    m_kLeftRoleItem.AgainstLose(1, m_kRightRoleItem, iRound);
                }
                else
                {
                    // A draw calls AgainstLose on neither role.
                    m_kLeftRoleItem.ResultState = FIGHT_RESULT_STATE.Draw;
                    m_kRightRoleItem.ResultState = FIGHT_RESULT_STATE.Draw;
                }
            }

        }

        // A mirror role falling does not count. If either other role in this pair is at 0 HP or
        // below, every role in kRoleItemDict with positive HP moves one rank closer to 1,
        // including this pair's winner and roles from other pairings. This happens once per call
        // even when both sides fell.
        if ((m_kLeftRoleItem.m_iCurrentHP <= 0 && m_kLeftRoleItem.m_iLogicID != FightConfig.MIRROR_ROLE_ID)
            || (m_kRightRoleItem.m_iCurrentHP <= 0 && m_kRightRoleItem.m_iLogicID != FightConfig.MIRROR_ROLE_ID))
        {
            foreach (var kRoleItem in kRoleItemDict.Values)
            {
                if (kRoleItem == null)
                    continue;

                if (kRoleItem.m_iCurrentHP <= 0)
                    continue;

                kRoleItem.m_iRank -= 1;
            }
        }
    }


    /// <summary>
    /// 执行完成状态
    /// </summary>
    public void ExecuteFinishState()
    {
        //完成状态
        m_kLeftRoleItem.ExecuteFinishState();
        // Finish state is applied to both roles before either ActionEnd broadcast goes out.
        m_kRightRoleItem.ExecuteFinishState();

        //广播消息
        EventLib.Broadcast(FightEvent.FightRecord_ActionEnd, m_kLeftRoleItem);
        EventLib.Broadcast(FightEvent.FightRecord_ActionEnd, m_kRightRoleItem);
    }


    #region 每段计算阵容内当前最高血量

    /// <summary>
    /// 获取当前最高血量
    /// </summary>
    /// <returns></returns>
    public int GetCurrentFirstHp()
    {
        return Math.Max(m_kLeftRoleItem.m_iCurrentHP, m_kRightRoleItem.m_iCurrentHP);
    }

    /// <summary>
    /// 更新阵容最高血量
    /// </summary>
    /// <param name="iCurrentFirstHp"></param>
    public void UpdateCurrentFirstFallHp(int iCurrentFirstHp)
    {
        // Records for each role the largest gap so far between the given leading HP and its own
        // HP. For example, leading 100 with own 60 stores 40, and a later gap of 25 or a negative
        // gap leaves 40.
        m_kLeftRoleItem.m_iCurrentFirstFallHp = Math.Max(m_kLeftRoleItem.m_iCurrentFirstFallHp, iCurrentFirstHp - m_kLeftRoleItem.m_iCurrentHP);
        m_kRightRoleItem.m_iCurrentFirstFallHp = Math.Max(m_kRightRoleItem.m_iCurrentFirstFallHp, iCurrentFirstHp - m_kRightRoleItem.m_iCurrentHP);
    }
    #endregion

    #region 每段计算当前阵容的总出手次数
    /// <summary>
    /// 获取当前最高的总出手次数
    /// </summary>
    /// <returns></returns>
    public int GetCurrentFirstLineUpCount()
    {
        return Math.Max(m_kLeftRoleItem.m_iCurrentLineUpCount, m_kRightRoleItem.m_iCurrentLineUpCount);
    }

    /// <summary>
    /// 更新阵容最高出手次数
    /// </summary>
    /// <param name="iCurrentFirsLineUpCount"></param>
    public void UpdatetCurrentFirsLineUpCount(int iCurrentFirsLineUpCount)
    {
        // Uses the same largest-gap rule as the HP version, applied to m_iCurrentLineUpCount.
        m_kLeftRoleItem.m_iCurrentFirstFallSkillCount = Math.Max(m_kLeftRoleItem.m_iCurrentFirstFallSkillCount, iCurrentFirsLineUpCount - m_kLeftRoleItem.m_iCurrentLineUpCount);
        m_kRightRoleItem.m_iCurrentFirstFallSkillCount = Math.Max(m_kRightRoleItem.m_iCurrentFirstFallSkillCount, iCurrentFirsLineUpCount - m_kRightRoleItem.m_iCurrentLineUpCount);
    }


    /// <summary>
    /// 整场战斗期间的 总出手回合数 （取最高阵容）
    /// </summary>
    /// <returns></returns>
    public int GetFinalFirstFallSkillCount()
    {
        // Returns the line-up count of whichever role holds rank 1, checking left first, or 0 when
        // neither does.
        if (m_kLeftRoleItem.m_iRank == 1)
        {
            return m_kLeftRoleItem.m_iCurrentLineUpCount;
        }
        else if (m_kRightRoleItem.m_iRank == 1)
        {
            return m_kRightRoleItem.m_iCurrentLineUpCount;
        }

        return 0;
    }

    /// <summary>
    /// 更新最大出手回合数
    /// </summary>
    /// <param name="iMaxLineUpCount"></param>
    public void UpdateFirstFallSkillCount(int iMaxLineUpCount)
    {
        // Keeps the largest shortfall of each role's line-up count below iMaxLineUpCount; 12
        // against an own count of 9 stores 3 unless a larger value is already held.
        m_kLeftRoleItem.m_iFinalFirstFallSkillCount = Math.Max(m_kLeftRoleItem.m_iFinalFirstFallSkillCount, iMaxLineUpCount - m_kLeftRoleItem.m_iCurrentLineUpCount);
        m_kRightRoleItem.m_iFinalFirstFallSkillCount = Math.Max(m_kRightRoleItem.m_iFinalFirstFallSkillCount, iMaxLineUpCount - m_kRightRoleItem.m_iCurrentLineUpCount);
    }

	#endregion
}
