/*
 * Tracks the player's achievement sub-items, total achievement points and medal counts per level,
 * built from the role data in InitData and kept current by update events. Gather events queue the
 * reached achievement IDs; while a check started by CheckGatherNew is running, Update shows them
 * one by one and then fires the stored callback. InitData must run before any event reaches the
 * handlers, since it creates the dictionary and queue they use.
 */
using System.Collections.Generic;
using Common;
using Protocol;
using UnityEngine.Events;

public class AchievementManager
{
	/// <summary>
	/// Created on first access to Instance, and its constructor then registers both event listeners
	/// for that instance.
	/// </summary>
	private static AchievementManager _instance = null;

	public static AchievementManager Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new AchievementManager();
			}
			return _instance;
		}
	}

	/// <summary>
	/// Set by CheckGatherNew and cleared by Update once the queue is empty, at which point the
	/// stored callback runs.
	/// </summary>
	private bool bCheckGatherNewRunning = false;
	private UnityAction onComplate_CheckGatherNewEnd = null;
	//key : 成就子项ID
	//value : 成就子项对象
	public Dictionary<int, Achievement_Child_Item> m_kAchiItemDict;
	//成就总点数
	public int m_iAchiPoint;
	//每种奖牌数量
	public int[] m_kAchiMedalCount;
	//新成就列表
	private List<int> m_kNewAchievementList;

	public AchievementManager()
	{
        EventLib.AddListener<ST_ROLE_ACHIEVEMENT_ITEM>(UserAsset_Event.UpdateAchievement, onEventCallBack_UpdateAchievement);
        EventLib.AddListener<ST_ROLE_ACHIEVEMENT_ITEM>(UserAsset_Event.GatherAchievement, onEventCallBack_GatherAchievement);
	}
    public void Start()
	{
	}
	//成就数据初始化
	public void InitData()
	{
		AchievementHelper.InitTypeDict();
		m_iAchiPoint = 0;
	onComplate_CheckGatherNewEnd = null;
        // Indexed by a config level minus one, so levels must lie between 1 and 5.
        m_kAchiMedalCount = new int[5];
        m_kNewAchievementList = new List<int>();
		m_kAchiItemDict = new Dictionary<int, Achievement_Child_Item>();
		bCheckGatherNewRunning = false;
		int itemNum = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.RoleAchievementItemList.Count;
		for (int i = 0; i < itemNum; i++)
		{
            ST_ROLE_ACHIEVEMENT_ITEM kAchievementItem = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.RoleAchievementItemList[i];
			AddAchiItem(kAchievementItem);
		}
    }
    //添加单个成就子项
    private void AddAchiItem(ST_ROLE_ACHIEVEMENT_ITEM kAchievementItem)
    {
        Achievement_Child_Item kChildObj;
        // Points and medals are counted only when an item turns from not complete to complete, so
        // repeated updates of an already complete item never count it twice; a new item starts as
        // not complete.
        bool bWasComplete = false;
        if (!m_kAchiItemDict.TryGetValue(kAchievementItem.ConfigID, out kChildObj))
        {
            kChildObj = new Achievement_Child_Item();
            kChildObj.kObject = Config_AchievementCondition.Instance.Get(kAchievementItem.ConfigID);
            // An unknown config ID is logged and dropped, so it never enters the dictionary or the
            // totals.
            if (kChildObj.kObject == null)
            {
                LoggerLib.Error(string.Format("Config_AchievementCondition not found configId : {0}", kAchievementItem.ConfigID));
                return;
            }
            m_kAchiItemDict.Add(kAchievementItem.ConfigID, kChildObj);
        }
        else
        {
            bWasComplete = kChildObj.CheckComplete;
        }
        kChildObj.IsAcceptReward = kAchievementItem.IsAcceptReward;
        kChildObj.iGatherTickTime = kAchievementItem.TickTime;
        kChildObj.iReachCount = kAchievementItem.ReachCount;
        if (!bWasComplete && kChildObj.CheckComplete)
        {
            m_iAchiPoint += kChildObj.kObject.iPoint;
            m_kAchiMedalCount[kChildObj.kObject.iLevel - 1] ++;
        }
    }
    //检查新成就
    public void CheckGatherNew(UnityAction kCallBack)
    {
		bCheckGatherNewRunning = true;
		onComplate_CheckGatherNewEnd = kCallBack;
    }
    /// <summary>
    /// Returns the fraction of the given sub-item IDs that are complete; IDs missing from the
    /// dictionary count as not complete.
    /// </summary>
    public float GetAchieProgress(List<int> kAchieveChild)
    {
        int CompleteCount = 0;
        Achievement_Child_Item kChildObj;
        for (int i = 0;i < kAchieveChild.Count;i++)
        {
            if (m_kAchiItemDict.TryGetValue(kAchieveChild[i],out kChildObj))
            {
                if (kChildObj.CheckComplete)
                {
                    CompleteCount++;
                    
                }
            }
        }
        // An empty list gives 0f/0f, which is NaN.
        return (float)CompleteCount / (float)kAchieveChild.Count;
    }
    /// <summary>
    /// Sorting key: each complete but unclaimed sub-item adds 100, a fully complete list adds 10,
    /// plus one per completed item; for example 3 items all complete with one unclaimed give 100 +
    /// 10 + 3 = 113, while 3 complete and claimed give 13.
    /// </summary>
    public int GetAchieOrderby(List<int> kAchieveChildList)
    {
        int iOrder = 0;
        int CompleteCount = 0;
        Achievement_Child_Item kChildObj;
        for (int i = 0; i < kAchieveChildList.Count; i++)
        {
            if (m_kAchiItemDict.TryGetValue(kAchieveChildList[i], out kChildObj))
            {
                if (kChildObj.CheckComplete)
                {
                    CompleteCount++;
                    if (!kChildObj.IsAcceptReward)
                    {
                        iOrder += 100;
                    }
                }
            }
        }
        if (CompleteCount == kAchieveChildList.Count)
        {
            iOrder += 10;
        }
        iOrder += CompleteCount;
        return iOrder;
    }
	//达成成就通知
	void onEventCallBack_GatherAchievement(ST_ROLE_ACHIEVEMENT_ITEM kAchievementItem)
	{
		// The ID is queued in every state, but display starts only in Main; in other states it
		// waits for a later CheckGatherNew call.
		m_kNewAchievementList.Add(kAchievementItem.ConfigID);
		switch (GameManager.Instance.m_kGameState.m_kCurrentState) {
		case GAME_STATE.Launch:
		
			break;
		case GAME_STATE.Login:
		
			break;
        case GAME_STATE.Loading:

            break;
		case GAME_STATE.Main:
		
			// No callback is passed here, so nothing runs when the queue drains.
			CheckGatherNew(null);
			break;
        case GAME_STATE.Fight:
		
			break;
		case GAME_STATE.FightAccount:
			break;
        case GAME_STATE.FightPlayBack:
		
			break;
        case GAME_STATE.FightLoading:

            break;
       
		}
    }
    //刷新成就通知
    void onEventCallBack_UpdateAchievement(ST_ROLE_ACHIEVEMENT_ITEM kAchievementItem)
    {
        AddAchiItem(kAchievementItem);
    }
	
    public void End()
	{
	}

	public void Update(float dt)
	{
		if (bCheckGatherNewRunning)
		{
			// Only one tip is created per Update call, so queued achievements appear over
			// successive frames in the order they arrived.
			if (m_kNewAchievementList.Count > 0)
			{
				UIManager.Instance.CreateUI<UIAchievementGather>(UI_LAYOUT.Tip, m_kNewAchievementList[0]);
				m_kNewAchievementList.RemoveAt(0);
			}
			else
			{
                bCheckGatherNewRunning = false;
                if (onComplate_CheckGatherNewEnd != null)
                {
                    onComplate_CheckGatherNewEnd.Invoke();
                }
			}
		}
	}

    public Dictionary<int, Achievement_Child_Item> GetCompleteAchiItemDict()
    {
        return null;
    }
}
