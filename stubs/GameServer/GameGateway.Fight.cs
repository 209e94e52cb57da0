// Stand-in for the game's game gateway (not the real server): matching, the fight's phases and actions, exit, reconnect into a fight.
using Common;
using Protocol;
using AutoGen;

public partial class GameGateway
{
	/// <summary>Answers the request when it is one of these; false when it is not.</summary>
	private bool onFightRequest(Session kSession, Role kRole, MessageID kOpCode, byte[] kBytes, int iOffset, int iCount)
	{
		switch (kOpCode)
		{
			default:
				return false;
		}
	}
}
