// Stand-in for the Android plug-in's Twitter manager: the player is authenticated locally and
// tweets are recorded here, not sent; each answer goes through the events the scripts subscribe to.
using System;
using System.Collections.Generic;
using UnityEngine;

public class AndroidTwitterManager : SA_Singleton<AndroidTwitterManager>
{
	public event Action<TWResult> OnTwitterInitedAction;
	public event Action<TWResult> OnPostingCompleteAction;
	public event Action<TWResult> OnUserDataRequestCompleteAction;
	public event Action<TWResult> OnAuthCompleteAction;

	public bool IsAuthed { get; private set; }
	public TwitterUserInfo userInfo = new TwitterUserInfo ();
	public List<string> posts = new List<string> ();

	public void Init ()
	{
		Raise (OnTwitterInitedAction, true);
	}

	public void AuthenticateUser ()
	{
		IsAuthed = true;
		Debug.Log ("[Twitter] the player signs in");
		Raise (OnAuthCompleteAction, true);
	}

	public void Post (string status, Texture2D picture)
	{
		posts.Add (status);
		Debug.Log ("[Twitter] posted: " + status);
		Raise (OnPostingCompleteAction, true);
	}

	static void Raise (Action<TWResult> handlers, bool succeeded)
	{
		if (handlers != null)
			handlers (new TWResult { IsSucceeded = succeeded });
	}
}

public class TwitterUserInfo
{
	public void LoadProfileImage ()
	{
	}

	public void LoadBackgroundImage ()
	{
	}
}

public class TWResult
{
	public bool IsSucceeded;
}
