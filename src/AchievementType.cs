/// <summary>
/// Lists achievement kinds: after None, the score-race entries number implicitly from 1 to 16, and
/// the account-wide entries are pinned explicitly.
/// </summary>
public enum AchievementType
{
	None,

    ScoreRace_RankMaxHp,
    ScoreRace_SameShopSkill,
    ScoreRace_WinningRoundStreak,
    ScoreRace_RankStreak,
    ScoreRace_ComposeSkillStarLevel,
    ScoreRace_RankWining,
    ScoreRace_FightCount,
    ScoreRace_PaySkillQuality,
    ScoreRace_ActivationFate,
    ScoreRace_RankMinFate,
    ScoreRace_UseFateConfig,
    ScoreRace_RankMinHp,
    ScoreRace_CurrentFallHPRank,
    ScoreRace_FinalFallSkillCountRank,
    ScoreRace_ScoreRaceRank,
    ScoreRace_CurrentFallSkillCountRank,

	/// <summary>
	/// The explicit values start at 100, so this block stays apart from the implicitly numbered
	/// score-race block above.
	/// </summary>
	AccumulateLoginDate = 100,
	StreakLoginDate = 101,
	AccumulateRewardAsset = 102,
	AchievementPointCount = 103,
	AccumulateLoginTime = 104,
    AccumulateActiveAchievement = 105,
    RoleLevel = 106,
}
