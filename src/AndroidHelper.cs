/*
 * Wraps Unity's Java bridge to reach the Android activity and system services: several helpers
 * start from CurrentActive, which reads UnityPlayer.currentActivity, and then call Java methods on
 * it by name. The activity-based helpers are meant for Android; on other platforms CurrentActive
 * returns null, GetAndroidID falls back to "NONE", and GetStoragePath returns a fixed local path.
 */
using System;
using UnityEngine;

public class AndroidHelper
{
    /// <summary>
    /// 获取当前activity
    /// </summary>
    /// <returns></returns>
    public static AndroidJavaObject CurrentActive()
    {
        // Only Android has the UnityPlayer Java class, so other platforms get null and callers
        // must handle that.
        if (Application.platform == RuntimePlatform.Android)
            return new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
        else
            return null;
    }


    /// <summary>
    /// 安卓重启
    /// </summary>
    public static void RestartApp(int delay)
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        // Requires the current activity's Java class to define doRestart taking an int; the delay
        // is passed through unchanged.
        jo.Call("doRestart", delay);

        // Releases the Java references held by both wrappers once the call is done.
        jc.Dispose();
        jo.Dispose();
    }

    /// <summary>
    /// 获取安卓Acrivity对象
    /// </summary>
    public static AndroidJavaObject GetActivity(string package_name, string activity_name)
    {
        // Reads the static field named activity_name from the Java class named package_name.
        var activity_package = new AndroidJavaClass(package_name);
        return activity_package.GetStatic<AndroidJavaObject>(activity_name);
    }


    public string GetAndroidID()
    {
        // Stays "NONE" when any step below throws, for example when CurrentActive returns null off
        // Android.
        string strID = "NONE";
        try
        {
            AndroidJavaObject cls_jo_activity = CurrentActive();
            AndroidJavaObject cr_result = cls_jo_activity.Call<AndroidJavaObject>("getContentResolver");
            // Settings$Secure is the JNI name of the nested Settings.Secure class.
            AndroidJavaClass secure = new AndroidJavaClass("android.provider.Settings$Secure");
            strID = secure.CallStatic<string>("getString", cr_result, "android_id");
        }
        catch (Exception e)
        {
            Debug.LogError(e);
        }
        return strID;
    }

   /// <summary>
   /// 获取包名
   /// </summary>
   /// <returns></returns>
    public static string getPackageName()
    {
        return CurrentActive().Call<string>("getPackageName");
    }

    /// <summary>
    /// 在UI主线程上运行指定的操作
    /// </summary>
    /// <param name="r">AndroidJavaRunnable</param>
    public static void RunOnUIThread(AndroidJavaRunnable r)
    {
        CurrentActive().Call("runOnUiThread", r);
    }

    /// <summary>
    /// 禁止锁屏
    /// </summary>
    public static void DisableScreenLock()
    {
        CurrentActive().Call<AndroidJavaObject>("getWindow").Call("addFlags", 128);
    }

    /// <summary>
    /// 获取外部存储器的路径
    /// </summary>
    /// <returns></returns>
    public static string GetStoragePath()
    {
        if (Application.platform == RuntimePlatform.Android)
            return new AndroidJavaClass("android.os.Environment").CallStatic<AndroidJavaObject>("getExternalStorageDirectory").Call<string>("getPath");
        else
            return "d:/movie";
    }
}
