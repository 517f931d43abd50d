// Stand-in for the Android plug-in's Google Play Games service: connect signs in a local player;
// the leaderboards are kept here, and a score is taken only from a signed-in player.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class GooglePlayConnection : SA_Singleton<GooglePlayConnection>
{
	public static event Action<GooglePlayConnectionResult> ActionConnectionResultReceived;

	internal bool connected;

	public void connect ()
	{
		connected = true;
		Debug.Log ("[Google Play] signed in as the local player");
		if (ActionConnectionResultReceived != null)
			ActionConnectionResultReceived (new GooglePlayConnectionResult { IsSuccess = true, code = GP_GamesActivityResultCodes.RESULT_OK });
	}
}

public class GooglePlayConnectionResult
{
	public bool IsSuccess;
	public GP_GamesActivityResultCodes code;
}

public class GP_GamesResult
{
	public bool isSuccess;
}

public class GPLeaderBoard
{
	public string Id;
	public List<long> scores = new List<long> ();
}

public class GooglePlayManager : SA_Singleton<GooglePlayManager>
{
	public static event Action<GP_GamesResult> ActionScoreSubmited;

	internal Dictionary<string, GPLeaderBoard> boards = new Dictionary<string, GPLeaderBoard> ();

	public GPLeaderBoard GetLeaderBoard (string id)
	{
		GPLeaderBoard board;
		if (!boards.TryGetValue (id, out board))
			boards [id] = board = new GPLeaderBoard { Id = id };
		return board;
	}

	public void SubmitScoreById (string id, long score)
	{
		bool signedIn = GooglePlayConnection.instance.connected;
		if (signedIn)
			GetLeaderBoard (id).scores.Add (score);
		if (ActionScoreSubmited != null)
			ActionScoreSubmited (new GP_GamesResult { isSuccess = signedIn });
	}

	public void ShowLeaderBoardById (string id)
	{
		// Where the plug-in opens the Google Play leaderboard screen, this only logs the board's
		// scores, highest first, and makes an empty board for an id it has not seen.
		IEnumerable<long> best = GetLeaderBoard (id).scores.OrderByDescending (s => s);
		Debug.Log ("[Google Play] leaderboard " + id + ": " + string.Join (", ", best));
	}
}
