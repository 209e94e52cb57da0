/*
 * Fills one player's detail row from a FightRecordRoleItem. Start takes the parent panel and the
 * role item as its two parameters, parents the row to the panel, then runs five display steps. Two
 * skill strips list the lined-up and lined-down skills, sorted by card grade, each with an icon, a
 * level and star pips. Bond tags show the highest reached threshold for each sect and way bond,
 * and the cost text totals star-scaled card costs. The win/loss section reads streaks, the round
 * record and elimination info from UIFight.m_kPlayerCacheData and FightManager.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using Common;
using System;

public class UISubFightPlayerInfo_Item : UISubBase
{
	#region 
	private GameObject m_kObject;

	private FightRecordRoleItem m_kRoleItem;
	#endregion

	#region Function
	public override void Start(params object[] p)
	{
		base.Start(p);
		// The parameter order is fixed: p[0] is the parent GameObject and p[1] the role item; the
		// casts throw if the order differs.
		m_kObject = (GameObject)p[0];
		m_kRoleItem = (FightRecordRoleItem)p[1];
		m_kUIObject.transform.SetParent(m_kObject.transform, false);

		DisplayLineUpSkill();
		DisplayLineDownSkill();
		DisplayFate();
		DisplayCost();
		DisplayWinLose();
	}

	/// <summary>
	/// Grade is star level times 100 plus quality: star 2 with quality 3 gives 203, so star
	/// outranks quality while quality stays below 100.
	/// </summary>
	int GetCardGrad(FightRecordSkillItem kRoleSkillItem)
	{
		int iCardGrad = 0;
		iCardGrad += kRoleSkillItem.m_iStarLevel * 100;
		iCardGrad += kRoleSkillItem.m_kObject.iQuality;

		return iCardGrad;
	}
	/// <summary>
	/// Same formula for skill items taken from the lined-down list, where quality comes from
	/// SkillQuality.
	/// </summary>
	int GetCardGrad(FightRoleSkillItem kRoleSkillItem)
	{
		int iCardGrad = 0;
		iCardGrad += kRoleSkillItem.m_iStarLevel * 100;
		iCardGrad += kRoleSkillItem.SkillQuality;

		return iCardGrad;
	}

	void DisplayLineUpSkill()
	{
		GameObject kSkillRoot = m_kRcScript.Get("Panel_SkillRoot");
		UIManager.ClearChildren(kSkillRoot);

		// Copying the values into a list lets them be sorted without touching the dictionary.
		List<FightRecordSkillItem> kRoleSkillItemList = new List<FightRecordSkillItem>();
		foreach (var value in m_kRoleItem.m_kLineUpRecordSkillDic.Values)
		{
			kRoleSkillItemList.Add(value);
		}
		// Comparing right to left sorts by descending grade, highest first.
		kRoleSkillItemList.Sort((left, right) =>
		{
			return GetCardGrad(right).CompareTo(GetCardGrad(left));
		});

		foreach (var kRoleSkillItem in kRoleSkillItemList)
		{
			GameObject kGameObject = ObjectPool.Instance.Fetch("UISubFightPlayerInfo_Item_SkillIcon", "uiprefab");
			kGameObject.transform.SetParent(kSkillRoot.transform, false);

			ReferenceCollector kReferenceCollector = kGameObject.GetComponent<ReferenceCollector>();

			// 设置图标
			Image image = kReferenceCollector.Get("Image_SkillIcon").GetComponent<Image>();
			// The sprite name is the small model name plus "_Level" plus the star level.
			image.sprite = UIManager.Instance.GetImageSprite(kRoleSkillItem.m_kObject.kSmallModel + "_Level" + kRoleSkillItem.m_iStarLevel, "dynui_utility");
			Text txt = kReferenceCollector.Get("Text_Level").GetComponent<Text>();
			txt.text = string.Format("Lv{0}", kRoleSkillItem.m_kSkillLevel);

			Color kFinalColor = UILib.GetSkillStarColorByQuality(kRoleSkillItem.m_kObject.iQuality);

			// 显示星级
			Transform kStarParent = kReferenceCollector.Get("Panel_Star").transform;
			// 设置第一颗星
			kStarParent.GetChild(0).gameObject.SetActive(kRoleSkillItem.m_kSkillStage == 0);
			kStarParent.GetChild(0).GetComponent<Image>().color = kFinalColor;

			// Child 0 shows only when the stage is 0; child i shows when i is at most the stage.
			// Stage 2 shows children 1 and 2 and hides child 0.
			for (int i = 1; i < kStarParent.childCount; i++)
			{
				kStarParent.GetChild(i).gameObject.SetActive(i <= kRoleSkillItem.m_kSkillStage);
				kStarParent.GetChild(i).GetComponent<Image>().color = kFinalColor;
			}
		}
	}

	void DisplayLineDownSkill()
	{
		GameObject kSkillRoot = m_kRcScript.Get("Panel_PreSkillRoot");
		UIManager.ClearChildren(kSkillRoot);

		// This sorts the role item's own list in place, so its stored order changes too.
		var kRoleSkillItemList = m_kRoleItem.m_kLineDownRoleSkillItemList;
		kRoleSkillItemList.Sort((left, right) =>
		{
			return GetCardGrad(right).CompareTo(GetCardGrad(left));
		});
		foreach (var kRoleSkillItem in kRoleSkillItemList)
		{
			GameObject kGameObject = ObjectPool.Instance.Fetch("UISubFightPlayerInfo_Item_SkillIcon", "uiprefab");
			kGameObject.transform.SetParent(kSkillRoot.transform, false);

			ReferenceCollector kReferenceCollector = kGameObject.GetComponent<ReferenceCollector>();

			// 设置图标
			Image image = kReferenceCollector.Get("Image_SkillIcon").GetComponent<Image>();
			image.sprite = UIManager.Instance.GetImageSprite(kRoleSkillItem.SkillSmallModel + "_Level" + kRoleSkillItem.m_iStarLevel, "dynui_utility");
			Text txt = kReferenceCollector.Get("Text_Level").GetComponent<Text>();
			txt.text = string.Format("Lv{0}", kRoleSkillItem.SkillLevel);

			Color kFinalColor = UILib.GetSkillStarColorByQuality(kRoleSkillItem.SkillQuality);

			// 显示星级
			Transform kStarParent = kReferenceCollector.Get("Panel_Star").transform;
			// 设置第一颗星
			kStarParent.GetChild(0).gameObject.SetActive(kRoleSkillItem.SkillStage == 0);
			kStarParent.GetChild(0).GetComponent<Image>().color = kFinalColor;

			for (int i = 1; i < kStarParent.childCount; i++)
			{
				kStarParent.GetChild(i).gameObject.SetActive(i <= kRoleSkillItem.SkillStage);
				kStarParent.GetChild(i).GetComponent<Image>().color = kFinalColor;
			}
		}
	}

	void DisplayFate()
	{
		GameObject kFateRoot = m_kRcScript.Get("Panel_LianXieRoot");
		UIManager.ClearChildren(kFateRoot);

		// 宗门羁绊
		foreach (var pair in m_kRoleItem.m_kSectFateTakeEffectDict)
		{
			var config = Config_Sects.Instance.Get(pair.Key);
			int iCount = 0;
			// The scan runs from the last threshold to the first and keeps the first one the
			// member count meets. With kRequired {2,4,6} and 5 members it takes 4; with 1 member
			// iCount stays 0 and no tag is made.
			for (int i = config.kRequired.Count - 1; i >= 0; i--)
			{
				var iRequireValue = config.kRequired[i];
				if (iRequireValue <= pair.Value.Count)
				{
					iCount = iRequireValue;
					break;
				}
			}
			if (iCount == 0)
				continue;

			// 生成羁绊
			GameObject kTag = ObjectPool.Instance.Fetch("UISubFightPlayerInfo_Item_FateIcon", "uiprefab");

			kTag.transform.SetParent(kFateRoot.transform, false);
			Text text = kTag.transform.GetChild(0).GetComponent<Text>();
			// The label is the threshold count followed by the bond name.
			text.text = iCount + config.kName;
			text.color = Color.white;
			// 设置背景
			kTag.GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(config.kFightReportBGIcon, "dynui_utility");
		}

		// 门路羁绊
		foreach (var pair in m_kRoleItem.m_kWayFateTakeEffectDict)
		{
			var config = Config_Ways.Instance.Get(pair.Key);
			int iCount = 0;
			// Same backward threshold scan as for sect bonds.
			for (int i = config.kRequired.Count - 1; i >= 0; i--)
			{
				var iRequireValue = config.kRequired[i];
				if (iRequireValue <= pair.Value.Count)
				{
					iCount = iRequireValue;
					break;
				}
			}
			if (iCount == 0)
				continue;

			// 生成羁绊
			GameObject kTag = ObjectPool.Instance.Fetch("UISubFightPlayerInfo_Item_FateIcon", "uiprefab");


			kTag.transform.SetParent(kFateRoot.transform, false);
			Text text = kTag.transform.GetChild(0).GetComponent<Text>();
			text.text = iCount + config.kName;
			// Way bond labels use dark grey, while sect bond labels are white.
			text.color = UILib.HexToColor("3A3A3A");
			// 设置背景
			kTag.GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(config.kFightReportBGIcon, "dynui_utility");
		}
	}

	void DisplayCost()
	{
		int iCost = 0;
		foreach (var pair in m_kRoleItem.m_kLineUpRecordSkillDic)
		{
			// Each card adds its cost times COMPOSE_COUNT raised to (star level - 1). If
			// COMPOSE_COUNT were 3, a cost-2 card at star 2 would add 6; Math.Pow returns a
			// double, which is cast back to int.
			iCost += pair.Value.m_kObject.iCost * (int)Math.Pow(FightConfig.COMPOSE_COUNT, pair.Value.m_iStarLevel - 1);
		}
		m_kRcScript.Get("Text_Cost").GetComponent<Text>().text = iCost.ToString();

		// The death marker here uses the record item's remaining HP, while the elimination display
		// below uses the cached HP.
		m_kRcScript.Get("Image_Cost_bIsDead").SetActive(m_kRoleItem.m_kRemainHp <= 0);
	}

	void DisplayWinLose()
	{
		GameObject goWinStreak = m_kRcScript.Get("Text_WinStreak");
		// The streak label starts hidden and appears only for a streak of 3 or more.
		goWinStreak.SetActive(false);

		UIFight_CacheData kFightData;
		// If the player has no cache entry, the method logs and returns, leaving the win-loss text
		// and the attacker widgets as they were.
		if (!UIFight.m_kPlayerCacheData.TryGetValue(m_kRoleItem.m_RoleLogicID, out kFightData))
		{
			LoggerLib.Error($"找不到玩家m_kRoleItem.m_iLogicID {m_kRoleItem.m_RoleLogicID}");
			return;
		}

		//此处using原生数据
		int iWinStreak = kFightData.m_iWinningStreak;
		int iLostStreak = kFightData.m_iLosingStreak;
		int iWinCount = kFightData.m_iWinRound;
		int iLostCount = kFightData.m_iLoseRound;

		if (iWinStreak >= 3)
		{
			goWinStreak.GetComponent<Text>().text = $"{iWinStreak}连胜";
			goWinStreak.SetActive(true);
		}
		// Checked after the win streak, so the loss text would overwrite it if both reached 3.
		if (iLostStreak >= 3)
		{
			goWinStreak.GetComponent<Text>().text = $"{iLostStreak}连败";
			goWinStreak.SetActive(true);
		}

		// Shows rounds won and lost, for example 5-2.
		m_kRcScript.Get("Text_WinLose").GetComponent<Text>().text = $"{iWinCount}-{iLostCount}";


		//击杀玩家的显示
		m_kRcScript.Get("Image_AtkPlayerRoot").SetActive(false);
		// The killer panel appears only if cached HP is zero or below and a role item is found for
		// DeathBlowLogicID.
		if (kFightData.m_iCurrentHp <= 0)
		{
			var roleItem = FightManager.Instance.GetFightRoleItem(m_kRoleItem.DeathBlowLogicID);
			if (roleItem != null)
			{
				m_kRcScript.Get("Image_AtkPlayerRoot").SetActive(true);
				m_kRcScript.Get("Image_AtkPlayerRoot").GetComponent<Image>().sprite
					= UIManager.Instance.GetImageSprite(roleItem.PlayerCharacterHeadIconFrame, "dynui_playerpic");
				m_kRcScript.Get("Image_AtkPlayerIcon").GetComponent<Image>().sprite
					= UIManager.Instance.GetImageSprite(roleItem.PlayerCharacterHeadIcon, "dynui_playerpic");
				m_kRcScript.Get("Text_AtkPlayerName").GetComponent<Text>().text = roleItem.m_kRoleName;
				m_kRcScript.Get("Text_AtkPlayerRound").GetComponent<Text>().text = $"于{m_kRoleItem.DeadRound}轮淘汰";
			}
		}
	}

	/// <summary>
	/// Does nothing per frame; all content is set once in Start.
	/// </summary>
	public override void Update(float dt)
	{
	}

	public override void End()
	{
		base.End();
	}

	#region ButtonFunction

	#endregion

	#endregion
}
