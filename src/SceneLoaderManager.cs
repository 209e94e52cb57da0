/*
 * Loads a scene by first awaiting its bundle through BundleManager, then awaiting a
 * SceneLoaderAsync that is registered with the polling manager.
 */
using System.Threading.Tasks;


public class SceneLoaderManager
{
    public static SceneLoaderManager Instance{
        get{
            return _instance;
        }
    }

    public async Task LoadSceneAsync(string sceneName)
    {
        await BundleManager.Instance.LoadBunleAsync(sceneName);
        await SceneLoaderAsyncManager.Instance.Create().LoadSceneAsync(sceneName);
    }
    private static SceneLoaderManager _instance = new SceneLoaderManager();
}
