// Declarations standing in for the Google Play services and mobile ads bindings, which the game's
// interfaces name and nothing calls.
using System;

namespace Com.Google.Android.Gms.Common.Api
{
	public class Status { }
	public class PendingResult<R> { }
	public class GoogleApiClient { }
}

namespace Com.Google.Android.Gms.Games.Stats
{
	public class PlayerStats { }
	public class Stats_LoadPlayerStatsResultObject { }
}

namespace GoogleMobileAds.Api
{
	public class AdRequest { }
	public class CustomNativeEventArgs : EventArgs { }
	public class AdFailedToLoadEventArgs : EventArgs { }
}
