using Com.Google.Android.Gms.Common.Api;

namespace Com.Google.Android.Gms.Games.Stats
{
	/// <summary>
	/// Result for loading stats for a player.
	/// </summary>
	public interface Stats_LoadPlayerStatsResult : Result
	{
		/// <summary>
		/// The stats for a player.
		/// </summary>
		/// <returns>The player stats.</returns>
		PlayerStats getPlayerStats();
	}
}
