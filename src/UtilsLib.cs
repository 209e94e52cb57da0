/*
 * Reads Unity device state (network reachability, battery) and runs callbacks after a wait by
 * starting a coroutine on App.Instance, which must exist at call time.
 */
using System;
using System.Collections;
using UnityEngine;

public class UtilsLib
{
    public static NetworkReachability GetNetWorkSignal() { return Application.internetReachability; }

	public static float GetBatteryLevel() { return SystemInfo.batteryLevel; }

	/// <summary>
	/// Only the Charging state counts, so a full battery on power returns false.
	/// </summary>
	public static bool IsCharging() { return SystemInfo.batteryStatus == BatteryStatus.Charging; }
    
    /// <summary>
    /// With no instruction given, the coroutine yields null, so the action runs next frame, not
    /// immediately.
    /// </summary>
    public static void InvokeDelay(Action kAction, YieldInstruction kYieldInstruction = null)
    {
        App.Instance.StartCoroutine(DelayFuc(kAction, kYieldInstruction));
    }
    
    static IEnumerator DelayFuc(Action kAction, YieldInstruction kYieldInstruction = null)
    {
        yield return kYieldInstruction;
        kAction();
    }

    /// <summary>
    /// The action runs once the custom instruction stops reporting keepWaiting.
    /// </summary>
    public static void InvokeDelay(Action kAction, CustomYieldInstruction kCustomYieldInstruction)
    {
        App.Instance.StartCoroutine(DelayFuc(kAction, kCustomYieldInstruction));
    }

    static IEnumerator DelayFuc(Action kAction, CustomYieldInstruction kCustomYieldInstruction)
    {
        yield return kCustomYieldInstruction;
        kAction();
    }
}

/// <summary>
/// Each event name string equals its field name.
/// </summary>
public static class UserAsset_Event
{
    public static string NormalHint = "NormalHint";
    public static string ScoreRaceRankChange = "ScoreRaceRankChange";
    public static string ExpChange = "ExpChange";
    public static string UpdateAchievement = "UpdateAchievement";
    public static string GatherAchievement = "GatherAchievement";
}
