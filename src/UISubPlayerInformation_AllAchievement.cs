/*
 * Achievement panel that attaches itself under the parent GameObject passed as p[0], and calls
 * RefreshAll both on Start and whenever SetUIActive shows it.
 */
using Protocol;
using UnityEngine;
public class UISubPlayerInformation_AllAchievement : UISubBase
{
    private GameObject root;
    public override void Start(params object[] p)
    {
        base.Start(p);
        this.root = (GameObject)p[0];
        this.m_kUIObject.transform.SetParent(this.root.transform, false);

        RefreshAll();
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
        // RefreshAll runs before the object is activated, and never when the panel is being
        // hidden.
        this.m_kUIObject.SetActive(bActive);
    }
    private void RefreshAll()
    {
    }
}
