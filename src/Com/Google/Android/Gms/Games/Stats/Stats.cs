/*
 * Interfaces for per-player statistics and for a loader that returns them through a pending
 * result, whose load result hands back the statistics object.
 */
using Com.Google.Android.Gms.Common.Api;

namespace Com.Google.Android.Gms.Games.Stats
{
    public interface PlayerStats
    {
        float getAverageSessionLength();
        /// <summary>
        /// Probabilities, percentiles and spend values are floats, while counts and days are ints.
        /// </summary>
        float getChurnProbability();
        int getDaysSinceLastPlayed();
        int getNumberOfPurchases();
        int getNumberOfSessions();
        float getSessionPercentile();
        float getSpendPercentile();
        float getSpendProbability();
        float getHighSpenderProbability();
        float getTotalSpendNext28Days();
    }

    public interface Stats
    {
        PendingResult<Stats_LoadPlayerStatsResultObject> loadPlayerStats(GoogleApiClient apiClient, bool forceReload);
    }

    public interface Stats_LoadPlayerStatsResult : Result
    {
        PlayerStats getPlayerStats();
    }
}
