/*
 * Drives one card in the lottery pool list for a single pool config entry. The owning screen
 * constructs it with the parent object, the config and a select callback, then calls Start, which
 * binds widgets and reads the player's stored record for this pool; the owner also forwards Update
 * and calls Select and End. Update checks the free-draw countdown once per second and rebuilds the
 * cost and counter texts whenever m_bDataDirty is set, which Start, expansion, the countdown and
 * draw or asset events raise, the events only while the card is expanded. The draw buttons check
 * locally and send a draw request; results come back as events rather than as return values.
 */
using System;
using System.Collections.Generic;
using AutoGen;
using Protocol;
using UnityEngine;
using UnityEngine.UI;
using Common;

public class UIMainLotterySkill_Pool : UISubBase
{
    /// <summary>
    /// Owner callback invoked when the card body is clicked; cleared in End.
    /// </summary>
    private Action<UIMainLotterySkill_Pool> m_kSelect;
    GameObject m_kPar;
    /// <summary>
    /// Pool config this card displays; its costs, discount ratios and replacement fields drive
    /// RefreshData.
    /// </summary>
    Config_LotterySkillPool_Object kObject;
    GameObject m_kPanel_Right;
    GameObject m_kImage_BG;
    GameObject m_kImage_Highlight;
    private Button m_kButton_SKillList;
    private Button m_kButton_LotterySkill_One;
    private Button m_kButton_LotterySkill_Multin;
    private Text m_kText_RebateCount;
    private Text m_kText_FreeTime;
    private Text m_kText_Welfare;
    private Text m_kText_FreeCost_LotterySkill_One;
    private Text m_kText_Cost_LotterySkill_One;

    RectTransform m_kRectTran;
    private Button m_kPanel_Main;

    /// <summary>
    /// 免费剩余时间，用于刷新按钮显示状态
    /// </summary>
    Int64 m_iRemainDeltaTime;
    /// <summary>
    /// The player's stored record for this pool, fetched in Start and again by every
    /// CheckTimeReached.
    /// </summary>
    ST_LOTTERY_SKILL_ITEM m_kSkillItem;
    /// <summary>
    /// Seconds until the next CheckTimeReached; starting at zero makes the first Update check at
    /// once.
    /// </summary>
    float m_iCoutDown = 0.0f;

    String m_kRewardType;
    /// <summary>
    /// Set whenever the displayed costs may be stale; Update clears it and calls RefreshData once.
    /// </summary>
    private bool m_bDataDirty = false;
    public UIMainLotterySkill_Pool(GameObject kGameObject, Config_LotterySkillPool_Object kValue, Action<UIMainLotterySkill_Pool> kSelect)
    {
        m_kPar = kGameObject;
        kObject = kValue;
        m_kSelect = kSelect;
    }

    public override void Start(params System.Object[] p)
    {
        base.Start(p);
        // Passing false keeps the card's local layout instead of preserving its world position
        // under the new parent.
        m_kUIObject.transform.SetParent(m_kPar.transform, false);
        m_kRcScript.Get("Text_Name").GetComponent<Text>().text = kObject.kName;
        m_kRcScript.Get("Text_Des").GetComponent<Text>().text = kObject.kDes;

        m_kText_RebateCount = m_kRcScript.Get("Text_RebateCount").GetComponent<Text>();
        m_kText_FreeTime = m_kRcScript.Get("Text_FreeTime").GetComponent<Text>();
        m_kText_Welfare = m_kRcScript.Get("Text_Welfare").GetComponent<Text>();
        m_kText_FreeCost_LotterySkill_One = m_kRcScript.Get("Text_FreeCost_LotterySkill_One").GetComponent<Text>();
        m_kText_Cost_LotterySkill_One = m_kRcScript.Get("Text_Cost_LotterySkill_One").GetComponent<Text>();
        m_kRectTran = m_kUIObject.GetComponent<RectTransform>();

        m_kPanel_Main = m_kRcScript.Get("Panel_Main").GetComponent<Button>();
        m_kPanel_Main.onClick.AddListener(onClick_Panel_Main);

        Image m_kImageBk = m_kRcScript.Get("Panel_Main").GetComponent<Image>();
        m_kImageBk.sprite = UIManager.Instance.GetImageSprite(kObject.kImageBk, "dynui_lotteryskillpool");

        m_kPanel_Right = m_kRcScript.Get("Panel_Right");
        m_kImage_BG = m_kRcScript.Get("Image_BG");
        m_kImage_Highlight = m_kRcScript.Get("Image_Highlight");

        m_kButton_SKillList = m_kRcScript.Get("Button_SKillList").GetComponent<Button>();
        m_kButton_SKillList.onClick.AddListener(onClick_Button_SkillList);

        m_kButton_LotterySkill_One = m_kRcScript.Get("Button_LotterySkill_One").GetComponent<Button>();
        m_kButton_LotterySkill_One.onClick.AddListener(onClick_Button_LotterySkill_One);

        m_kButton_LotterySkill_Multin = m_kRcScript.Get("Button_LotterySkill_Multi").GetComponent<Button>();
        m_kButton_LotterySkill_Multin.onClick.AddListener(onClick_Button_LotterySkill_Multi);

        Common.EventLib.AddListener<Int32, Int32>(UserHelper_Event.AddAssetItem, onEventCallBack_AddAssetItem);
        Common.EventLib.AddListener<Int32, Int32>(UserHelper_Event.ReduceAssetItem, onEventCallBack_ReduceAssetItem);
        Common.EventLib.AddListener<int, List<ST_ROLE_SKILL_ITEM>>(UserHelper_Event.RltLotteryDrawSkill, onEventCallBack_RltLotteryDrawSkill);

        LotterySkillPool.TryGetLotterySkillItem(UserManager.Instance.m_kUserAsset, kObject.iID, out this.m_kSkillItem);
        // Seeds the remaining time so the first CheckTimeReached can detect a countdown that
        // finishes.
        this.m_iRemainDeltaTime = Math.Max(0, this.m_kSkillItem.LastUpdateDiscountTime - TimerManager.Instance.Tick);

        // Cards start collapsed; the owner expands one through Select.
        Select(false);

        // Forces one RefreshData on the first Update even though the card is collapsed, since the
        // event handlers below only mark it dirty while it is expanded.
        m_bDataDirty = true;
    }

    private void onEventCallBack_ReduceAssetItem(int iCondigId, int iAddCount)
    {
        // Collapsed cards ignore asset changes here; expanding through Select marks them dirty
        // anyway.
        if (this.m_kPanel_Right.activeSelf)
        {
            this.m_bDataDirty = true;
        }
    }

    private void onEventCallBack_AddAssetItem(int iCondigId, int iReduceCount)
    {
        if (this.m_kPanel_Right.activeSelf)
        {
            this.m_bDataDirty = true;
        }
    }

    void onEventCallBack_RltLotteryDrawSkill(int iPoolConfigId, List<ST_ROLE_SKILL_ITEM> kSkillList)
    {
        if (this.m_kPanel_Right.activeSelf)
        {
            this.m_bDataDirty = true;
        }
    }

    private void RefreshData()
    {
        // kCostAsset is read as an asset id at index 0 and an amount at index 1; with fewer
        // entries every text keeps its previous content.
        if (this.kObject.kCostAsset.Count < 2)
            return;

        float discount = 1;

        // kDiscountRatio holds a percentage per draw, indexed by DiscountCount; past its end the
        // full price applies. Example: ratios 0, 50, 100 with DiscountCount 1 give 50 * 0.01 =
        // 0.5.
        if (this.kObject.kDiscountRatio != null && this.kObject.kDiscountRatio.Count > this.m_kSkillItem.DiscountCount)
        {
            discount = this.kObject.kDiscountRatio[ this.m_kSkillItem.DiscountCount ] * 0.01f;
        }

        Text cost = m_kRcScript.Get("Text_Cost").GetComponent<Text>();
        // Text_Cost shows the undiscounted amount, while the single-draw button shows the
        // discounted one.
        cost.text = this.kObject.kCostAsset[1].ToString();
        // Truncates toward zero: an amount of 199 at 0.5 gives 99.
        int costValue = (int)(this.kObject.kCostAsset[1] * discount);
        bool bEnough = AssetItemsHelper.CheckAssetItemIsEnough( UserManager.Instance.m_kUserAsset, this.kObject.kCostAsset[0], costValue, false );
        this.m_kText_Cost_LotterySkill_One.text = costValue.ToString();
        this.m_kText_Cost_LotterySkill_One.color = bEnough ? Color.white : Color.red;

        // The discount badge appears only for a real reduction; a ratio of 0 makes costValue 0,
        // which shows the free text below instead of the cost icon.
        m_kRcScript.Get("Image_Discount").SetActive(discount < 1 && discount > 0);
        m_kRcScript.Get("Image_LotterySkill_One").SetActive(costValue != 0);
        this.m_kText_FreeCost_LotterySkill_One.gameObject.SetActive(costValue == 0); 

        cost = m_kRcScript.Get("Text_Cost_LotterySkill_Multi").GetComponent<Text>();
        // The five-draw price is five full-price draws times LotterySkillPool.m_iRabate, without
        // the per-draw discount; the check uses its truncated int while the text prints the float.
        float multiCost = this.kObject.kCostAsset[1]*5*LotterySkillPool.m_iRabate;

        bEnough = AssetItemsHelper.CheckAssetItemIsEnough(UserManager.Instance.m_kUserAsset, this.kObject.kCostAsset[0], (int)multiCost, false);
        cost.text = string.Format("{0}", multiCost);
        cost.color = bEnough ? Color.white : Color.red;

        var icon = UIManager.GetAssetItemIcon( this.kObject.kCostAsset[0] );
        m_kRcScript.Get("Image_Cost").GetComponent<Image>().sprite = icon;
        m_kRcScript.Get("Image_LotterySkill_Multi").GetComponent<Image>().sprite = icon;
        m_kRcScript.Get("Image_LotterySkill_One").GetComponent<Image>().sprite = icon;

        int discountRefCount = 0;//打折回购次数
        int freeCount = 0;//免费抽取次数
        if (this.kObject.kDiscountRatio != null)
        {
            // Counts only the draws still ahead, from DiscountCount on: ratio 0 is a free draw, 1
            // to 99 a discounted one, 100 or above neither. Ratios 0, 50, 100, 0 with
            // DiscountCount 1 give one free and one discounted draw.
            for (int i = this.m_kSkillItem.DiscountCount; i < this.kObject.kDiscountRatio.Count; ++i)
            {
                if (this.kObject.kDiscountRatio[i] == 0)
                {
                    ++freeCount;
                }
                else if (this.kObject.kDiscountRatio[i] > 0 && this.kObject.kDiscountRatio[i] < 100)
                {
                    ++discountRefCount;
                }
            }
        }

        m_kRewardType = "打折";
        string targetCount = discountRefCount.ToString();
        // Free draws take priority for the label, so in the example above the text uses the free
        // label with 1.
        if (freeCount > 0)
        {
            m_kRewardType = "免费";
            targetCount = freeCount.ToString();
        }

        this.m_kText_FreeCost_LotterySkill_One.text = m_kRewardType + targetCount + "次";
        this.m_kText_RebateCount.text = m_kRewardType + targetCount + "次";
        // Hidden when no free or discounted draws remain.
        this.m_kText_RebateCount.gameObject.SetActive(discountRefCount + freeCount > 0);

        this.m_kText_Welfare.gameObject.SetActive(kObject.iReplaceID != 0);
        if (kObject.iReplaceID != 0)
        {
            // iReplaceID names another pool whose description is shown as the reward; the
            // remaining count is iReplaceCount minus ReplaceCount, e.g. 10 - 3 = 7.
            var skillPoll = Config_LotterySkillPool.Instance.Get(kObject.iReplaceID);
            string replaceSkillName = skillPoll.kDes;
            this.m_kText_Welfare.text = string.Format("再招募<color=#FF0000>{0}</Color>次必获得{1}", kObject.iReplaceCount - m_kSkillItem.ReplaceCount, replaceSkillName);
        }
    }

    private void CheckTimeReached()
    {
        // Refetched each second so changes to the stored record reach RefreshData and the draw
        // requests.
        LotterySkillPool.TryGetLotterySkillItem(UserManager.Instance.m_kUserAsset, kObject.iID, out this.m_kSkillItem);

        long iTime = Math.Max(0, this.m_kSkillItem.LastUpdateDiscountTime - TimerManager.Instance.Tick);

        this.m_kText_FreeTime.gameObject.SetActive(iTime > 0);
        this.m_kText_FreeTime.text = TimerManager.TickToTime(iTime) + "后免费";

        // When a countdown reaches zero the free draw becomes available. The entry is marked
        // dirty once so the cost turns to free, and m_iRemainDeltaTime keeps the last remaining
        // time so each later countdown is caught too.
        if (this.m_iRemainDeltaTime > 0 && Math.Max(0, this.m_kSkillItem.LastUpdateDiscountTime - TimerManager.Instance.Tick) == 0)
        {
            this.m_bDataDirty = true;
        }
        this.m_iRemainDeltaTime = iTime;
    }


    private void onClick_Panel_Main()
    {
        AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03", 0);
        // Only reports the click; the owner decides which card ends up expanded.
        this.m_kSelect(this);
    }

    public void Select(bool bEnable)
    {
        // Asking an already expanded card to expand collapses it instead, so a repeated click
        // closes the card.
        if (m_kPanel_Right.activeSelf && bEnable)
            bEnable = !bEnable;
        m_kPanel_Right.SetActive(bEnable);
        m_kImage_BG.SetActive(!bEnable);
        m_kImage_Highlight.SetActive(bEnable);
        // Expanded cards are 482 wide to make room for the right panel, collapsed ones 235, both
        // 522 high.
        m_kRectTran.sizeDelta = bEnable ? new Vector2(482,522) : new Vector2(235,522);

        if (bEnable)
        {
            // Expanding marks the card dirty because events were ignored while it was collapsed.
            this.m_bDataDirty = true;
        }
    }

    void onClick_Button_LotterySkill_Multi()
    {
        // The local check gets the draw count and the current DiscountCount; when it fails nothing
        // is sent.
        if (!LotterySkillPool.CheckLotteyDraw(UserManager.Instance.m_kUserAsset, this.kObject.iID, 5, this.m_kSkillItem.DiscountCount))
        {
            return;
        }

        Client2GameServer_ReqLotteryDrawSkill_Sender kReqLotteryDrawSkill = new Client2GameServer_ReqLotteryDrawSkill_Sender();
        kReqLotteryDrawSkill.m_kMessage.ConfigID = kObject.iID;
        // Five draws, matching the factor 5 used for the multi cost in RefreshData.
        kReqLotteryDrawSkill.m_kMessage.Count = 5;
        // The request carries the same DiscountCount that the displayed price was computed from.
        kReqLotteryDrawSkill.m_kMessage.DiscountCount = this.m_kSkillItem.DiscountCount;
        kReqLotteryDrawSkill.Send(NetHelper.GetGameServerSession());
    }

    void onClick_Button_LotterySkill_One()
    {
        if (!LotterySkillPool.CheckLotteyDraw(UserManager.Instance.m_kUserAsset, this.kObject.iID, 1, this.m_kSkillItem.DiscountCount))
        {
            return;
        }

        Client2GameServer_ReqLotteryDrawSkill_Sender kReqLotteryDrawSkill = new Client2GameServer_ReqLotteryDrawSkill_Sender();
        kReqLotteryDrawSkill.m_kMessage.ConfigID = kObject.iID;
        kReqLotteryDrawSkill.m_kMessage.Count = 1;
        kReqLotteryDrawSkill.m_kMessage.DiscountCount = this.m_kSkillItem.DiscountCount;
        kReqLotteryDrawSkill.Send(NetHelper.GetGameServerSession());
    }

    void onClick_Button_SkillList()
    {
        List<ST_ROLE_SKILL_ITEM> kSkillList = new List<ST_ROLE_SKILL_ITEM>();

        // kSpecialSkillUpProp is read as pairs of skill id and value; when the last value is 10000
        // or more only the paired ids are listed, e.g. 301, 5000, 302, 10000 lists skills 301 and
        // 302, otherwise every skill in Config_Skill is listed.
        if (this.kObject.kSpecialSkillUpProp[this.kObject.kSpecialSkillUpProp.Count - 1] >= 10000)
        {
            for (int i = 0; i < this.kObject.kSpecialSkillUpProp.Count; i = i + 2)
            {
                ST_ROLE_SKILL_ITEM kSkillItem = new ST_ROLE_SKILL_ITEM();
                kSkillItem.ConfigID = this.kObject.kSpecialSkillUpProp[i];
                kSkillList.Add(kSkillItem);
            }
        }
        else
        {
            foreach (var v in Config_Skill.Instance.m_kAllObject)
            {
                ST_ROLE_SKILL_ITEM kSkillItem = new ST_ROLE_SKILL_ITEM();
                kSkillItem.ConfigID = v.Key;
                kSkillList.Add(kSkillItem);
            }
        }

        AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03", 10);
        // UIMainOwnerSkill receives the built list as its start parameter.
        UIManager.Instance.CreateUI<UIMainOwnerSkill>( UI_LAYOUT.Normal, kSkillList);
    }

    public override void Update(float dt)
    {
        // Throttles CheckTimeReached to about once per second of accumulated dt.
        if (m_iCoutDown <= 0)
        {
            m_iCoutDown = 1;
            this.CheckTimeReached();
        }
        m_iCoutDown -= dt;

        // Runs after the countdown check, so a dirty flag raised there is handled in the same
        // frame.
        if (m_bDataDirty)
        {
            m_bDataDirty = false;
            this.RefreshData();
        }
    }

    public override void End()
    {
        // Removes the three event subscriptions from Start so an ended card no longer reacts to
        // draws or asset changes.
        Common.EventLib.RemoveListener<Int32, Int32>(UserHelper_Event.AddAssetItem, this.onEventCallBack_AddAssetItem);
        Common.EventLib.RemoveListener<Int32, Int32>(UserHelper_Event.ReduceAssetItem, this.onEventCallBack_ReduceAssetItem);
        Common.EventLib.RemoveListener<int, List<ST_ROLE_SKILL_ITEM>>(UserHelper_Event.RltLotteryDrawSkill, this.onEventCallBack_RltLotteryDrawSkill);
        // Collapses the card and drops the owner callback before the button listeners are removed
        // and the base class finishes.
        this.Select(false);
        this.m_kSelect = null;
        m_kPanel_Main.onClick.RemoveListener(onClick_Panel_Main);
        m_kButton_SKillList.onClick.RemoveListener(onClick_Button_SkillList);
        m_kButton_LotterySkill_One.onClick.RemoveListener(onClick_Button_LotterySkill_One);
        m_kButton_LotterySkill_Multin.onClick.RemoveListener(onClick_Button_LotterySkill_Multi);
        base.End();
    }
}
