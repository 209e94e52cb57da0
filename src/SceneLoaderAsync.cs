/*
 * Tracks scene loads started with SceneManager.LoadSceneAsync and finishes each loader's task once
 * its operation reports done. The manager's Update has to be called repeatedly to poll the pending
 * loaders. Each loader is dropped from the list the first time its Update reports completion, and
 * Process summarises whatever loaders remain.
 */
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// 通过bundle加载场景
/// </summary>
public class SceneLoaderAsyncManager
{
    public static SceneLoaderAsyncManager Instance
    {
        get
        {
            return _instance;
        }
    }

    public void Update()
    {
        int index = 0;
        // The index moves on only when nothing is removed, so the element that shifts into the
        // freed slot is still checked.
        while (index<allLoader.Count)
        {
            if (allLoader[index].Update())
            {
                allLoader.RemoveAt(index);
            }
            else
            {
                ++index;
            }
        }
    }

    public SceneLoaderAsync Create()
    {
        SceneLoaderAsync v = new SceneLoaderAsync();
        allLoader.Add(v);
        return v;
    }

    public float Process 
    {
        get
        {
            if(allLoader.Count==0)
            {
                return 1;
            }
            else if(allLoader.Count==1)
            {
                // A single loader's 0..1 progress maps onto 0.5..1; for example, 0.4 gives 0.7.
                return allLoader[0].Process*0.5f + 0.5f;
            }
            // With several loaders the value depends only on the count: three pending loaders give
            // 0.25.
            return 1f/(allLoader.Count+1);
        }
    }
    private System.Collections.Generic.List<SceneLoaderAsync> allLoader = new System.Collections.Generic.List<SceneLoaderAsync>();
    private static SceneLoaderAsyncManager _instance = new SceneLoaderAsyncManager();
}

public class SceneLoaderAsync
{
    AsyncOperation operation;
    TaskCompletionSource<int> tcs;
    public Task<int> LoadSceneAsync(string sceneName)
    {
        tcs = new TaskCompletionSource<int>();
        operation = SceneManager.LoadSceneAsync(sceneName);
        return tcs.Task;
    }

    public float Process
    {
        get
        {
            if(operation==null)
            {
                return 0;
            }
            return operation.progress;
        }
    }

    public bool Update()
    {
        if (!operation.isDone)
        {
            return false;
        }
        // The result is always 1, and the task completes only when the manager polls this after
        // the operation is done.
        tcs.SetResult(1);
        return true;
    }
}
