/*
 * Sets up the Facebook and Twitter plugin singletons and shares the current screen with the score.
 * Start attaches every result handler before calling each Init. FBShare and TwitterShare start
 * coroutines that capture the frame into a texture and post it when logged in, or start login
 * otherwise. The handlers mostly log results or set SA_StatusBar text, and losing focus pauses
 * game time.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SocialSharing : MonoBehaviour {
	private static bool IsAuthenticated = false;

	void Start() {


		// Handlers are attached before Init is called, so a completion raised during Init still
		// reaches them.
		SA_Singleton<SPFacebook>.instance.OnInitCompleteAction += OnInit;
		SA_Singleton<SPFacebook>.instance.OnFocusChangedAction += OnFocusChanged;
		// Binds the FBResult overload of OnAuth. The parameterless OnAuth is the one the Twitter
		// handlers call.
		SA_Singleton<SPFacebook>.instance.OnAuthCompleteAction += OnAuth;
		SA_Singleton<SPFacebook>.instance.OnPostingCompleteAction += OnPost;

		SA_Singleton<SPFacebook>.instance.Init ();

		SA_Singleton<AndroidTwitterManager>.instance.OnTwitterInitedAction += OnTwitterInitedAction;

		SA_Singleton<AndroidTwitterManager>.instance.OnPostingCompleteAction += OnPostingCompleteAction;
		SA_Singleton<AndroidTwitterManager>.instance.OnUserDataRequestCompleteAction += OnUserDataRequestCompleteAction;
		SA_Singleton<AndroidTwitterManager>.instance.OnAuthCompleteAction += OnAuthCompleteAction;

		SA_Singleton<AndroidTwitterManager>.instance.Init ();
	}

	private void Connect() {
		SA_Singleton<AndroidTwitterManager>.instance.AuthenticateUser ();
	}
	
	private void OnPostingCompleteAction(TWResult result) {

		if(result.IsSucceeded) {
			Debug.Log ("Congrats. You just posted something to Twitter!");
		} else {
			Debug.Log ("Oops! Posting failed. Something went wrong.");
		}
	}

	/// <summary>
	/// On success this goes to the parameterless OnAuth, which does nothing, so a completed Twitter
	/// login posts nothing by itself.
	/// </summary>
	private void OnAuthCompleteAction(TWResult result){
		MonoBehaviour.print ("TwitterAuth");
		if(result.IsSucceeded) {
			OnAuth();
		} 
	}

	private void OnTwitterInitedAction(TWResult result) {

		if(SA_Singleton<AndroidTwitterManager>.instance.IsAuthed) {
			OnAuth ();
		} 
	}

	
	
	
	
	
	private void OnAuth() {
	}

	private void OnUserDataRequestCompleteAction(TWResult result) {
		
		if(result.IsSucceeded) {
			SA_Singleton<AndroidTwitterManager>.instance.userInfo.LoadProfileImage();
			SA_Singleton<AndroidTwitterManager>.instance.userInfo.LoadBackgroundImage();
		} else {
			Debug.Log ("Opps, user data load failed, something was wrong");
		}
	}

	/// <summary>
	/// Waits for the end of the frame so ReadPixels copies a fully rendered screen. When not
	/// authenticated it only starts authentication, and the player must share again afterwards.
	/// </summary>
	IEnumerator PostTwitterScreenshot() {
		yield return new WaitForEndOfFrame();
		
		if(SA_Singleton<AndroidTwitterManager>.instance.IsAuthed) {
			// Create a texture the size of the screen, RGB24 format
			int width = Screen.width;
			int height = Screen.height;
			// RGB24 without mipmaps, sized to the screen. The texture is destroyed right after
			// Post hands it over.
			Texture2D tex = new Texture2D( width, height, TextureFormat.RGB24, false );
			// Read screen contents into the texture
			tex.ReadPixels( new Rect(0, 0, width, height), 0, 0 );
			tex.Apply();
			
			SA_Singleton<AndroidTwitterManager>.instance.Post("I just scored  "+TouchControl.score+" in #IShottheSheriff - Can you beat me?", tex);
            Destroy(tex);
		} else {
			Connect ();
		}
	}


	/// <summary>
	/// Only a share dialog with no error goes on to capture and post the screenshot.
	/// </summary>
	void AskFacebookCallback(FBResult result) {
		if (result.Error != null) {
			Debug.Log ("Facebook: Share dialog returned error: " + result.Error);
		} else {
			Debug.Log ("Facebook: Share dialog returned: " + result.Text);
			// Share succeeded without error!
			StartCoroutine(PostFBScreenshot());

		}
	}

	/// <summary>
	/// The screen is captured before the login check, and the texture is destroyed in both cases,
	/// so a login attempt posts nothing.
	/// </summary>
	IEnumerator PostFBScreenshot() {
		MonoBehaviour.print ("Facebook Share");
		yield return new WaitForEndOfFrame();
		int width = Screen.width;
		int height = Screen.height;
		Texture2D tex = new Texture2D( width, height, TextureFormat.RGB24, false );
		// Read screen contents into the texture
		tex.ReadPixels( new Rect(0, 0, width, height), 0, 0 );
		tex.Apply();

		if (SA_Singleton<SPFacebook>.instance.IsLoggedIn) {
			SA_Singleton<SPFacebook>.instance.PostImage("I just scored"+TouchControl.score+" in #IShottheSheriff - Can you beat me?", tex);
		}
		else
		{
			SA_Singleton<SPFacebook>.instance.Login ("email,publish_actions");
		}
		Destroy (tex);
	}

	//FB Call Back Methods

	
	public void LoginCallback(FBResult result) {
		if (result.Error != null)
		{
			Debug.Log("Facebook: Login returned error: " + result.Error);
		}
		else if (!FB.IsLoggedIn)
		{
			Debug.Log("Facebook: Login cancelled by Player");
		}
		else
		{
			Debug.Log("Facebook: Login was successful!");
		}
	}

	void FBShare() {
		StartCoroutine(PostFBScreenshot());
	}

	void TwitterShare() {
		StartCoroutine(PostTwitterScreenshot());
	}

	void OnPostFailed() {
	}

	void OnPostSuccses() {
	}
	
	void Update () {
		
	}
	
	
	//FB Social Sharing Methods Start Here
	private void OnInit() {
		
		if(SA_Singleton<SPFacebook>.instance.IsLoggedIn) {
		} else {
			SA_StatusBar.text = "user Login -> fale";
		}
		
	}
	
	
	private void OnAuth(FBResult result) {
		if(SA_Singleton<SPFacebook>.instance.IsLoggedIn) {
			SA_StatusBar.text =  "user Login -> true";
		} else {
			Debug.Log ("Failed to log in");
		}
	}
	
	private void OnPost(FBPostResult res) {
		if(res.IsSucceeded) {
			Debug.Log ("Posting complete");
			Debug.Log ("Posy id: " + res.PostId);
			
			SA_StatusBar.text = "Posting complete";
			
		} else {

			SA_StatusBar.text =  "Oops, post failed, something was wrong";
			Debug.Log ("Oops, post failed, something was wrong");
		}
	}
	
	
	/// <summary>
	/// Time.timeScale 0 halts time-scaled updates while the app lacks focus, and 1 resumes normal
	/// speed.
	/// </summary>
	private void OnFocusChanged(bool focus) {
		if(!focus) {
			Time.timeScale = 0f;
		} else {
			Time.timeScale = 1f;
		}
	}
}
