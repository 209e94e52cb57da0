// Stand-in for Unity's GameObject: a node of the object tree holding components. Stand-in only: IsPlaceholder
// (art is missing, so a placeholder object adds a component of the asked type when it has none, and its Transform
// makes the children the code asks for) and CreatePlaceholder.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> m_kComponents = new List<Component>();
		internal bool m_bActiveSelf = true;
		internal bool m_bAsset;	// a prefab loaded from a bundle: outside the scene, so never active in hierarchy
		readonly Transform m_kTransform;

		/// <summary>Stand-in only: a blank object standing for missing art (see the class comment).</summary>
		public bool IsPlaceholder { get; set; }

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, null) { }
		internal GameObject(string kName, Transform kParent)
		{
			name = kName;
			m_kTransform = new RectTransform();
			Attach(m_kTransform);
			if (kParent == null) EngineLoop.s_kRoots.Add(this);
			else { m_kTransform.m_kParent = kParent; kParent.m_kChildren.Add(m_kTransform); }
		}

		/// <summary>Stand-in only: a new active placeholder root object.</summary>
		public static GameObject CreatePlaceholder(string name) { return new GameObject(name) { IsPlaceholder = true }; }

		internal static GameObject CreateAsset(string kName)
		{
			var go = new GameObject(kName) { IsPlaceholder = true, m_bAsset = true };
			EngineLoop.s_kRoots.Remove(go);
			return go;
		}

		public Transform transform { get { return m_kTransform; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return m_bActiveSelf; } }
		public bool activeInHierarchy
		{
			get
			{
				Transform p = m_kTransform.m_kParent;
				return m_bActiveSelf && !m_bDestroyed && (p == null ? !m_bAsset : p.gameObject.activeInHierarchy);
			}
		}

		public void SetActive(bool value)
		{
			if (m_bActiveSelf == value) return;
			bool bWas = activeInHierarchy;
			m_bActiveSelf = value;
			if (bWas != activeInHierarchy) RefreshTree(this);
		}

		internal static void RefreshTree(GameObject go)
		{
			foreach (var c in go.m_kComponents.ToArray()) if (c is MonoBehaviour mb) mb.Refresh();
			foreach (var t in go.m_kTransform.m_kChildren.ToArray()) RefreshTree(t.gameObject);
		}

		internal void Attach(Component c)
		{
			c.m_kGameObject = this;
			m_kComponents.Add(c);
			if (c is MonoBehaviour mb && (MonoBehaviour.FindMessage(c.GetType(), "Update") != null || MonoBehaviour.FindMessage(c.GetType(), "Start") != null))
				EngineLoop.s_kUpdatables.Add(mb);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type componentType)
		{
			if (typeof(Transform).IsAssignableFrom(componentType)) return m_kTransform;
			var c = (Component)Activator.CreateInstance(componentType, true);
			Attach(c);
			if (c is MonoBehaviour mb) mb.Refresh();
			return c;
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			foreach (var c in m_kComponents) if (type.IsInstanceOfType(c)) return c;
			if (IsPlaceholder && typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && !type.ContainsGenericParameters
				&& type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
				return AddComponent(type);
			return null;
		}

		public T[] GetComponents<T>()
		{
			var kList = new List<T>();
			foreach (var c in m_kComponents) if (c is T t) kList.Add(t);
			return kList.ToArray();
		}

		/// <summary>The first active object of that name, or at that path ("App/Canvas/Root_0"; a leading '/' means a root).</summary>
		public static GameObject Find(string name)
		{
			bool bRootOnly = name.StartsWith("/");
			string[] kPath = name.Trim('/').Split('/');
			foreach (var go in Walk(bRootOnly))
			{
				if (go.name != kPath[0] || !go.activeInHierarchy) continue;
				Transform t = go.transform;
				for (int i = 1; t != null && i < kPath.Length; i++)
				{
					Transform kNext = null;
					foreach (var c in t.m_kChildren) if (c.gameObject.name == kPath[i] && c.gameObject.activeInHierarchy) { kNext = c; break; }
					t = kNext;
				}
				if (t != null) return t.gameObject;
			}
			return null;
		}

		// Scene objects depth first (roots only when asked).
		internal static IEnumerable<GameObject> Walk(bool bRootsOnly = false)
		{
			var kStack = new Stack<Transform>();
			var kRoots = EngineLoop.s_kRoots;
			for (int i = kRoots.Count - 1; i >= 0; i--) kStack.Push(kRoots[i].transform);
			while (kStack.Count > 0)
			{
				Transform t = kStack.Pop();
				yield return t.gameObject;
				if (bRootsOnly) continue;
				for (int i = t.m_kChildren.Count - 1; i >= 0; i--) kStack.Push(t.m_kChildren[i]);
			}
		}

		internal override void DestroyNow()
		{
			if (m_bDestroyed) return;
			foreach (var t in m_kTransform.m_kChildren.ToArray()) t.gameObject.DestroyNow();
			foreach (var c in m_kComponents.ToArray()) c.DestroyNow();
			if (m_kTransform.m_kParent != null) m_kTransform.m_kParent.m_kChildren.Remove(m_kTransform);
			else EngineLoop.s_kRoots.Remove(this);
			m_kTransform.m_bDestroyed = true;
			base.DestroyNow();
		}
	}
}
