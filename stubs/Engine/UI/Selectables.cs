// Stand-in for Unity's UnityEngine.UI controls (Selectable, Button, Toggle, ToggleGroup, Slider, InputField,
// Dropdown): their values and events, with Unity's rules for when the events fire.
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class Selectable : UIBehaviour
	{
		private Image m_kImage;

		public bool interactable { get; set; } = true;
		// The target graphic: as set up by Unity's editor, the Image on the same object.
		public Image image { get { return m_kImage != null ? m_kImage : (m_kImage = GetComponent<Image>()); } set { m_kImage = value; } }

		public virtual bool IsInteractable() { return interactable; }
	}

	public class Button : Selectable
	{
		public class ButtonClickedEvent : UnityEvent { }

		public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();

		// A click (the host's input) presses the button when it is active and interactable.
		public virtual void OnPointerClick(PointerEventData eventData)
		{
			if (IsActive() && IsInteractable())
				onClick.Invoke();
		}
	}

	public class Toggle : Selectable
	{
		public class ToggleEvent : UnityEvent<bool> { }

		private bool m_bIsOn;
		private ToggleGroup m_kGroup;

		public ToggleEvent onValueChanged { get; set; } = new ToggleEvent();

		public bool isOn
		{
			get { return m_bIsOn; }
			set
			{
				if (m_bIsOn == value)
					return;
				m_bIsOn = value;
				if (value && m_kGroup != null)
					m_kGroup.NotifyToggleOn(this);
				onValueChanged.Invoke(value);
			}
		}

		public ToggleGroup group
		{
			get { return m_kGroup; }
			set
			{
				if (m_kGroup != null)
					m_kGroup.UnregisterToggle(this);
				m_kGroup = value;
				if (value == null)
					return;
				value.RegisterToggle(this);
				if (m_bIsOn)
					value.NotifyToggleOn(this);
			}
		}

		// A click flips the toggle; one that is on in a group stays on (a group keeps one on, as Unity's default).
		public virtual void OnPointerClick(PointerEventData eventData)
		{
			if (IsActive() && IsInteractable() && !(m_bIsOn && m_kGroup != null))
				isOn = !isOn;
		}
	}

	public class ToggleGroup : UIBehaviour
	{
		private readonly List<Toggle> m_kToggles = new List<Toggle>();

		public void RegisterToggle(Toggle toggle) { if (!m_kToggles.Contains(toggle)) m_kToggles.Add(toggle); }
		public void UnregisterToggle(Toggle toggle) { m_kToggles.Remove(toggle); }

		// Turning one toggle on turns the others of the group off.
		public void NotifyToggleOn(Toggle toggle)
		{
			foreach (Toggle kOther in m_kToggles.ToArray())
				if (kOther != toggle)
					kOther.isOn = false;
		}
	}

	public class Slider : Selectable
	{
		public class SliderEvent : UnityEvent<float> { }

		private float m_fValue, m_fMin, m_fMax = 1f;

		public SliderEvent onValueChanged { get; set; } = new SliderEvent();
		public float minValue { get { return m_fMin; } set { m_fMin = value; this.value = m_fValue; } }
		public float maxValue { get { return m_fMax; } set { m_fMax = value; this.value = m_fValue; } }

		public virtual float value
		{
			get { return m_fValue; }
			set
			{
				float fNew = Math.Clamp(value, m_fMin, Math.Max(m_fMin, m_fMax));
				if (fNew == m_fValue)
					return;
				m_fValue = fNew;
				onValueChanged.Invoke(fNew);
			}
		}
	}

	public class InputField : Selectable
	{
		public string text { get; set; } = "";
	}

	public class Dropdown : Selectable
	{
		public class DropdownEvent : UnityEvent<int> { }

		public class OptionData
		{
			public OptionData() { }
			public string text { get; set; }
			public Sprite image { get; set; }
		}

		private int m_iValue;

		public DropdownEvent onValueChanged { get; set; } = new DropdownEvent();
		public List<OptionData> options { get; set; } = new List<OptionData>();

		// As Unity: a change fires onValueChanged and is kept within the options. With no options (a blank prefab
		// lost its art-side list) the value is kept as given.
		public int value
		{
			get { return m_iValue; }
			set
			{
				if (value == m_iValue)
					return;
				m_iValue = options.Count > 0 ? Math.Clamp(value, 0, options.Count - 1) : value;
				onValueChanged.Invoke(m_iValue);
			}
		}
	}
}
