/*
 * Shows the player's gold count and reads it again after every asset add or reduce event, whatever
 * item the event concerns. The buy button only posts a tip, and End removes the listeners that
 * Start adds.
 */
using Common;
using Protocol;
using UnityEngine.UI;

public class UISub_Common_Gold : UISubBase
{
    private Text m_kTextGold;
    private Button m_kButton_BuyGold;
    public override void Start(params object[] p)
    {
        base.Start(p);

        // Both events lead to the same full refresh, so their arguments go unused.
        EventLib.AddListener<int, int>(UserHelper_Event.AddAssetItem, onEventCallBack_AddAssetItem);
        EventLib.AddListener<int, int>(UserHelper_Event.ReduceAssetItem, onEventCallBack_ReduceAssetItem);
        m_kTextGold = m_kRcScript.Get("Text_Gold").GetComponent<Text>();
        m_kButton_BuyGold = m_kRcScript.Get("Button_BuyGold").GetComponent<Button>();
        m_kButton_BuyGold.onClick.AddListener(onClickButton_BuyGold);
        RefreshAsset();
    }

    private void onClickButton_BuyGold()
    {
        LogTipsManager.Instance.AddTipsContent("暂未开放");
    }

    private void onEventCallBack_ReduceAssetItem(int iCondigId, int iAddCount)
    {
        RefreshAsset();
    }

    private void onEventCallBack_AddAssetItem(int iCondigId, int iReduceCount)
    {
        RefreshAsset();
    }

    /// <summary>
    /// Reads the gold item from the user asset; when the item is missing, the text shows "0"
    /// instead of a count.
    /// </summary>
    private void RefreshAsset()
    {
        ST_ROLE_ASSET_ITEM info;
        if (!AssetItemsHelper.TryGetRoleAssetItem(UserManager.Instance.m_kUserAsset, AssetItemsHelper.m_iGold, out info))
        {
            m_kTextGold.text = "0";
            return;
        }
        m_kTextGold.text = info.ItemCount.ToString();
    }

    public override void Update(float dt)
    {
    }

    public override void End()
    {
        EventLib.RemoveListener<int, int>(UserHelper_Event.AddAssetItem, onEventCallBack_AddAssetItem);
        EventLib.RemoveListener<int, int>(UserHelper_Event.ReduceAssetItem, onEventCallBack_ReduceAssetItem);
        m_kButton_BuyGold.onClick.RemoveListener(onClickButton_BuyGold);
    }
}
