/*
 * Store and leaderboard addresses; fill in the real ones before release.
 */
public static class ConstSocial
{
	public const string rateURL = "market://details?id=YOUR_PACKAGE_NAME";
	public const string LeaderboardID = "YOUR_LEADERBOARD_ID";
}
