// Stand-in for the host's App component (on the scene object "App"): the MonoBehaviour the game borrows to run coroutines.
using UnityEngine;

public class App : MonoBehaviour
{
	public static App Instance;

	private void Awake()
	{
		Instance = this;
	}
}
