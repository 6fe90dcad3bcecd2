/*
 * Declares how player stats are loaded: a call taking a Google API client and a flag returns a
 * pending result, and the result type exposes the loaded player stats alongside its inherited
 * Status.
 */
namespace Com.Google.Android.Gms.Games.Stats
{
	// Interface defination
    public interface Stats
    {
		Com.Google.Android.Gms.Common.Api.PendingResult<Stats_LoadPlayerStatsResultObject> loadPlayerStats(
			Com.Google.Android.Gms.Common.Api.GoogleApiClient arg_GoogleApiClient_1, bool arg_bool_2);
	}

    // Play Games Services Loading Game Stats results 
    // https://developers.google.com/games/services/android/stats
    // https://developers.google.com/android/reference/com/google/android/gms/games/stats/Stats.StatsResult.html
    //
    public interface Stats_LoadPlayerStatsResult : Com.Google.Android.Gms.Common.Api.Result
    {
		PlayerStats getPlayerStats();
    }

}
