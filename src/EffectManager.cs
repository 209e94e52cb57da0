/*
 * Keeps a lazily created singleton that takes effect objects from ObjectPool, parents and shows
 * them, and records each with a remaining lifetime in a list. Update, called with a frame delta,
 * first spawns a click effect on a new press, then counts lifetimes down and recycles expired
 * objects to the pool. The ClearEffect overloads only set matching lifetimes to 0, so objects are
 * recycled on the next Update, not at once.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Pairs a live pooled object with its remaining lifetime; the name is copied from the object at
/// construction and used for lookups.
/// </summary>
public class EffectInfo
{
    /// <summary>
    /// Exactly -1 means the effect never expires; any other value counts down.
    /// </summary>
    public float m_iAlicveTime = 2;
    public GameObject m_kEffectPrefab;
    public float m_fEmitTime = 0;
    public float m_fDelayTime = 0;
    public string m_kName = "";
    public EffectInfo(float dur, GameObject go)
    {
        m_iAlicveTime = dur;
        m_kEffectPrefab = go;
        m_kName = go.name;
    }
}
public class EffectManager
{
    static EffectManager _instance;
    public static EffectManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new EffectManager();
            }
            return _instance;
        }
    }
    List<EffectInfo> m_kEffectList = new List<EffectInfo>();

    public void Start()
    {

    }
    public void End()
    {

    }

    private void CheckSpawnClickEffect()
    {
        // Fires once per press: a left mouse click, or a first touch entering its Began phase.
        if (Input.GetMouseButtonDown(0) || (Input.touchCount>0 && Input.GetTouch(0).phase == TouchPhase.Began))
        {
            Vector3 mosp = UIManager.m_kUICamera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));
            var go = SpawnChildEffect("Fx_ui_Click", UIManager.m_kCanvas.transform, 0.5f);
            go.transform.position = mosp;
        }
    }
    public void Update(float dt)
    {
        CheckSpawnClickEffect();

        // With dt = 16 and timeScale 1, each lifetime drops by 16 / 1000 = 0.016 per call;
        // timeScale 0 freezes every countdown.
        dt *= Time.timeScale;
        // i advances only when no item is removed, because RemoveAt shifts the next item into slot
        // i.
        for (int i = 0; i < m_kEffectList.Count; )
        {
            var info = m_kEffectList[i];
            if (info.m_iAlicveTime == -1)
            {
                ++i;
                continue;
            }
            info.m_iAlicveTime -= (dt / 1000);
            if (info.m_iAlicveTime <= 0)
            {
                ObjectPool.Instance.Recycle(info.m_kEffectPrefab);
                m_kEffectList.RemoveAt(i);
            }
            else
            {
                ++i;
            }
        }
    }


    public GameObject SpawnChildEffect(string name, Transform par, float dur = 2)
    {
        var go = ObjectPool.Instance.Fetch(name, "effect");
        if (go == null)
            return null;
        // Passing false keeps the pooled object's local transform instead of preserving its world
        // position.
        go.transform.SetParent(par, false);
        var tran = go.GetComponent<RectTransform>();
        // Only UI objects have a RectTransform; they are centred on their new parent.
        if (tran != null)
            tran.anchoredPosition = Vector3.zero;
        go.SetActive(true);
        m_kEffectList.Add(new EffectInfo(dur, go));
        return go;
    }
    public GameObject SpawnEffectHere(string name, Transform go, float dur = 2, bool overlay = false)
    {
        if (overlay == false)
        {
            // Without overlay, an effect with the same name at the same world position is reused
            // and its lifetime restarted instead of stacking a second copy.
            for (int i = 0; i < m_kEffectList.Count; ++i)
            {
                var info = m_kEffectList[i];
                if (info.m_kName == name && info.m_kEffectPrefab.transform.position == go.transform.position)
                {
                    info.m_iAlicveTime = dur;
                    return info.m_kEffectPrefab;
                }
            }
        }
        var tran = SpawnChildEffect(name, go.parent, dur);
        if (tran == null)
            return null;
        // Sharing go's parent and local position places the effect at go's world position, which
        // is what the reuse check compares.
        tran.transform.localPosition = go.transform.localPosition;
        return tran;
    }

    public void ClearEffect(string name, Transform tran)
    {
        for (int i = 0; i < m_kEffectList.Count; ++i)
        {
            var info = m_kEffectList[i];
            if (info.m_kName == name && info.m_kEffectPrefab.transform.position == tran.position)
            {
                info.m_iAlicveTime = 0;
            }
        }
    }
    public void ClearEffect(GameObject go)
    {
        for (int i = 0; i < m_kEffectList.Count; ++i)
        {
            var info = m_kEffectList[i];
            if (info.m_kEffectPrefab == go)
            {
                info.m_iAlicveTime = 0;
            }
        }
    }
    public void ClearEffect(string name)
    {
        for (int i = 0; i < m_kEffectList.Count; ++i)
        {
            var info = m_kEffectList[i];
            if (info.m_kName == name)
            {
                info.m_iAlicveTime = 0;
            }
        }
    }
    public void ClearEffect()
    {
        for (int i = 0; i < m_kEffectList.Count; ++i)
        {
            var info = m_kEffectList[i];
            info.m_iAlicveTime = 0;
        }
    }
}
