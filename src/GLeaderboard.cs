/*
 * Wraps Play Game Services sign-in, score submission and leaderboard display behind static calls
 * and static flags. The first request runs Init, which starts the service and subscribes the event
 * handlers. Callers poll fProcessing and fProcessSuccess: each request sets fProcessing, and the
 * service callbacks clear it and record the outcome. When showing leaderboards needs a sign-in,
 * the request is parked in nextAction and replayed by OnNextAction once authentication succeeds.
 */
using UnityEngine;
using System.Collections.Generic;

public class GLeaderboard : MonoBehaviour {
	public static bool fInited = false;
	public static bool isSigned = false;
	public static bool fProcessing = false;
	public static bool fProcessSuccess = false;
	
	public static string NEXTACTION_SHOW = "ShowLeaderboard";
	public static string NEXTACTION_SUBMIT = "SubmitScore";
	public static string NEXTACTION_NONE = "NextActonNone";
	/// <summary>
	/// Holds the request to replay after sign-in; OnNextAction compares it against the NEXTACTION
	/// constants.
	/// </summary>
	public static string nextAction = NEXTACTION_NONE;
	public static string leaderboardID = string.Empty;
	public static long Score = 0;
    private static void Attatch()
    {
		GPGManager.authenticationSucceededEvent += authenticationSucceededEvent;
		GPGManager.authenticationFailedEvent += authenticationFailedEvent;
		GPGManager.licenseCheckFailedEvent += licenseCheckFailedEvent;
		GPGManager.profileImageLoadedAtPathEvent += profileImageLoadedAtPathEvent;
		GPGManager.userSignedOutEvent += userSignedOutEvent;
		GPGManager.submitScoreFailedEvent += submitScoreFailedEvent;
		GPGManager.submitScoreSucceededEvent += submitScoreSucceededEvent;
		GPGManager.loadScoresFailedEvent += loadScoresFailedEvent;
		GPGManager.loadScoresSucceededEvent += loadScoresSucceededEvent;
    }
	static void OnDisable()
	{
		GPGManager.authenticationSucceededEvent -= authenticationSucceededEvent;
		GPGManager.authenticationFailedEvent -= authenticationFailedEvent;
		GPGManager.licenseCheckFailedEvent -= licenseCheckFailedEvent;
		GPGManager.profileImageLoadedAtPathEvent -= profileImageLoadedAtPathEvent;
		GPGManager.userSignedOutEvent -= userSignedOutEvent;
		GPGManager.submitScoreFailedEvent -= submitScoreFailedEvent;
		GPGManager.submitScoreSucceededEvent -= submitScoreSucceededEvent;
		GPGManager.loadScoresFailedEvent -= loadScoresFailedEvent;
		GPGManager.loadScoresSucceededEvent -= loadScoresSucceededEvent;
	}

    //EVENT
	static void authenticationSucceededEvent( string param )
	{
		Debug.Log( "SignIn success!" );
		OnNextAction();
	}

	
	static void authenticationFailedEvent( string error )
	{
		Debug.Log( "SignIn Failed!" + error );
		// A failed sign-in ends the pending request as unsuccessful; nextAction stays set, so a
		// later successful sign-in still replays it.
		fProcessing = false;
		fProcessSuccess = false;
	}
	
	
	static void licenseCheckFailedEvent()
	{
		Debug.Log("licenseCheckFailedEvent");
	}
	
	
	static void profileImageLoadedAtPathEvent( string path )
	{
		Debug.Log("profileImageLoadedAtPathEvent: " + path);
	}

	static void userSignedOutEvent()
	{
		Debug.Log("userSignedOutEvent");
	}

	static void submitScoreFailedEvent( string leaderboardId, string error )
	{
		fProcessing = false;
		fProcessSuccess = false;
		Debug.Log( "score failed:" + error );
	}
	
	
	static void submitScoreSucceededEvent( string leaderboardId, Dictionary<string,object> scoreReport )
	{
		// Only the submit callbacks finish a SubmitScore request; fProcessing stays true until one
		// of them arrives.
		fProcessing = false;
		fProcessSuccess = true;
	}
	
	static void loadScoresFailedEvent( string leaderboardId, string error )
	{
		Debug.Log("loadScoresFailedEvent. leaderboardId: " + leaderboardId + ", error: " + error);
	}
	
	
	static void loadScoresSucceededEvent( List<GPGScore> scores )
	{
		Debug.Log("loadScoresSucceededEvent");
		Prime31.Utils.logObject(scores);
	}
	
	//INIT 
	public static void Init () {
		if(fInited)
			return;
		fInited = true;
		PlayGameServices.enableDebugLog( true );
		PlayGameServices.init( "YOUR_CLIENT_ID.apps.googleusercontent.com", true, true, true );
		Attatch();
		nextAction = NEXTACTION_NONE;
	}

	
	public static void ShowAllLeaderboards() {
		if(!fInited)
			Init();
		fProcessing = true;
		fProcessSuccess = false;
		// When not signed in, the request is parked and sign-in starts; fProcessing stays true
		// until the authentication callback either replays this method or reports failure.
		if(!PlayGameServices.isSignedIn())
		{
			nextAction = NEXTACTION_SHOW;
			PlayGameServices.authenticate();
			return;
		}
        //Show all. 
		PlayGameServices.showLeaderboards();
		// No callback follows showLeaderboards here, so the request is marked done at once.
		nextAction = NEXTACTION_NONE;
		fProcessing = false;
		fProcessSuccess = true;
	}
	
	public static void SubmitScore( string curleaderboardID, long curScore ) {
		if(!fInited)
			Init();
		fProcessing = true;
		fProcessSuccess = false;
		leaderboardID = curleaderboardID;
		Score = curScore;
		// Unlike showing leaderboards, submitting while signed out fails at once and neither
		// starts sign-in nor sets nextAction.
		if(!PlayGameServices.isSignedIn())
		{
			fProcessing = false;
			fProcessSuccess = false;
			return;
		}
		PlayGameServices.submitScore( curleaderboardID, Score );
		nextAction = NEXTACTION_NONE;
	}

	static void OnNextAction()
	{ 	
		// Replaying calls the request method again, which now finds the user signed in, runs the
		// request directly and clears nextAction.
		if(nextAction == NEXTACTION_NONE)
			return;

		if(nextAction == NEXTACTION_SUBMIT)
			SubmitScore(leaderboardID, Score);
		else if(nextAction == NEXTACTION_SHOW)
			ShowAllLeaderboards();
	}
}
