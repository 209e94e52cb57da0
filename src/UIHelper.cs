/*
 * Turns milliseconds into whole seconds as text; Convert.ToInt32 rounds half to even, so 1500
 * gives 2 and 2500 also gives 2.
 */
using System;
using UnityEngine;

public static class UIHelper
{
    /// <summary>
    /// 毫秒数转换成秒数
    /// </summary>
    public static string GetSecondFormatStr(float iMillisecond)
    {
        return $"{Convert.ToInt32(iMillisecond * 0.001)}";
    }
}
