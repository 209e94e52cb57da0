/// <summary>
/// Identifies the kinds of explanation box, numbered explicitly from 0 to 2.
/// </summary>
public enum ExplainBoxType
{
    SKILL_RESOLVE_EXPLAIN = 0,
    SKILL_QUALITY_EXPLAIN = 1,
    SKILL_STAGEUP_EXPLAIN = 2,
}
