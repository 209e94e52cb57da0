/*
 * Plays the closing animation of the aura-field line panel. Start gathers nine line images under
 * LineNode, stores their default anchored positions, and maps each skill of role m_iPlayerlogicID
 * in the fight record to the position of its grid slot. StartPlayAnim spawns a trail effect at
 * each mapped position, fades the lines and flies every trail to one target point. When it
 * finishes it spawns an end effect and calls End. End kills the running sequence and clears the
 * trails, so it can also cut the animation short.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using AutoGen;
using Google.Protobuf.Collections;
using Common;
using DG.Tweening;

public class UIAuraField_EndAnim : UIBase
{
    public override void Start(params object[] p)
    {
        // Cleared before base.Start runs, so the base setup sees no open-audio name for this
        // panel.
        m_kOpenAudioName = null;

        base.Start(p);

        m_kLineNode = m_kRcScript.Get("LineNode");

        ReferenceCollector rc = m_kLineNode.GetComponent<ReferenceCollector>();

        // Lines are looked up as Image_Line1 to Image_Line9 and stored at index i-1, so list index
        // 0 belongs to Image_Line1.
        for (int i = 1; i <= 9; ++i)
        {
            m_kAuraLineList.Add(rc.Get("Image_Line"+i.ToString()));

            m_kAuraLineList[i-1].GetComponent<Image>().color = Color.white;

            Vector2 pos = m_kAuraLineList[i-1].GetComponent<RectTransform>().anchoredPosition;

            m_kPawnItemDefaultPosList.Add(pos);
        }

        // m_iPlayerlogicID is read here, so a caller that wants a role other than the current user
        // must assign it before Start.
        List<FightRecordSkillItem> list = FightManager.Instance.m_kFightRecord.GetFightRecordItem(int.MaxValue).GetRoleSkillList(m_iPlayerlogicID);

        int count = list.Count;
        for (int i=0; i<count; ++i)
        {
            FightRecordSkillItem item = list[i];
            // m_kSkillGridPos indexes the nine default positions and must lie in 0..8. Two skills
            // on the same slot give two entries at one point.
            m_kPawnItemPosList.Add(m_kPawnItemDefaultPosList[item.m_kSkillGridPos]);
        }
    }

    public void StartPlayAnim(UIFight kUiFight, float dur)
    {
        m_kUIObject.transform.SetParent(kUiFight.m_kUIObject.transform, false);
        
        // With no recorded skills nothing is spawned, and the panel closes at once.
        if (m_kPawnItemPosList.Count == 0)
        {
            End();
            return;
        }

        float delay = 0.3f;

        List<GameObject> effectList = new List<GameObject>();

        // Shared end point of every trail, in the local space of LineNode's parent, where the
        // trails are spawned.
        Vector3 tar = new Vector3(-350, -200, 0);

        for (int i=0; i<m_kPawnItemPosList.Count; ++i)
        {
            GameObject effect = EffectManager.Instance.SpawnEffectHere("Fx_ui_equip_tuowei", m_kLineNode.transform.parent, -1, false);
            effect.transform.localPosition = m_kPawnItemPosList[i];
            effectList.Add(effect);
        }

        Sequence s0 = DOTween.Sequence();
        m_kAnimSeq = s0;
        s0.AppendInterval(delay);
        s0.AppendCallback(() =>
        {
            for (int i = 0; i < m_kAuraLineList.Count; ++i)
            {
                m_kAuraLineList[i].GetComponent<Image>().DOFade(0, dur);
            }

            for (int i = 0; i < effectList.Count; ++i)
            {
                GameObject effect = effectList[i];

                // Three blendable moves run together. This one carries the trail to tar with an
                // InQuint ease. The other two shift it by -dis and +dis vertically, one linear and
                // one OutQuart, so the net vertical shift is zero but the path bows. For example,
                // with dis = 300 the OutQuart rise outruns the linear drop early on, so the trail
                // arcs upward before landing on tar.
                effect.transform.DOBlendableLocalMoveBy(tar - effect.transform.localPosition, dur).SetEase(Ease.InQuint);

                int dis = UnityEngine.Random.Range(-500, 500);
                effect.transform.DOBlendableLocalMoveBy(new Vector3(0, -dis, 0), dur);
                effect.transform.DOBlendableLocalMoveBy(new Vector3(0, dis, 0), dur).SetEase(Ease.OutQuart);
            }
        });
        // Waits for the tweens started in the callback, which are not part of the sequence, to
        // finish before the end effect appears.
        s0.AppendInterval(dur);
        s0.AppendCallback(() =>
        {
            EffectManager.Instance.ClearEffect("Fx_ui_equip_tuowei");

            GameObject effect = EffectManager.Instance.SpawnEffectHere("Fx_ui_equip_end", m_kLineNode.transform.parent, 0.5f, false);
            effect.transform.localPosition = tar;

            End();
        });
    }

    public override void End()
    {
        // Nulled after Kill, so a second End call skips this step.
        if (m_kAnimSeq != null)
        {
            m_kAnimSeq.Kill();
            m_kAnimSeq = null;
        }

        base.End();

        EffectManager.Instance.ClearEffect("Fx_ui_equip_tuowei");
    }

    private GameObject m_kLineNode;

    private Sequence m_kAnimSeq;

    /// <summary>
    /// Defaults to the current user's role when the object is constructed.
    /// </summary>
    public long m_iPlayerlogicID = UserManager.Instance.RoleLogicID;

    private List<GameObject> m_kAuraLineList = new List<GameObject>();

    private List<Vector2> m_kPawnItemDefaultPosList = new List<Vector2>();
    private List<Vector2> m_kPawnItemPosList = new List<Vector2>(); 
}
