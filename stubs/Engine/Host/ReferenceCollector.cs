// Stand-in for the host's ReferenceCollector: in a prefab it maps names to the prefab's objects. Here it finds the
// object of that name in its GameObject's tree, short of the objects below a child that has a collector of its own
// (a nested sub-screen holds its own objects), and makes a placeholder child of that name when there is none (the
// art, and so the real prefab, is missing).
using System;
using System.Collections.Generic;
using UnityEngine;

public class ReferenceCollector : MonoBehaviour
{
	public GameObject Get(string key)
	{
		var queue = new Queue<Transform>();
		queue.Enqueue(transform);
		while (queue.Count > 0)
		{
			var t = queue.Dequeue();
			for (int i = 0; i < t.childCount; i++)
			{
				var child = t.GetChild(i);
				if (child.gameObject.name == key)
					return child.gameObject;
				// GetComponents: looking must not add a collector to a placeholder, as GetComponent would.
				if (child.gameObject.GetComponents<ReferenceCollector>().Length == 0)
					queue.Enqueue(child);
			}
		}
		var go = GameObject.CreatePlaceholder(key);
		go.transform.SetParent(transform, false);
		return go;
	}

	public T Get<T>(string key) where T : UnityEngine.Object
	{
		var go = Get(key);
		if (typeof(T).IsAssignableFrom(typeof(GameObject)))
			return go as T;
		return typeof(Component).IsAssignableFrom(typeof(T)) ? go.GetComponent(typeof(T)) as T : null;
	}
}
