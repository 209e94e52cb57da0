// Stand-in for Unity's Transform and RectTransform (every GameObject gets a RectTransform): parent, ordered children,
// sibling index, Find by name or path, positions (translation and scale only; nothing is rotated or drawn), and Rect.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		internal Transform m_kParent;
		internal readonly List<Transform> m_kChildren = new List<Transform>();
		Vector3 m_kLocalPosition, m_kLocalScale = Vector3.one;

		public Vector3 localPosition { get { return m_kLocalPosition; } set { m_kLocalPosition = value; } }
		public Vector3 localScale { get { return m_kLocalScale; } set { m_kLocalScale = value; } }
		public Quaternion rotation { get; set; } = Quaternion.identity;
		internal Vector3 lossyScale { get { return m_kParent == null ? m_kLocalScale : Mul(m_kParent.lossyScale, m_kLocalScale); } }

		public Vector3 position
		{
			get { return m_kParent == null ? m_kLocalPosition : m_kParent.position + Mul(m_kParent.lossyScale, m_kLocalPosition); }
			set { m_kLocalPosition = m_kParent == null ? value : Div(value - m_kParent.position, m_kParent.lossyScale); }
		}

		static Vector3 Mul(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
		static Vector3 Div(Vector3 a, Vector3 b)
		{
			return new Vector3(b.x == 0 ? 0 : a.x / b.x, b.y == 0 ? 0 : a.y / b.y, b.z == 0 ? 0 : a.z / b.z);
		}

		public Transform parent { get { return m_kParent; } }
		public int childCount { get { return m_kChildren.Count; } }

		public void SetParent(Transform parent) { SetParent(parent, true); }

		public void SetParent(Transform parent, bool worldPositionStays)
		{
			if (parent == null) parent = null;	// a destroyed parent counts as none
			for (Transform t = parent; t != null; t = t.m_kParent) if (t == this) return;
			GameObject go = gameObject;
			bool bWas = go.activeInHierarchy;
			Vector3 kPos = position, kScale = lossyScale;
			if (m_kParent != null) m_kParent.m_kChildren.Remove(this);
			else EngineLoop.s_kRoots.Remove(go);
			m_kParent = parent;
			if (parent != null) parent.m_kChildren.Add(this);
			else if (!go.m_bAsset) EngineLoop.s_kRoots.Add(go);
			if (worldPositionStays)
			{
				position = kPos;
				m_kLocalScale = parent == null ? kScale : Div(kScale, parent.lossyScale);
			}
			if (bWas != go.activeInHierarchy) GameObject.RefreshTree(go);
		}

		/// <summary>On a placeholder object, creates blank placeholder children up to <paramref name="index"/>.</summary>
		public Transform GetChild(int index)
		{
			while (gameObject.IsPlaceholder && index >= m_kChildren.Count)
				new GameObject("Child" + m_kChildren.Count, this) { IsPlaceholder = true };
			// An index outside the children, or any negative index, throws
			// ArgumentOutOfRangeException from the list here. Unity throws a UnityException for a
			// child index out of bounds.
			return m_kChildren[index];
		}

		/// <summary>Child by name or path "a/b" (inactive ones too); on a placeholder the missing ones are created.</summary>
		public Transform Find(string n)
		{
			Transform t = this;
			foreach (string kSeg in n.Split('/'))
			{
				if (kSeg.Length == 0) continue;
				Transform kNext = null;
				foreach (var c in t.m_kChildren) if (c.gameObject.name == kSeg) { kNext = c; break; }
				if (kNext == null)
				{
					if (!t.gameObject.IsPlaceholder) return null;
					kNext = new GameObject(kSeg, t) { IsPlaceholder = true }.transform;
				}
				t = kNext;
			}
			return t;
		}

		public int GetSiblingIndex()
		{
			return m_kParent != null ? m_kParent.m_kChildren.IndexOf(this) : EngineLoop.s_kRoots.IndexOf(gameObject);
		}

		public void SetSiblingIndex(int index)
		{
			if (m_kParent != null) Move(m_kParent.m_kChildren, this, index);
			else if (EngineLoop.s_kRoots.Contains(gameObject)) Move(EngineLoop.s_kRoots, gameObject, index);
		}

		static void Move<T>(List<T> kList, T kItem, int index)
		{
			kList.Remove(kItem);
			kList.Insert(Mathf.Clamp(index, 0, kList.Count), kItem);
		}

		public void SetAsFirstSibling() { SetSiblingIndex(0); }
		public void SetAsLastSibling() { SetSiblingIndex(int.MaxValue); }

		internal virtual void CopyTo(Transform t)
		{
			t.m_kLocalPosition = m_kLocalPosition;
			t.m_kLocalScale = m_kLocalScale;
			t.rotation = rotation;
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 anchorMin { get; set; } = new Vector2(0.5f, 0.5f);
		public Vector2 anchorMax { get; set; } = new Vector2(0.5f, 0.5f);
		public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);
		public Vector2 sizeDelta { get; set; } = new Vector2(100f, 100f);

		// The parent's rect (the screen for a root), in which the anchors lie.
		Rect ParentRect()
		{
			var p = parent as RectTransform;
			return p != null ? p.rect : new Rect(-Screen.width / 2f, -Screen.height / 2f, Screen.width, Screen.height);
		}

		// Where anchoredPosition is measured from, in the parent's local space.
		Vector2 AnchorReference()
		{
			if (parent == null) return Vector2.zero;
			Rect r = ParentRect();
			return new Vector2(r.x + (anchorMin.x + (anchorMax.x - anchorMin.x) * pivot.x) * r.width,
				r.y + (anchorMin.y + (anchorMax.y - anchorMin.y) * pivot.y) * r.height);
		}

		public Vector2 anchoredPosition
		{
			get { return (Vector2)localPosition - AnchorReference(); }
			set { Vector2 p = value + AnchorReference(); localPosition = new Vector3(p.x, p.y, localPosition.z); }
		}

		public Rect rect
		{
			get
			{
				Rect r = ParentRect();
				float w = sizeDelta.x + (anchorMax.x - anchorMin.x) * r.width, h = sizeDelta.y + (anchorMax.y - anchorMin.y) * r.height;
				return new Rect(-pivot.x * w, -pivot.y * h, w, h);
			}
		}

		public Vector2 offsetMin
		{
			get { return anchoredPosition - new Vector2(sizeDelta.x * pivot.x, sizeDelta.y * pivot.y); }
			set
			{
				Vector2 d = value - offsetMin;
				sizeDelta -= d;
				anchoredPosition += new Vector2(d.x * (1f - pivot.x), d.y * (1f - pivot.y));
			}
		}

		public Vector2 offsetMax
		{
			get { return anchoredPosition + new Vector2(sizeDelta.x * (1f - pivot.x), sizeDelta.y * (1f - pivot.y)); }
			set
			{
				Vector2 d = value - offsetMax;
				sizeDelta += d;
				anchoredPosition += new Vector2(d.x * pivot.x, d.y * pivot.y);
			}
		}

		internal override void CopyTo(Transform t)
		{
			base.CopyTo(t);
			if (t is RectTransform r) { r.anchorMin = anchorMin; r.anchorMax = anchorMax; r.pivot = pivot; r.sizeDelta = sizeDelta; }
		}
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public Vector2 size { get { return new Vector2(width, height); } }
		public override string ToString() { return string.Format("(x:{0:F2}, y:{1:F2}, width:{2:F2}, height:{3:F2})", x, y, width, height); }
	}
}
