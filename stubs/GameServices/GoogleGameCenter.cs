// Sign-in stand-in for the game-service wrapper (GoogleGameCenter): nobody is signed in here.
using UnityEngine;

public static class GoogleGameCenter
{
	public static void showAcievements()
	{
		Debug.Log("[game service] not signed in: no achievements");
	}

	public static void showLeaderboard(string leaderboardId)
	{
		Debug.Log("[game service] not signed in: no leaderboard '" + leaderboardId + "'");
	}
}
