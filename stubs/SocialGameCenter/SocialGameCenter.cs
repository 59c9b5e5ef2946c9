// Stand-in for the leaderboard service behind SocialGameCenter (sign-in), written for this project:
// not its code. No service here: it is never signed in and logs each call.
using UnityEngine;

public class SocialGameCenter {
	public static SocialGameCenter Instance = new SocialGameCenter();

	public bool IsValueable() {
		return false;
	}

	public void InitAuthenticate() {
		Debug.Log("GameCenter authenticate");
	}

	public void ShowLeaderBoard() {
		Debug.Log("GameCenter leaderboard");
	}

	public void ShowAchievements() {
		Debug.Log("GameCenter achievements");
	}

	public void ReportGameScore(long score, string leaderboardID) {
		Debug.Log("GameCenter score " + score + " " + leaderboardID);
	}

	public void ReportAchievements(string achievementId, double progress) {
		Debug.Log("GameCenter achievement " + achievementId + " " + progress);
	}
}
