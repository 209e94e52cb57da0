/*
 * Defines the avatar-frame row type and a shared table of four frames keyed by ID. Each row is
 * built from a three-value object array. The table fills itself on first access to Instance, and
 * Get returns the row for an ID or null.
 */
using System;
using System.Collections.Generic;
using Common;

[Serializable]
public class Config_PlayerCharacterAsset_Frame_Object
{
    public int iID = 0; /* 头像相框ID */
    public string kName = string.Empty; /* 名称 */
    public string kAssetName = string.Empty; /* 资源名称 */
    public Config_PlayerCharacterAsset_Frame_Object(){}
    /// <summary>
    /// A null or short array, or a first value that is not a boxed int, throws; the catch logs it,
    /// and fields set before the failure keep their values. as string gives null rather than
    /// throwing for a value that is not a string.
    /// </summary>
    public Config_PlayerCharacterAsset_Frame_Object(params object[] kList)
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

public class Config_PlayerCharacterAsset_Frame
{
    private static Config_PlayerCharacterAsset_Frame m_kInstance;
    public static Config_PlayerCharacterAsset_Frame Instance
    {
        get
        {
            return m_kInstance ?? (m_kInstance = new Config_PlayerCharacterAsset_Frame());
        }
    }

    /// <summary>
    /// key:iID value:Config_PlayerCharacterAsset_Frame_Object
    /// 角色头像相框表
    /// </summary>
    public readonly Dictionary<int, Config_PlayerCharacterAsset_Frame_Object> m_kAllObject = new Dictionary<int, Config_PlayerCharacterAsset_Frame_Object>();

    public Config_PlayerCharacterAsset_Frame()
    {
        // Keys 0 and 10001 use the same asset name, so both resolve to one image. Any other ID,
        // such as 10004, makes Get return null.
        m_kAllObject.Add(0, new Config_PlayerCharacterAsset_Frame_Object(new object[] { 0, "初始相框", "Fight_pjc_kuang1" }));
        m_kAllObject.Add(10001, new Config_PlayerCharacterAsset_Frame_Object(new object[] { 10001, "相框名字1", "Fight_pjc_kuang1" }));
        m_kAllObject.Add(10002, new Config_PlayerCharacterAsset_Frame_Object(new object[] { 10002, "相框名字2", "Fight_pjc_kuang2" }));
        m_kAllObject.Add(10003, new Config_PlayerCharacterAsset_Frame_Object(new object[] { 10003, "相框名字3", "Fight_pjc_kuang3" }));
    }

    /// <summary>
    /// 通过 主键iID 获取指定对象
    /// </summary>
    public Config_PlayerCharacterAsset_Frame_Object Get(int kID)
    {
        Config_PlayerCharacterAsset_Frame_Object kObject = null;
        return m_kAllObject.TryGetValue(kID, out kObject) ? kObject : null;
    }
}
