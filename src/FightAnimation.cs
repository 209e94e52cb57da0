/*
 * Keeps one fight animation instance for each main role logic ID, along with small holders for
 * animation config and role HP display state. AddAnim_Instance creates or reuses an instance and
 * starts it. RefreshAnim_Instance passes a round record to an instance that already exists, so Add
 * must run first for a given ID. Update and EnableAnimator are passed on to every stored instance.
 * End and EndPlayingAnim both end each instance and complete all DOTween tweens, but only End
 * empties the dictionary.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;

/************** 动画事件(所有动画共同的事件) ***************/
public static class FightAnimManager_Event
{
	public static string AnimEnd = "AnimEnd";
}

#region FightAnimInfo - 帧动画数据

class FightAnimInfo
{
	public int m_iLevel;
	public Config_FightAnim_Object m_kInfo;
	public FightRecordBaseItem m_kFightRecordBaseItem;

	/// <summary>
	/// An iAnimID of -1 skips the lookup and quietly leaves m_kInfo null. Any other ID that
	/// Config_FightAnim cannot find also leaves it null, but logs an error.
	/// </summary>
	public FightAnimInfo(int iAnimID, int iLevel = 1, FightRecordBaseItem kFightRecordBaseItem = null)
	{
		if (iAnimID != -1)
		{
			this.m_kInfo = Config_FightAnim.Instance.Get(iAnimID);

			if (this.m_kInfo == null)
				Common.LoggerLib.Error(string.Format("Config_FightAnim not found {0}", iAnimID));
		}

		this.m_iLevel = iLevel;
		this.m_kFightRecordBaseItem = kFightRecordBaseItem;
	}
}

#endregion

#region FightAnimation_RoleInfo - 角色信息

/// <summary>
/// 角色信息
/// </summary>
class FightAnimation_RoleInfo
{
	/// <summary>
	/// 标准位置
	/// </summary>
	public Vector3 m_kStdPos;
	/// <summary>
	/// 角色人形spine
	/// </summary>
	public SkeletonGraphic m_kSpine;
	/// <summary>
	/// 持久组件
	/// </summary>
	public ReferenceCollector kRc;
	/// <summary>
	/// 小图标
	/// </summary>
	public Image m_kSmallIcon;
	public float m_iSmallIconDurTime;


	/// <summary>
	/// 周天生命条
	/// </summary>
	public Image m_kImageHp_ZhouTian;
	/// <summary>
	/// 丹田生命条
	/// </summary>
	public Image m_kImageHp_DanTian;
	/// <summary>
	/// 周天最大气血
	/// </summary>
	public int m_iMaxHp_ZhouTian;
	/// <summary>
	/// 丹田最大气血
	/// </summary>
	public int m_iMaxHp_DanTian;
	/// <summary>
	/// 周天气血
	/// </summary>
	public int m_iHp_ZhouTian;
	/// <summary>
	/// 丹田气血
	/// </summary>
	public int m_iHp_DanTian;
	/// <summary>
	/// 周天透支气血
	/// </summary>
	public int m_iRemainHp_ZhouTian;
	/// <summary>
	/// 丹田透支气血
	/// </summary>
	public int m_iRemainHp_DanTian;
	/// <summary>
	/// 周天消耗气血
	/// </summary>
	public int m_iSimpleSkillCostHp_ZhouTian;
	/// <summary>
	/// 丹田消耗气血
	/// </summary>
	public int m_iSimpleSkillCostHp_DanTian;

	/// <summary>
	/// Sets the eight HP counters to zero and leaves the position, spine, collector, icon and icon
	/// duration fields unchanged.
	/// </summary>
	public void ResetDate()
	{
		m_iMaxHp_ZhouTian = 0;
		m_iMaxHp_DanTian = 0;
		m_iHp_ZhouTian = 0;
		m_iHp_DanTian = 0;
		m_iRemainHp_ZhouTian = 0;
		m_iRemainHp_DanTian = 0;
		m_iSimpleSkillCostHp_ZhouTian = 0;
		m_iSimpleSkillCostHp_DanTian = 0;
	}
}

#endregion

public class FightAnimation
{
	/// <summary>
	/// Only End removes entries, so instances stay stored after EndPlayingAnim.
	/// </summary>
	Dictionary<long, FightAnimation_Instance> m_kFightAnimation_InstanceDic = new Dictionary<long, FightAnimation_Instance>();

	public void Start()
	{
		// Sets DOTween's capacity to 200 tweeners and 125 sequences.
		DG.Tweening.DOTween.SetTweensCapacity(200, 125);
	}

	public FightAnimation_Instance AddAnim_Instance(UIFight_Scene kUIFight_Scene, long iMainRoleLogicID)
	{
		FightAnimation_Instance kFightAnimation_Instance;

		// Start runs on the instance whether it was found or just created, so calling Add twice
		// with one ID starts the same object again.
		if (m_kFightAnimation_InstanceDic.ContainsKey(iMainRoleLogicID))
		{
			kFightAnimation_Instance = m_kFightAnimation_InstanceDic[iMainRoleLogicID];
		}
		else
		{
			kFightAnimation_Instance = new FightAnimation_Instance();
			m_kFightAnimation_InstanceDic.Add(iMainRoleLogicID, kFightAnimation_Instance);
		}

		kFightAnimation_Instance.Start(kUIFight_Scene, iMainRoleLogicID);
		return kFightAnimation_Instance;
	}

	//刷新战斗回合信息
	public FightAnimation_Instance RefreshAnim_Instance(FightRecordRoundItem kRecordRoundItem, long iMainRoleLogicID)
	{
		// An unknown ID logs an error and returns null, so callers must check the result before
		// using it.
		if (!m_kFightAnimation_InstanceDic.ContainsKey(iMainRoleLogicID))
		{
			Common.LoggerLib.Error(string.Format("未能找到 {0} Anim_Instance", iMainRoleLogicID));
			return null;
		}
		FightAnimation_Instance kFightAnimation_Instance = m_kFightAnimation_InstanceDic[iMainRoleLogicID];
		kFightAnimation_Instance.GeneratePlayFightAnimation(kRecordRoundItem);
		return kFightAnimation_Instance;
	}

	//结束战斗描述
	public void End()
	{
		foreach (FightAnimation_Instance kFightAnimation_Instance in m_kFightAnimation_InstanceDic.Values)
		{
			kFightAnimation_Instance.End();
		}

		m_kFightAnimation_InstanceDic.Clear();
		// Passing true also fires completion callbacks, and this completes every active DOTween
		// tween in the game, not only those started by these instances.
		DG.Tweening.DOTween.CompleteAll(true);
	}

	public void EndPlayingAnim()
	{
		foreach (FightAnimation_Instance kFightAnimation_Instance in m_kFightAnimation_InstanceDic.Values)
		{
			kFightAnimation_Instance.End();
		}

		// The dictionary is kept here, so RefreshAnim_Instance can still find these instances
		// afterwards.
		DG.Tweening.DOTween.CompleteAll(true);
	}

	public void Update(float dt)
	{
		foreach (FightAnimation_Instance kFightAnimation_Instance in m_kFightAnimation_InstanceDic.Values)
		{
			kFightAnimation_Instance.Update(dt);
		}
	}

	public void EnableAnimator(bool bEnable)
	{
		foreach (FightAnimation_Instance kFightAnimation_Instance in m_kFightAnimation_InstanceDic.Values)
		{
			// Only sets the flag; the effect depends on how each instance reads m_bEnable.
			kFightAnimation_Instance.m_bEnable = bEnable;
		}
	}
}
