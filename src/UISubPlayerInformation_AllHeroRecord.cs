/*
 * Hero record panel that attaches itself under the parent GameObject in p[0]; Start only attaches
 * it, and RefreshAll runs just when SetUIActive(true) shows it.
 */
using Protocol;
using UnityEngine;

public class UISubPlayerInformation_AllHeroRecord : UISubBase
{
    private GameObject root;
    public override void Start(params object[] p)
    {
        base.Start(p);
        this.root = (GameObject)p[0];
        this.m_kUIObject.transform.SetParent(this.root.transform, false);
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        base.End();
    }

    public void SetUIActive(bool bActive)
    {
        if (bActive)
        {
            RefreshAll();
        }
        // Hiding skips RefreshAll and only deactivates the object.
        this.m_kUIObject.SetActive(bActive);
    }
    private void RefreshAll()
    {
    }
}
