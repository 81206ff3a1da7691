/*
 * Player-stats access: loadPlayerStats takes a client and a flag and returns a pending result.
 * Stats_LoadPlayerStatsResult extends Result, so it carries both a Status and PlayerStats.
 */
namespace Com.Google.Android.Gms.Games.Stats
{
	public partial interface Stats 
	{
		Com.Google.Android.Gms.Common.Api.PendingResult<Stats_LoadPlayerStatsResultObject> loadPlayerStats(Com.Google.Android.Gms.Common.Api.GoogleApiClient arg_GoogleApiClient_1, bool arg_bool_2);
	}

	public partial interface Stats_LoadPlayerStatsResult : Com.Google.Android.Gms.Common.Api.Result
	{
		PlayerStats getPlayerStats();
	}
}
