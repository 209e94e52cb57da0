/*
 * Builds a scoreboard panel of every player in the fight, spawning a title row and a detail row
 * for each one: living players come first, in descending current HP, then eliminated players
 * ordered by rank. Start wires the close button and records whether the game is in playback. In
 * live play it also subscribes to the summary-state event, so the list is rebuilt each time that
 * event fires, and End removes that listener. In playback, role data comes from the fight record
 * item fetched with int.MaxValue; otherwise a record item is built from the live role item. HP
 * shown on each row is read from UIFight.m_kPlayerCacheData, which RefreshAll re-sorts.
 */
using System;
using System.Linq;

using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

using Common;


public class UIFightPlayersInfo : UIBase
{
	GameObject m_kButtonClose, m_kPanel_InfoContent, m_kPanel_PlayerTitle;

	UIFight m_kUiFight;

	/// <summary>
	/// Set once in Start; it picks the data source in RefreshAll and decides whether the event
	/// listener is added and later removed, so End relies on the same value.
	/// </summary>
	bool m_bGameStateFightPlayBack;

	public override void Start(params object[] p)
	{
		m_kOpenAudioName = "Yinxiao_ui03";
		m_kCloseAudioName = "Yinxiao_ui03_1";
		base.Start(p);

		m_kUiFight = UIManager.Instance.GetUI<UIFight>();

		// A high sibling index makes the panel draw after its sibling UI objects, so it sits on
		// top of them.
		m_kUIObject.transform.SetSiblingIndex(100);

		m_bGameStateFightPlayBack = GameManager.Instance.m_kGameState is GameStateFightPlayBack;

		m_kButtonClose = m_kRcScript.Get("Button_Close");
		m_kButtonClose.GetComponent<Button>().onClick.AddListener(onClickButtonClose);

		m_kPanel_InfoContent = m_kRcScript.Get("Panel_InfoContent");

		m_kPanel_PlayerTitle = m_kRcScript.Get("Panel_PlayerTitle");

		if (!m_bGameStateFightPlayBack)
			EventLib.AddListener(FightEvent.SumaryState, onEventCallbackSumaryState);

		RefreshAll();
		// Resets the horizontal scroll to the left edge once the rows exist.
		m_kRcScript.Get("Panel_PlayerDetail").GetComponent<ScrollRect>().horizontalNormalizedPosition = 0f;
	}

	void RefreshAll()
	{
		// Rebuilds the shared static cache from entries sorted by current HP, highest first; the
		// loop below spawns living rows in the order it enumerates this dictionary.
		UIFight.m_kPlayerCacheData = UIFight.m_kPlayerCacheData
			.OrderByDescending(p => p.Value.m_iCurrentHp)
			.ToDictionary(p => p.Key, o => o.Value);


		// Both panels are emptied first, so a rebuild triggered by the event does not stack
		// duplicate rows.
		UIManager.ClearChildren(m_kPanel_PlayerTitle, 1);
		UIManager.ClearChildren(m_kPanel_InfoContent, 1);

		List<FightRecordRoleItem> kRoleItemList = new List<FightRecordRoleItem>();

		foreach (var item in UIFight.m_kPlayerCacheData)
		{
			FightRecordRoleItem kRoleItem = null;
			FightRoleItem kLiveRoleItem = null;
			// The live role item stays null if the key is absent; it is used only to build a
			// record item when none is found.
			FightManager.Instance.m_kFightInstance.m_kRoleItemDict.TryGetValue(item.Key, out kLiveRoleItem);

			if (m_bGameStateFightPlayBack)
			{
				// In playback the record item is looked up by player key; if it is missing,
				// kRoleItem stays null and the live fallback below applies.
				FightManager.Instance.m_kFightRecord.GetFightRecordItem(int.MaxValue)
					.m_kRoleItemDic.TryGetValue(item.Key, out kRoleItem);
			}

			if (item.Key == FightConfig.MIRROR_ROLE_ID)
				continue;

			if (kRoleItem == null)
				kRoleItem = new FightRecordRoleItem(kLiveRoleItem);

			// Only players at exactly zero HP are held back for the eliminated list; all others
			// are spawned at once in HP order.
			if (item.Value.m_iCurrentHp == 0)
			{
				kRoleItemList.Add(kRoleItem);
			}
			else
			{
				SpawnPlayerTitle(kRoleItem);
				SpawnInfoContent(kRoleItem);
			}
		}

		// Eliminated players are appended after the living ones, with ascending rank: ranks 5 and
		// 3 give the rank-3 player first.
		kRoleItemList.Sort((a, b) => a.m_iRank.CompareTo(b.m_iRank));

		for (int i = 0; i < kRoleItemList.Count; i++)
		{
			SpawnPlayerTitle(kRoleItemList[i]);
			SpawnInfoContent(kRoleItemList[i]);
		}
	}

	void onEventCallbackSumaryState()
	{
		RefreshAll();
	}

	void SpawnPlayerTitle(FightRecordRoleItem kRoleItem)
	{
		GameObject kGameObject = ObjectPool.Instance.Fetch("UISubFightPlayerTitle_Item", "uiprefab");
		kGameObject.transform.SetParent(m_kPanel_PlayerTitle.transform, false);

		ReferenceCollector kReferenceCollector = kGameObject.GetComponent<ReferenceCollector>();

		// HP is read from the cache rather than the record item; the key always exists here
		// because RefreshAll iterates that cache.
		int iCurrentHp = UIFight.m_kPlayerCacheData[kRoleItem.m_RoleLogicID].m_iCurrentHp;
		bool bIsDead = iCurrentHp <= 0;

		Text text = kReferenceCollector.Get("Text_PlayerName").GetComponent<Text>();
		text.text = kRoleItem.RoleName;
		// A dead player's name turns grey; a living one uses a dark grey.
		text.color = bIsDead ? Color.grey : new Color(0.227451f, 0.227451f, 0.227451f);
		Sprite kSprite = null;

		string szParam = kRoleItem.PlayerHeadIcon;
		if (szParam != null)
		{
			kSprite = UIManager.Instance.GetImageSprite(szParam, "dynui_playerpic");
			Image image = kReferenceCollector.Get("Image_PlayerIcon").GetComponent<Image>();
			image.sprite = kSprite;
			image.color = bIsDead ? Color.grey : Color.white;
		}

		szParam = kRoleItem.PlayerFrame;
		if (szParam != null)
		{
			kSprite = UIManager.Instance.GetImageSprite(szParam, "dynui_playerpic");
			Image image = kReferenceCollector.Get("Image_PlayerFrame").GetComponent<Image>();
			image.sprite = kSprite;
			image.color = bIsDead ? Color.grey : Color.white;
		}

		Config_ScoreRaceRank_Object kConfigRaceRank = Config_ScoreRaceRank.Instance.Get(kRoleItem.RoleRaceRank);

		kReferenceCollector.Get("Text_RaceRank").GetComponent<Text>().text = kConfigRaceRank.kSmallName;
		kSprite = UIManager.Instance.GetImageSprite(kConfigRaceRank.kSmallIcon, "dynui_common");
		kReferenceCollector.Get("Image_RankStagePic").GetComponent<Image>().sprite = kSprite;

		var imageHp = kReferenceCollector.Get("Image_HP").GetComponent<Image>();
		// The float casts avoid integer division, which would give 0. For example, 30 HP out of
		// 100 gives a fill of 0.3.
		var hp = (float)iCurrentHp / (float)kRoleItem.RoleMaxHP;
		imageHp.fillAmount = hp;

		kReferenceCollector.Get("Text_HP").GetComponent<Text>().text = iCurrentHp.ToString();
		kReferenceCollector.Get("Image_BG_HP").GetComponent<Image>().fillAmount = hp;

		kReferenceCollector.Get("Text_Count").GetComponent<Text>().text = kRoleItem.m_iMaxLineUpCount.ToString();
		kReferenceCollector.Get("Text_Money").GetComponent<Text>().text = kRoleItem.m_iCoin.ToString();

		// A dead player's HP background is hidden and the dead label is shown instead.
		kReferenceCollector.Get("Image_BG_HP").SetActive(!bIsDead);
		kReferenceCollector.Get("Text_Dead").SetActive(bIsDead);
	}

	void SpawnInfoContent(FightRecordRoleItem kRoleItem)
	{
		// Each detail row is its own sub-UI instance; Start receives the parent panel and the role
		// item, in that order.
		var kUiInfoItem = new UISubFightPlayerInfo_Item();
		kUiInfoItem.Creator("UISubFightPlayerInfo_Item");
		kUiInfoItem.Start(m_kPanel_InfoContent, kRoleItem);
	}

	public override void Update(float dt)
	{
		base.Update(dt);
	}

	public override void End()
	{
		// Removing the listener mirrors the condition used in Start.
		if (!m_bGameStateFightPlayBack)
			EventLib.RemoveListener(FightEvent.SumaryState, onEventCallbackSumaryState);

		m_kButtonClose.GetComponent<Button>().onClick.RemoveAllListeners();

		base.End();
	}

	#region ButtonFunction
	void onClickButtonClose()
	{
		AudioManager.Instance.PlayAudioEffect("Audio_NormalClick");
		// Closing goes through End, so the listener and the button handler are released.
		End();
	}
	#endregion

}
