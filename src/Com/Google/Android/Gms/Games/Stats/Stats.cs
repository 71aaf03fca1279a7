using Com.Google.Android.Gms.Common.Api;

namespace Com.Google.Android.Gms.Games.Stats
{
	/// <summary>
	/// Interface for loading stats for a player.
	/// </summary>
	public interface Stats
	{
        /// <summary>
        /// forceReload chooses whether loaded stats may be reused.
        /// </summary>
        PendingResult<Stats_LoadPlayerStatsResultObject> loadPlayerStats(GoogleApiClient apiClient, bool forceReload);
	}
}
