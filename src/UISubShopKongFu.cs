/*
 * Shows one shop slot's skill card. Start reads the shop skill point, slot index and parent from
 * p, fills the name, type, price, sect, level and star widgets, loads the skill's Spine skeleton,
 * and wires the buy and detail buttons. Small icons list the copies of the same config the player
 * already holds, sorted by star level. Hint badges appear when buying this card would reach a sect
 * or way requirement count. Pay, sell and move events keep these up to date, and paying for this
 * card ends the slot. End recycles the pooled icons and unhooks every listener.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Common;
using System.Collections.Generic;
using AutoGen;

/// <summary>
/// 界面 气场界面 商店
/// </summary>
public class UISubShopKongFu : UISubBase
{
    /// <summary>
    /// Expects p[0] as FightShopSkillPoint, p[1] as the int slot index and p[2] as the parent
    /// GameObject. Other types fail the casts.
    /// </summary>
    public override void Start(params object[] p)
    {
        base.Start(p);

        m_kShopSkillPoint = (FightShopSkillPoint)p[0];
        // Cached so that a later PaySkill event can be matched against this card.
        m_iSkillLogicId = m_kShopSkillPoint.m_kSkillItem.m_iLogicID;
        m_iPosIndex = (int)p[1];

        m_kPar = (GameObject)p[2];

        int mLevel = m_kShopSkillPoint.m_kSkillItem.SkillLevel;
        int mStar = m_kShopSkillPoint.m_kSkillItem.SkillStage;

        m_kImage_SectHint = m_kRcScript.Get("Image_SectHint");
        m_kImage_WayHint = m_kRcScript.Get("Image_WayHint");

        m_kUIObject.transform.SetParent(m_kPar.transform, false);


        m_kBookZ = m_kRcScript.Get("Book_Z").GetComponent<Spine.Unity.SkeletonGraphic>();
        m_kSkillZ = m_kRcScript.Get("Lhq_Z").GetComponent<Spine.Unity.SkeletonGraphic>();



        // The skeleton asset name is built from SkillModel plus a fixed suffix. Initialize(true)
        // forces a rebuild so the newly assigned asset takes effect.
        m_kSkillZ.skeletonDataAsset = UILib.GetSkeletonDataAsset(m_kShopSkillPoint.m_kSkillItem.SkillModel + "_z_SkeletonData");
        m_kSkillZ.Initialize(true);


        

        m_kRcScript.Get("Text_Name").GetComponent<Text>().color = UILib.GetCorlorById(m_kShopSkillPoint.m_kSkillItem.SkillQuality);
        
        m_kRcScript.Get("Text_Name").GetComponent<Text>().text = m_kShopSkillPoint.m_kSkillItem.SkillName;
        m_kRcScript.Get("Text_Type").GetComponent<Text>().text = m_kShopSkillPoint.m_kSkillItem.SkillWayName;
        m_kRcScript.Get("Text_Money").GetComponent<Text>().text = m_kShopSkillPoint.m_kSkillItem.SkillPrice.ToString();
        m_kRcScript.Get("Text_School").GetComponent<Text>().text = m_kShopSkillPoint.m_kSkillItem.SkillSectName;

        Transform StarT = m_kRcScript.Get("Panel_Star").transform;

        // The first child of each star lights when its index is below the stage. For example,
        // stage 2 on a five-star panel lights stars 0 and 1 only.
        for (int i = 0; i < StarT.childCount; i++)
        {
            StarT.GetChild(i).GetChild(0).gameObject.SetActive(i < mStar);
        }

        m_kRcScript.Get("Text_Level").GetComponent<Text>().text = string.Format("<size=40>Lv</size>{0}", mLevel);

        // The lambda reads m_iPosIndex at click time, so a later change to this public field
        // changes which slot is bought.
        m_kUIObject.GetComponent<Button>().onClick.AddListener(() =>
        {
            onClickButtonDoShop(m_iPosIndex);
        });


        m_kButtonI = m_kRcScript.Get("Button_I");

        m_kButtonI.GetComponent<Button>().onClick.AddListener(onClickButtonDetail); 

        m_kPanelSmallRoot = m_kRcScript.Get("Panel_SmallRoot");


        // Also refreshes the sect/way badges, which is why both hint images are fetched before
        // this call.
        DisplayShopSkillHint();

        // These three subscriptions are removed in End with the same type arguments. A mismatch
        // there would leave them attached.
        Common.EventLib.AddListener<long, long, int, int, bool>(FightEvent.PaySkill, this.onEventCallback_PayCard);

        Common.EventLib.AddListener<long, int, int>(FightEvent.UpdateSkillPos, this.onEventCallback_UpdateSkillPos);

        Common.EventLib.AddListener<long, int, long, int>(FightEvent.SellSkill, this.onEventCallback_SellCard);


    }

    private void DisplayShopSkillHint()
    {
        // Old icons go back to the pool first, so repeated refreshes don't stack duplicates.
        foreach (GameObject displaSmallIcon in m_kSmallIconList)
        {
            ObjectPool.Instance.Recycle(displaSmallIcon);
        }

        m_kSmallIconList.Clear();

        List<FightRoleSkillItem> kFightRoleSkillItemList = new List<FightRoleSkillItem>();

        List<FightRoleSkillPoint> kFightRoleSkillPointList = FightManager.Instance.FightPlayerRoleItem.m_kRoleSkillPointList;

        // Matches held skills by config id whether or not they are placed, unlike the fate
        // dictionary below, which counts only placed skills.
        kFightRoleSkillPointList.ForEach(delegate (FightRoleSkillPoint item)
        {
            if (item.m_kSkillItem == null)
            {
                return;
            }

            if(m_kShopSkillPoint.m_kSkillItem == null)
            {
                return;
            }

            if (m_kShopSkillPoint.m_kSkillItem.m_iConfigID == item.m_kSkillItem.m_iConfigID)
            {
                kFightRoleSkillItemList.Add(item.m_kSkillItem);
            }

        });

        // Sorted in descending star level, so the highest-star copy's icon comes first.
        kFightRoleSkillItemList.Sort(delegate (FightRoleSkillItem item1, FightRoleSkillItem item2)
        {
            //星级
            return item2.m_iStarLevel.CompareTo(item1.m_iStarLevel);
        });

        foreach (FightRoleSkillItem item in kFightRoleSkillItemList)
        {
            GameObject displa = ObjectPool.Instance.Fetch("UISubSmallSkillIcon", "uiprefab");

            // The icon name uses the shop skill's small model with the held copy's star level.
            string icon = m_kShopSkillPoint.m_kSkillItem.SkillSmallModel + "_Level" + item.m_iStarLevel.ToString();

            displa.GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(icon, "dynui_utility");

            displa.transform.SetParent(m_kPanelSmallRoot.transform, false);

            m_kSmallIconList.Add(displa);
        }


        DisplayShopSkillDesHint();
    }

    //获取当前气场上场武功list，key：func_id（ sectids、 wayids ） value：ConfigId
    private Dictionary<int, List<int>> GetAllSectFateTakeEffectDict(bool bSect)
    {
        Dictionary<int, List<int>> kSectFateTakeEffectDict = new Dictionary<int, List<int>>();

        List<FightRoleSkillPoint> kFightRoleSkillPointList = FightManager.Instance.FightPlayerRoleItem.m_kRoleSkillPointList;

        kFightRoleSkillPointList.ForEach(delegate (FightRoleSkillPoint item)
        {
            if(item == null)
            {
                return;
            }

            if (item.m_kSkillPos == FIGHT_SKILL_POS.None)
            {
                return;
            }

            if (item.m_kSkillItem == null)
            {
                return;
            }


            int iKey = bSect ? item.m_kSkillItem.SkillSect : item.m_kSkillItem.SkillWay;

            if (kSectFateTakeEffectDict.ContainsKey(iKey))
            {
                if (!kSectFateTakeEffectDict[iKey].Contains(item.m_kSkillItem.m_iConfigID))
                {
                    kSectFateTakeEffectDict[iKey].Add(item.m_kSkillItem.m_iConfigID);
                }
                    
            }
            else
            {
                List<int> kList = new List<int>();
                kList.Add(item.m_kSkillItem.m_iConfigID);

                kSectFateTakeEffectDict.Add(iKey, kList);
            }
        });

        return kSectFateTakeEffectDict;
    }

    private void DisplayShopSkillDesHint()
    {

        m_kImage_SectHint.SetActive(false);
        m_kImage_WayHint.SetActive(false);

        bool sect = false;
        bool way = false;

        String a1 = "";
        String a2 = "";

        //sect

        int sect_id = m_kShopSkillPoint.m_kSkillItem.SkillSect;
        List<int> target_List = null;

        if (GetAllSectFateTakeEffectDict(true).TryGetValue(sect_id, out target_List))
        {
            // If this config already counts toward the sect, buying another copy adds nothing, so
            // no hint is shown.
            if (!target_List.Contains(m_kShopSkillPoint.m_kSkillItem.m_iConfigID))
            {
                List<int> kRequireds = Config_Sects.Instance.Get(sect_id).kRequired;

                for (int i = 0; i < kRequireds.Count; i++)
                {
                    // Hints when one more distinct skill would hit a requirement. For example,
                    // with kRequired {2,4} and 3 placed distinct skills, 3 == 4-1 gives the text
                    // "4" + sect name + "激活!". When no skill of the sect is placed the key is
                    // absent, so a requirement of 1 never hints.
                    if (target_List.Count == kRequireds[i] - 1)
                    {
                        sect = true;
                        a1 = string.Format("{0}{1}激活!", target_List.Count + 1, Config_Sects.Instance.Get(sect_id).kName);
                    }
                }

            }
        }


        //Way



        int way_id = m_kShopSkillPoint.m_kSkillItem.SkillWay;
        List<int> target_List2 = null;
        
        // Same check as the sect block, keyed by way instead.
        if (GetAllSectFateTakeEffectDict(false).TryGetValue(way_id, out target_List2))
        {
            if (!target_List2.Contains(m_kShopSkillPoint.m_kSkillItem.m_iConfigID))
            {
                List<int> kRequireds2 = Config_Ways.Instance.Get(way_id).kRequired;

                for (int i = 0; i < kRequireds2.Count; i++)
                {
                    if (target_List2.Count == kRequireds2[i]-1)
                    {
                        way = true;
                        a2 = string.Format("{0}{1}激活!", target_List2.Count + 1, Config_Ways.Instance.Get(way_id).kName);
                    }
                }
            }
        }

       

        float add = 0;

        // With no small icons, both badges move up by 32.
        if (m_kPanelSmallRoot.transform.childCount == 0)
            add = 32;


        if (sect)
        {
            string icon = Config_Sects.Instance.Get(sect_id).kFateIcon;

            Sprite sprite = UIManager.Instance.GetImageSprite(icon,"dynui_utility");
            m_kImage_SectHint.transform.GetChild(0).GetComponent<Image>().sprite = sprite;

            m_kImage_SectHint.transform.GetChild(1).GetComponent<Text>().text = a1;

            m_kImage_SectHint.SetActive(true);

            // Sect badge slot, y = -178 + add.
            m_kImage_SectHint.transform.localPosition = new Vector3(8, -178f+add, 0);
        }

        if (way)
        {
            string icon = Config_Ways.Instance.Get(way_id).kFateIcon;

            Sprite sprite = UIManager.Instance.GetImageSprite(icon, "dynui_utility");
            m_kImage_WayHint.transform.GetChild(0).GetComponent<Image>().sprite = sprite;

            m_kImage_WayHint.transform.GetChild(1).GetComponent<Text>().text = a2;

            m_kImage_WayHint.SetActive(true);

            // Without a sect badge the way badge shifts up another 32 and takes the sect slot. For
            // example, with no icons: -210 + 64 = -146, the same y as -178 + 32.
            if (!sect)
                add += 32;

            m_kImage_WayHint.transform.localPosition = new Vector3(8, -210F + add, 0);
        }
    }

    /// <summary>
    /// Plays born_anim once, then queues idle_anim looping on track 0. Update is called directly so
    /// the change applies this frame.
    /// </summary>
    public void PlayAnimSpawn()
    {
        m_kBookZ.AnimationState.SetAnimation(0, "born_anim", false);
        m_kSkillZ.AnimationState.SetAnimation(0, "born_anim", false);

        m_kBookZ.AnimationState.AddAnimation(0, "idle_anim", true, 0);
        m_kSkillZ.AnimationState.AddAnimation(0, "idle_anim", true, 0);

        m_kBookZ.Update();
        m_kSkillZ.Update();

    }

    public void PlayAnimIdle()
    {
        m_kBookZ.AnimationState.SetAnimation(0, "idle_anim", true);
        m_kSkillZ.AnimationState.SetAnimation(0, "idle_anim", true);

        m_kBookZ.Update();
        m_kSkillZ.Update();

        
    }

    /// <summary>
    /// Only sends the purchase request when FightManager accepts the slot. The outcome comes back
    /// through the PaySkill event.
    /// </summary>
    public void onClickButtonDoShop(int iPos)
    {
        if (!FightManager.Instance.CheckPaySkillItem(iPos))
        {
            return;
        }

        Client2GameServer_ReqPaySkillItem_Sender kSender = new Client2GameServer_ReqPaySkillItem_Sender();
        kSender.m_kMessage.TargetPos = iPos;
        kSender.Send(NetHelper.GetGameServerSession());
    }




    void onClickButtonDetail()
    {
        // Opens the detail tip only when the aura field's safe-area panel exists. It passes that
        // panel, the config id, 1 and the skill item.
        GameObject mGo = UIManager.Instance.GetUI<UIAuraField>().m_Panel_SafeArea;

        if (mGo != null)
        {
            UIManager.Instance.CreateUI<UITipsSkill>(UI_LAYOUT.UiModule, new object[] { mGo , m_kShopSkillPoint.m_kSkillItem.m_iConfigID, 1, m_kShopSkillPoint.m_kSkillItem });
        }
    }

    public override void Update(float dt)
    {
    }

    /// <summary>
    /// Returns at once when m_bDestroy is set, so repeated End calls do nothing.
    /// </summary>
    public override void End()
    {
        if (m_bDestroy)
        {
            return;
        }

        foreach (GameObject displaySmallIcon in m_kSmallIconList)
        {
            ObjectPool.Instance.Recycle(displaySmallIcon);
        }
        m_kSmallIconList.Clear();

        // Advancing the skeletons by 100 seconds pushes their animations well past their current
        // point before teardown.
        m_kBookZ.Update(100f);
        m_kSkillZ.Update(100f);

        // Removes every listener on the card button, but only the detail listener on Button_I.
        m_kUIObject.GetComponent<Button>().onClick.RemoveAllListeners();

        m_kButtonI.GetComponent<Button>().onClick.RemoveListener(onClickButtonDetail); 

        Common.EventLib.RemoveListener<long, long, int, int, bool>(FightEvent.PaySkill, this.onEventCallback_PayCard);

        Common.EventLib.RemoveListener<long, int, int>(FightEvent.UpdateSkillPos, this.onEventCallback_UpdateSkillPos);

        Common.EventLib.RemoveListener<long, int, long, int>(FightEvent.SellSkill, this.onEventCallback_SellCard);

        base.End();
    }

    /// <summary>
    /// Ignores other roles. A purchase of some other card changes the held copies, so the icons are
    /// rebuilt. Buying this card ends the slot.
    /// </summary>
    private void onEventCallback_PayCard(long iRoleLogicId, long eventCardLogicID, int eventCardConfigID, int eventCardStarLevel, bool eventbUseCompose)
    {
        if (UserManager.Instance.RoleLogicID != iRoleLogicId)
        {
            return;
        }

        if (eventCardLogicID != m_iSkillLogicId)
        {
            DisplayShopSkillHint();
            return;
        }

        m_kBookZ.Update(100f);
        m_kSkillZ.Update(100f);

        End();
    }

    private void onEventCallback_UpdateSkillPos(long iRoleLogicId, int iSource, int iTarget)
    {
        if (UserManager.Instance.RoleLogicID != iRoleLogicId)
        {
            return;
        }

        // A move where both source and target are 9 or above is ignored. Any move touching a slot
        // below 9 refreshes the badges only.
        if(iSource >= 9 && iTarget >= 9)
        {
            return;
        }

        DisplayShopSkillDesHint();
    }

    /// <summary>
    /// Any sale by the current user rebuilds the icons and badges.
    /// </summary>
    private void onEventCallback_SellCard(long iRoleLogicId, int pos, long iLogicId, int iSellPrice)
    {
        if (UserManager.Instance.RoleLogicID != iRoleLogicId)
        {
            return;
        }

        DisplayShopSkillHint();
    }



    FightShopSkillPoint m_kShopSkillPoint;

    private long m_iSkillLogicId;

    public int m_iPosIndex;

    private GameObject m_kPar;

    private Spine.Unity.SkeletonGraphic m_kBookZ;
    private Spine.Unity.SkeletonGraphic m_kSkillZ;

    private GameObject m_kButtonI;


    private GameObject m_kPanelSmallRoot;

    private List<GameObject> m_kSmallIconList = new List<GameObject>();

    private GameObject m_kImage_WayHint;
    private GameObject m_kImage_SectHint;
}
