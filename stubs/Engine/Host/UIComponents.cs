// Stand-ins for the host's UI MonoBehaviours that the game's prefabs carry: VirtualList, DragComponent (+ its event
// names), CustomSlider, SubScrollRect, PolygonImage, OutLineText and ChooseSourceImageComponent.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>A list that binds data rows to cell objects: here one placeholder cell per row, bound at once.</summary>
public class VirtualList : MonoBehaviour
{
	public UnityEvent<GameObject, int> m_kActiveItem = new UnityEvent<GameObject, int>();
	private readonly List<GameObject> m_kCells = new List<GameObject>();

	public void InitData<T>(IEnumerable<T> data)
	{
		int count = 0;
		foreach (var _ in data)
			count++;
		while (m_kCells.Count < count)
		{
			var cell = GameObject.CreatePlaceholder("Item" + m_kCells.Count);
			cell.transform.SetParent(transform, false);
			m_kCells.Add(cell);
		}
		for (int i = 0; i < m_kCells.Count; i++)
			m_kCells[i].SetActive(i < count);
		for (int i = 0; i < count; i++)
			m_kActiveItem.Invoke(m_kCells[i], i);
	}
}

public static class DragComponentEvent
{
	public const string DragUp = "DragComponentEvent_DragUp";
	public const string Draging = "DragComponentEvent_Draging";
}

/// <summary>Reports pointer down, drag and up on its object (screen position) to the registered callbacks.</summary>
public class DragComponent : MonoBehaviour
{
	private Action<Vector2> m_kDown, m_kUp, m_kDrag;

	public void RegisterDownCallback(Action<Vector2> callback) { m_kDown += callback; }
	public void RegisterUpCallback(Action<Vector2> callback) { m_kUp += callback; }
	public void RegisterDragCallback(Action<Vector2> callback) { m_kDrag += callback; }
	public void ClearRegisterCallback() { m_kDown = m_kUp = m_kDrag = null; }

	// Input entry points (the host's pointer handlers).
	public void OnPointerDown(Vector2 position) { m_kDown?.Invoke(position); }
	public void OnDrag(Vector2 position) { m_kDrag?.Invoke(position); }
	public void OnPointerUp(Vector2 position) { m_kUp?.Invoke(position); }
}

/// <summary>A slider that also reports its value when the pointer is released.</summary>
public class CustomSlider : Slider
{
	public UnityEvent<float> m_kOnPointerUp = new UnityEvent<float>();
}

public class SubScrollRect : ScrollRect
{
	/// <summary>Scrolls back to the start (top left).</summary>
	public void ResetTargetPos()
	{
		normalizedPosition = new Vector2(0f, 1f);
	}
}

/// <summary>A radar-chart polygon whose four corners are pulled in by weights 0..1.</summary>
public class PolygonImage : MaskableGraphic
{
	public float[] m_kWeights = { 1f, 1f, 1f, 1f };

	public void RefreshWeights(float w0, float w1, float w2, float w3)
	{
		m_kWeights = new[] { w0, w1, w2, w3 };
	}
}

public class OutLineText : Text
{
}

/// <summary>Holds a set of sprites and puts the chosen one on an Image.</summary>
public class ChooseSourceImageComponent : MonoBehaviour
{
	public List<Sprite> m_kSourceSprites = new List<Sprite>();

	public void ChooseImageSourceSprite(Image image, int index)
	{
		if (image != null && index >= 0 && index < m_kSourceSprites.Count)
			image.sprite = m_kSourceSprites[index];
	}
}
