// Stand-in for Unity's UnityEngine.UI graphics (Graphic, MaskableGraphic, Text, Image, RawImage): they keep their
// values; nothing is drawn.
using System;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public abstract class Graphic : UIBehaviour
	{
		public virtual Color color { get; set; } = Color.white;
		public RectTransform rectTransform { get { return (RectTransform)transform; } }
	}

	public abstract class MaskableGraphic : Graphic
	{
	}

	public class Text : MaskableGraphic
	{
		public virtual string text { get; set; } = "";
	}

	public class RawImage : MaskableGraphic
	{
		public Texture texture { get; set; }
	}

	public class Image : MaskableGraphic
	{
		public enum Type { Simple, Sliced, Tiled, Filled }

		private float m_fFillAmount = 1f;

		public Sprite sprite { get; set; }
		public Type type { get; set; }
		public float fillAmount { get { return m_fFillAmount; } set { m_fFillAmount = Math.Clamp(value, 0f, 1f); } }

		// Unity sizes the rect to the sprite's pixels; the sprites here are blank and carry no size, so the rect keeps its own.
		public void SetNativeSize() { }
	}
}
