/*
 * Keeps UI hint marks in sync with game state: callers register a parent object with a dirty-check
 * function, and an effect is spawned under that parent while the check returns true. Update runs a
 * periodic scan. The scan first rebuilds the list of completed but unclaimed achievements and
 * their two category flags. It then re-evaluates every registered check to spawn or clear each
 * mark.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

//资源提示管理类
public class AssetDirtyManager
{
    private static AssetDirtyManager _instance;

    public Func<bool> Fun_CheckIsDirtyList = null;
    public static AssetDirtyManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new AssetDirtyManager();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Starts at zero, so the first Update call runs a scan at once; after each scan it is reset to
    /// 1000 and counted down by dt.
    /// </summary>
    private float m_bDirtyCutDown;
    public bool m_bNeedAcceptReward_Normal = false;
    public bool m_bNeedAcceptReward_Fight = false;

    public void Start()
    {

    }

    public void End()
    {
    }

    /// <summary>
    /// Each parent may be registered only once, since Dictionary.Add throws for a repeated key. The
    /// check runs here so the mark shows before the next scan; the returned effect is null when the
    /// check is false.
    /// </summary>
    public GameObject AddListener_DirtyMark(GameObject kPar, Func<bool> CheckIsDirty)
    {
        AssetDirtyManager_Item kItem = new AssetDirtyManager_Item();
        kItem.Fun_CheckIsDirty = CheckIsDirty;
        if (CheckIsDirty.Invoke())
        {
            kItem.m_kEffect = EffectManager.Instance.SpawnChildEffect("FX_UI_Guide_Mark", kPar.transform);
        }
        Fun_CheckIsDirtyList += CheckIsDirty;
        m_kDirtyMarkDic.Add(kPar, kItem);
        return kItem.m_kEffect;
    }

    public void RemoveListener_DirtyMark(GameObject kPar)
    {

        // Parents that were never registered are ignored.
        if (m_kDirtyMarkDic.TryGetValue(kPar, out AssetDirtyManager_Item kItem))
        {
            EffectManager.Instance.ClearEffect(kItem.m_kEffect);
            Fun_CheckIsDirtyList -= kItem.Fun_CheckIsDirty;
            kItem.Fun_CheckIsDirty = null;
            m_kDirtyMarkDic.Remove(kPar);
        }
    }

    public List<int> m_kDirtyAchieveList = new List<int>();
    private Dictionary<GameObject, AssetDirtyManager_Item> m_kDirtyMarkDic = new Dictionary<GameObject, AssetDirtyManager_Item>();
    public void Update(float dt)
    {
        m_bDirtyCutDown -= dt;
        if (m_bDirtyCutDown <= 0)
        {
            m_bDirtyCutDown = 1000;
            // The flags and the list are cleared first so they reflect only the current scan.
            m_bNeedAcceptReward_Normal = false;
            m_bNeedAcceptReward_Fight = false;

            m_kDirtyAchieveList.Clear();
            foreach (var a in AchievementManager.Instance.m_kAchiItemDict)
            {
                if (a.Value.CheckComplete && !a.Value.IsAcceptReward)
                {
                    m_kDirtyAchieveList.Add(a.Value.kObject.iID);
                    // Ids below 10000 count as fight achievements and the rest as normal ones: id
                    // 9999 sets the fight flag, id 10000 the normal flag.
                    if (a.Value.kObject.iID < 10000)
                    {
                        m_bNeedAcceptReward_Fight = true;
                    }
                    else
                    {
                        m_bNeedAcceptReward_Normal = true;
                    }
                    
                }
            }
            foreach (var a in m_kDirtyMarkDic)
            {
                if (a.Value.Fun_CheckIsDirty.Invoke())
                {
                    if (a.Value.m_kEffect == null)
                    {
                        a.Value.m_kEffect = EffectManager.Instance.SpawnChildEffect("FX_UI_Guide_Mark", a.Key.transform);
                    }
                }
                else
                {
                    // When the check is false, the mark is cleared and forgotten so a later true
                    // result spawns a fresh one.
                    EffectManager.Instance.ClearEffect(a.Value.m_kEffect);
                    a.Value.m_kEffect = null;
                }
            }
        }
    }



}
