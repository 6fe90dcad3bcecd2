/*
 * Collects the game-service achievement and leaderboard identifiers as string constants, so
 * callers reference one name per entry instead of repeating literal IDs.
 */
using EasyMobile;
/// <summary>
/// Game services IDs. 
/// </summary>
public static class EM_GPGSIds
{
	/// <summary>
	/// Being const, each value is copied into calling code at compile time, so changing one means
	/// recompiling its users.
	/// </summary>
	public const string achievement_tenkyu_ball_diamond_collector = "ACHIEVEMENT_ID_DIAMOND_COLLECTOR";
	public const string achievement_tenkyu_ball_king = "ACHIEVEMENT_ID_KING";
	public const string achievement_tenkyu_ball_challenger = "ACHIEVEMENT_ID_CHALLENGER";
	public const string achievement_tenkyu_ball_roller = "ACHIEVEMENT_ID_ROLLER";
	public const string achievement_tenkyu_ball_booster = "ACHIEVEMENT_ID_BOOSTER";
	public const string achievement_tenkyu_ball_expert = "ACHIEVEMENT_ID_EXPERT";
	public const string achievement_tenkyu_ball_master = "ACHIEVEMENT_ID_MASTER";
	public const string achievement_tenkyu_ball_mover = "ACHIEVEMENT_ID_MOVER";
	/// <summary>
	/// The only leaderboard entry here; every other constant names an achievement.
	/// </summary>
	public const string leaderboard_levels = "LEADERBOARD_ID_LEVELS";
	public const string achievement_tenkyu_ball_specialist = "ACHIEVEMENT_ID_SPECIALIST";
	public const string achievement_tenkyu_ball_champion = "ACHIEVEMENT_ID_CHAMPION";
}
