using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A short text notice: p[0] is the object it is shown on, p[1] the text. It ends itself after two
/// seconds, like UIFightRoundFloatWord.
/// </summary>
public class UISubTips_Log : UIBase
{
    private float m_fActionTime;

    public override void Start(params object[] p)
    {
        // Null, not "": an empty name would stop the sound effect that is playing.
        m_kOpenAudioName = null;
        base.Start(p);
        m_fActionTime = 2f;
        m_kUIObject.transform.SetParent(((GameObject)p[0]).transform, false);
        m_kRcScript.Get("Text").GetComponent<Text>().text = p[1].ToString();
    }

    public override void Update(float dt)
    {
        m_fActionTime -= Time.deltaTime;
        if (m_fActionTime <= 0)
        {
            End();
        }
    }
}
