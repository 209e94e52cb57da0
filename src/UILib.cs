/*
 * Static helpers for screen UI: mapping screen points onto a 1334×750 design space, switching
 * network and battery status icons, turning hex strings and quality ids into colors, writing
 * numbers as Chinese numerals, Roman numerals or two fields split by 60, breaking Chinese text
 * into lines, and loading Spine data from the spineassets bundle. Most methods stand alone; the
 * quality color helpers pass their hex strings through HexToColor. The only state kept between
 * calls is the last connection type seen by RefreshPhoneStatus.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Spine.Unity;
using Spine;
using System.Linq;

public static class UILib
{
    /// <summary>
    /// Last connection type seen: true after a local-area reading, false after a carrier reading,
    /// and unchanged while the network is unreachable, so the icon keeps the last type shown.
    /// </summary>
    private static bool m_bConWifi = false;

    public static Vector2 ScreenToUiPoint(Vector2 pos)
    {
        pos = Camera.main.ScreenToViewportPoint(pos);
        // Keeps the 1334×750 aspect: a screen narrower than that fixes width at 1334 and scales
        // height, a wider one fixes height at 750 and scales width. At 1920×1080 (1.7778 < 1.7787)
        // viewport y is multiplied by 750.375; at 2436×1125 viewport x is multiplied by 1624.
        if ((float)Screen.width / (float)Screen.height < 1334.0f / 750.0f)
        {
            pos.x = pos.x * 1334.0f;
            pos.y = pos.y * Screen.height * 1334f / Screen.width;
        }
        else
        {
            pos.x = pos.x * Screen.width * 750.0f / Screen.height;
            pos.y = pos.y * 750.0f;   
        }
        
       return pos;

    }
    
    //刷新信号和电池电量
    public static void RefreshPhoneStatus(ReferenceCollector rc)
    {
        /*wifi 信号 */
        GameObject goWifi = rc.Get("Image_Wifi");

        if (goWifi != null)
        {
            // A delay above 1000 counts as weak, and no reachability at all also forces the weak
            // icon below.
            bool bLowWifi = NetManager.Instance.NetWorkDelay > 1000;


            if (UtilsLib.GetNetWorkSignal() == NetworkReachability.ReachableViaLocalAreaNetwork)
            {
                
                m_bConWifi = true;
            }
            else if (UtilsLib.GetNetWorkSignal() == NetworkReachability.ReachableViaCarrierDataNetwork)
            {
                m_bConWifi = false;
            }

            //WIFI
            if (UtilsLib.GetNetWorkSignal() == NetworkReachability.NotReachable)
            {
                bLowWifi = true;
            }
             
            // Exactly one of the four icons ends up active: the connection type picks Wifi or
            // carrier icons, and bLowWifi picks high or low.
            goWifi.transform.Find("Image_WifiHigh").gameObject.SetActive(m_bConWifi && !bLowWifi);
            goWifi.transform.Find("Image_WifiLow").gameObject.SetActive(m_bConWifi && bLowWifi);

            //流量
            goWifi.transform.Find("Image_High").gameObject.SetActive(!m_bConWifi && !bLowWifi);
            goWifi.transform.Find("Image_Low").gameObject.SetActive(!m_bConWifi && bLowWifi);
        }
       
        /*电量*/
        GameObject goElectricity = rc.Get("Image_Electricity");
       
        if (goElectricity != null)
        {            
            // A reading of -1 shows the high icon; 0.6 and up is high, 0.2 up to 0.6 middle, 0 up
            // to 0.2 low, and any other negative value hides all three.
            goElectricity.transform.Find("Image_High").gameObject.SetActive(UtilsLib.GetBatteryLevel() >= 0.6f || UtilsLib.GetBatteryLevel() == -1.0f);
            goElectricity.transform.Find("Image_Middle").gameObject.SetActive(UtilsLib.GetBatteryLevel() >= 0.2f && UtilsLib.GetBatteryLevel() < 0.6f);
            goElectricity.transform.Find("Image_Low").gameObject.SetActive(UtilsLib.GetBatteryLevel() < 0.2f && UtilsLib.GetBatteryLevel() >= 0.0f);
        }
    }

    //Hex to Color
    public static Color HexToColor(string hex)
    {
        // Reads the first six characters as RR GG BB; later characters are ignored and alpha is
        // always 1, while a leading '#' or a string under six characters makes parsing throw.
        // "FFB400" gives (1, 0.706, 0).
        byte br = byte.Parse(hex.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
        byte bg = byte.Parse(hex.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
        byte bb = byte.Parse(hex.Substring(4, 2), System.Globalization.NumberStyles.HexNumber);
        float r = br / 255f;
        float g = bg / 255f;
        float b = bb / 255f;
        return new Color(r, g, b, 1f);
    }

    /// <summary>
    /// 获取骨骼动画
    /// </summary>
    public static SkeletonDataAsset GetSkeletonDataAsset(string skeletonDataName)
    {
        var skeletonDataAsset = BundleManager.Instance.LoadAsset("spineassets", skeletonDataName) as SkeletonDataAsset;
        return skeletonDataAsset;
    }

    /// <summary>
    /// 根据品质获取颜色
    /// </summary>
    /// <returns></returns>
    public static Color GetCorlorById(int qua)
    {
        var str = GetCorlorStrById(qua);
        var color = HexToColor(str);
        return color;
    }

    public static string GetCorlorStrById(int qua)
    {
        // Quality ids 11 to 15 map to white, green, blue, purple and orange; any other id gets
        // E0DEE7.
        switch (qua)
        {
            case 11:
                return "FFFFFF";//白
            case 12:
                return "029C18";//绿
            case 13:
                return "1F75F6";//蓝
            case 14:
                return "C926E6";//紫
            case 15:
                return "FFB400";//橙
        }
        return "E0DEE7";
    }



    /// <summary>
    /// 获取技能星颜色
    /// </summary>
    public static Color GetSkillStarColorByQuality(int iQuality)
    {
        Color kColor = Color.white;

        // None, Gray and values outside the enum keep the white default.
        switch ((FIGHT_SKILL_QUALITY)iQuality)
        {
            case FIGHT_SKILL_QUALITY.None:
                break;
            case FIGHT_SKILL_QUALITY.Gray:
                break;
            case FIGHT_SKILL_QUALITY.White:
                kColor = Color.white;
                break;
            case FIGHT_SKILL_QUALITY.Green:
                kColor = HexToColor("167824");
                break;
            case FIGHT_SKILL_QUALITY.Blue:
                kColor = HexToColor("3970C1");
                break;
            case FIGHT_SKILL_QUALITY.Purple:
                kColor = HexToColor("A23BB5");
                break;
            case FIGHT_SKILL_QUALITY.Orange:
                kColor = HexToColor("C49422");
                break;
            default:
                break;
        }

        return kColor;

    }

    

    /// <summary>
    /// 整数转汉字显示
    /// </summary>
    /// <param name="inputNum"></param>
    /// <returns></returns>
    public static string NumberToChinese(int inputNum)
    {
        string[] arrNum = new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };
        string[] arrInt = new string[] { "", "一", "二", "三", "四", "五", "六", "七", "八", "九" };
        string[] arrUnit = new string[] { "", "十", "百", "千", "万", "十", "百", "千", "亿" };
        // Each digit takes the unit indexed by how many digits stand to its right; arrUnit ends at
        // index 8, so input is expected to be non-negative with at most nine digits.
        char[] arrNumCh = inputNum.ToString().ToCharArray();
        string strNum = "";


        for (int i = 0; i < arrNumCh.Length; i++)
        {
            // Zero digits are skipped along with their unit, and zeros before a non-zero digit
            // read "零", so 105 becomes "一百零五" and 100 becomes "一百"; arrNum is not used.
            strNum += arrInt[arrNumCh[i] - '0'];
            // The second test keeps 万 when its own digit is zero but the ten-thousands group is
            // not: 100000 gives "一十万", since 100000 / 10000 % 10000 is 10.
            if (arrNumCh[i] != '0' || (arrNumCh.Length - 1 - i == 4 && (inputNum / 10000) % 10000 != 0))
            {
                strNum += arrUnit[arrNumCh.Length - 1 - i];
            }
            else if (i + 1 < arrNumCh.Length && arrNumCh[i + 1] != '0')
            {
                strNum += "零";
            }
        }
        // For 10 to 19 the leading 一 is dropped: 12 builds "一十二" and returns "十二", while 112 stays
        // "一百一十二".
        if (inputNum >= 10 && inputNum <= 19)
        {
            strNum = strNum.Substring(1);
        }
        return strNum;
    }

    /// <summary>
    /// 阿拉伯数字转罗马数字
    /// </summary>
    /// <param name="num"></param>
    /// <returns></returns>
    public static string IntToRoman(int num)
    {
        String result = String.Empty;
        // Greedy subtraction from the largest value, with subtractive pairs listed, so 1994 yields
        // M, CM, XC, IV = "MCMXCIV"; zero or negative input returns an empty string.
        List<int> rslitNum = new List<int> { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
        List<string> rsltStr = new List<string> { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };

        for (int i = 0; i < rslitNum.Count; i++)
        {
            while (num >= rslitNum[i])
            {
                num -= rslitNum[i];
                result += rsltStr[i];
            }
        }

        return result;
    }

    public static string IntToTime(int num)
    {
        // Splits num by 60 into two zero-padded fields: 125 gives "02:05", and a first field above
        // 99 prints in full, so 6000 gives "100:00".
        string str = (num / 60).ToString("D2") + ":" + (num % 60).ToString("D2");
        return str;
    }

        /// <summary>
        /// 自动换行---中文（一个字符串有多少个汉字换一次），默认一行18个汉字
        /// </summary>
        public static string AutoLineFeed(string text, int iCount = 18)
    {
        int iBLen = 0;
        for (int i = 0; i < text.Length; i++)
        {
            // Counts only characters from U+4E00 to U+9FA5, the full-width comma, full stop and
            // parentheses, and '%'; ASCII letters and digits never move the count.
            if ((text[i] >= 19968 && text[i] <= 40869) || !(text[i] != '，' && text[i] != '。' && text[i] != '）' && text[i] != '（') || text[i] == '%')
            {
                iBLen++;
                if (iBLen % iCount == 0 && iBLen != 0)
                {
                    // At each multiple of iCount a newline plus two ideographic spaces of indent
                    // goes in before the character that reached it.
                    text = text.Insert(i, "\n" + "\u3000\u3000");
                }
            }
        }
        return text;
    }

    /// <summary>
    /// 临时测试用
    /// </summary>
    public static List<float> GetPolyImageParas_Estimate(FightRoleItem kRoleItem)
    {
        // Only slots holding a skill outside the Bench position count; each star adds 0.33 to
        // entries 1 and 3 and nothing to entries 0 and 2, which therefore always end at 0.1.
        List<float> kList = new List<float> { 0, 0, 0, 0 };

        foreach (FightRoleSkillPoint kSkillPoint in kRoleItem.m_kRoleSkillPointList)
        {
            if (kSkillPoint.m_kSkillItem == null)
            {
                continue;
            }

            if (kSkillPoint.m_kSkillPos == FIGHT_SKILL_POS.Bench)
            {
                continue;
            }

            kList[0] += kSkillPoint.m_kSkillItem.m_iStarLevel * 0.0f;
            kList[1] += kSkillPoint.m_kSkillItem.m_iStarLevel * 0.33f;
            kList[2] += kSkillPoint.m_kSkillItem.m_iStarLevel * 0.0f;
            kList[3] += kSkillPoint.m_kSkillItem.m_iStarLevel * 0.33f;
        }

        foreach (var kKV in kRoleItem.m_kSectFateTakeEffectDict)
        {
            List<int> kFateData = Config_Fates.Instance.Get(kKV.Key).kRecords; //子类型1、子类型2、值
        }

        foreach (var kKV in kRoleItem.m_kWayFateTakeEffectDict)
        {
            List<int> kFateData = Config_Fates.Instance.Get(kKV.Key).kRecords; //子类型1、子类型2、值
        }

        // Each sum is divided by 10 and capped at 1, then mapped onto 0.1 to 1.0 as 0.9x + 0.1: 15
        // stars give 4.95, then 0.495, then about 0.546.
        kList[0] = Mathf.Min(kList[0] / 10, 1.0f);
        kList[1] = Mathf.Min(kList[1] / 10, 1.0f);
        kList[2] = Mathf.Min(kList[2] / 10, 1.0f);
        kList[3] = Mathf.Min(kList[3] / 10, 1.0f);

        kList[0] = (kList[0] / 10) * 9 + 0.1f;
        kList[1] = (kList[1] / 10) * 9 + 0.1f;
        kList[2] = (kList[2] / 10) * 9 + 0.1f;
        kList[3] = (kList[3] / 10) * 9 + 0.1f;
        return kList;
    }


}
