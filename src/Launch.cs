/*
 * Static entry point: Start sets display and power settings, attaches a GameManager to the scene's
 * App object, which is kept across scene loads, and starts TDGAManager. The quit and restart
 * helpers wrap Unity and Android calls.
 */
using System;
using UnityEngine;
using Common;

public class Launch
{
    private static GameObject m_kApp;
    private static GameManager m_kGameManager;

    public static void Start()
    {
        Debug.Log("===============GameStart===============");
        // 解决同一设备在安装游戏时的屏幕显示不一样的问题 , 垂直同步
        QualitySettings.vSyncCount = 2;
        // 常亮
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        // ILRuntime的注册
        ILRuntimeRegisterDelegate();

        // Without an App object no GameManager is created, though TDGAManager still starts.
        m_kApp = GameObject.Find("App");
        if (m_kApp != null)
        {
            GameObject.DontDestroyOnLoad(m_kApp);

            m_kGameManager = m_kApp.AddComponent<GameManager>();
            GameObject.DontDestroyOnLoad(m_kApp);
        }
        TDGAManager.Instance.Start();
    }

    /// <summary>
    /// 注册ILRuntime委托
    /// </summary>
    static void ILRuntimeRegisterDelegate()
    {
    }

    /// <summary>
    /// 退出游戏
    /// </summary>
    public static void OnApplicationQuit()
    {
        // 注：统一使用为了预留播放声音的时间
        OnApplicationQuit_Delay(2);
    }

    /// <summary>
    /// 退出游戏
    /// </summary>
    /// <param name="delay"></param>
    public static void OnApplicationQuit_Delay(int delay)
    {
        Debug.Log("===============Application Quit===============");
        // The quit is deferred through a WaitForSeconds of delay seconds, which follows Unity's
        // scaled time.
        UtilsLib.InvokeDelay(()=> 
        {
            Application.Quit();
        }, new WaitForSeconds(delay));
    }

    /// <summary>
    /// 重启游戏
    /// </summary>
    public static void OnApplicationRestart(int delay)
    {
        try
        {
            Debug.Log("===============Application Restart===============");
            // Failures from the Android restart are logged rather than thrown.
            AndroidHelper.RestartApp(delay);
        }
        catch (Exception e)
        {
            LoggerLib.Error($"Logic Error:{e}");
        }
    }
}
