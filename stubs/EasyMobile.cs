// Stand-in for the EasyMobile plugin's ad and game services: no network. The ad service prints
// what it would show; the game service keeps reported scores and unlocked achievements in memory.
using System;
using System.Collections.Generic;

namespace EasyMobile
{
    public static class Advertising
    {
        public static void ShowBannerAd(BannerAdPosition position) { Console.WriteLine("ad: banner at " + position); }
        public static void ShowInterstitialAd() { Console.WriteLine("ad: interstitial"); }
    }

    public static class GameServices
    {
        static bool initialized;
        static SortedDictionary<string, long> scores = new SortedDictionary<string, long>();
        static Dictionary<string, long> received = new Dictionary<string, long>();
        static SortedSet<string> achievements = new SortedSet<string>();

        public static void Init()
        {
            initialized = true;
            Console.WriteLine("game services: initialised");
        }

        public static bool IsInitialized() { return initialized; }

        /// <summary>Every board the game names exists here, so the name is the board.</summary>
        public static string GetLeaderboardByName(string name) { return name; }
        public static string GetAchievementByName(string name) { return name; }

        /// <summary>Keeps the best score of each board; prints a score that differs from the last one sent.</summary>
        public static void ReportScore(long score, string leaderboardName)
        {
            long held;
            if (!received.TryGetValue(leaderboardName, out held) || held != score)
                Console.WriteLine("game services: score " + score + " reported to " + leaderboardName);
            received[leaderboardName] = score;
            if (!scores.TryGetValue(leaderboardName, out held) || score > held) scores[leaderboardName] = score;
        }

        public static void UnlockAchievement(string name)
        {
            if (achievements.Add(name)) Console.WriteLine("game services: achievement " + name + " unlocked");
        }

        public static void ShowLeaderboardUI()
        {
            Console.WriteLine("game services: leaderboards");
            foreach (KeyValuePair<string, long> s in scores) Console.WriteLine("  " + s.Key + " " + s.Value);
        }

        public static void ShowAchievementsUI()
        {
            Console.WriteLine("game services: achievements");
            foreach (string a in achievements) Console.WriteLine("  " + a);
        }
    }
}
