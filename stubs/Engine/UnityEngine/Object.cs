// Stand-in for the Unity engine's object model: UnityEngine.Object (destroyed objects compare equal to null,
// Destroy deferred to the end of the frame, Instantiate cloning a GameObject tree), Component, Behaviour and
// MonoBehaviour (message methods found by reflection, coroutines run by EngineLoop).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string m_kName;
		internal bool m_bDestroyed;
		static int s_iLastInstanceID;
		readonly int m_iInstanceID = System.Threading.Interlocked.Increment(ref s_iLastInstanceID);

		public virtual string name { get { return m_kName; } set { m_kName = value; } }

		/// <summary>A number that no other object of this run has.</summary>
		public int GetInstanceID() { return m_iInstanceID; }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.m_bDestroyed; }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a), bn = IsNull(b);
			return an || bn ? an && bn : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object ob ? this == ob : o == null && IsNull(this); }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		/// <summary>Destroys at the end of the frame in which <paramref name="t"/> seconds (scaled time) have passed.</summary>
		public static void Destroy(Object obj, float t = 0f)
		{
			if (!IsNull(obj)) EngineLoop.s_kDestroyQueue.Add((obj, Time.time + t));
		}

		/// <summary>There is one scene and it is never unloaded, so every object already survives.</summary>
		public static void DontDestroyOnLoad(Object target) { }

		public static T Instantiate<T>(T original) where T : Object { return Instantiate(original, null); }

		public static T Instantiate<T>(T original, Transform parent) where T : Object
		{
			if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			Component kComp = original as Component;
			GameObject kSrc = original as GameObject ?? (kComp != null ? kComp.gameObject : null);
			if (kSrc == null)
			{
				// MemberwiseClone copies every field, including m_iInstanceID, so the clone
				// reports the original's GetInstanceID. Unity gives each instantiated object a new
				// ID. List and array fields also stay shared with the original here, while Unity's
				// serializer gives the clone its own copies.
				Object kCopy = (Object)original.MemberwiseClone();
				kCopy.name = original.name + "(Clone)";
				return (T)kCopy;
			}
			var kMap = new Dictionary<Object, Object>();
			GameObject kClone = CloneTree(kSrc, parent, kMap);
			kClone.name = kSrc.name + "(Clone)";
			foreach (var kv in kMap)
				if (kv.Key is Component kFrom && !(kv.Key is Transform)) CopyFields(kFrom, (Component)kv.Value, kMap);
			GameObject.RefreshTree(kClone);
			return (T)kMap[original];
		}

		static GameObject CloneTree(GameObject kSrc, Transform kParent, Dictionary<Object, Object> kMap)
		{
			var kDst = new GameObject(kSrc.name, kParent);
			kDst.m_bActiveSelf = kSrc.m_bActiveSelf;
			kDst.IsPlaceholder = kSrc.IsPlaceholder;
			kSrc.transform.CopyTo(kDst.transform);
			kMap[kSrc] = kDst;
			kMap[kSrc.transform] = kDst.transform;
			foreach (var kC in kSrc.m_kComponents)
			{
				if (kC is Transform) continue;
				var kNew = (Component)Activator.CreateInstance(kC.GetType(), true);
				if (kC is Behaviour kB) ((Behaviour)kNew).m_bEnabled = kB.m_bEnabled;
				kDst.Attach(kNew);
				kMap[kC] = kNew;
			}
			foreach (var kChild in kSrc.transform.m_kChildren) CloneTree(kChild.gameObject, kDst.transform, kMap);
			return kDst;
		}

		// As Unity copies serialized fields: public or [SerializeField] fields holding values, strings, engine objects
		// (remapped into the clone) or lists/arrays of them. Other fields keep what the constructor gave the clone.
		static readonly Dictionary<Type, List<FieldInfo>> s_kFields = new Dictionary<Type, List<FieldInfo>>();
		static void CopyFields(Component kFrom, Component kTo, Dictionary<Object, Object> kMap)
		{
			Type kType = kFrom.GetType();
			if (!s_kFields.TryGetValue(kType, out var kList))
			{
				kList = new List<FieldInfo>();
				for (Type t = kType; t != typeof(Component) && t != null; t = t.BaseType)
					foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if ((f.IsPublic || f.IsDefined(typeof(SerializeField))) && !f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute)) && Copyable(f.FieldType))
							kList.Add(f);
				s_kFields[kType] = kList;
			}
			foreach (var f in kList) f.SetValue(kTo, Remap(f.GetValue(kFrom), kMap));
		}

		/// <summary>
		/// Fields holding any other class, such as a [Serializable] class, are left out here.
		/// Unity's serializer copies those into the clone as new objects.
		/// </summary>
		static bool Copyable(Type t)
		{
			if (t.IsValueType || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
			if (t.IsArray) return Copyable(t.GetElementType());
			return t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) && Copyable(t.GetGenericArguments()[0]);
		}

		static object Remap(object v, Dictionary<Object, Object> kMap)
		{
			if (v is Object o) return kMap.TryGetValue(o, out var n) ? n : o;
			if (v is Array a)
			{
				var kArr = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) kArr.SetValue(Remap(a.GetValue(i), kMap), i);
				return kArr;
			}
			if (v is IList l && v.GetType().IsGenericType)
			{
				var kNew = (IList)Activator.CreateInstance(v.GetType());
				foreach (var e in l) kNew.Add(Remap(e, kMap));
				return kNew;
			}
			return v;
		}

		internal virtual void DestroyNow() { m_bDestroyed = true; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	public class Component : Object
	{
		internal GameObject m_kGameObject;

		public GameObject gameObject { get { return m_kGameObject; } }
		public Transform transform { get { return m_kGameObject.transform; } }
		public override string name { get { return m_kGameObject.name; } set { m_kGameObject.name = value; } }
		public T GetComponent<T>() { return m_kGameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return m_kGameObject.GetComponent(type); }
		public T[] GetComponents<T>() { return m_kGameObject.GetComponents<T>(); }

		internal override void DestroyNow()
		{
			if (m_bDestroyed || this is Transform) return;
			m_kGameObject.m_kComponents.Remove(this);
			base.DestroyNow();
		}
	}

	public class Behaviour : Component
	{
		internal bool m_bEnabled = true;
		public bool enabled
		{
			get { return m_bEnabled; }
			set { m_bEnabled = value; if (this is MonoBehaviour mb) mb.Refresh(); }
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool m_bAwoken, m_bOn, m_bStarted;

		static readonly Dictionary<(Type, string), MethodInfo> s_kMessages = new Dictionary<(Type, string), MethodInfo>();
		internal static MethodInfo FindMessage(Type kType, string kName)
		{
			if (s_kMessages.TryGetValue((kType, kName), out var m)) return m;
			for (Type t = kType; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
				m = t.GetMethod(kName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
			return s_kMessages[(kType, kName)] = m;
		}

		internal void Send(string kName)
		{
			var m = FindMessage(GetType(), kName);
			if (m == null) return;
			try { m.Invoke(this, null); }
			catch (TargetInvocationException e) { Debug.LogError(e.InnerException); }
		}

		// Brings Awake/OnEnable/OnDisable up to date with the object's active state and the enabled flag.
		internal void Refresh()
		{
			if (m_bDestroyed) return;
			bool bActive = gameObject.activeInHierarchy;
			if (bActive && !m_bAwoken) { m_bAwoken = true; Send("Awake"); }
			bool bOn = bActive && m_bEnabled && !m_bDestroyed;
			if (bOn == m_bOn) return;
			m_bOn = bOn;
			Send(bOn ? "OnEnable" : "OnDisable");
			if (!bActive) StopAllCoroutines();
		}

		internal override void DestroyNow()
		{
			if (m_bDestroyed) return;
			if (m_bOn) { m_bOn = false; Send("OnDisable"); }
			if (m_bAwoken) Send("OnDestroy");
			StopAllCoroutines();
			base.DestroyNow();
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			// Unity refuses to start a coroutine on an inactive GameObject and logs an error.
			// There is no such check here, so the routine is queued and stepped at once whatever
			// the active state.
			var co = new Coroutine { m_kOwner = this, m_kRoot = routine };
			co.m_kStack.Push(routine);
			EngineLoop.s_kCoroutines.Add(co);
			EngineLoop.Step(co);
			return co;
		}

		public void StopCoroutine(Coroutine routine) { if (routine != null) routine.m_bDone = true; }

		public void StopCoroutine(IEnumerator routine)
		{
			foreach (var co in EngineLoop.s_kCoroutines)
				if (ReferenceEquals(co.m_kOwner, this) && co.m_kRoot == routine) co.m_bDone = true;
		}

		public void StopAllCoroutines()
		{
			foreach (var co in EngineLoop.s_kCoroutines) if (ReferenceEquals(co.m_kOwner, this)) co.m_bDone = true;
		}
	}
}
