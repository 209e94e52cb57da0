// Stand-in for Unity's UnityEngine.EventSystems: UIBehaviour, EventSystem, pointer event data, raycast results.
// Nothing is drawn, so a raycast hits nothing.
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
	public abstract class UIBehaviour : MonoBehaviour
	{
		public virtual bool IsActive() { return enabled && gameObject.activeInHierarchy; }
	}

	public class BaseEventData
	{
		public BaseEventData(EventSystem eventSystem) { }
	}

	public class PointerEventData : BaseEventData
	{
		public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
		public Vector2 position { get; set; }
	}

	public struct RaycastResult
	{
		public GameObject gameObject { get; set; }
	}

	public class EventSystem : UIBehaviour
	{
		private static EventSystem s_kCurrent;

		// A Unity scene carries an EventSystem object; when the host made none, one is made on first use.
		public static EventSystem current
		{
			get
			{
				if (s_kCurrent == null)
					s_kCurrent = new GameObject("EventSystem").AddComponent<EventSystem>();
				return s_kCurrent;
			}
			set { s_kCurrent = value; }
		}

		private void OnEnable() { if (s_kCurrent == null) s_kCurrent = this; }
		private void OnDisable() { if (s_kCurrent == this) s_kCurrent = null; }

		public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
		{
			raycastResults.Clear();
		}
	}
}
