/*
 * Holds a fixed table of three asset items, each with an ID, a name and an icon key. The
 * singleton's constructor builds the table once, and Get reads it by ID. Each row goes in as an
 * object array, and the row constructor unpacks it by position.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Common;

[Serializable]
public class Config_AssetItem_Object
{
    public int iID = 0;//ID
    public string kName = string.Empty;//名称
    public string kIcon = string.Empty;//图标

    
    public Config_AssetItem_Object()
	{
    }

    /// <summary>
    /// Reads positions 0 to 2. A value at 0 that is not an int throws, and the error is logged,
    /// leaving every field at its default. A non-string at 1 or 2 becomes null without an error.
    /// </summary>
    public Config_AssetItem_Object(params object[] kList)
    {
        try
        {
            iID = (int)kList[0];//ID
            kName = kList[1] as string;//名称
            kIcon = kList[2] as string;//图标
        }
        catch (Exception e)
        {
            LoggerLib.Error("Logic Error:" + e);
        }
    }
}

public class Config_AssetItem
{
    private static Config_AssetItem m_kInstance;
    public static Config_AssetItem Instance
    {
        get
        {
            // Built on first access and reused after that. A repeated key among the constructor's
            // Add calls would throw out of this getter.
            return m_kInstance ?? (m_kInstance = new Config_AssetItem());
        }
    }

    public readonly Dictionary<int, Config_AssetItem_Object> m_kAllObject = new Dictionary<int, Config_AssetItem_Object>();

    
    public Config_AssetItem()
	{
        m_kAllObject.Add(101, new Config_AssetItem_Object(new object[]{101,"铜钱","pic_huobi_tongqian",}));
        m_kAllObject.Add(102, new Config_AssetItem_Object(new object[]{102,"元宝","pic_huobi_yuanbao",}));
        m_kAllObject.Add(103, new Config_AssetItem_Object(new object[]{103,"武学碎片","pjc_wuxuejingyan"}));
    }

    /// <summary>
    /// Returns null for an ID not in the table, such as 104.
    /// </summary>
    public Config_AssetItem_Object Get(int kID)
    {
	    Config_AssetItem_Object kObject = null;
        if (!m_kAllObject.TryGetValue(kID, out kObject))
        {
		     return null;
	    }

	    return kObject;
    }
}
