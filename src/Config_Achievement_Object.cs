/*
 * Holds one achievement config row. The positional constructor fills the fields from a six-element
 * array in a fixed order: ID, name, child ID list, style type, background image and icon image.
 */
using System.Collections.Generic;

/*********<注意>*********************/
/* 这里的格式结构，是配置表读取时候所需要的 */
/* 目前需要换到其他格式，这里是必须的。 */

[System.Serializable]
public class Config_Achievement_Object
{
    public int iID = 0;
    public string kName = string.Empty;
    public List<int> kAchieveChild = null;
    public int iStyleType = 0;
    public string kImageBK = string.Empty;
    public string kImageIcon = string.Empty;

    public Config_Achievement_Object() { }

    public Config_Achievement_Object(params object[] kList)
    {
        // A bad cast or short array is only logged. Fields set before the failure keep their new
        // values and later ones keep their defaults, while the "as string" fields become null
        // instead of throwing.
        try
        {
            iID = (int)kList[0];
            kName = kList[1] as string;
            kAchieveChild = (List<int>)kList[2];
            iStyleType = (int)kList[3];
            kImageBK = kList[4] as string;
            kImageIcon = kList[5] as string;
        }
        catch (System.Exception err)
        {
            Common.LoggerLib.Error("Logic Error:" + err);
            return;
        }
    }
}
