/// <summary>
/// Holds the event-name string constant used when a bundle is loaded.
/// </summary>
public static class BundleManager_Events
{
    public const string LoadBundle = "LoadBundle";
}
