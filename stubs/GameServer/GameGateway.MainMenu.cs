// Stand-in for the game's game gateway (not the real server): the main menu's jobs (lottery, skills, achievements, ranks, records, changes, settings).
using Common;
using Protocol;
using AutoGen;

public partial class GameGateway
{
	/// <summary>Answers the request when it is one of these; false when it is not.</summary>
	private bool onMainMenuRequest(Session kSession, Role kRole, MessageID kOpCode, byte[] kBytes, int iOffset, int iCount)
	{
		switch (kOpCode)
		{
			default:
				return false;
		}
	}
}
