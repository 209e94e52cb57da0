// The host's part of the game, as the Unity main assembly plays it: the scene objects the hot-fix code finds
// by name, the call to Launch.Start(), the frame loop, and typed lines standing in for touches on the screen.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
    /// <summary>Builds App (with App), App/UICamera (Camera, two AudioSources), App/Canvas with Root_0..Root_2 and the launch screen, then calls Launch.Start().</summary>
    public static void Start()
    {
        EngineLoop.Init();
        GameObject kApp = new GameObject("App");
        kApp.AddComponent<App>();
        GameObject kCamera = new GameObject("UICamera");
        kCamera.transform.SetParent(kApp.transform);
        kCamera.AddComponent<Camera>();
        // The main camera carries the two audio sources AudioManager takes: music, then effects.
        kCamera.AddComponent<AudioSource>();
        kCamera.AddComponent<AudioSource>();
        GameObject kCanvas = new GameObject("Canvas");
        kCanvas.transform.SetParent(kApp.transform);
        for (int i = 0; i < 3; i++)
        {
            new GameObject("Root_" + i).transform.SetParent(kCanvas.transform);
        }
        // The launch screen is part of the scene: the first child of Root_0 (its art is missing, so a placeholder).
        GameObject.CreatePlaceholder("UILaunch").transform.SetParent(GameObject.Find("App/Canvas/Root_0").transform);
        Launch.Start();
    }

    /// <summary>Carries out one typed line; returns what it prints.</summary>
    public static string Execute(string kLine)
    {
        string[] kParts = kLine.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        if (kParts.Length == 0)
        {
            return "";
        }
        switch (kParts[0])
        {
            case "show":
                return Show();
            case "quit":
                Launch.OnApplicationQuit();
                return "quitting";
            case "restart":
                Launch.OnApplicationRestart(kParts.Length > 1 ? int.Parse(kParts[1]) : 0);
                return "restarting";
            case "tap":
                Input.Press();
                return "tapped";
        }
        if (kParts.Length < 2)
        {
            return "usage: show | tap | click NAME | type NAME TEXT | toggle NAME | select NAME INDEX | slide NAME VALUE | drag NAME [TARGET] | wait SECONDS | waitfor NAME [SECONDS] | quit | restart [DELAY]";
        }
        GameObject kTarget = FindActive(kParts[1]);
        if (kTarget == null)
        {
            return "no active object " + kParts[1];
        }
        string kArg = kParts.Length > 2 ? kParts[2] : "";
        switch (kParts[0])
        {
            case "click":
                Button kButton = Get<Button>(kTarget);
                if (kButton == null)
                {
                    return kParts[1] + " is not a button";
                }
                if (!kButton.interactable)
                {
                    return kParts[1] + " is not interactable now";
                }
                kButton.onClick.Invoke();
                return "clicked " + kParts[1];
            case "type":
                InputField kInput = Get<InputField>(kTarget);
                if (kInput == null)
                {
                    return kParts[1] + " is not an input field";
                }
                kInput.text = kArg;
                return "typed into " + kParts[1];
            case "toggle":
                Toggle kToggle = Get<Toggle>(kTarget);
                if (kToggle == null)
                {
                    return kParts[1] + " is not a toggle";
                }
                kToggle.isOn = kArg == "" ? !kToggle.isOn : kArg == "on";
                return kParts[1] + (kToggle.isOn ? " on" : " off");
            case "select":
                Dropdown kDropdown = Get<Dropdown>(kTarget);
                if (kDropdown == null)
                {
                    return kParts[1] + " is not a dropdown";
                }
                kDropdown.value = int.Parse(kArg);
                return kParts[1] + " = " + kDropdown.value;
            case "slide":
                Slider kSlider = Get<Slider>(kTarget);
                if (kSlider == null)
                {
                    return kParts[1] + " is not a slider";
                }
                kSlider.value = float.Parse(kArg);
                return kParts[1] + " = " + kSlider.value;
            case "drag":
                DragComponent kDrag = Get<DragComponent>(kTarget);
                if (kDrag == null)
                {
                    return kParts[1] + " cannot be dragged";
                }
                GameObject kDrop = kArg == "" ? kTarget : FindActive(kArg);
                if (kDrop == null)
                {
                    return "no active object " + kArg;
                }
                kDrag.OnPointerDown(ScreenPoint(kTarget));
                kDrag.OnDrag(ScreenPoint(kDrop));
                kDrag.OnPointerUp(ScreenPoint(kDrop));
                return "dragged " + kParts[1] + (kArg == "" ? "" : " to " + kArg);
        }
        return "unknown command " + kParts[0];
    }

    // Where the object shows on the screen: its world position through the UI camera (the inverse of ScreenToWorldPoint).
    private static Vector2 ScreenPoint(GameObject kObject)
    {
        Vector3 kOrigin = Camera.main.ScreenToWorldPoint(Vector3.zero);
        Vector3 kPixel = Camera.main.ScreenToWorldPoint(new Vector3(1f, 1f, 0f)) - kOrigin;
        Vector3 kPos = kObject.transform.position - kOrigin;
        return new Vector2(kPos.x / kPixel.x, kPos.y / kPixel.y);
    }

    // The component already on the object; looking does not add one, unlike GetComponent on a placeholder.
    private static T Get<T>(GameObject kObject) where T : Component
    {
        return kObject.GetComponents<T>().FirstOrDefault();
    }

    /// <summary>The active object whose path ends with the given name or path (the last one opened wins;
    /// PATH#N picks the N-th such object in screen order instead, for rows of the same prefab).</summary>
    public static GameObject FindActive(string kPath)
    {
        GameObject kFound = null;
        int iHash = kPath.LastIndexOf('#');
        int iNth = 0;
        int iSeen = 0;
        if (iHash > 0 && int.TryParse(kPath.Substring(iHash + 1), out iNth))
        {
            kPath = kPath.Substring(0, iHash);
        }
        foreach (GameObject kRoot in EngineLoop.Roots)
        {
            Visit(kRoot.transform, "", (kTrans, kFull) =>
            {
                if ((kFull == kPath || kFull.EndsWith("/" + kPath)) && (iNth == 0 || ++iSeen == iNth))
                {
                    kFound = kTrans.gameObject;
                }
            });
        }
        return kFound;
    }

    private static void Visit(Transform kTrans, string kParentPath, Action<Transform, string> kAction)
    {
        if (!kTrans.gameObject.activeSelf)
        {
            return;
        }
        string kFull = kParentPath == "" ? kTrans.name : kParentPath + "/" + kTrans.name;
        kAction(kTrans, kFull);
        for (int i = 0; i < kTrans.childCount; i++)
        {
            Visit(kTrans.GetChild(i), kFull, kAction);
        }
    }

    /// <summary>The active screens under App/Canvas: each object that shows a text, takes input or can be pressed.</summary>
    public static string Show()
    {
        StringBuilder kText = new StringBuilder();
        GameObject kCanvas = GameObject.Find("App/Canvas");
        if (kCanvas == null)
        {
            return "(no canvas)";
        }
        for (int i = 0; i < kCanvas.transform.childCount; i++)
        {
            Transform kRoot = kCanvas.transform.GetChild(i);
            for (int j = 0; j < kRoot.childCount; j++)
            {
                Transform kScreen = kRoot.GetChild(j);
                if (kScreen.gameObject.activeSelf)
                {
                    kText.AppendLine("[" + kScreen.name + "]");
                    Visit(kScreen, "", (kTrans, kFull) => Describe(kText, kTrans, kFull));
                }
            }
        }
        return kText.ToString();
    }

    private static void Describe(StringBuilder kText, Transform kTrans, string kFull)
    {
        List<string> kParts = new List<string>();
        foreach (Component kComponent in kTrans.gameObject.GetComponents<Component>())
        {
            switch (kComponent)
            {
                case InputField kInput: kParts.Add("input \"" + kInput.text + "\""); break;
                case Text kLabel when !string.IsNullOrEmpty(kLabel.text): kParts.Add("\"" + kLabel.text + "\""); break;
                case Toggle kToggle: kParts.Add(kToggle.isOn ? "toggle on" : "toggle off"); break;
                case Button kButton: kParts.Add(kButton.interactable ? "button" : "button (off)"); break;
                case Dropdown kDropdown: kParts.Add("dropdown " + kDropdown.value); break;
                case Slider kSlider: kParts.Add("slider " + kSlider.value); break;
                case DragComponent: kParts.Add("drag"); break;
            }
        }
        if (kParts.Count > 0)
        {
            kText.AppendLine("  " + kFull + ": " + string.Join(", ", kParts));
        }
    }
}
