// Stand-in for the Google Play Games plug-in: there is no Google service here. Its local user
// signs in at once; the best score reported to each board is kept, and the times the list of
// boards would show are counted, so the host can tell.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform
	{
		public static PlayGamesPlatform Instance = new PlayGamesPlatform ();
		public Dictionary<string, long> best = new Dictionary<string, long> ();
		// How many times the list of all boards has shown.
		public int shows;
		LocalUser user = new LocalUser ();

		public ILocalUser localUser { get { return user; } }

		public static void Activate ()
		{
			Social.Active = Instance;
		}

		// Answers whether the score was kept as the board's best; nothing is kept when not signed in.
		public void ReportScore (long score, string board, Action<bool> callback)
		{
			long kept;
			bool keep = user.authenticated && (!best.TryGetValue (board, out kept) || score >= kept);
			if (keep)
				best [board] = score;
			callback (keep);
		}

		public void ShowLeaderboardUI ()
		{
			shows++;
		}

		class LocalUser : ILocalUser
		{
			public bool authenticated { get; private set; }

			public void Authenticate (Action<bool> callback)
			{
				authenticated = true;
				callback (true);
			}
		}
	}
}
