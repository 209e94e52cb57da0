/*
 * Runs a guided fight: Start subscribes to the ready-state and exit-fight events, and exiting
 * calls End to unsubscribe both. On a round-1 ready state it waits for a UIAuraField UI, then asks
 * the game server to pause and opens the guide UI.
 */
using UnityEngine;

public class GuideFightManager
{
	/// <summary>
	/// Created lazily on first Instance read, without locking.
	/// </summary>
	static GuideFightManager _instance;
	public static GuideFightManager Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new GuideFightManager();
			}
			return _instance;
		}
	}

	public void Start()
	{
		Common.EventLib.AddListener<int>(FightEvent.ReadlyState, onEventCall_ReadlyState);
		Common.EventLib.AddListener<int>(FightEvent.ExitFight, onEventCallback_ExitFight);
	}

	public void End()
	{
		Common.EventLib.RemoveListener<int>(FightEvent.ReadlyState, onEventCall_ReadlyState);
		Common.EventLib.RemoveListener<int>(FightEvent.ExitFight, onEventCallback_ExitFight);
	}

	/// <summary>
	/// After this, Start must be called again before another guided fight.
	/// </summary>
	void onEventCallback_ExitFight(int iBattleID)
	{
		End();
	}

	void onEventCall_ReadlyState(int iRound)
	{
		UtilsLib.InvokeDelay(() =>
		{
			switch (iRound)
			{
				case 1:
					{
						var send = new AutoGen.Client2GameServer_ReqPauseFight_Sender();
						send.m_kMessage.IsPause = true;
						send.Send(NetHelper.GetGameServerSession());
						UIManager.Instance.CreateUI<UIGuide_Fight_1_PaySkill>(UI_LAYOUT.Top);
						break;
					}
				case 2:
					{
						break;
					}
				case 3:
					{
						break;
					}
				case 4:
					{
						break;
					}
			}
		}, new WaitWhile(() => UIManager.Instance.GetUI<UIAuraField>() == null));
	}
}
