/*
 * Holds an effect GameObject and a callback that reports the dirty state.
 */
using System;
using UnityEngine;

class AssetDirtyManager_Item
{
    public GameObject m_kEffect;//需要显示的效果
    public Func<bool> Fun_CheckIsDirty;//检测是否脏了
}
