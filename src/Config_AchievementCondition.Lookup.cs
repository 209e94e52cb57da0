/*
 * Adds an ID-keyed table of Config_AchievementCondition_Object rows to this partial class. Its
 * lookup returns null for an unknown ID instead of throwing.
 */
using System.Collections.Generic;
using UnityEngine;
using Common;

public partial class Config_AchievementCondition
{
    public readonly Dictionary<int, Config_AchievementCondition_Object> m_kAllObject = new Dictionary<int, Config_AchievementCondition_Object>();

    
    public Config_AchievementCondition_Object Get(int kID)
    {
	    Config_AchievementCondition_Object kObject = null;
        if (!m_kAllObject.TryGetValue(kID, out kObject))
        {
		     return null;
	    }

	    return kObject;
    }
}
