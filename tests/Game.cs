using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A user's session as the README runs it: the stand-in server and the example started as programs
/// (the client's login port is fixed, so tests run one at a time), typed lines in, printed lines out.
/// </summary>
public sealed class Game : IDisposable
{
    private readonly Process m_kServer;
    private Process m_kClient;
    private readonly List<string> m_kOutput = new List<string>();
    private int m_iRead;
    public readonly string m_kDataPath = Path.Combine(Path.GetTempPath(), "hotfix-test-" + Guid.NewGuid().ToString("N"));

    // The game's clock speed (the server's --fight-speed and the example's --speed), so a fight runs to its end in a short test.
    private readonly int m_iSpeed;

    public Game(bool bServer = true, int iSpeed = 1)
    {
        m_iSpeed = iSpeed;
        if (bServer)
        {
            // The server's draws repeat from one seed (--seed): each run draws the same cards, seeds and NPCs.
            m_kServer = RunServer("GameServer.dll", "--fight-speed " + iSpeed + " --seed 1");
        }
        Then(kGame => kGame.StartClient());
    }

    /// <summary>
    /// Runs kSteps in this game and returns it; when a step throws, the server and the example are stopped first, so no
    /// later test talks to them.
    /// </summary>
    public Game Then(Action<Game> kSteps)
    {
        try
        {
            kSteps(this);
            return this;
        }
        catch
        {
            Dispose();
            throw;
        }
    }

    private void StartClient()
    {
        m_kClient = Run("Example.dll", "--data " + m_kDataPath + " --speed " + m_iSpeed, kLine => { lock (m_kOutput) m_kOutput.Add(kLine); });
        WaitFor("found", () => Send("waitfor UILoginUserName/Button_Login"));
        // Give the login gateway connection its first frames.
        Send("wait 1");
    }

    /// <summary>Closes the example and starts it again (same saved data, same server), as a user restarting the game.</summary>
    public void RestartClient()
    {
        m_kClient.Kill(true);
        m_kClient.WaitForExit();
        StartClient();
    }

    public static Process Run(string kDll, string kArgs, Action<string> kOnLine)
    {
        ProcessStartInfo kInfo = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, kDll) + " " + kArgs)
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            UseShellExecute = false,
            WorkingDirectory = AppContext.BaseDirectory,
        };
        Process kProcess = Process.Start(kInfo);
        kProcess.OutputDataReceived += (_, e) => { if (e.Data != null) kOnLine(e.Data); };
        kProcess.ErrorDataReceived += (_, e) => { if (e.Data != null) kOnLine(e.Data); };
        kProcess.BeginOutputReadLine();
        kProcess.BeginErrorReadLine();
        return kProcess;
    }

    /// <summary>Starts a stand-in server; returns once it has printed its first line, which it prints when it listens
    /// (the client connects once, at its launch).</summary>
    public static Process RunServer(string kDll, string kArgs)
    {
        ManualResetEventSlim kListening = new ManualResetEventSlim();
        Process kProcess = Run(kDll, kArgs, _ => kListening.Set());
        Assert.True(kListening.Wait(30000), kDll + " printed nothing");
        return kProcess;
    }

    /// <summary>Registers a new account (which logs in), picks the first area, then waits for the object NAME.</summary>
    public void Register(string kName, string kAwaited)
    {
        Do("click UILoginUserName/Button_Register", "UILoginRegisterUserName/Button_Register");
        Do("type UILoginRegisterUserName/InputField_UserName " + kName);
        Do("type UILoginRegisterUserName/InputField_Password secret01");
        Do("type UILoginRegisterUserName/InputField_Password2 secret01");
        Do("click UILoginRegisterUserName/Button_Register", "UILoginAreaSelect/Button_Login");
        Do("click UILoginAreaSelect/Button_Login", kAwaited);
    }

    /// <summary>Logs in to the account Register made, picks the first area, then waits for the object NAME.</summary>
    public void LogIn(string kName, string kAwaited)
    {
        Do("type UILoginUserName/InputField_UserName " + kName);
        Do("type UILoginUserName/InputField_Password secret01");
        Do("click UILoginUserName/Button_Login", "UILoginAreaSelect/Button_Login");
        Do("click UILoginAreaSelect/Button_Login", kAwaited);
    }

    /// <summary>Answers the first main menu's quiz as a user does, each question once it shows (a second after the
    /// last answer), right but for the question of id iWrongQuestion (0: none); returns once the quiz has closed (all
    /// right: the rename guide follows; one wrong: the dialogue before the tutorial fight).</summary>
    public void AnswerQuiz(int iWrongQuestion = 0)
    {
        Do("click UIGuide_Question/Button_DaShen");
        foreach (Config_GuideQuestion_Object kQuestion in Config_GuideQuestion.Instance.m_kAllObject.Values.OrderBy(q => q.iID))
        {
            ShowUntil(s => s.Contains("UIGuide_Question/Text_Des: \"" + kQuestion.kQuestion + "\""));
            int iAnswer = kQuestion.iAnswerIndex - 1;
            if (kQuestion.iID == iWrongQuestion)
            {
                iAnswer = (iAnswer + 1) % 4;
            }
            Do("click UIGuide_Question/Panel_Select/Child" + iAnswer);
        }
        ShowUntil(s => !s.Contains("[UIGuide_Question]"));
    }

    /// <summary>Shows the screens until the condition holds of them, looking every 0.1 s for at most 30 s; returns them.</summary>
    public string ShowUntil(Func<string, bool> kDone)
    {
        for (int i = 0; i < 300; i++)
        {
            string kScreen = Show();
            if (kDone(kScreen))
            {
                return kScreen;
            }
            Do("wait 0.1");
        }
        Assert.Fail("the screens did not change as awaited\n" + Output);
        return null;
    }

    public void Send(string kLine)
    {
        m_kClient.StandardInput.WriteLine(kLine);
        m_kClient.StandardInput.Flush();
    }

    /// <summary>A line typed into the server's console (its typed commands, e.g. `drop`).</summary>
    public void SendServer(string kLine)
    {
        m_kServer.StandardInput.WriteLine(kLine);
        m_kServer.StandardInput.Flush();
    }

    /// <summary>True when the example has ended within the seconds.</summary>
    public bool ClientExited(int iSeconds)
    {
        return m_kClient.WaitForExit(iSeconds * 1000);
    }

    /// <summary>Sends the line, then waits for an object NAME to show (the example's waitfor).</summary>
    public void Do(string kLine, string kAwaited = null)
    {
        Send(kLine);
        if (kAwaited != null)
        {
            WaitFor("found " + kAwaited, () => Send("waitfor " + kAwaited));
        }
    }

    /// <summary>The next printed line holding the text, after what earlier waits read; fails after the seconds.</summary>
    public string WaitFor(string kText, Action kThen = null, int iSeconds = 60)
    {
        kThen?.Invoke();
        Stopwatch kClock = Stopwatch.StartNew();
        while (kClock.Elapsed.TotalSeconds < iSeconds)
        {
            lock (m_kOutput)
            {
                for (; m_iRead < m_kOutput.Count; m_iRead++)
                {
                    if (m_kOutput[m_iRead].Contains(kText))
                    {
                        return m_kOutput[m_iRead++];
                    }
                    if (m_kOutput[m_iRead].StartsWith("timed out waiting for"))
                    {
                        Assert.Fail(m_kOutput[m_iRead] + "\n" + Output);
                    }
                }
            }
            Thread.Sleep(20);
        }
        Assert.Fail("no line with \"" + kText + "\"\n" + Output);
        return null;
    }

    /// <summary>The screens as `show` prints them.</summary>
    public string Show()
    {
        WaitFor("> show", () => Send("show"));
        List<string> kLines = new List<string>();
        for (;;)
        {
            string kLine = WaitFor("");
            if (kLine == "")
            {
                return string.Join("\n", kLines);
            }
            kLines.Add(kLine);
        }
    }

    public string Output
    {
        get { lock (m_kOutput) return string.Join("\n", m_kOutput); }
    }

    public void Dispose()
    {
        foreach (Process kProcess in new[] { m_kClient, m_kServer }.Where(p => p != null))
        {
            if (!kProcess.HasExited)
            {
                kProcess.Kill(true);
            }
            kProcess.WaitForExit();
        }
        if (Directory.Exists(m_kDataPath))
        {
            Directory.Delete(m_kDataPath, true);
        }
    }
}
