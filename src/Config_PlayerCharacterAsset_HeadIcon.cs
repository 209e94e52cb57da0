/*
 * Defines the head-icon row type and a shared table of fifteen icons keyed 0 to 14. The
 * constructor of each row unpacks an ID, a display name and an asset name from an object array.
 * Instance builds the table on first read and then returns it; Get looks up a row by ID. Because
 * the table is filled in code, adding an icon means adding a row to the constructor.
 */
using System;
using System.Collections.Generic;
using Common;

[Serializable]
public class Config_PlayerCharacterAsset_HeadIcon_Object
{
    public int iID = 0; /* 头像ID */
    public string kName = string.Empty; /* 名称 */
    public string kAssetName = string.Empty; /* 资源名称 */
    public Config_PlayerCharacterAsset_HeadIcon_Object(){}
    /// <summary>
    /// Position 0 is unboxed with (int), so an array that is null or shorter than three, or a first
    /// value of another numeric type such as long, throws. The catch then logs the error, and the
    /// unset fields stay at their defaults. The two strings use as, so a value that is not a string
    /// quietly becomes null.
    /// </summary>
    public Config_PlayerCharacterAsset_HeadIcon_Object(params object[] kList)
    {
        try
        {
            iID = (int)kList[0];
            kName = kList[1] as string;
            kAssetName = kList[2] as string;
        }
        catch (Exception ex)
        {
            LoggerLib.Error("Logic Error:" + ex);
        }
    }
}

public class Config_PlayerCharacterAsset_HeadIcon
{
    private static Config_PlayerCharacterAsset_HeadIcon m_kInstance;
    public static Config_PlayerCharacterAsset_HeadIcon Instance
    {
        get
        {
            // The table is created only while m_kInstance is null; later reads reuse it.
            return m_kInstance ?? (m_kInstance = new Config_PlayerCharacterAsset_HeadIcon());
        }
    }

    /// <summary>
    /// key:iID value:Config_PlayerCharacterAsset_HeadIcon_Object
    /// 角色表头像表
    /// </summary>
    public readonly Dictionary<int, Config_PlayerCharacterAsset_HeadIcon_Object> m_kAllObject = new Dictionary<int, Config_PlayerCharacterAsset_HeadIcon_Object>();

    /// <summary>
    /// Keys run from 0 to 14 with no gaps. A repeated key would make Add throw, leaving Instance
    /// unassigned so that the next read tries again.
    /// </summary>
    public Config_PlayerCharacterAsset_HeadIcon()
    {
        // Keys 0 and 3 share the same asset name, so both display one image.
        m_kAllObject.Add(0, new Config_PlayerCharacterAsset_HeadIcon_Object(new object[] { 0, "默认头像", "Head_QC_nvjian" }));
        m_kAllObject.Add(1, new Config_PlayerCharacterAsset_HeadIcon_Object(new object[] { 1, "头像名字1", "Head_GB_zhanglao" }));
        m_kAllObject.Add(2, new Config_PlayerCharacterAsset_HeadIcon_Object(new object[] { 2, "头像名字2", "Head_GB_zhengtai" }));
        m_kAllObject.Add(3, new Config_PlayerCharacterAsset_HeadIcon_Object(new object[] { 3, "头像名字3", "Head_QC_nvjian" }));
        m_kAllObject.Add(4, new Config_PlayerCharacterAsset_HeadIcon_Object(new object[] { 4, "头像名字4", "Head_XY_kuainan" }));
        m_kAllObject.Add(5, new Config_PlayerCharacterAsset_HeadIcon_Object(new object[] { 5, "头像名字5", "Head_NPC_man01" }));
        m_kAllObject.Add(6, new Config_PlayerCharacterAsset_HeadIcon_Object(new object[] { 6, "头像名字6", "Head_NPC_man02" }));
        m_kAllObject.Add(7, new Config_PlayerCharacterAsset_HeadIcon_Object(new object[] { 7, "头像名字7", "Head_NPC_man03" }));
        m_kAllObject.Add(8, new Config_PlayerCharacterAsset_HeadIcon_Object(new object[] { 8, "头像名字8", "Head_Play_touxiang1" }));
        m_kAllObject.Add(9, new Config_PlayerCharacterAsset_HeadIcon_Object(new object[] { 9, "头像名字9", "Head_Play_touxiang2" }));
        m_kAllObject.Add(10, new Config_PlayerCharacterAsset_HeadIcon_Object(new object[] { 10, "小师妹", "Head_XY_xiaoshimei" }));
        m_kAllObject.Add(11, new Config_PlayerCharacterAsset_HeadIcon_Object(new object[] { 11, "闻人哭", "Head_SR_wenrenku" }));
        m_kAllObject.Add(12, new Config_PlayerCharacterAsset_HeadIcon_Object(new object[] { 12, "苗疆女", "Head_SR_miaojiangnv" }));
        m_kAllObject.Add(13, new Config_PlayerCharacterAsset_HeadIcon_Object(new object[] { 13, "觉明", "Head_DL_huangzi" }));
        m_kAllObject.Add(14, new Config_PlayerCharacterAsset_HeadIcon_Object(new object[] { 14, "段拂衣", "Head_SL_jueming" }));
    }

    /// <summary>
    /// 通过 主键iID 获取指定对象
    /// </summary>
    public Config_PlayerCharacterAsset_HeadIcon_Object Get(int kID)
    {
        Config_PlayerCharacterAsset_HeadIcon_Object kObject = null;
        // Any ID outside 0 to 14, including a negative one, returns null, so callers must handle
        // the missing case themselves.
        return m_kAllObject.TryGetValue(kID, out kObject) ? kObject : null;
    }
}
