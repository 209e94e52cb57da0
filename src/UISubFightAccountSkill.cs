/*
 * Shows one skill's small card image in a result panel. Start reparents the object under p[0] and
 * sets the sprite from the skill's small model name plus its star level.
 */
using Common;
using DG.Tweening;
using UnityEngine;

public class UISubFightAccountSkill : UISubBase
{
    private GameObject m_kPar;

    private int m_iLogicId;

    private int m_iConfigId;

    private int m_iStarLevel;

    public override void Start(params object[] p)
    {
        base.Start(p);
        // Expected p order: parent GameObject, then three boxed ints: logic id, config id and star
        // level.
        m_kPar = (GameObject)p[0];
        m_iLogicId = (int)p[1];
        m_iConfigId = (int)p[2];
        m_iStarLevel = (int)p[3];

        m_kUIObject.transform.SetParent(m_kPar.transform, false);

        string SmallModel = Config_Skill.Instance.Get(m_iConfigId).kSmallModel;
        // Star 3 gives the sprite name kSmallModel + "_Level3".
        Sprite Image_SmallKongfu = UIManager.Instance.GetImageSprite(SmallModel + "_Level" + m_iStarLevel, "dynui_utility");
        UnityEngine.UI.Image kImage = m_kRcScript.Get("UISubFightAccountSkill").GetComponent<UnityEngine.UI.Image>();
        kImage.sprite = Image_SmallKongfu;
    }

    public override void Update(float dt)
	{
    }


	public override void End()
	{
		base.End();
	}
}
