/*
 * Contract covering setup, connecting, sign-in state, showing leaderboards and achievements,
 * unlocking or incrementing achievements and submitting scores.
 */
using UnityEngine;

namespace SDK.Common {
	interface LBClient
	{
		void init();

		void connect();

		void disConnect();

		void signin();

		void signout();

		bool isSignedIn();

		void showAllLeaderboards();

		void showLeaderboard(string leaderboardID);

		void showAchievements();

		void unlockAchievement(string achievementID);

		void incrementAchievement(string achievementID , int score);

		void submitScore(string leaderboardID,int score);

		/// <summary>
		/// Takes the same request and result codes that ILBListener.OnActivityResult receives.
		/// </summary>
		void onActivityResult(int requestCode, int resultCode);

		void showTest(string str);
	}
}
