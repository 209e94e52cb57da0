/*
 * Displays one skill as a card, with its name, a quality bar, level text, stage stars, sect and
 * way icons, a Spine model whose skin follows a level argument, and an auto-resolve marker.
 * SetBaseInfo fills all of these from a protocol skill item, or from the config that the second
 * constructor stores. In that constructor's mode, Start reparents the card and calls SetBaseInfo
 * itself, which plays born-then-idle Spine animations. End calls base End only in that mode;
 * EndAndDestroy always calls it. Select toggles selection and redraws the marker, while
 * m_kFx_Ui_Kaipai and m_iStage hold the opening-effect and star state between calls.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Protocol;
using Spine;
using Spine.Unity;
using DG.Tweening;

public class UISub_Common_SkillCard : UISubBase {
    GameObject m_kPar;
    /// <summary>
    /// Index passed back to m_kOpenSkillDetail on a background click; it stays 0 unless the
    /// three-argument SetBaseInfo stores one.
    /// </summary>
    int m_ikGoIndex;
    System.Action<int> m_kOpenSkillDetail;

    public Config_Skill_Object m_kConfig_Skill;
    //大技
    public SkeletonGraphic m_kSkill_Z;
    //秘籍
    public SkeletonGraphic m_kBook_Z;

    Button m_kButton_BK;
    /// <summary>
    /// Set true only by the config-id constructor; it makes Start call SetBaseInfo, plays the Spine
    /// intro animations, and lets End reach base End.
    /// </summary>
    bool m_bPlayAnim;
    //是否已选中
    public bool m_bSelected;
    Image m_kImage_BK;
    //当前阶
    int m_iStage;
    //当前等级
    int m_iSkillLevel;
    Animator m_kAnimator;
    //开牌特效组件
    GameObject m_kFx_Ui_Kaipai;

    public UISub_Common_SkillCard() {
        this.m_bPlayAnim = false;
    }

    //资源不存在于UIManager //仅用于bonus节点动画输出
    public UISub_Common_SkillCard(GameObject kGameObject, int iConfigId) {
        this.m_kPar = kGameObject;
        this.m_kConfig_Skill = Config_Skill.Instance.Get(iConfigId);
        this.m_bPlayAnim = true;
    }

    public override void Start(params object[] p) {
        base.Start(p);
        if(m_kPar != null) {
            // worldPositionStays is false, so the card keeps its local layout under the new
            // parent.
            this.m_kUIObject.transform.SetParent(m_kPar.transform, false);
        }
        if(m_bPlayAnim) {
            // With null skill info, the card shows level 0 and no stars, has click index 0 and has
            // no click callback.
            this.SetBaseInfo(null, 0, null);
        }
    }

    /// <summary>
    /// iLevel defaults to 3, which InitSpine maps to the gold skin and the "_Level3" small icon.
    /// </summary>
    public void SetBaseInfo(Protocol.ST_ROLE_SKILL_ITEM kSkillInfo, int iGoIndex, System.Action<int> kAction, int iLevel = 3) {
        this.m_ikGoIndex = iGoIndex;
        this.m_kOpenSkillDetail = kAction;
        this.SetBaseInfo(kSkillInfo, iLevel);
    }

    public void SetBaseInfo(Protocol.ST_ROLE_SKILL_ITEM kSkillInfo, int iLevel = 3) {

        // Skill info, when given, reloads the config; without it the config set earlier is kept,
        // and with both config and kSkillInfo null this throws.
        if(kSkillInfo != null) {
            m_kConfig_Skill = Config_Skill.Instance.Get(kSkillInfo.ConfigID);
        }
        this.m_kUIObject.transform.localScale = Vector3.one;
        m_kAnimator = this.m_kUIObject.GetComponent<Animator>();
        // The animator stays off until PlayAnim_Hint or PlayAnim_Hint2 turns it on.
        m_kAnimator.enabled = false;

        //名称
        this.m_kRcScript.Get("Text_Name").GetComponent<Text>().text = m_kConfig_Skill.kName;

        //品质颜色条
        this.m_kRcScript.Get("Image_BGLayer1").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(string.Format("pic_Quality{0}", m_kConfig_Skill.iQuality), "dynui_utility");

        this.m_iStage = 0;
        this.m_iSkillLevel = 0;
        if(kSkillInfo != null) {
            this.m_iSkillLevel = kSkillInfo.Level;
            this.m_iStage = kSkillInfo.Stage;
        }

        //等级
        this.m_kRcScript.Get("Text_Level").GetComponent<Text>().text = string.Format("<size=40>Lv</size>{0}", this.m_iSkillLevel);

        //星级
        Transform stars = this.m_kRcScript.Get("Panel_Star").transform;
        for(int i = 0;i < stars.childCount;i++) {
            // Child i is shown when i < stage; for example, stage 2 shows the first two stars, and
            // stages above childCount add nothing.
            stars.GetChild(i).gameObject.SetActive(i < this.m_iStage);
        }

        //门派
        Config_Sects_Object kSects = Config_Sects.Instance.Get(m_kConfig_Skill.iSect);
        this.m_kRcScript.Get("Button_Sect").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(kSects.kFateIcon, "dynui_utility");

        //功法属性
        Config_Ways_Object kWays = Config_Ways.Instance.Get(m_kConfig_Skill.iWay);
        this.m_kRcScript.Get("Button_Way").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(kWays.kFateIcon, "dynui_utility");

        //大招spine
        InitSpine(iLevel);
        if(m_bPlayAnim) {
            // born_anim plays once, then idle_anim loops with no delay; the Update call applies
            // the first frame right away.
            this.m_kSkill_Z.AnimationState.SetAnimation(0, "born_anim", false);
            this.m_kSkill_Z.AnimationState.AddAnimation(0, "idle_anim", true, 0);
            this.m_kSkill_Z.Update();


            // m_kBook_Z is assigned only here, so outside anim mode it keeps whatever value was
            // set externally.
            this.m_kBook_Z = this.m_kRcScript.Get("Spine_Book").GetComponent<SkeletonGraphic>();
            this.m_kBook_Z.AnimationState.SetAnimation(0, "born_anim", false);
            this.m_kBook_Z.AnimationState.AddAnimation(0, "idle_anim", true, 0);
            this.m_kBook_Z.Update();
        }

        //button注册
        this.m_kButton_BK = this.m_kRcScript.Get("Button_BK").GetComponent<Button>();
        // Clearing the listeners first keeps repeated SetBaseInfo calls from stacking click
        // handlers.
        this.m_kButton_BK.onClick.RemoveAllListeners();
        this.m_kButton_BK.onClick.AddListener(this.onClickButton_BK);

        this.m_kImage_BK = this.m_kRcScript.Get("Button_BK").GetComponent<Image>();

        // Passing bSelect true keeps the marker's first child hidden.
        this.ResolveSkillCard(m_bSelected, true);
    }

    //播放开牌特效
    internal void PlayFx_KaiPai() {
        this.ClearFx_KaiPai();
        string sFxPath = "Fx_Ui_Kaipai_";

        // The suffix follows quality; for example, Orange gives "Fx_Ui_Kaipai_Y". None, Gray and
        // any other value set the path to null.
        switch((FIGHT_SKILL_QUALITY)m_kConfig_Skill.iQuality) {
            case FIGHT_SKILL_QUALITY.White:
                sFxPath += "W";
                break;
            case FIGHT_SKILL_QUALITY.Green:
                sFxPath += "G";
                break;
            case FIGHT_SKILL_QUALITY.Blue:
                sFxPath += "B";
                break;
            case FIGHT_SKILL_QUALITY.Purple:
                sFxPath += "P";
                break;
            case FIGHT_SKILL_QUALITY.Orange:
                sFxPath += "Y";
                break;
            case FIGHT_SKILL_QUALITY.None:
            case FIGHT_SKILL_QUALITY.Gray:
            default:
                sFxPath = null;
                break;
        }

        if(m_kFx_Ui_Kaipai != null) {
            return;
        }

        // The handle is kept so ClearFx_KaiPai, and End through it, can remove the effect.
        this.m_kFx_Ui_Kaipai = EffectManager.Instance.SpawnChildEffect(sFxPath, this.m_kUIObject.transform, -1f);
    }

    //清除开牌特效
    internal void ClearFx_KaiPai() {
        if(this.m_kFx_Ui_Kaipai == null) {
            return;
        }

        EffectManager.Instance.ClearEffect(this.m_kFx_Ui_Kaipai);
        this.m_kFx_Ui_Kaipai = null;
    }

    public void InitSpine(int iLevel) {
        this.m_kSkill_Z = this.m_kRcScript.Get("Spine_KongFu").GetComponent<SkeletonGraphic>();
        this.m_kSkill_Z.initialSkinName = "gold";
        // The skin is gold by default, 1 gives wood and 2 gives iron. A level such as 4 still gets
        // gold but asks for a "_Level4" icon.
        switch(iLevel) {
            case 1: this.m_kSkill_Z.initialSkinName = "wood"; break;
            case 2: this.m_kSkill_Z.initialSkinName = "iron"; break;
            case 3: this.m_kSkill_Z.initialSkinName = "gold"; break;
        }
        this.m_kSkill_Z.skeletonDataAsset = UILib.GetSkeletonDataAsset(this.m_kConfig_Skill.kModel + "_z_SkeletonData");
        this.m_kSkill_Z.Initialize(true);

        //小图标
        this.m_kRcScript.Get("Image_SmallIcon").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(string.Format("{0}_Level{1}", this.m_kConfig_Skill.kSmallModel, iLevel), "dynui_utility");
    }

    public void PlayAnim_Hint() {
        m_kAnimator.enabled = true;
        // Starting at normalized time 0 restarts the clip on each call; SetBaseInfo must have run
        // first to assign m_kAnimator.
        m_kAnimator.Play("UIAnim_UISub_Common_SkillCard_1", 0, 0);
    }

    public void PlayAnim_Hint2() {
        m_kAnimator.enabled = true;
        m_kAnimator.Play("UIAnim_UISub_Common_SkillCard_2", 0, 0);
    }

    public void PlayAnim_StageUp(int iStage, System.Action kAnimComplete) {
        // The flash spawns at once. After 0.5s, m_iStage steps up to iStage with an effect on each
        // newly reached empty-star slot. For example, 1 to 3 touches children 1 and 2. After
        // another 0.5s, the stars below iStage are shown and the callback runs. When iStage ≤
        // m_iStage, no star effects spawn.
        Sequence kS = DOTween.Sequence();
        EffectManager.Instance.SpawnChildEffect("Fx_ui_Shengjieshanguang", m_kUIObject.transform, 2f);

        kS.AppendInterval(0.5f);
        kS.AppendCallback(() => {
            Transform stars = this.m_kRcScript.Get("Panel_StarEmpty").transform;
            while(m_iStage < iStage) {
                this.m_iStage++;
                GameObject go = stars.GetChild(this.m_iStage - 1).gameObject;
                EffectManager.Instance.SpawnChildEffect("Fx_ui_Kapaishengxing", go.transform, 2f);
            }
        });
        kS.AppendInterval(0.5f);
        kS.AppendCallback(() => {
            Transform stars = this.m_kRcScript.Get("Panel_Star").transform;
            for(int i = 0;i < stars.childCount;i++) {
                GameObject go = stars.GetChild(i).gameObject;
                go.SetActive(i < iStage);
            }
            kAnimComplete?.Invoke();
        });
    }

    public void ResolveSkillCard(bool bResolve, bool bSelect = false) {
        // With no resource script there is no marker, so the call does nothing.
        if(this.m_kRcScript == null) {
            return;
        }
        GameObject imgobj = this.m_kRcScript.Get("Image_AutoResolve");
        imgobj.SetActive(bResolve);
        // The first child shows only while resolving and not selecting. Both Select and
        // SetBaseInfo pass bSelect true, so it stays hidden on those paths.
        imgobj.transform.GetChild(0).gameObject.SetActive(bResolve && !bSelect);
    }

    private void onClickButton_BK() {
        this.m_kOpenSkillDetail?.Invoke(this.m_ikGoIndex);
    }

    public bool Select() {
        // The new state is returned to the caller.
        this.m_bSelected = !m_bSelected;
        ResolveSkillCard(m_bSelected, true);
        return this.m_bSelected;
    }

    public override void Update(float dt) {
    }

    public override void End() {

        ClearFx_KaiPai();

        // The null-conditional covers a card whose SetBaseInfo never ran.
        this.m_kButton_BK?.onClick.RemoveListener(this.onClickButton_BK);
        if(m_bPlayAnim) {
            // Advances both skeletons by 100 seconds before the base teardown.
            this.m_kSkill_Z.Update(100);
            this.m_kBook_Z.Update(100);
            //UISubArgs 时使用
            base.End();
        }
    }

    internal void EndAndDestroy() {
        // This skips End's effect clearing and listener removal and goes straight to base End.
        base.End();
    }
}
