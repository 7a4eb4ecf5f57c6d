// Stand-in for Google Play Games (GooglePlayGames), a sign-in and leaderboard service that can't be
// had here: sign-in succeeds at once, and the best score reported to each board is kept in memory
// and shown as a line.
using System;
using System.Collections.Generic;

namespace GooglePlayGames
{
	public class PlayGamesPlatform
	{
		public static PlayGamesPlatform Instance { get; internal set; } = new PlayGamesPlatform();

		bool signedIn;
		readonly Dictionary<string, long> best = new Dictionary<string, long>();

		public void Authenticate(Action<bool> callback)
		{
			signedIn = true;
			UnityEngine.Host.Write("Play Games: signed in");
			callback(true);
		}

		public bool IsAuthenticated() { return signedIn; }

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			if (!signedIn) { callback(false); return; }
			long old;
			if (!best.TryGetValue(board, out old) || score > old) best[board] = score;
			UnityEngine.Host.Write("Play Games: score " + score + " reported to " + board);
			callback(true);
		}

		public void ShowLeaderboardUI(string board)
		{
			long score;
			UnityEngine.Host.Write("Play Games: leaderboard " + board + (best.TryGetValue(board, out score) ? ", best " + score : ", no score"));
		}
	}
}
