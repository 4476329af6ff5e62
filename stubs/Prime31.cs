// Stand-ins for the Prime31 iOS plug-ins the game calls. P31Prefs is the iCloud key-value store,
// kept for the run; iCloudManager raises keyValueStoreDidChangeEvent when a change arrives from
// another device (the host plays that part with changeFromOtherDevice). GameCenterBinding stands in
// for the Game Center service: it keeps the best reported score per board and the reported
// achievements, and says what a show call would show. EtceteraBinding says what it would show.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class P31Prefs
{
    internal static readonly Dictionary<string, int> store = new Dictionary<string, int>();
    public static int getInt(string key) => store.TryGetValue(key, out var v) ? v : 0;
    public static void setInt(string key, int value) => store[key] = value;
    public static bool synchronize() => true;
}

public static class iCloudManager
{
    public static event Action keyValueStoreDidChangeEvent;
    internal static void Clear() => keyValueStoreDidChangeEvent = null;

    // Host call: another device changed a value in the store.
    public static void changeFromOtherDevice(string key, int value)
    {
        P31Prefs.store[key] = value;
        keyValueStoreDidChangeEvent?.Invoke();
    }
}

public enum GameCenterLeaderboardTimeScope { Today, Week, AllTime }

public static class GameCenterBinding
{
    public static readonly Dictionary<string, long> bestScores = new Dictionary<string, long>();
    public static readonly Dictionary<string, float> achievements = new Dictionary<string, float>();
    internal static void Clear() { bestScores.Clear(); achievements.Clear(); }

    public static bool isGameCenterAvailable() => true;
    public static void authenticateLocalPlayer() => Debug.Log("Game Center would sign in the local player");
    public static void reportScore(long score, string leaderboardId)
    {
        if (!bestScores.TryGetValue(leaderboardId, out var best) || score > best) bestScores[leaderboardId] = score;
    }
    public static void reportAchievement(string achievementId, float percentComplete) => achievements[achievementId] = percentComplete;
    public static void resetAchievements() => achievements.Clear();
    public static void showAchievements() => Debug.Log("Game Center would show the achievements: " + string.Join(", ", achievements.Keys));
    public static void showLeaderboardWithTimeScope(GameCenterLeaderboardTimeScope timeScope) =>
        Debug.Log("Game Center would show the default leaderboard, " + timeScope);
    public static void showLeaderboardWithTimeScopeAndLeaderboard(GameCenterLeaderboardTimeScope timeScope, string leaderboardId) =>
        Debug.Log("Game Center would show leaderboard " + leaderboardId + ", " + timeScope);
}

public static class EtceteraBinding
{
    public static void showWebPage(string url) => Debug.Log("would show the web page " + url);
    public static void askForReview(string title, string message, string url) => Debug.Log("would ask for a review: " + title + " (" + url + ")");
}
