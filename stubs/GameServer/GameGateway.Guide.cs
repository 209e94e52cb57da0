// Stand-in for the game's game gateway (not the real server): the tutorial's pauses and completed guides.
using Common;
using Protocol;
using AutoGen;

public partial class GameGateway
{
	/// <summary>Answers the request when it is one of these; false when it is not.</summary>
	private bool onGuideRequest(Session kSession, Role kRole, MessageID kOpCode, byte[] kBytes, int iOffset, int iCount)
	{
		switch (kOpCode)
		{
			case MessageID.Client_2_GameServer_ReqCompleteGuide:
				onReqCompleteGuide(kSession, kRole, MG_CG_REQ_COMPLETE_GUIDE.Parser.ParseFrom(kBytes, iOffset, iCount));
				return true;
			case MessageID.Client_2_GameServer_ReqPauseFight:
				onReqPauseFight(kSession, kRole, MG_CG_REQ_PAUSE_FIGHT.Parser.ParseFrom(kBytes, iOffset, iCount));
				return true;
			default:
				return false;
		}
	}

	/// <summary>Puts the guide, completed, first in the role's GuideList (as the client's GuideHelper.ExcuteCompleteGuide does on the echo).</summary>
	private void onReqCompleteGuide(Session kSession, Role kRole, MG_CG_REQ_COMPLETE_GUIDE kReq)
	{
		kRole.m_kDetailedData.GuideList.Insert(0, new ST_GUIDE_ITEM { GuideType = kReq.GuideType, IsComplete = true });
		LoggerLib.Info("guide complete " + kRole.m_iRoleID + " " + kReq.GuideType);
		kSession.SendMessage((ushort)MessageID.GameServer_2_Client_RltCompleteGuide, new MG_CG_RLT_COMPLETE_GUIDE { GuideType = kReq.GuideType });
	}

	/// <summary>
	/// Pauses or resumes the role's fight (a guide fight; its phase clock stops while paused): the fight answers
	/// 1231 {IsPause, CutDownTime} to its players. Refused (logged) outside a guide fight.
	/// </summary>
	private void onReqPauseFight(Session kSession, Role kRole, MG_CG_REQ_PAUSE_FIGHT kReq)
	{
		if (!m_kFightRoomDict.TryGetValue(kRole.m_iFightLogicID, out FightRoom kRoom) || !kRoom.ExecuteUserPauseFight(kReq.IsPause))
		{
			LoggerLib.Warn($"role {kRole.m_iRoleID}: pause {kReq.IsPause} refused (not in a guide fight)");
		}
	}
}
