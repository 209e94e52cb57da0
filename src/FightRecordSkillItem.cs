/// <summary>
/// Snapshots a role's skill point into a battle-record entry, copying its IDs, star level, stage,
/// level, grid position, HP and speed. It also builds a rich-text display name from the skill's
/// quality, star level and area. Append_Skill_TitleDes then writes a heading line for a skill
/// release into the record lists.
/// </summary>
public class FightRecordSkillItem : FightRecordBaseItem
{
    public int m_iStarLevel;
    public Config_Skill_Object m_kObject;
    public int m_kSkillStage;
    public int m_kSkillLevel;
    public int m_kSkillGridPos;

    public FightRecordSkillItem(FightRoleItem kFightRoleItem, FightRoleSkillPoint kRoleSkillPoint)
    {
        this.m_iRoleLogicID = kFightRoleItem.m_iLogicID;
        this.m_kSkillGridPos = kRoleSkillPoint.m_kSkillGridPos;
        this.m_kSkillPos = kRoleSkillPoint.m_kSkillPos;
        // kRoleSkillPoint.m_kSkillItem is dereferenced throughout, so it must be non-null.
        this.m_iLogicId = kRoleSkillPoint.m_kSkillItem.m_iLogicID;
        this.m_iConfigId = kRoleSkillPoint.m_kSkillItem.m_iConfigID;
        this.m_iStarLevel = kRoleSkillPoint.m_kSkillItem.m_iStarLevel;
        this.m_kObject = kRoleSkillPoint.m_kSkillItem.m_kSkillObject;
        this.m_kSkillStage = kRoleSkillPoint.m_kSkillItem.SkillStage;
        this.m_kSkillLevel = kRoleSkillPoint.m_kSkillItem.SkillLevel;
        string strColorByQuality = GetStrColorByQuality(kRoleSkillPoint.m_kSkillItem.SkillQuality);
        string appendStarLevelStr = GetAppendStarLevelStr(kRoleSkillPoint.m_kSkillItem.m_iStarLevel);
        string appendAreaPosStr = GetAppendAreaPosStr(kRoleSkillPoint.m_kSkillPos);
        // With quality 3, star level 2 and area DanTian the name is
        // <color=#1F75F6>SkillNameⅡ</color>(丹田); star levels outside 1 to 3 add no suffix, and any
        // other area leaves empty parentheses.
        m_kFullName = "<color=#" + strColorByQuality + ">" + kRoleSkillPoint.m_kSkillItem.SkillName + appendStarLevelStr + "</color>(" + appendAreaPosStr + ")";
        // Max HP is the skill's current HP at snapshot time, and remaining HP starts equal to it.
        this.m_iMaxHP = kRoleSkillPoint.m_kSkillItem.m_iCurrentHP;
        this.m_iRemainHP = this.m_iMaxHP;
        this.m_iSpeed = kRoleSkillPoint.m_kSkillItem.ReleaseSpeed;
    }

    public string GetStrColorByQuality(int iQuality)
    {
        string str;
        switch (iQuality)
        {
            case 1:
                str = "FFFFFF";
                break;
            case 2:
                str = "029C18";
                break;
            case 3:
                str = "1F75F6";
                break;
            case 4:
                str = "C926E6";
                break;
            case 5:
                str = "FFB400";
                break;
            // Any quality outside 1 to 5 falls back to this default code rather than failing.
            default:
                str = "FEFFFF";
                break;
        }
        return str;
    }

    public string GetAppendStarLevelStr(int iStarLevel)
    {
        string str = "";
        switch (iStarLevel)
        {
            case 1:
                str = "Ⅰ";
                break;
            case 2:
                str = "Ⅱ";
                break;
            case 3:
                str = "Ⅲ";
                break;
        }
        return str;
    }

    public string GetAppendAreaPosStr(FIGHT_SKILL_POS kAresPos)
    {
        string str = "";
        switch (kAresPos)
        {
            case FIGHT_SKILL_POS.DanTian:
                str = "丹田";
                break;
            case FIGHT_SKILL_POS.XiaoZhouTian:
                str = "小周天";
                break;
            case FIGHT_SKILL_POS.DaZhouTian:
                str = "大周天";
                break;
        }
        return str;
    }

    public void Append_Skill_TitleDes(SKILL_RELEASE_TYPE kReleaseType, int iNumber, bool bDamage, bool bEffect)
    {
        string str = "";
        switch (kReleaseType)
        {
            case SKILL_RELEASE_TYPE.Active:
                str = "主动";
                break;
            case SKILL_RELEASE_TYPE.Passive:
                str = "被动";
                break;
            case SKILL_RELEASE_TYPE.Pursuit:
                str = "追击";
                break;
        }
        string strTem;
        // A positive iNumber gives a preparing line with the count written in Chinese numerals,
        // zero gives a release line, and a negative value gives the no-valid-target line; a
        // release type outside the three cases leaves the type word blank.
        if (iNumber > 0)
        {
            strTem = "　准备" + str + "技能　" + UILib.NumberToChinese(iNumber) + "回合：";
        }
        else if (iNumber == 0)
        {
            strTem = "　发动" + str + "技能：";
        }
        else
        {
            strTem = "　没有找到有效的目标。";
        }
        // Every heading goes into the total list; the damage and effect lists get it only when
        // their flags are set.
        m_kTotal_RecordList.Add(strTem);
        if (bDamage)
        {
            m_kDamage_RecordList.Add(strTem);
        }
        if (bEffect)
        {
            m_kEffect_RecordList.Add(strTem);
        }
    }
}
