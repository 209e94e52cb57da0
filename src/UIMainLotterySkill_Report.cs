/*
 * Shows the result screen of a skill lottery draw. Start must run before Init: Start wires the
 * buttons and the detail panel and subscribes to skill-resolve and asset events. Init takes the
 * pool config id, the drawn skills and the parent lottery screen, hides the parent's pool panel,
 * builds one skill card per drawn skill and fills in the cost labels. High-quality cards are
 * handed to UIMainLotterySkill_Report_Hint for a reveal; while it is open, m_bShowSkill is true
 * and resolve events are only cached until the hint calls PlayAnim_Resolve(). The buttons send
 * draw requests of 1 or 5, and End unsubscribes everything and shows the parent's pool panel
 * again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Protocol;
using AutoGen;
using UnityEngine;
using UnityEngine.UI;
using Common;
using DG.Tweening;

public class UIMainLotterySkill_Report : UIBase
{
    //是否展示技能
    bool m_bShowSkill = false;
    /// <summary>
    /// Parent lottery screen. Init hides its pool panel and End shows it again, and its skill
    /// pieces widget is where resolve trails fly to.
    /// </summary>
    UIMainLotterySkill m_kUIMainLotterySkill;
    /// <summary>
    /// Set by Init. It is used for the pool config lookup and sent in every draw request.
    /// </summary>
    int m_iPoolConfigId;
    //需要消耗的价格
    Config_LotterySkillPool_Object kObject;
    //动画组件
    public Animator m_kAnimator;

    //参数一 技能对象
    Dictionary<long, UISub_Common_SkillCard> m_kUILotterySkill_Report_ItemDic = new Dictionary<long, UISub_Common_SkillCard>();
    //缓存分解技能列表
    List<long> m_kResolveSkillCacheList = new List<long>();
    //当前分解技能下表
    List<int> m_kCurrentDisSkillIndexList = new List<int>();
    //技能容器
    GameObject m_kContent_GatherSkills;
    //花费
    Text m_kText_FreeCost_LotterySkill_One;
    Text m_kText_Cost_LotterySkill_One;

    //返回按钮
    Button m_kButtonReturn;
    //招募按钮
    Button m_kButton_LotterySkill_One;
    Button m_kButton_LotterySkill_Multin;
    //从抽卡池我招出来的技能
    List<ST_ROLE_SKILL_ITEM> m_kSkillList;

    /// <summary>
    /// Label prefix picked in RefreshData: the free-draw text if any free draws remain, otherwise
    /// the discount text.
    /// </summary>
    string m_kRewardType;

    /// <summary>
    /// The player's record for this pool, read in Init. Its DiscountCount indexes kDiscountRatio
    /// and is sent with each draw request.
    /// </summary>
    ST_LOTTERY_SKILL_ITEM m_kSkillItem;

    UISub_Common_DetailSkill m_kUISub_Common_DetailSkill;

    public override void Start(params object[] p)
    {
        m_kOpenAudioName = null;
        base.Start(p);
        // The hint screen fast-forwards this Animator before hiding the report.
        m_kAnimator = m_kUIObject.GetComponent<Animator>();
        m_kContent_GatherSkills = m_kRcScript.Get("Content_GatherSkills");

        m_kText_FreeCost_LotterySkill_One = m_kRcScript.Get("Text_FreeCost_LotterySkill_One").GetComponent<Text>();
        m_kText_Cost_LotterySkill_One = m_kRcScript.Get("Text_Cost_LotterySkill_One").GetComponent<Text>();

        
        //返回按钮
        m_kButtonReturn = m_kRcScript.Get("Panel_SafeArea").GetComponent<Button>();
        // Every button and event listener added in Start is removed in End.
        m_kButtonReturn.onClick.AddListener(onClickButtonReturn);
        
        //招募按钮
        m_kButton_LotterySkill_One = m_kRcScript.Get("Button_LotterySkill_One").GetComponent<Button>();
        m_kButton_LotterySkill_One.onClick.AddListener(onClick_Button_LotterySkill_One);
        m_kButton_LotterySkill_Multin = m_kRcScript.Get("Button_LotterySkill_Multi").GetComponent<Button>();
        m_kButton_LotterySkill_Multin.onClick.AddListener(onClick_Button_LotterySkill_Multi);

        //添加回调事件
        m_kUISub_Common_DetailSkill = new UISub_Common_DetailSkill();
        m_kUISub_Common_DetailSkill.Creator(m_kRcScript.Get("UISub_Common_DetailSkill"));
        m_kUISub_Common_DetailSkill.Start(this);
        
        EventLib.AddListener<long,bool>(SkillItemsHelper_Event.SkillResolve, onEventCallBack_SkillResolve);
        EventLib.AddListener<int, int>(UserHelper_Event.AddAssetItem, onEventCallBack_AddAssetItem);
        EventLib.AddListener<int, int>(UserHelper_Event.ReduceAssetItem, onEventCallBack_ReduceAssetItem);
    }

    /// <summary>
    /// Needs Start to have run first, because SpawnSkillItem uses the content container and the
    /// detail panel set up there.
    /// </summary>
    public void Init( int iPoolConfigId,List<ST_ROLE_SKILL_ITEM> kSkillList, UIMainLotterySkill uIMainLotterySkill)
    {
        m_bShowSkill = false;
        m_kUIMainLotterySkill = uIMainLotterySkill;
        m_kUIMainLotterySkill.m_kPanel_AllSkillPools.SetActive(false);
        m_iPoolConfigId = iPoolConfigId;
        kObject = Config_LotterySkillPool.Instance.Get(m_iPoolConfigId);
        LotterySkillPool.TryGetLotterySkillItem(UserManager.Instance.m_kUserAsset,kObject.iID, out m_kSkillItem);

        m_kSkillList = kSkillList;
        SpawnSkillItem();

        RefreshData();
    }

    private void onEventCallBack_ReduceAssetItem(int iCondigId, int iAddCount)
    {
        RefreshData();
    }

    private void onEventCallBack_AddAssetItem(int iCondigId, int iReduceCount)
    {
        RefreshData();
    }

    private void RefreshData()
    {
        // Costs are refreshed only when kCostAsset holds an asset id at index 0 and a unit price
        // at index 1. Otherwise the labels keep their previous text.
        if(kObject.kCostAsset.Count >=2)
        {
            float fRadio = 1;
            // Discount ratios are percentages, indexed by how many discounted draws the player has
            // used. Example: ratios {0,50,100} with DiscountCount 1 give fRadio 0.5, so a unit
            // price of 200 costs 100. If DiscountCount is past the end of the list, the full price
            // applies.
            if (kObject.kDiscountRatio != null && kObject.kDiscountRatio.Count > m_kSkillItem.DiscountCount)
                fRadio = kObject.kDiscountRatio[m_kSkillItem.DiscountCount] * 0.01f;

            int iCost = (int)(kObject.kCostAsset[1] * fRadio);
            
            bool bEnough = AssetItemsHelper.CheckAssetItemIsEnough(UserManager.Instance.m_kUserAsset,
                kObject.kCostAsset[0], iCost, false);
        
            //单抽消耗
            m_kText_Cost_LotterySkill_One.text = iCost.ToString();
            m_kText_Cost_LotterySkill_One.color = bEnough ? Color.white : Color.red; 
            // The discount badge shows only for ratios strictly between 0 and 1. A zero cost hides
            // the price icon and shows the free-draw label instead.
            m_kRcScript.Get("Image_Discount").SetActive(fRadio <1 && fRadio>0);
            m_kRcScript.Get("Image_LotterySkill_One").SetActive(iCost != 0);
            m_kText_FreeCost_LotterySkill_One.gameObject.SetActive(iCost == 0);
        
            //多抽消耗
            Text kText_Cost_LotterySkill_Multi = m_kRcScript.Get("Text_Cost_LotterySkill_Multi").GetComponent<Text>();
            // The five-draw price ignores the per-draw discount and is the unit price times 5
            // times the pool rebate. For example, 200 with a rebate factor of 0.9 gives 900. It is
            // kept as a float for display and truncated to int only for the affordability check.
            float iCostMulti = kObject.kCostAsset[1] * 5 * LotterySkillPool.m_iRabate;
            bEnough = AssetItemsHelper.CheckAssetItemIsEnough(UserManager.Instance.m_kUserAsset,
                kObject.kCostAsset[0], (int)iCostMulti, false);
            kText_Cost_LotterySkill_Multi.text = $"{iCostMulti}";
            kText_Cost_LotterySkill_Multi.color = bEnough ? Color.white : Color.red; 
            Sprite kSrt = UIManager.GetAssetItemIcon(kObject.kCostAsset[0]);
            m_kRcScript.Get("Image_LotterySkill_Multi").GetComponent<Image>().sprite = kSrt;
            m_kRcScript.Get("Image_LotterySkill_One").GetComponent<Image>().sprite = kSrt;
            //根据总和和权重计算和和打折次数计算可抽取的掉落次数
            int iRegularCount = 0;
            int iFreeCount = 0;
            if (kObject.kDiscountRatio != null)
            {
                // Counts the remaining ratio entries from the current DiscountCount onward. A 0
                // counts as free; 1 to 99 counts as discounted; other values are ignored. Example:
                // {0,0,50,100} with DiscountCount 1 gives one free and one discounted.
                for (int i = m_kSkillItem.DiscountCount; i < kObject.kDiscountRatio.Count; i++)
                {
                    if (kObject.kDiscountRatio[i] == 0)
                    {
                        iFreeCount += 1;
                    }
                    else if(kObject.kDiscountRatio[i] > 0 && kObject.kDiscountRatio[i] <100)
                    {
                        iRegularCount += 1;
                    }
                }
            }

            m_kRewardType = "打折";
            string kStr = iRegularCount.ToString();
            // Remaining free draws take precedence over discounted ones in the label.
            if (iFreeCount > 0)
            {
                m_kRewardType = "免费";
                kStr = iFreeCount.ToString();
            }
            m_kText_FreeCost_LotterySkill_One.text = m_kRewardType + kStr + "次";
        }
    }

    void onEventCallBack_SkillResolve(long iLogicId,bool bDouble)
    {
        if (!m_kUILotterySkill_Report_ItemDic.ContainsKey(iLogicId))
        {
            LoggerLib.Error($"m_kUILotterySkill_Report_ItemDic not found iLogicId: {iLogicId}");
            return;
        }
        // Outside a reveal, the card flips and its trail starts right away. The id is cached in
        // both cases, so the reveal's end can replay it and the detail view can mark it as
        // resolved.
        if (!m_bShowSkill)
        {
            //需要播放分解技能动画,默认是开牌后分解
            m_kUILotterySkill_Report_ItemDic[iLogicId].ResolveSkillCard(true,false);
            App.Instance.StartCoroutine(PlayAnim_Resolve(m_kUILotterySkill_Report_ItemDic[iLogicId]));
        }
        m_kResolveSkillCacheList.Add(iLogicId);
    }

    /// <summary>
    /// Called by the hint screen when the reveal closes. It clears m_bShowSkill and, for every
    /// cached id, flips the card, clears its reveal effect and starts a trail. Direct dictionary
    /// indexing holds because only ids found in the dictionary are ever cached.
    /// </summary>
    public void PlayAnim_Resolve()
    {
        m_bShowSkill = false;
        for (int i = 0; i < m_kResolveSkillCacheList.Count; i++)
        {
            long iLogicId = m_kResolveSkillCacheList[i];
            m_kUILotterySkill_Report_ItemDic[iLogicId].ResolveSkillCard(true, false);
            m_kUILotterySkill_Report_ItemDic[iLogicId].ClearFx_KaiPai();
            App.Instance.StartCoroutine(PlayAnim_Resolve(m_kUILotterySkill_Report_ItemDic[iLogicId]));
        }
    }

    IEnumerator PlayAnim_Resolve(UISub_Common_SkillCard uISub_Common_SkillCard)
    {
        // Waits briefly, then stops if the card was ended in the meantime, for example by a new
        // draw rebuilding the cards.
        yield return new WaitForSeconds(0.3f);
        if (uISub_Common_SkillCard.m_bDestroy)
            yield break;
        float dur = 0.8f;
        // A trail effect is spawned under this UI's parent at the card's position. It moves to the
        // skill pieces widget over 0.8 seconds, and then that widget plays its gather animation.
        GameObject go = EffectManager.Instance.SpawnEffectHere("Fx_ui_AutoResolve_tuowei", m_kUIObject.transform.parent,
            dur,false);
        go.transform.position = uISub_Common_SkillCard.GetPostion();
        Sequence kSe = DOTween.Sequence();
        kSe.Append(go.transform.DOMove(m_kUIMainLotterySkill.m_kUISub_Common_SkillPieces.GetPostion(), dur));
        kSe.AppendCallback(() =>
        {
            m_kUIMainLotterySkill.m_kUISub_Common_SkillPieces.PlayAnim_Gaher();
        });
    }
    
    //////////////////////开始显示召唤出来的技能//////////////////////
    void SpawnSkillItem()
    {
        // The previous result's cards and resolve cache are discarded first, so each Init replaces
        // the shown draw.
        EffectManager.Instance.SpawnChildEffect("FX_UI_Chouka", m_kUIObject.transform, 2f); 
        m_kResolveSkillCacheList.Clear();
        foreach (var kSt in m_kUILotterySkill_Report_ItemDic)
        {
            kSt.Value.End();
        }
        m_kUILotterySkill_Report_ItemDic.Clear();
        //////////////////// 查找带有光效技能并播放开牌动画
        List<UISub_Common_SkillCard> kNeedFxCards = new List<UISub_Common_SkillCard>();
        for (int i = 0; i < m_kSkillList.Count; i++)
        {
            UISub_Common_SkillCard kUISub_Common_SkillCard = new UISub_Common_SkillCard(m_kContent_GatherSkills,
                m_kSkillList[i].ConfigID);
            kUISub_Common_SkillCard.Creator("UISub_Common_SkillCard");
            kUISub_Common_SkillCard.Start();
            // The card's index i is the argument passed back to OpenUISub_Common_DetailSkill,
            // which uses it to index m_kSkillList.
            kUISub_Common_SkillCard.SetBaseInfo(null,i, OpenUISub_Common_DetailSkill,3);
            m_kUILotterySkill_Report_ItemDic.Add(m_kSkillList[i].LogicID, kUISub_Common_SkillCard);
            m_kCurrentDisSkillIndexList.Add(i);
            // Quality 11 or higher with a config id below 1000000 selects a card for the reveal
            // effect and the hint screen.
            if (kUISub_Common_SkillCard.m_kConfig_Skill.iQuality >= 11 && kUISub_Common_SkillCard.m_kConfig_Skill.iID < 1000000)
            {
                kUISub_Common_SkillCard.m_kSkill_Z.Update(10);
                kUISub_Common_SkillCard.m_kBook_Z.Update(10);
                kUISub_Common_SkillCard.PlayFx_KaiPai();
                kNeedFxCards.Add(kUISub_Common_SkillCard);
            }
        }
        m_kUISub_Common_DetailSkill.SetSkillInfos(null, null);
        //////////////////// 查找带有光效技能并播放开牌动画
        if (kNeedFxCards.Count > 0)
        {
            // m_bShowSkill stays true until the reveal closes and calls PlayAnim_Resolve(), so
            // resolves during the reveal are only cached, not animated.
            m_bShowSkill = true;
            // The hint screen receives the highlighted cards and this report, which it later calls
            // back through PlayAnim_Resolve().
            UIManager.Instance.CreateUI<UIMainLotterySkill_Report_Hint>(UI_LAYOUT.Normal, kNeedFxCards,this);
        }
        // Restarts the report animation from normalized time 0 on layer 0.
        m_kAnimator.Play("UIMainLotterySkill_Report", 0 , 0f);
        
    }

    void OpenUISub_Common_DetailSkill(int iGoIndex)
    {
        // The detail view is told whether this skill has already been resolved, based on the
        // resolve cache.
        bool bIsResolved = m_kResolveSkillCacheList.Contains(m_kSkillList[iGoIndex].LogicID);
        m_kUISub_Common_DetailSkill.DisplaySkillDetail(m_kSkillList[iGoIndex],3,bIsResolved);
    }
    
    void onClick_Button_LotterySkill_Multi()
    {
        // The local affordability check must pass before a five-draw request is sent. The request
        // carries the current DiscountCount with it.
        if(!LotterySkillPool.CheckLotteyDraw(UserManager.Instance.m_kUserAsset,m_iPoolConfigId,5,
            m_kSkillItem.DiscountCount))
            return;
        
        Client2GameServer_ReqLotteryDrawSkill_Sender kSender = new Client2GameServer_ReqLotteryDrawSkill_Sender();
        kSender.m_kMessage.ConfigID = m_iPoolConfigId;
        kSender.m_kMessage.Count = 5;
        kSender.m_kMessage.DiscountCount = m_kSkillItem.DiscountCount;
        kSender.Send(NetHelper.GetGameServerSession());
    }

    void onClick_Button_LotterySkill_One()
    {
        // Same flow as the multi draw, with a count of 1.
        if(!LotterySkillPool.CheckLotteyDraw(UserManager.Instance.m_kUserAsset,m_iPoolConfigId,1,
            m_kSkillItem.DiscountCount))
            return;
        
        Client2GameServer_ReqLotteryDrawSkill_Sender kSender = new Client2GameServer_ReqLotteryDrawSkill_Sender();
        kSender.m_kMessage.ConfigID = m_iPoolConfigId;
        kSender.m_kMessage.Count = 1;
        kSender.m_kMessage.DiscountCount = m_kSkillItem.DiscountCount;
        kSender.Send(NetHelper.GetGameServerSession());
    }

    void onClickButtonReturn()
    {
        End();
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        m_kUISub_Common_DetailSkill.End();
        
        // Restores the pool panel that Init hid.
        m_kUIMainLotterySkill.m_kPanel_AllSkillPools.SetActive(true);
        EventLib.RemoveListener<long,bool>(SkillItemsHelper_Event.SkillResolve, onEventCallBack_SkillResolve);
        EventLib.RemoveListener<int, int>(UserHelper_Event.AddAssetItem, onEventCallBack_AddAssetItem);
        EventLib.RemoveListener<int, int>(UserHelper_Event.ReduceAssetItem, onEventCallBack_ReduceAssetItem);
        m_kButtonReturn.onClick.RemoveListener(onClickButtonReturn);
        m_kButton_LotterySkill_One.onClick.RemoveListener(onClick_Button_LotterySkill_One);
        m_kButton_LotterySkill_Multin.onClick.RemoveListener(onClick_Button_LotterySkill_Multi);
        // Ends every card before clearing the dictionary, so their UI objects are torn down with
        // the report.
        foreach (var VARIABLE in m_kUILotterySkill_Report_ItemDic)
        {
            VARIABLE.Value.End();
        }
        m_kUILotterySkill_Report_ItemDic.Clear();
        base.End();
    }
    
    
}
