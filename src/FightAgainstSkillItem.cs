/*
 * Runs one skill action of an attacker against a defender by handing each tick's start and action
 * phases to the skill item held by the action skill point. Both phases first check their inputs
 * the same way. A null skill point logs an error. A null skill item, or one whose m_iCurrentHP is
 * zero or below, makes the tick return without doing anything.
 */
using System;
using UnityEngine;

public class FightAgainstSkillItem
{
	public FightRoleItem m_kAttackRoleItem;
	public FightRoleItem m_kDefenseRoleItem;
	public FightRoleSkillPoint m_kAcitonRoleSkillPoint;

	/// <summary>
	/// Only stores the three references without checking them, so a null skill point shows up only
	/// when a tick method logs it.
	/// </summary>
	public FightAgainstSkillItem(
		FightRoleItem kAttackRoleItem,
		FightRoleItem kDefenseRoleItem,
		FightRoleSkillPoint kRoleSkillPoint)
	{
		this.m_kAttackRoleItem = kAttackRoleItem;
		this.m_kDefenseRoleItem = kDefenseRoleItem;
		this.m_kAcitonRoleSkillPoint = kRoleSkillPoint;
	}

	public void TickStart(System.Random kRandom, int iTick)
	{
		// For example, a skill item with m_iCurrentHP of 0 makes the method return here, and its
		// TickStart is never called.
		if (this.m_kAcitonRoleSkillPoint == null)
		{
			Common.LoggerLib.Error("找不到出手数据");
			return;
		}
		else if (this.m_kAcitonRoleSkillPoint.m_kSkillItem == null)
			return;
		else if (this.m_kAcitonRoleSkillPoint.m_kSkillItem.m_iCurrentHP <= 0)
			return;

		this.m_kAcitonRoleSkillPoint.m_kSkillItem.TickStart(this.m_kAttackRoleItem
			, this.m_kDefenseRoleItem
			, this.m_kAcitonRoleSkillPoint
			, kRandom
			, iTick);
	}

	/// <summary>
	/// 特技行动
	/// </summary>
	/// <param name="kRandom"></param>
	/// <param name="iTick"></param>
	public void TickAction(System.Random kRandom, int iTick)
	{
		if (this.m_kAcitonRoleSkillPoint == null)
		{
			Common.LoggerLib.Error("找不到出手数据");
			return;
		}
		else if (this.m_kAcitonRoleSkillPoint.m_kSkillItem == null)
			return;
		else if (this.m_kAcitonRoleSkillPoint.m_kSkillItem.m_iCurrentHP <= 0)
			return;

		//行动开始前显示特效
		this.m_kAcitonRoleSkillPoint.m_kSkillItem.TickActionStartSkillEffect(iTick, kRandom);
		// The action call sits between the start-effect and end-effect calls on the same skill
		// item, and all three get the same iTick and kRandom.
		this.m_kAcitonRoleSkillPoint.m_kSkillItem.TickAction(this.m_kAttackRoleItem
			, this.m_kDefenseRoleItem
			, this.m_kAcitonRoleSkillPoint
			, kRandom
			, iTick);
		//行动结束后显示特效
		this.m_kAcitonRoleSkillPoint.m_kSkillItem.TickActionEndSkillEffect(iTick, kRandom);
	}
}
