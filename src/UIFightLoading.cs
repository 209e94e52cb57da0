/*
 * Loading screen whose progress bar only moves forward: RefreshProgress ignores values not above
 * the highest so far, so 0.6 after 0.7 leaves the bar at 0.7.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIFightLoading : UIBase
{
    Image m_kImage_Progress;
    float m_kCurrentValue;

    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kImage_Progress = m_kRcScript.Get("Image_Progress").GetComponent<Image>();
    }

    public void RefreshProgress(float value)
    {
        if (m_kCurrentValue < value)
        {
            m_kCurrentValue = value;
            m_kImage_Progress.fillAmount = m_kCurrentValue;
        }
    }

    public override void End()
    {
        base.End();
    }
}
