// Stand-in for Unity's UnityEngine.UI ScrollRect, HorizontalLayoutGroup and GraphicRaycaster: values kept, no layout.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class ScrollRect : UIBehaviour
	{
		public class ScrollRectEvent : UnityEvent<Vector2> { }

		private RectTransform m_kContent;
		private Vector2 m_kNormalizedPosition;

		public ScrollRectEvent onValueChanged { get; set; } = new ScrollRectEvent();

		// A blank (placeholder) scroll view gets the usual Viewport/Content child.
		public RectTransform content
		{
			get
			{
				if (m_kContent == null && gameObject.IsPlaceholder)
					m_kContent = (RectTransform)transform.Find("Viewport/Content");
				return m_kContent;
			}
			set { m_kContent = value; }
		}

		public Vector2 normalizedPosition
		{
			get { return m_kNormalizedPosition; }
			// This stub raises onValueChanged at once from the setter, unlike Unity's ScrollRect,
			// which raises it from LateUpdate after the content has moved.
			set
			{
				if (value == m_kNormalizedPosition)
					return;
				m_kNormalizedPosition = value;
				onValueChanged.Invoke(value);
			}
		}
		public float horizontalNormalizedPosition
		{
			get { return m_kNormalizedPosition.x; }
			set { normalizedPosition = new Vector2(value, m_kNormalizedPosition.y); }
		}
		public float verticalNormalizedPosition
		{
			get { return m_kNormalizedPosition.y; }
			set { normalizedPosition = new Vector2(m_kNormalizedPosition.x, value); }
		}
	}

	public class HorizontalLayoutGroup : UIBehaviour
	{
		public float spacing { get; set; }
	}

	public class GraphicRaycaster : UIBehaviour
	{
	}
}
