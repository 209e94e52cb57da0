/// <summary>
/// Stores one dialogue line: id, two flags, a name, an icon and two texts. It can be built empty or
/// from an object array read by position, and a construction failure is logged rather than thrown.
/// </summary>
[System.Serializable]
public class Config_DialogueDetail_Object
{
	public int iID = 0;
	public bool bIsMainPlayer = false;
	public bool bIsBubble = false;
	public string kNPCName = string.Empty;
	public string kBodyIcon = string.Empty;
	public string kContent = string.Empty;
	public string kContent1 = string.Empty;
	public Config_DialogueDetail_Object()
	{
	}

	public Config_DialogueDetail_Object(params object[] kList)
	{
		try
		{
			// An out-of-range index or a failed cast stops the assignments here. Any earlier
			// fields keep their new values, and the rest keep their defaults.
			iID = (int)kList[0];
			bIsMainPlayer = (bool)kList[1];
			bIsBubble = (bool)kList[2];
			// Using `as` turns a non-string or missing value into null, replacing the string.Empty
			// default.
			kNPCName = kList[3] as string;
			kBodyIcon = kList[4] as string;
			kContent = kList[5] as string;
			kContent1 = kList[6] as string;
		}
		catch(System.Exception ex)
		{
			Common.LoggerLib.Error("Logic Error:" + ex);
		}
	}
}
