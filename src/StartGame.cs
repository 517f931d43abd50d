/*
 * Start-screen script that starts the Facebook SDK with logging callbacks and loads world3 when
 * its collider is clicked.
 */
using UnityEngine;

public class StartGame : MonoBehaviour {
	//Used in start Screen Scene
	// Use this for initialization
	void Start () {
		print("In Start");
		FB.Init(OnInitComplete, OnHideUnity);//initialize Facebook
	}

	/// <summary>
	/// If no user is authenticated, asks the user to log in to Twitter.
	/// </summary>
	void OnTwitterInitedAction (TWResult result)
	{
		print(result.IsSucceeded);
		if(AndroidTwitterManager.instance.IsAuthed) {
			print("Authenticated");
		}
		else {
			print("Not Authenticated");
			AndroidTwitterManager.instance.AuthenticateUser();
		}
	}

	void OnInitComplete()
	{
		Debug.Log("Facebook: Init completed: Is user logged in? " + FB.IsLoggedIn);
	}

	void OnHideUnity(bool isGameShown)
	{
		Debug.Log("Facebook (OnHideUnity): Is game showing? " + isGameShown);
	}

	void OnMouseDown(){
		Application.LoadLevel("world3");
	}
}
