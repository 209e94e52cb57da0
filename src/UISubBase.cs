/*
 * Event name keys for Common.EventLib broadcasts, and a light view base that wraps one pooled
 * GameObject with its ReferenceCollector. A view gets its object through either Creator overload,
 * is attached with SetParentAndInit, and returns the object to the pool in End.
 */
using UnityEngine;

public static class UIManager_Event
{
    public static string Creator_UI = "Creator_UI";         // 创建UI
    public static string Close_UI = "Close_UI";             // 关闭UI 
    /// <summary>
    /// Broadcast by UIManager on each new press with the names of the objects under it.
    /// </summary>
    public static string Close_TipUI = "Close_TipUI";       // 关闭过场UI 
    public static string UIOperation_SelectCharacter = "UIOperation_SelectCharacter";       // Character选中刷新
}

public class UISubBase
{
    protected GameObject m_kUIObject = null;

    /// <summary>
    /// Set by End.
    /// </summary>
    public bool m_bDestroy = false;
    protected ReferenceCollector m_kRcScript = null;

    public virtual void Start(params object[] p) { }

    public virtual void Update(float dt) { }

    public GameObject GetObject()
    {
        return m_kUIObject;
    }

    /// <summary>
    /// A second End finds no object and only resets the fields again.
    /// </summary>
    public virtual void End()
    {
        m_bDestroy = true;
        m_kRcScript = null;

        if (m_kUIObject != null )
        {
            ObjectPool.Instance.Recycle(m_kUIObject);
            m_kUIObject = null;
        }
        
    }

    public Vector2 GetPostion()
    {
        return m_kUIObject.transform.position;
    }

    /// <summary>
    /// Fetches from the uiprefab pool only when no object is held yet; otherwise it just refreshes
    /// m_kRcScript.
    /// </summary>
    public void Creator(string objectName)
    {
        if (m_kUIObject == null)
        {
            m_kUIObject = ObjectPool.Instance.Fetch(objectName, "uiprefab");
            m_kUIObject.SetActive(true);
        }

        if (m_kUIObject == null)
        {
            Debug.LogError("找不到制定UI" + objectName);
            return;
        }

        m_kRcScript = m_kUIObject.GetComponent<ReferenceCollector>();
        
    }

    public void Creator(GameObject go)
    {
        if (go == null)
        {
            Debug.LogError("找不到UI" + go);
            return;
        }

        m_kUIObject = go;
        m_kUIObject.SetActive(true);
        m_kRcScript = m_kUIObject.GetComponent<ReferenceCollector>();
    }

    public virtual void UpdateTransfromPos(Vector2 pos)
    {
        if(m_kUIObject == null)
        {
            return;
        }
        m_kUIObject.transform.localPosition = pos;
    }

    public Vector2 GetLocalPosition()
    {
        return m_kUIObject.transform.localPosition;
    }



    public void SetParentAndInit(Transform root)
    {
        if (m_kUIObject == null || root == null)
        {
            return;
        }

        // Passing false keeps local values rather than world placement, then the object is moved
        // to the parent's origin.
        m_kUIObject.transform.SetParent(root, false);
        m_kUIObject.transform.localPosition = Vector3.zero;
    }
}
