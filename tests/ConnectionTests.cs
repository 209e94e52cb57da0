using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class ConnectionTests
{
    // In the main menu the server closes every connection (`drop`): with no heartbeat reply for over two intervals the
    // client reconnects to the game gateway (1203 -> 1204) and is back in the main menu.
    [Fact]
    public void AfterTheServerDropsTheConnectionTheClientReconnectsToTheMainMenu()
    {
        using Game kGame = new Game();
        kGame.Register("player03", "UIMainMenu/Text_RoleName");
        kGame.SendServer("drop");
        kGame.WaitFor("断开GameGateway");
        kGame.WaitFor("未收到心跳");
        kGame.WaitFor("重连成功");
        kGame.Do("wait 1", "UIMainMenu/Text_RoleName");
        Assert.Contains("UIMainMenu/Text_RoleName: \"无名少侠\"", kGame.Show());
    }

    // In a running fight the heartbeat replies stop (`mute`): the client reconnects (1203 -> 1204), gets the fight's
    // kept messages (1172), catches up and fights on with no seed mismatch. Started again and logged in, it asks to
    // rejoin (1195 -> 1196, 1172) and is back in the same fight.
    [Fact]
    public void AReconnectIntoARunningFightCatchesUpWithIt()
    {
        const string kRound = "UISub_Fight_Top/Text_Round";
        using Game kGame = new Game();
        kGame.Register("player04", "UIMainMenu/Text_RoleName");
        // The first-time quiz answered right, so no tutorial fight.
        kGame.AnswerQuiz();
        kGame.Do("click UIMainMenu/Button_Start", kRound);
        kGame.SendServer("mute");
        kGame.WaitFor("未收到心跳");
        kGame.WaitFor("重连成功");
        kGame.SendServer("unmute");
        // The server's first phase change after the catch-up (after 30 s of preparation) is checked against the client's draw.
        string kScreen = "";
        for (int i = 0; i < 20 && !kScreen.Contains("战斗阶段"); i++)
        {
            kGame.Do("wait 2");
            kScreen = kGame.Show();
            Assert.DoesNotContain("数据不匹配", kScreen);
        }
        Assert.Contains(kRound + ": \"第一轮   战斗阶段\"", kScreen);

        kGame.RestartClient();
        kGame.LogIn("player04", kRound);
        Assert.Contains(kRound + ": \"第一轮", kGame.Show());
    }

    // The update server publishes a new asset version whose manifest changes one bundle: at the next launch only that
    // bundle is downloaded (its size counted first), the manifest and version are kept, and the launch reaches the login.
    [Fact]
    public void ALaunchAgainstAChangedManifestDownloadsTheChangedBundleThenReachesTheLogin()
    {
        string kSite = Path.Combine(Path.GetTempPath(), "hotfix-update-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(kSite, "StreamingAssets"));
        Publish(kSite, "1.0.1", "uiprefab 0123456789abcdef0123456789abcdef\naudio 11111111111111111111111111111111\n");
        File.WriteAllBytes(Path.Combine(kSite, "StreamingAssets", "uiprefab"), new byte[3000]);
        File.WriteAllBytes(Path.Combine(kSite, "StreamingAssets", "audio"), new byte[2000]);
        Process kServer = Game.RunServer("UpdateServer.dll", "\"" + kSite + "\"");
        try
        {
            using Game kGame = new Game(false);
            Assert.Contains("共有2个资源需要下载", kGame.Output);

            Publish(kSite, "1.0.2", "uiprefab 0123456789abcdef0123456789abcdef\naudio 22222222222222222222222222222222\n");
            byte[] kNewAudio = Enumerable.Range(0, 2500).Select(i => (byte)i).ToArray();
            File.WriteAllBytes(Path.Combine(kSite, "StreamingAssets", "audio"), kNewAudio);
            kGame.RestartClient();
            string[] kLaunches = kGame.Output.Split("Version check: local 1.0.1, online 1.0.2");
            Assert.Equal(2, kLaunches.Length);
            Assert.Contains("共有1个资源需要下载", kLaunches[1]);
            Assert.Contains("写入:http://127.0.0.1:2080/StreamingAssets/audio 成功 -> " + Path.Combine(kGame.m_kDataPath, "audio") + " | len =[2500]", kLaunches[1]);
            Assert.DoesNotContain("StreamingAssets/uiprefab 成功", kLaunches[1]);
            Assert.Equal(kNewAudio, File.ReadAllBytes(Path.Combine(kGame.m_kDataPath, "audio")));
            Assert.Equal("1.0.2", File.ReadAllText(Path.Combine(kGame.m_kDataPath, "version.txt")));
            Assert.Contains("[UILoginUserName]", kGame.Show());
        }
        finally
        {
            kServer.Kill(true);
            kServer.WaitForExit();
            Directory.Delete(kSite, true);
        }
    }

    private static void Publish(string kSite, string kVersion, string kManifest)
    {
        File.WriteAllText(Path.Combine(kSite, "version.txt"), kVersion);
        File.WriteAllText(Path.Combine(kSite, "StreamingAssets", "StreamingAssets"), kManifest);
    }

    // The host's quit ends the example after the game's delay; the host's restart goes through the Android bridge,
    // whose console stand-in ends the program too.
    [Fact]
    public void QuitAndRestartEndTheExample()
    {
        using (Game kGame = new Game(false))
        {
            kGame.Send("quit");
            kGame.WaitFor("Application Quit");
            Assert.True(kGame.ClientExited(10));
        }
        using (Game kGame = new Game(false))
        {
            kGame.Send("restart 1");
            kGame.WaitFor("Application Restart");
            kGame.WaitFor("currentActivity.doRestart(1)");
            Assert.True(kGame.ClientExited(10));
        }
    }

    // A drawn stroke is resampled to 64 points, centred on the recognizer's origin and scaled into its square; its
    // vector has unit length and does not change when the same stroke is drawn larger elsewhere, unlike another shape.
    [Fact]
    public void AStrokeIsNormalisedAndVectorised()
    {
        List<Vector2> kCircle = Enumerable.Range(0, 40).Select(i => new Vector2(MathF.Cos(i * 0.15f) * 30, MathF.Sin(i * 0.15f) * 30)).ToList();
        List<Vector2> kBigCircle = kCircle.Select(p => new Vector2(p.x * 3 + 500, p.y * 3 - 200)).ToList();
        List<Vector2> kZigzag = Enumerable.Range(0, 40).Select(i => new Vector2(i * 5, i % 2 * 40)).ToList();

        Unistroke kStroke = Unistroke.CreateWithOrgData("circle", kCircle);
        Assert.Equal(64, kStroke.Points.Count);
        Assert.InRange(kStroke.Points.Average(p => p.x), -0.01f, 0.01f);
        Assert.InRange(kStroke.Points.Average(p => p.y), -0.01f, 0.01f);
        Assert.InRange(kStroke.Points.Max(p => p.x) - kStroke.Points.Min(p => p.x), Recognizer.SquareSize - 0.1f, Recognizer.SquareSize + 0.1f);

        List<float> kVector = kStroke.GetVector();
        Assert.Equal(128, kVector.Count);
        Assert.InRange(kVector.Sum(v => v * v), 0.999f, 1.001f);
        Assert.InRange(Dot(kVector, Unistroke.CreateWithOrgData("big", kBigCircle).GetVector()), 0.999f, 1.001f);
        Assert.True(Dot(kVector, Unistroke.CreateWithOrgData("zigzag", kZigzag).GetVector()) < 0.9f);
    }

    private static float Dot(List<float> a, List<float> b)
    {
        return a.Zip(b, (x, y) => x * y).Sum();
    }
}
