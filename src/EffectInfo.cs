/*
 * Pairs an effect prefab with a float lifetime, caching the prefab's name at construction.
 */
using UnityEngine;


internal class EffectInfo
{
    public float m_iAlicveTime;
    public GameObject m_kEffectPrefab;
    public string m_kName;


    public EffectInfo(float time, GameObject effectPrefab)
    {
        m_iAlicveTime = time;
        m_kEffectPrefab = effectPrefab;
        m_kName = effectPrefab.name;
    }
}
