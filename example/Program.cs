// Starts the game as the host does and runs its frames in real time; typed lines act on the screens (see Host).
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;
using UnityEngine;

public static class Program
{
    /// <summary>Usage: Example [--data DIR] [--speed S] (where LocalSave keeps its file, default PersistentData beside the
    /// program; S: S frames of the real time's step each time, so the game's clock runs S times faster, default 1, to match
    /// the server's --fight-speed).</summary>
    public static void Main(string[] args)
    {
        int iSpeed = 1;
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            if (args[i] == "--data")
                Application.persistentDataPath = args[i + 1];
            else if (args[i] == "--speed")
                iSpeed = int.Parse(args[i + 1]);
        }
        BlockingCollection<string> kLines = new BlockingCollection<string>();
        new Thread(() =>
        {
            string kLine;
            while ((kLine = Console.ReadLine()) != null)
            {
                kLines.Add(kLine);
            }
        }) { IsBackground = true }.Start();

        Host.Start();
        Stopwatch kClock = Stopwatch.StartNew();
        double fLast = 0;
        double fResume = 0;
        string kAwaited = null;
        while (!EngineLoop.QuitRequested)
        {
            double fNow = kClock.Elapsed.TotalSeconds;
            for (int i = 0; i < iSpeed; i++)
            {
                EngineLoop.Frame((float)Math.Min(fNow - fLast, 0.1));
            }
            fLast = fNow;
            // "wait SECONDS" holds the lines after it while the game runs on in real time.
            // "waitfor NAME [SECONDS]" holds them until an active object NAME shows (at most the seconds, 30 by default).
            if (kAwaited != null && (fNow >= fResume || Host.FindActive(kAwaited) != null))
            {
                Console.WriteLine(Host.FindActive(kAwaited) != null ? "found " + kAwaited : "timed out waiting for " + kAwaited);
                kAwaited = null;
                fResume = 0;
            }
            while (kAwaited == null && fNow >= fResume && kLines.TryTake(out string kTyped))
            {
                Console.WriteLine("> " + kTyped);
                string[] kWords = kTyped.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (kWords.Length > 0 && kWords[0] == "wait")
                {
                    fResume = fNow + (kWords.Length > 1 ? double.Parse(kWords[1]) : 1);
                    continue;
                }
                if (kWords.Length > 1 && kWords[0] == "waitfor")
                {
                    kAwaited = kWords[1];
                    fResume = fNow + (kWords.Length > 2 ? double.Parse(kWords[2]) : 30);
                    continue;
                }
                string kOutput = Host.Execute(kTyped);
                if (kOutput != "")
                {
                    Console.WriteLine(kOutput);
                }
            }
            Thread.Sleep(33);
        }
    }
}
