/*
 * Drives the fight screen's side panels: a row of fighter cards, battle icons for paired fighters,
 * and the fate buff grid of the selected fighter. DisplayPlayerItem rebuilds the cards from the
 * fight record. Outside the action phase they are ordered by remaining HP; during action or
 * playback they are ordered as home-field/opponent pairs, and RefreshBattleIcon reads that pair
 * order. Selection lives in the static UIFight.m_iRolelogicID. The select-character event updates
 * it and redraws the grid through DispPlayBuff, which compares fate levels with the stored ones to
 * flash newly raised fates. Start registers button and event listeners; End removes them and ends
 * every child item.
 */
using Common;
using DG.Tweening;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class UISub_FateAndPlayer : UISubBase
{
	/// <summary>
	/// Static, so the open or closed state of both panels is shared by every instance and survives
	/// this panel being ended.
	/// </summary>
	private static bool m_bDisPlayers = false;
	private static bool m_bDisFate = false;
	/// <summary>
	/// Set by the first DispPlayersAndFate call and never cleared here, so only that first call
	/// opens both panels.
	/// </summary>
	private static bool m_bIsFirst = false;

	public GameObject m_kContent_PlayerItem;

    /// <summary>
    /// Suppresses gather effects on the first DispPlayBuff call.
    /// </summary>
    private bool m_bFirstRefresh = true;
    /// <summary>
    /// Read once in the constructor, so this instance does not see a later state change.
    /// </summary>
    private bool m_bGameStateFightPlayBack;
    private GameObject m_kImage_PlayerRoot;
    private GameObject m_kImage_FateRoot;
    private UIFight    m_kUiFight;
    private GameObject m_kButton_FightPlayersInfo;
    public GameObject m_kButton_ReturnSelf;

    /// <summary>
    /// Cards keyed by role logic id. Add throws on a duplicate id, so the display list must not
    /// repeat a role.
    /// </summary>
    public Dictionary<long, UISub_FateAndPlayer_PlayerItem> m_kPlayerRcDic = new Dictionary<long, UISub_FateAndPlayer_PlayerItem>();
    /// <summary>
    /// In pair mode, entries 2i and 2i+1 are a home-field fighter and its opponent.
    /// </summary>
    private List<FightRecordRoleItem> m_kDispRoleItemList = new List<FightRecordRoleItem>();
    public List<UISubBuffStats>   kUiSubList       = new List<UISubBuffStats>();
    /// <summary>
    /// Last seen sect and way fate levels of the shown fighter, keyed by config id. They are
    /// compared with new levels to find raised fates.
    /// </summary>
    private Dictionary<int, int>  m_kSectLevelDic   = new Dictionary<int, int>();
    private Dictionary<int, int>  m_kWayLevelDic    = new Dictionary<int, int>();

    public UISub_FateAndPlayer(UIFight kUiFight)
    {
        m_kUiFight = kUiFight;
        m_bGameStateFightPlayBack = GameManager.Instance.m_kGameState is GameStateFightPlayBack;
    }

    public override void Start(params object[] p)
    {
        base.Start(p);

        m_kContent_PlayerItem = m_kRcScript.Get("Content_PlayerItem");

        var btnClosePlayers = m_kRcScript.Get("Button_ClosePlayers").GetComponent<Button>();
        btnClosePlayers.onClick.AddListener(() =>
        {
            AudioManager.Instance.PlayAudioEffect("Yinxiao_ui04_1");
			onClickButton_DisPlayers(false);
        });
        btnClosePlayers = m_kRcScript.Get("Button_OpenPlayersInfo").GetComponent<Button>();
        btnClosePlayers.onClick.AddListener(() =>
        {
            AudioManager.Instance.PlayAudioEffect("Yinxiao_ui04");
			onClickButton_DisPlayers(true);
        });

        var btnCloseFate   = m_kRcScript.Get("Button_CloseFate").GetComponent<Button>();
        btnCloseFate.onClick.AddListener(() =>
        {
            AudioManager.Instance.PlayAudioEffect("Yinxiao_ui04_1");
			onClickButton_DisFate (false);
        });
        btnCloseFate = m_kRcScript.Get("Button_OpenFate").GetComponent<Button>();
        btnCloseFate.onClick.AddListener(() =>
        {
            AudioManager.Instance.PlayAudioEffect("Yinxiao_ui04");
			onClickButton_DisFate (true);
        });
        m_kButton_ReturnSelf = m_kRcScript.Get("Button_ReturnSelf");
        m_kButton_ReturnSelf.GetComponent<Button>().onClick.AddListener(onClickButton_ReturnSelf);
        m_kButton_FightPlayersInfo = m_kRcScript.Get("Button_FightPlayersInfo");
        m_kButton_FightPlayersInfo.GetComponent<Button>().onClick.AddListener(onClickButtonPlaysInfo);

        m_kImage_FateRoot      = m_kRcScript.Get("Image_FateRoot");
        m_kImage_PlayerRoot    = m_kRcScript.Get("Image_PlayerRoot");

        // The anim-end handler reads m_kPlayerRcDic and UIFight.m_kPlayerCacheData. Both listeners
        // are removed again in End.
        Common.EventLib.AddListener<long>(FightAnimManager_Event.AnimEnd, onEventCallbackFightAnimEnd);
        Common.EventLib.AddListener<long>(UIManager_Event.UIOperation_SelectCharacter, onEventCallbackSelectPlayer);

        // Start builds the cards with the default bReSpawn = true.
        DisplayPlayerItem();
    }

    public override void Update(float dt)
    {

    }

    /// <summary>
    /// Builds one record entry per fighter except the mirror role, sorted by remaining HP from
    /// highest to lowest. Before any record exists, each fighter is shown at full HP; a fighter
    /// absent from the current record is shown at 0 HP. Example: remaining HP of 30, 80 and 0 sorts
    /// to 80, 30, 0.
    /// </summary>
    private List<FightRecordRoleItem> GetPlayerItemDic_SoftByHp()
    {
        var playerItemDic = new List<FightRecordRoleItem>();
        var fightRecordRound = FightManager.Instance.m_kFightRecord.GetFightRecordItem();
        foreach (var kv in FightManager.Instance.m_kFightInstance.m_kRoleItemDict)
        {
            var fightRoleItem = kv.Value;
            if (fightRoleItem.m_iLogicID == FightConfig.MIRROR_ROLE_ID) continue;
            //战报初始化之前使用
            if (fightRecordRound == null)
            {
                var fightRecordRoleInit = new FightRecordRoleItem(fightRoleItem);
                fightRecordRoleInit.m_kRemainHp = fightRecordRoleInit.RoleMaxHP;
                playerItemDic.Add(fightRecordRoleInit);
                continue;
            }

            if (fightRecordRound.m_kRoleItemDic.ContainsKey(fightRoleItem.m_iLogicID))
            {
                var fightRecordRole = fightRecordRound.m_kRoleItemDic[fightRoleItem.m_iLogicID];
                playerItemDic.Add(fightRecordRole);
            }
            else
            {
                var fightRecordRoleBad = new FightRecordRoleItem(fightRoleItem);
                fightRecordRoleBad.m_kRemainHp = 0;
                playerItemDic.Add(fightRecordRoleBad);
            }
        }

        // Arguments are compared right against left to give descending order.
        playerItemDic.Sort((left, right) =>
        {
            return right.m_kRemainHp.CompareTo(left.m_kRemainHp);
        });

        return playerItemDic;
    }

    /// <summary>
    /// Without a record, every fighter is added in dictionary order, including the mirror role that
    /// the HP variant skips. With a record, only home-field entries are taken, each followed by the
    /// entry at its m_kAgainstRoleID, which must be in the same record because it is read by
    /// indexer.
    /// </summary>
    private List<FightRecordRoleItem> GetPlayerItemDic_SorfByGroup()
    {
        var playerItemDic = new List<FightRecordRoleItem>();
        var fightRecordRound = FightManager.Instance.m_kFightRecord.GetFightRecordItem();
        if (fightRecordRound == null)
        {
            foreach (var fightRoleItem in FightManager.Instance.m_kFightInstance.m_kRoleItemDict.Values)
            {
                var fightRecordRoleInit = new FightRecordRoleItem(fightRoleItem);
                playerItemDic.Add(fightRecordRoleInit);
            }
        }
        else
        {
            foreach (var fightRecordRoleItem in fightRecordRound.m_kRoleItemDic.Values)
            {
                if (!fightRecordRoleItem.m_bHomeFiled) continue;

                playerItemDic.Add(fightRecordRoleItem);
                playerItemDic.Add(fightRecordRound.m_kRoleItemDic[fightRecordRoleItem.m_kAgainstRoleID]);
            }
        }

        return playerItemDic;
    }

    /// <summary>
    /// Draws one icon per pair. Six entries give three icons for entries 0, 2 and 4, and an odd
    /// last entry gets none. Old icons are cleared even when disabled, so passing false just
    /// empties the row.
    /// </summary>
    private void RefreshBattleIcon(bool bEnable)
    {
        int battleCount = m_kDispRoleItemList.Count/2;
        var contentBattleItem = m_kRcScript.Get("Content_BattleItem");
        UIManager.ClearChildren(contentBattleItem, 0);
        if (!bEnable) return;
        var battleContent = m_kRcScript.Get("Content_BattleItem");
        for (int i = 0; i < battleCount; i++)
        {
            var battleItem = ObjectPool.Instance.Fetch("UISub_FateAndPlayer_BattleIconItem", "uiprefab");
            // Cache entries are created lazily for each home fighter. onEventCallbackFightAnimEnd
            // later reads the same entry by id.
            if (!UIFight.m_kPlayerCacheData.ContainsKey(m_kDispRoleItemList[i * 2].m_RoleLogicID))
            {
                UIFight.m_kPlayerCacheData.Add(m_kDispRoleItemList[i * 2].m_RoleLogicID, new UIFight_CacheData(m_kDispRoleItemList[i * 2]));
            }

            bool bPlayingAnim = UIFight.m_kPlayerCacheData[m_kDispRoleItemList[i * 2].m_RoleLogicID].m_bPlayingFightAnim;
            var animator      = battleItem.GetComponent<Animator>();
            // The animator runs only while that pair's fight animation plays. Otherwise both image
            // rotations are set directly.
            animator.enabled = bPlayingAnim;
            
            if (!bPlayingAnim)
            {
                var imgOne = battleItem.GetComponent<ReferenceCollector>().Get("Image_01");
                var imgTwo = battleItem.GetComponent<ReferenceCollector>().Get("Image_02");
                imgOne.transform.rotation = new Quaternion(0, 0, 0, 0);
                imgTwo.transform.rotation = new Quaternion(0, 0, 0, 0);
            }

            battleItem.transform.SetParent(battleContent.transform, false);
        }
    }

    /// <summary>
    /// Defaults to refreshing the existing cards in place; pass true to rebuild them.
    /// </summary>
    public void RefreshAllParams(bool bReSpawn = false)
    {
        DisplayButtonReturnSelf();
        DisplayPlayersAndFate();
        DisplayPlayerItem(bReSpawn);
    }

    public void DisplayPlayerItem(bool bReSpawn = true)
    {
        // Without respawn, only the existing cards refresh, keeping their current order and count.
        if (!bReSpawn)
        {
            foreach (var item in m_kPlayerRcDic)
            {
                item.Value.RefreshPlayerInfo();
            }
            return;
        }

        // Playback or the action phase uses pair order with battle icons. Other states use HP
        // order and clear the icons.
        if (m_bGameStateFightPlayBack || FightManager.Instance.FightCurrentState == FIGHT_STATE.Action)
        {
            m_kDispRoleItemList = GetPlayerItemDic_SorfByGroup();
            RefreshBattleIcon(true);
        }
        else
        {
            m_kDispRoleItemList = GetPlayerItemDic_SoftByHp();
            RefreshBattleIcon(false); 
        }

        // Old cards are ended before their objects are cleared, so their own teardown runs first.
        foreach (var item in m_kPlayerRcDic)
        {
            item.Value.End();
        }
        UIManager.ClearChildren(m_kContent_PlayerItem, 0);
        m_kPlayerRcDic.Clear();

        foreach (var item in m_kDispRoleItemList)
        {
            var go = ObjectPool.Instance.Fetch("UISub_FateAndPlayer_PlayerItem", "uiprefab");
            go.transform.SetParent(m_kContent_PlayerItem.transform, false);
            var playerItem = new UISub_FateAndPlayer_PlayerItem(item);
            playerItem.Creator(go);
            playerItem.Start();
            m_kPlayerRcDic.Add(item.m_RoleLogicID, playerItem);
        }

        int playerCount = m_kPlayerRcDic.Count;
        // Root width grows by 102 per card from a base of 91. For example, 4 cards give 91 + 408 =
        // 499, and the height stays fixed at 175.
        var size        = new Vector2(91+102*playerCount, 175);
        m_kRcScript.Get("Image_PlayerRoot").GetComponent<RectTransform>().sizeDelta = size;
    }

    private void DisplayButtonReturnSelf()
    {
        // Shown only while the selected fighter is not the user's own.
        if (UIFight.m_iRolelogicID != UserManager.Instance.RoleLogicID)
        {
            m_kButton_ReturnSelf.SetActive(true);
        }
        else
        {
            m_kButton_ReturnSelf.SetActive(false);
        }
    }

    private void DisplayPlayersAndFate()
    {
        m_kImage_PlayerRoot.SetActive(m_bDisPlayers);
        m_kImage_FateRoot.SetActive(m_bDisFate);
    }

	/// <summary>
	/// Opens both panels on the very first call only. m_bIsFirst is static, so later instances skip
	/// this too.
	/// </summary>
	public void DispPlayersAndFate()
	{
		if (m_bIsFirst)
		{
			return;
		}

		m_bIsFirst = !m_bIsFirst;
		m_bDisPlayers = true;
		m_bDisFate = true;
		DisplayPlayersAndFate ();
	}

	/// <summary>
	/// Closing plays a 0.2 s DOTween scale from 2 back to 1 on the open-button image; opening has
	/// no animation.
	/// </summary>
	private void onClickButton_DisPlayers(bool enable)
    {
        m_bDisPlayers = enable;
        DisplayPlayersAndFate ();
		if (!m_bDisPlayers)
		{
			m_kRcScript.Get("Image_OpenPlayersInfo").transform.localScale = new Vector3(2f,2,0);
			m_kRcScript.Get("Image_OpenPlayersInfo").transform.DOScale(new Vector2(1f,1),0.2f);
		}
    }

	private void onClickButton_DisFate(bool enable)
    {
        m_bDisFate = enable;
        DisplayPlayersAndFate ();
		if (!m_bDisFate)
		{
			m_kRcScript.Get("Image_OpenFate").transform.localScale = new Vector3(2f,2,0);
			m_kRcScript.Get("Image_OpenFate").transform.DOScale(new Vector2(1f,1),0.2f);
		}
    }

    private void onClickButtonPlaysInfo()
    {
        AudioManager.Instance.PlayAudioEffect("Audio_NormalClick");
        UIManager.Instance.CreateUI<UIFightPlayersInfo>(UI_LAYOUT.Normal);
    }

    private void onClickButton_ReturnSelf()
    {
        onClickButton_SelectRole(UserManager.Instance.RoleLogicID);
    }

    /// <summary>
    /// Expects a cache entry for logicId, which RefreshBattleIcon adds only for the first role of a
    /// pair. The flag is cleared before RefreshBattleIcon(true) so that pair's icon is rebuilt with
    /// its animator off.
    /// </summary>
    private void onEventCallbackFightAnimEnd(long logicId)
    {
        UIFight.m_kPlayerCacheData[logicId].m_bPlayingFightAnim = false;
        RefreshBattleIcon(true);

        FightRecordRoleItem fightRecordRoleItem;
        // The result is read from the record item fetched with int.MaxValue. A missing role logs
        // an error and stops before any card animation.
        FightManager.Instance.m_kFightRecord.GetFightRecordItem(int.MaxValue).m_kRoleItemDic.TryGetValue(logicId, out fightRecordRoleItem);
        if (fightRecordRoleItem == null)
        {
            Debug.LogError("kfightRecordRoleItem 数据缺失");
            return;
        }

        UISub_FateAndPlayer_PlayerItem playerItem;
        m_kPlayerRcDic.TryGetValue(fightRecordRoleItem.m_RoleLogicID, out playerItem);
        playerItem?.PlayAnimation_WinOrLose(fightRecordRoleItem);
    }

    /// <summary>
    /// Falls back to the first card when the id has no card; First throws if there are no cards.
    /// DispPlayBuff(false) stores the new fighter's levels without effects, so switching fighters
    /// never flashes gathers.
    /// </summary>
    public void onEventCallbackSelectPlayer(long iRoleLogicID)
    {
        UIFight.m_iRolelogicID = iRoleLogicID;
        if (!m_kPlayerRcDic.ContainsKey(UIFight.m_iRolelogicID))
        {
            UIFight.m_iRolelogicID = m_kPlayerRcDic.First().Key;
        }
        DispPlayBuff(false);
        DisplayButtonReturnSelf();
    }

    public void onClickButton_SelectRole(long logicId)
    {
        // Reselecting the current fighter or an id without a card does nothing. Otherwise the card
        // handles the selection itself.
        if (UIFight.m_iRolelogicID == logicId) return;
        if (!m_kPlayerRcDic.ContainsKey(logicId)) return;
        m_kPlayerRcDic[logicId].onClickButton_SelectRole(logicId);
    }

    /// <summary>
    /// Returns the sect or way name from config followed by UILib.IntToRoman of the level. The Get
    /// result is dereferenced directly, so the id must exist.
    /// </summary>
    string GetFatesDiffDes(int iConfigId,int iFateLevel,bool bSect)
    {
        string strDes = "";
        if (bSect)
        {
            strDes = Config_Sects.Instance.Get(iConfigId).kName;
        }
        else
        {
            strDes = Config_Ways.Instance.Get(iConfigId).kName;
        }
        strDes += UILib.IntToRoman(iFateLevel);
        return strDes;
    }

    /// <summary>
    /// Returns the ids whose level rose, plus new ids with a positive level. Raised ids log an
    /// activation tip and lowered ids a downgrade tip; new ids get no tip, and ids only in the old
    /// map are ignored. Example: old {5:1} and new {5:2, 7:1, 9:0} return [5, 7] with one tip for
    /// 5. The ref field is then reassigned to the dictionary passed in.
    /// </summary>
    private List<int> CalGatherNewFates(ref Dictionary<int, int> kOldLevelDict, Dictionary<int, int> kNewLevelDict, bool bSect)
    {
        var retList = new List<int>();
        var resetList = new List<int>();
        foreach (var kItem in kNewLevelDict)
        {
            if (kOldLevelDict.ContainsKey(kItem.Key))
            {
                if (kOldLevelDict[kItem.Key] < kItem.Value)
                {
                    retList.Add(kItem.Key);
                    LogTipsManager.Instance.AddTipsContent("激活" + GetFatesDiffDes(kItem.Key, kItem.Value, bSect));
                } else if (kOldLevelDict[kItem.Key] > kItem.Value)
                {
                    resetList.Add(kItem.Key);
                    LogTipsManager.Instance.AddTipsContent(GetFatesDiffDes(kItem.Key, kOldLevelDict[kItem.Key], bSect) + "降级");
                }
            }
            else
            {
                if (kItem.Value > 0)
                {
                    retList.Add(kItem.Key);
                }
            }
        }
        kOldLevelDict = kNewLevelDict;
        return retList;
    }

    public void DispPlayBuff(bool needSpawnEffect)
    {
        // The grid always shows the globally selected fighter, not a parameter.
        long logicId = UIFight.m_iRolelogicID;

        FightRecordRoleItem fightRoleItem;
        // Playback reads the fighter from the record, while live fights wrap the current role
        // item. A missing id returns either way without touching the grid.
        if (m_bGameStateFightPlayBack)
        {
            fightRoleItem = FightManager.Instance.GetFightRoleItem_ByRecord(logicId);
            if (fightRoleItem == null) return;
        }
        else
        {
            var fightRoleItemSource = FightManager.Instance.GetFightRoleItem(logicId);
            if(fightRoleItemSource == null) return;
            fightRoleItem = new FightRecordRoleItem(fightRoleItemSource);
        }

        var retSectNew = new List<int>();
        var retWayNew = new List<int>();
        // Levels are only compared when effects are requested. Calls with false just store the
        // shown fighter's levels.
        if (needSpawnEffect)
        {
            retSectNew = CalGatherNewFates(ref m_kSectLevelDic, fightRoleItem.SectFateLevelDict, true);
            retWayNew = CalGatherNewFates(ref m_kWayLevelDic, fightRoleItem.WayFateLevelDict, false);
        }
        else
        {
            m_kSectLevelDic = fightRoleItem.SectFateLevelDict;
            m_kWayLevelDic = fightRoleItem.WayFateLevelDict;
        }

        //首次进入屏蔽
        if (m_bFirstRefresh)
        {
            m_bFirstRefresh = false;
            retSectNew.Clear();
            retWayNew.Clear();
        }

        var contentBuff = m_kRcScript.Get("Panel_GridLeft");
        // With no tracked items, the container's raw children are cleared. Otherwise each tracked
        // item is ended.
        if (kUiSubList.Count == 0)
        {
            UIManager.ClearChildren(contentBuff, 0);
        }
        else
        {
            foreach (var kItem in kUiSubList)
            {
                kItem.End();
            }
        }
        kUiSubList.Clear();


        // Sect fates with an empty take-effect list are skipped. The count passed to Start is that
        // list's length.
        foreach (var kv in fightRoleItem.m_kSectFateTakeEffectDict)
        {
            if (kv.Value.Count == 0) continue;
            var uiBuffItem = new UISubBuffStats(true, new Vector2(60, 60));
            uiBuffItem.Creator("UISubBuffStats");
            uiBuffItem.Start(contentBuff, kv.Key, kv.Value.Count);
            kUiSubList.Add(uiBuffItem);
            // Only ids reported as raised by CalGatherNewFates flash.
            if (retSectNew.Contains(kv.Key))
            {
                uiBuffItem.PlayGatherEffect();
            }
        }

        foreach (var kv in fightRoleItem.m_kWayFateTakeEffectDict)
        {
            if (kv.Value.Count == 0) continue;
            var uiBuffItem = new UISubBuffStats(false, new Vector2(60, 60));
            uiBuffItem.Creator("UISubBuffStats");
            uiBuffItem.Start(contentBuff, kv.Key, kv.Value.Count);
            kUiSubList.Add(uiBuffItem);
            if (retWayNew.Contains(kv.Key))
            {
                uiBuffItem.PlayGatherEffect();
            }
        }

        // PopUI runs in ascending m_iGrade order, with sect and way entries mixed.
        kUiSubList.Sort((left,right)=>
        {
            return left.m_iGrade.CompareTo(right.m_iGrade);
        });

        foreach (var x in kUiSubList)
        {
            x.PopUI();
        }

        var rect = m_kRcScript.Get("Scroll View_Fate").GetComponent<ScrollRect>();
        // A value of 1 is the top of a ScrollRect, so every redraw starts scrolled to the top.
        rect.verticalNormalizedPosition = 1;
    }

    public void SetActive(bool enable)
    {
        m_kUIObject.SetActive(enable);
    }

    /// <summary>
    /// Removes the listeners added in Start. The four lambda buttons use RemoveAllListeners because
    /// their lambdas can't be referenced again, and the two method handlers use RemoveListener. The
    /// buff items and cards are then ended.
    /// </summary>
    public override void End()
    {
        Common.EventLib.RemoveListener<long>(FightAnimManager_Event.AnimEnd, onEventCallbackFightAnimEnd);
        Common.EventLib.RemoveListener<long>(UIManager_Event.UIOperation_SelectCharacter, onEventCallbackSelectPlayer);


        var btnClosePlayers = m_kRcScript.Get("Button_ClosePlayers").GetComponent<Button>();
		btnClosePlayers.onClick.RemoveAllListeners();
        btnClosePlayers     = m_kRcScript.Get("Button_OpenPlayersInfo").GetComponent<Button>();
        btnClosePlayers.onClick.RemoveAllListeners();

        var btnCloseFate = m_kRcScript.Get("Button_CloseFate").GetComponent<Button>();
		btnCloseFate.onClick.RemoveAllListeners();
		btnCloseFate     = m_kRcScript.Get("Button_OpenFate").GetComponent<Button>();
        btnCloseFate.onClick.RemoveAllListeners();

        m_kButton_ReturnSelf.GetComponent<Button>().onClick.RemoveListener(onClickButton_ReturnSelf);
        m_kButton_FightPlayersInfo.GetComponent<Button>().onClick.RemoveListener(onClickButtonPlaysInfo);

        foreach (var kItem in kUiSubList)
        {
            kItem.End();
        }
        kUiSubList.Clear();

        foreach (var item in m_kPlayerRcDic)
        {
            item.Value.End();
        }
        m_kPlayerRcDic.Clear();
    }
}
