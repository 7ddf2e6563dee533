// Stand-in for the Play Games plugin: the player signs in on this machine, and each leaderboard keeps
// its best score here; showing the leaderboards writes them to the log.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class PlayGameServices
{
	static bool signedIn;
	static Dictionary<string, long> best = new Dictionary<string, long>();

	/// <summary>
	/// The flag is ignored here, while the plugin turns its native debug logging on or off.
	/// </summary>
	public static void enableDebugLog(bool shouldEnable) { }

	public static void init(string clientId, bool requestAppStateScope, bool fetchMetadataAfterAuthentication, bool pauseUnityWhenShowingFullScreenViews)
	{
		Debug.Log("PlayGameServices.init " + clientId);
	}

	public static bool isSignedIn() { return signedIn; }

	public static void authenticate()
	{
		// Sign-in succeeds at once and raises the success event before authenticate returns, while
		// the plugin signs in through Google and reports the result later.
		signedIn = true;
		Debug.Log("PlayGameServices: signed in");
		GPGManager.RaiseAuthenticationSucceeded("local player");
	}

	public static void showLeaderboards()
	{
		List<string> lines = new List<string>();
		foreach (KeyValuePair<string, long> p in best) lines.Add(p.Key + " " + p.Value);
		Debug.Log("Leaderboards: " + (lines.Count == 0 ? "no scores" : string.Join(", ", lines)));
	}

	public static void submitScore(string leaderboardId, long score)
	{
		long kept;
		if (!best.TryGetValue(leaderboardId, out kept) || score > kept) best[leaderboardId] = score;
		Debug.Log("PlayGameServices: score " + score + " submitted to " + leaderboardId);
		Dictionary<string, object> report = new Dictionary<string, object>();
		report["score"] = score;
		report["best"] = best[leaderboardId];
		GPGManager.RaiseSubmitScoreSucceeded(leaderboardId, report);
	}
}

public static class GPGManager
{
	public static event Action<string> authenticationSucceededEvent;
	public static event Action<string> authenticationFailedEvent;
	public static event Action licenseCheckFailedEvent;
	public static event Action<string> profileImageLoadedAtPathEvent;
	public static event Action userSignedOutEvent;
	public static event Action<string, string> submitScoreFailedEvent;
	public static event Action<string, Dictionary<string, object>> submitScoreSucceededEvent;
	public static event Action<string, string> loadScoresFailedEvent;
	public static event Action<List<GPGScore>> loadScoresSucceededEvent;

	internal static void RaiseAuthenticationSucceeded(string param)
	{
		if (authenticationSucceededEvent != null) authenticationSucceededEvent(param);
	}

	internal static void RaiseSubmitScoreSucceeded(string leaderboardId, Dictionary<string, object> report)
	{
		if (submitScoreSucceededEvent != null) submitScoreSucceededEvent(leaderboardId, report);
	}
}

public class GPGScore
{
}

namespace Prime31
{
	public static class Utils
	{
		public static void logObject(object obj) { Debug.Log(obj == null ? "null" : obj.ToString()); }
	}
}
