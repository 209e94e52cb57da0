// Stand-in for UnityEngine.SceneManagement: there is one scene (the objects the host builds), so loading a scene
// only completes an AsyncOperation in the next frame.
namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static AsyncOperation LoadSceneAsync(string sceneName)
		{
			return new AsyncOperation { m_iDoneFrame = Time.frameCount + 1 };
		}
	}
}
