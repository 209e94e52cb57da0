/*
 * Singleton that places UI windows under one of three canvas roots, keeps every live UIBase in a
 * dictionary keyed by type name plus a free index, and drives them each frame. Start must run
 * first: it finds the UI camera and the Root_0, Root_1 and Root_2 nodes, and CreateUI returns null
 * while the chosen root is missing. Update broadcasts the names of objects under each new press,
 * ticks live windows and drops those flagged as destroyed; Clear ends them all. Static helpers
 * recycle children through the pool, and methods load sprites and Spine data from bundles and
 * resize RectTransforms.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;

//变更UI层级
public enum UI_LAYOUT
{
    Normal = 0, //普通
    Tip = 1, //提示
    Top = 2, //置顶
    /// <summary>
    /// UiModule has no root of its own; CreateUI places it under the Top root.
    /// </summary>
    UiModule = 3, //UI模块
}

public class UIManager
{
    // 实例
    private static UIManager _instance;

    /// <summary>
    /// 实例
    /// </summary>
    public static UIManager Instance
    {
        get
        {
            // Created on first access; nothing is looked up in the scene until Start is called.
            if (_instance == null)
            {
                _instance = new UIManager();
            }

            return _instance;
        }
    }

    private GameObject m_kRootNormal = null;
    private GameObject m_kRootTip = null;
    private GameObject m_kRootTop = null;
    public static GameObject m_kCanvas = null;
    public static Camera m_kUICamera;

    //UI字典 key:type.Name + 序号  value:UIBase
    private Dictionary<string, UIBase> m_kUIDict = new Dictionary<string, UIBase>();
    /// <summary>
    /// Per-frame copy of m_kUIDict, so Update can remove entries from m_kUIDict while walking this
    /// one; emptied at the end of every Update.
    /// </summary>
    private Dictionary<string, UIBase> m_kCacheDict = new Dictionary<string, UIBase>();

    //Cache skeletonDataAsset
    private Dictionary<string, Spine.Unity.SkeletonDataAsset> m_kSkeletonDataCacheList = new Dictionary<string, Spine.Unity.SkeletonDataAsset>();

    //Cache kAssetImage
    private Dictionary<string, Sprite> m_kSpriteCacheList = new Dictionary<string, Sprite>();

    #region proxy

    public static string GetAssetItemName(int iConfigId)
    {
        Config_AssetItem_Object kConfig = Config_AssetItem.Instance.Get(iConfigId);
        return kConfig.kName;
    }

    public static Sprite GetAssetItemIcon(int iConfigId)
    {
        Config_AssetItem_Object kConfig = Config_AssetItem.Instance.Get(iConfigId);
        string kIconAsset = kConfig.kIcon;
        // Icons come from the dynui_common bundle; an empty icon name gives null.
        return Instance.GetImageSprite(kIconAsset,"dynui_common");
    }

    /// <summary>
    /// 清空挂接节点
    /// </summary>
    /// <param name="root"></param>
    /// <param name="iStartIndex"></param>
    public static void ClearChildren( GameObject root, int iStartIndex = 0 )
    {
        // iStartIndex never changes, so the loop ends only as Recycle takes each child at that
        // index out of root; children before iStartIndex stay.
        while(iStartIndex < root.transform.childCount)
        {
            GameObject kChild = root.transform.GetChild( iStartIndex ).gameObject;
            ObjectPool.Instance.Recycle( kChild );
        }
    }

    /// <summary>
    /// 清空挂接节点并移除所有事件
    /// </summary>
    /// <param name="root"></param>
    /// <param name="iStartIndex"></param>
    public static void ClearButtonChildren( GameObject root, int iStartIndex = 0 )
    {
        while(iStartIndex < root.transform.childCount)
        {
            GameObject kChild = root.transform.GetChild( iStartIndex ).gameObject;
            // Every child from iStartIndex on needs a Button component, since the GetComponent
            // result is used unchecked.
            kChild.GetComponent<UnityEngine.UI.Button>().onClick.RemoveAllListeners();
            ObjectPool.Instance.Recycle( kChild );
        }
    }
    #endregion
    public void Start()
    {
        m_kUICamera = GameObject.Find("App/UICamera").GetComponent<Camera>();
        // Centers the camera on a 750-high design space: x is half the screen width scaled to that
        // height, 666.7 at 1920×1080, and y is 375.
        m_kUICamera.transform.position = new Vector3(UnityEngine.Screen.width*750f/UnityEngine.Screen.height/2f, 375f, 0);

        if (m_kCanvas == null)
        {
            m_kCanvas = GameObject.Find("App/Canvas");
        }

        // Each root is looked up only while still null, so calling Start again keeps references
        // already found. A missing Root_0 or Root_1 stops Start early, leaving later roots null; a
        // missing Root_2 is only logged.
        if (m_kRootNormal == null)
        {
            m_kRootNormal = GameObject.Find("App/Canvas/Root_0");
        }

        if (m_kRootNormal == null)
        {
            Common.LoggerLib.Error("找不到UI组件根节点:App/Canvas/Root_0");
            return;
        }

        if (m_kRootTip == null)
        {
            m_kRootTip = GameObject.Find("App/Canvas/Root_1");
        }

        if (m_kRootTip == null)
        {
            Common.LoggerLib.Error("找不到UI组件根节点:App/Canvas/Root_1");
            return;
        }

        if (m_kRootTop == null)
        {
            m_kRootTop = GameObject.Find("App/Canvas/Root_2");
        }

        if (m_kRootTop == null)
        {
            Common.LoggerLib.Error("找不到UI组件根节点:App/Canvas/Root_2");
        }
    }

    /// <summary>
    /// Returns every UI raycast hit at the point, not a bool, and needs EventSystem.current to
    /// exist.
    /// </summary>
    private List<UnityEngine.EventSystems.RaycastResult> IsPointerOverGameObject(Vector2 mousePosition)
    {
        //实例化点击事件
        UnityEngine.EventSystems.PointerEventData eventDataCurrentPosition = new UnityEngine.EventSystems.PointerEventData(UnityEngine.EventSystems.EventSystem.current);
        //将点击位置的屏幕坐标赋值给点击事件
        eventDataCurrentPosition.position = mousePosition;

        List<UnityEngine.EventSystems.RaycastResult> results = new List<UnityEngine.EventSystems.RaycastResult>();
        //向点击处发射射线
        UnityEngine.EventSystems.EventSystem.current.RaycastAll(eventDataCurrentPosition, results);
        return results;
    }

    /// <summary>
    /// 帧更新
    /// </summary>
    public void Update(float dt)
    {
        // True only on the frame a press begins; touch 0 is used when any touch exists, otherwise
        // the mouse position.
        var  touchBegan = (Input.GetMouseButtonDown(0) || ((Input.touchCount > 0) && (Input.GetTouch(0).phase == TouchPhase.Began)));

        if (touchBegan)
        {
            List<UnityEngine.EventSystems.RaycastResult> results;

            if (Input.touchCount!=0)
            {
                results = IsPointerOverGameObject(Input.GetTouch(0).position);
            }
            else
            {
                results = IsPointerOverGameObject(Input.mousePosition);
            }

            

            List<string> kUINameList = new List<string>();
            foreach(var item in results)
            {
                kUINameList.Add(item.gameObject.name);
            }

            // Listeners get the names of all objects under the press.
            Common.EventLib.Broadcast( UIManager_Event.Close_TipUI ,kUINameList);
        }

        foreach( var item in m_kUIDict )
        {
            // Copying first avoids changing m_kUIDict while enumerating it, which would throw; a
            // UI created during another's Update is ticked from the next frame.
            m_kCacheDict.Add( item.Key, item.Value );
        }

        foreach( var item in m_kCacheDict )
        {
            // A UI flagged as destroyed is removed without a final Update, and removal does not
            // call End.
            if( item.Value.m_bDestory )
            {
                m_kUIDict.Remove( item.Key );
            }
            else
                item.Value.Update( dt );
        }
        m_kCacheDict.Clear();

    }

    /// <summary>
    /// 结束
    /// </summary>
    public void End()
    {
        Clear();
    }

    /// <summary>
    /// 清空
    /// </summary>
    public void Clear()
    {
        // Works on a snapshot of the values so End runs outside the dictionary's enumeration;
        // afterwards every entry is removed, including ones already flagged destroyed.
        List<UIBase> kUIBaseList = m_kUIDict.Values.ToList();
        for( int i = 0; i < kUIBaseList.Count; i++ )
        {
            var kUIBase = kUIBaseList[i];
            kUIBase.End();
        }
        m_kUIDict.Clear();
    }



    /// <summary>
    /// 创建UI
    /// </summary>
    /// <param name="kLayout"></param>
    /// <param name="p"></param>
    /// <returns></returns>
    public T CreateUI<T>( UI_LAYOUT kLayout, params object[] p ) where T : UIBase, new()
    {
        Transform kRoot = null;
        switch( kLayout )
        {
            case UI_LAYOUT.Normal:
                kRoot = m_kRootNormal?.transform;
                break;
            case UI_LAYOUT.Tip:
                kRoot = m_kRootTip?.transform;
                break;
            case UI_LAYOUT.Top:
                kRoot = m_kRootTop?.transform;
                break;
            case UI_LAYOUT.UiModule:
                kRoot = m_kRootTop?.transform;
                break;
            default:
                kRoot = m_kRootNormal?.transform;
                break;
        }

        // Null here means Start has not run or the root was not found; nothing is created or
        // registered.
        if( kRoot == null )
        {
            return null;
        }

        string name = typeof( T ).Name;

        // Order matters: Creator builds the view under the root, Creator_UI is broadcast, the
        // instance is registered, and only then does Start receive p, so the UI is already in
        // m_kUIDict while its Start runs.
        var kUIBase = new T();

        kUIBase.Creator( name, kRoot, kLayout );
        Common.EventLib.Broadcast( UIManager_Event.Creator_UI ,kRoot, kUIBase, kLayout);

        m_kUIDict.Add( GetInstantiateName( name ) , kUIBase );

        kUIBase.Start( p );

        return kUIBase as T;
    }

    /// <summary>
    /// Tries typeName0, typeName1 and so on until a key is free: with Foo0 and Foo1 present it
    /// returns Foo2, and once Foo0 is removed the next Foo takes Foo0 again.
    /// </summary>
    private string GetInstantiateName( string typeName, int index = 0 )
    {
        if( m_kUIDict.ContainsKey( typeName + index ) )
        {
            index++;
            return GetInstantiateName( typeName, index );
        }
        else
        {
            return typeName + index;
        }
    }

    /// <summary>
    /// 获取某个UI类型的对象
    /// </summary>
    /// <returns></returns>
    public T GetUI<T>() where T : UIBase
    {
        UIBase kUIBase = null;
        // Looks only at index 0, so it returns null once the first instance is gone even if Foo1
        // still exists.
        m_kUIDict.TryGetValue( typeof( T ).Name + 0, out kUIBase );
        if (kUIBase != null)
        {
            return kUIBase as T;
        }
        return null;
    }
    #region Load_Assets
    /// <summary>
    /// 获取图片2d资源
    /// </summary>
    /// <param name="kAsset"></param>
    /// <param name="kBundle"></param>
    /// <returns></returns>
    public Sprite GetImageSprite(string kAsset,string kBundle)
    {
        if(kAsset == "")
            return null;

        Sprite sprite;

        // The cache key is the bundle name followed by the asset name with no separator; on a miss
        // the bundle is used, and the as cast gives null for anything not a Sprite.
        if(m_kSpriteCacheList.TryGetValue(kBundle + kAsset,out sprite))
        {
            return sprite;
        }

        UnityEngine.Object  kASSET = BundleManager.Instance.LoadAsset(kBundle, kAsset);

        sprite = BundleManager.Instance.LoadAsset(kBundle,kAsset) as Sprite;

        return sprite;
    }

    /// <summary>
    /// 获取SpineData
    /// </summary>
    /// <param name="kAsset"></param>
    /// <param name="kBundle"></param>
    /// <returns></returns>
    public Spine.Unity.SkeletonDataAsset GetSkeletonDataAsset(string kAsset,string kBundle)
    {
        Spine.Unity.SkeletonDataAsset skeletonDataAsset;

        // Same bundle-plus-asset key as the sprite cache; a miss loads from the bundle and logs a
        // warning when the result is not Spine skeleton data.
        if(m_kSkeletonDataCacheList.TryGetValue(kBundle + kAsset,out skeletonDataAsset))
        {
            return skeletonDataAsset;
        }
        else
        {
            skeletonDataAsset = BundleManager.Instance.LoadAsset(kBundle, kAsset) as Spine.Unity.SkeletonDataAsset;
            if( skeletonDataAsset == null )
            {
                Common.LoggerLib.Warn( string.Format( "未能找到Spine资源 '{0}': '{1}'", kAsset, kBundle ) );
                return null;
            }
        }
        return skeletonDataAsset;
    }
    #endregion

    /// <summary>
    /// 根据屏幕设定reck尺寸
    /// </summary>
    /// <param name="trans"></param>
    /// <param name="newSize"></param>
    public static void SetRectTransformSize(RectTransform trans, Vector2 newSize)
    {
        // Resizes around the pivot: with pivot x 0.5, widening 100 to 140 moves offsetMin.x by -20
        // and offsetMax.x by +20; with pivot y 1 all extra height goes downward.
        Vector2 oldSize = trans.rect.size;
        Vector2 deltaSize = newSize - oldSize;
        trans.offsetMin = trans.offsetMin - new Vector2(deltaSize.x * trans.pivot.x, deltaSize.y * trans.pivot.y);
        trans.offsetMax = trans.offsetMax + new Vector2(deltaSize.x * (1f - trans.pivot.x), deltaSize.y * (1f - trans.pivot.y));
    }
 
    /// <summary>
    /// 设置rect的margin
    /// </summary>
    /// <param name="kImage_BKRect"></param>
    /// <param name="left"></param>
    /// <param name="top"></param>
    /// <param name="right"></param>
    /// <param name="bottom"></param>
    public static void SetRectTransformStretch(RectTransform kImage_BKRect, int left, int top, int right, int bottom)
    {
        // Offsets are measured from the anchors, so these act as margins when the anchors span the
        // parent; positive values move each edge inward.
        kImage_BKRect.offsetMin = new Vector2 (left,-bottom);
        kImage_BKRect.offsetMax = new Vector2 (-right,top);
    }
}
