// Stand-in for the game's servers (not a rebuild of them): one console program running the login
// gateway and the game gateway on 127.0.0.1.
// Usage: GameServer [--login-port N] [--game-port M] [--fight-speed S] [--seed R]   (defaults 2001, fixed in the client,
// and 2002; S: the fights' phases run S times faster than the battle field's lengths, default 1; R: the server's draws
// (session ids, the seeds of the roles' draws and of the fights, a fight's NPCs) repeat from this seed, default none)
// Typed lines: `drop` closes every client connection, `mute` stops the heartbeat replies, `unmute` resumes them.
using System;
using System.Collections.Generic;
using System.Threading;
using Common;

public static class Program
{
	/// <summary>The client connections both gateways accepted (closed ones are let go as new ones come).</summary>
	private static readonly List<Session> s_kClientList = new List<Session>();
	/// <summary>Set by `mute`: the gateways answer no heartbeat.</summary>
	public static bool m_bMuted;

	public static void OnAccept(Session kSession)
	{
		s_kClientList.RemoveAll(s => s.Id == 0);
		s_kClientList.Add(kSession);
	}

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
			else if (args[i] == "--fight-speed")
				FightRoom.m_iSpeed = int.Parse(args[i + 1]);
			else if (args[i] == "--seed")
				ServerData.Instance.m_kRandom = new Random(int.Parse(args[i + 1]));
		}

		// All network continuations run on this thread, one after another, as in the client.
		OneThreadSynchronizationContext kContext = new OneThreadSynchronizationContext();
		SynchronizationContext.SetSynchronizationContext(kContext);
		TimerManager.Instance.Start();

		LoginGateway kLoginGateway = new LoginGateway(iLoginPort, iGamePort);
		GameGateway kGameGateway = new GameGateway(iGamePort);
		Console.WriteLine($"GameServer: login gateway 127.0.0.1:{iLoginPort}, game gateway 127.0.0.1:{iGamePort}");
		new Thread(() =>
		{
			string kLine;
			while ((kLine = Console.ReadLine()) != null)
			{
				kContext.Post(_ => Command(kLine.Trim()), null);
			}
		}) { IsBackground = true }.Start();

		while (true)
		{
			kContext.Update();
			kGameGateway.Update();
			Thread.Sleep(1);
		}
	}

	private static void Command(string kLine)
	{
		switch (kLine)
		{
			case "drop":
				foreach (Session kSession in s_kClientList.ToArray())
				{
					kSession.Dispose();
				}
				s_kClientList.Clear();
				Console.WriteLine("dropped every client connection");
				break;
			case "mute":
			case "unmute":
				m_bMuted = kLine == "mute";
				Console.WriteLine(m_bMuted ? "heartbeat replies stopped" : "heartbeat replies resumed");
				break;
			default:
				Console.WriteLine("usage: drop | mute | unmute");
				break;
		}
	}
}
