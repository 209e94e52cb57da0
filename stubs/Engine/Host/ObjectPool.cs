// Stand-in for the host's GameObject pool (global namespace, so it wins over Common.ObjectPool). Prefab art is
// missing, so a fetched object is a recycled one of that name or else a new placeholder object of that name.
using System.Collections.Generic;
using UnityEngine;

public class ObjectPool
{
	public static ObjectPool Instance { get; } = new ObjectPool();

	/// <summary>
	/// The little of each prefab's layout that the game's code counts on and a placeholder lacks: nodes (by path in
	/// the prefab) and how many children they hold, e.g. the quiz's four answer buttons.
	/// </summary>
	private static readonly Dictionary<string, int> m_kLayout = new Dictionary<string, int>
	{
		{ "UIGuide_Question/Panel_Select", 4 },
		// The owned-skill filters: a title, select-all, then one toggle per quality (15..10), way (1..6), sect (1..6).
		{ "UIMainOwnerSkill/Panel_SortAndScreen/SubPanel_Quality", 8 },
		{ "UIMainOwnerSkill/Panel_SortAndScreen/SubPanel_Ways", 8 },
		{ "UIMainOwnerSkill/Panel_SortAndScreen/SubPanel_Sects", 8 },
		// An achievement tile's name and count lie on its background, hidden with it on an empty tile.
		{ "UISubAchievementListIconFrame/Image_BK/Text_Name", 1 },
		{ "UISubAchievementListIconFrame/Image_BK/Text_Count", 1 },
	};

	/// <summary>
	/// Nodes whose place the game's code reads (anchoredPosition) and a placeholder lacks: the aura field's 21 slots
	/// (lights and lines 1..21), the line-up's 9 in a 3x3 grid and the bench's 12 in a row below it, 150 apart, as a
	/// card dropped on the field snaps to the slot within 110 of it (UIAuraField.GetCanPlacePos).
	/// </summary>
	private static readonly Dictionary<string, Vector2> m_kPlace = AuraFieldSlots();

	private static Dictionary<string, Vector2> AuraFieldSlots()
	{
		var kPlace = new Dictionary<string, Vector2>();
		for (int i = 0; i < 21; i++)
		{
			Vector2 kPos = i < 9 ? new Vector2(-150f + 150f * (i % 3), 500f - 150f * (i / 3)) : new Vector2(-825f + 150f * (i - 9), -250f);
			kPlace.Add("UIAuraField/LightNode/Image_L" + (i + 1), kPos);
			kPlace.Add("UIAuraField/LineNode/Image_Line" + (i + 1), kPos);
		}
		return kPlace;
	}

	/// <summary>Dropdowns whose prefab holds a first option ("all") that the game's code reads: the handbook's filters.</summary>
	private static readonly string[] m_kFirstOption = { "UIHandBook/Dropdown_Sect", "UIHandBook/Dropdown_SkillType" };

	private readonly Dictionary<string, Stack<GameObject>> m_kPool = new Dictionary<string, Stack<GameObject>>();
	private GameObject m_kRoot;

	public void Start()
	{
		if (m_kRoot != null)
			return;
		m_kRoot = new GameObject("ObjectPool");
		m_kRoot.SetActive(false);
		Object.DontDestroyOnLoad(m_kRoot);
	}

	/// <summary>As Fetch(name, bundle), then gives the object a uniform local scale (the callers pass 1).</summary>
	public GameObject Fetch(string name, string bundle, float scale)
	{
		var go = Fetch(name, bundle);
		go.transform.localScale = new Vector3(scale, scale, scale);
		return go;
	}

	/// <summary>An active object named <paramref name="name"/>, detached to the scene root.</summary>
	public GameObject Fetch(string name, string bundle = "uiprefab")
	{
		GameObject go = null;
		if (m_kPool.TryGetValue(name, out var stack))
		{
			while (stack.Count > 0 && go == null)
				go = stack.Pop();
		}
		if (go != null)
			go.transform.SetParent(null, false);
		else
		{
			go = GameObject.CreatePlaceholder(name);
			foreach (var kNode in m_kLayout)
				if (kNode.Key.StartsWith(name + "/"))
					go.transform.Find(kNode.Key.Substring(name.Length + 1)).GetChild(kNode.Value - 1);
			foreach (string kPath in m_kFirstOption)
				if (kPath.StartsWith(name + "/"))
					go.transform.Find(kPath.Substring(name.Length + 1)).GetComponent<UnityEngine.UI.Dropdown>().options.Add(new UnityEngine.UI.Dropdown.OptionData());
			foreach (var kNode in m_kPlace)
				if (kNode.Key.StartsWith(name + "/"))
					((RectTransform)go.transform.Find(kNode.Key.Substring(name.Length + 1))).anchoredPosition = kNode.Value;
		}
		go.SetActive(true);
		return go;
	}

	/// <summary>Deactivates the object and keeps it, under the pool's root, for the next Fetch of its name.</summary>
	public void Recycle(GameObject go)
	{
		if (go == null)
			return;
		Start();
		go.SetActive(false);
		go.transform.SetParent(m_kRoot.transform, false);
		if (!m_kPool.TryGetValue(go.name, out var stack))
			m_kPool[go.name] = stack = new Stack<GameObject>();
		if (!stack.Contains(go))
			stack.Push(go);
	}
}
