/// <summary>
/// Event name strings for update steps, each equal to its constant's name. Because they are const,
/// callers compile the strings into their own assemblies, so changing one requires rebuilding those
/// callers.
/// </summary>
public static class UpdateManager_Events
{
    public const string CheckVersion = "CheckVersion";
    public const string CheckResource = "CheckResource";
    public const string DownloadResource = "DownloadResource";
    public const string DownloadProgress = "DownloadProgress";
    public const string DownloadFinished = "DownloadFinished";
    public const string LoadBundleFinished = "LoadBundleFinished";
}
