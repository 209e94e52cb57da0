// Stand-in for the game's servers (not a rebuild of them): one console program running the login
// gateway and the game gateway on 127.0.0.1.
// Usage: GameServer [--login-port N] [--game-port M]   (defaults 2001, fixed in the client, and 2002)
using System;
using System.Threading;
using Common;

public static class Program
{
	public static void Main(string[] args)
	{
		int iLoginPort = 2001;
		int iGamePort = 2002;
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			if (args[i] == "--login-port")
				iLoginPort = int.Parse(args[i + 1]);
			else if (args[i] == "--game-port")
				iGamePort = int.Parse(args[i + 1]);
		}

		// All network continuations run on this thread, one after another, as in the client.
		OneThreadSynchronizationContext kContext = new OneThreadSynchronizationContext();
		SynchronizationContext.SetSynchronizationContext(kContext);
		TimerManager.Instance.Start();

		LoginGateway kLoginGateway = new LoginGateway(iLoginPort, iGamePort);
		GameGateway kGameGateway = new GameGateway(iGamePort);
		Console.WriteLine($"GameServer: login gateway 127.0.0.1:{iLoginPort}, game gateway 127.0.0.1:{iGamePort}");

		while (true)
		{
			kContext.Update();
			Thread.Sleep(1);
		}
	}
}
