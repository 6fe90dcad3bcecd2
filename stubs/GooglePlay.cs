// Stand-in for the Google Play services types that the plugin's declarations name and nothing
// calls, and for the Hellmade.Sound namespace that the scripts import and do not use.
namespace Com.Google.Android.Gms.Common.Api
{
    public class Status { }
    public class PendingResult<R> { }
    public class GoogleApiClient { }
}

namespace Com.Google.Android.Gms.Games
{
    public class PlayerStats { }
}

namespace Com.Google.Android.Gms.Games.Stats
{
    public class Stats_LoadPlayerStatsResultObject { }
}

namespace Hellmade.Sound
{
}
