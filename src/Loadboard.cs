/*
 * On a click, it activates Play Games, starts sign-in, reports three saved PlayerPrefs values to
 * their leaderboards and opens the leaderboard screen.
 */
using UnityEngine;
using GooglePlayGames;

public class Loadboard : MonoBehaviour {
	
	string topHit = "LEADERBOARD_ID_HIT";
	string topMiss = "LEADERBOARD_ID_MISS";
	string topTime = "LEADERBOARD_ID_TIME";

	static System.Action<bool> gj;

	void OnMouseDown ()
	{
		PlayGamesPlatform.Activate();
		Social.localUser.Authenticate((bool success) =>
		{
			if (success)
			{
				Debug.Log("You've successfully logged in");
			}
			else
			{
				Debug.Log("Login failed for some reason");
			}
		});

		getIntSave ("BestScoreGame",topHit);
		getIntSave ("MissBestGame",topMiss);
		getIntSave ("BestTimeGame",topTime);
		
		Social.ShowLeaderboardUI();
	}


	void getIntSave (string name, string keyLoadboard) 
	{
		// A score is sent only if a user is signed in when this runs; otherwise nothing is
		// reported.
		if (Social.localUser.authenticated) 
		{
			Social.ReportScore (PlayerPrefs.GetInt (name),keyLoadboard, succes => {});
		}
	}


}
