// Stand-in for the Facebook SDK (FB) and the Android plug-in's Facebook manager (SPFacebook, the
// result types and SA_StatusBar): the player signs in locally and posts are recorded here, not
// sent; each answer goes through the events the scripts subscribe to.
using System;
using System.Collections.Generic;
using UnityEngine;

public delegate void InitDelegate ();

public delegate void HideUnityDelegate (bool isGameShown);

public static class FB
{
	public static bool IsLoggedIn { get { return SPFacebook.instance.IsLoggedIn; } }

	public static void Init (InitDelegate onInitComplete, HideUnityDelegate onHideUnity)
	{
		Debug.Log ("[Facebook] SDK initialised");
		onInitComplete ();
	}
}

public class SPFacebook : SA_Singleton<SPFacebook>
{
	public event Action OnInitCompleteAction;
	public event Action<bool> OnFocusChangedAction;
	public event Action<FBResult> OnAuthCompleteAction;
	public event Action<FBPostResult> OnPostingCompleteAction;

	public bool IsLoggedIn { get; private set; }
	public List<string> posts = new List<string> ();

	public void Init ()
	{
		if (OnInitCompleteAction != null)
			OnInitCompleteAction ();
	}

	public void Login (string scopes)
	{
		IsLoggedIn = true;
		Debug.Log ("[Facebook] the player signs in (" + scopes + ")");
		if (OnFocusChangedAction != null)
			OnFocusChangedAction (true);
		if (OnAuthCompleteAction != null)
			OnAuthCompleteAction (new FBResult { Text = "logged in" });
	}

	public void PostImage (string message, Texture2D picture)
	{
		posts.Add (message);
		Debug.Log ("[Facebook] posted: " + message);
		if (OnPostingCompleteAction != null)
			OnPostingCompleteAction (new FBPostResult { IsSucceeded = true, PostId = "post-" + posts.Count });
	}
}

public class FBResult
{
	public string Error;
	public string Text;
}

public class FBPostResult
{
	public bool IsSucceeded;
	public string PostId;
}

public static class SA_StatusBar
{
	public static string text {
		set { Debug.Log ("[status bar] " + value); }
	}
}
