// Stand-in for ToLua's Debugger log helper: it writes through UnityEngine.Debug.
public static class Debugger
{
	public static void LogError(string str) { UnityEngine.Debug.LogError(str); }
}
