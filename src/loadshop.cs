/*
 * Moves from the main menu to the shop screen. It also submits the higher of the stored best score
 * and the last round's score to a Google Play leaderboard, then opens that leaderboard.
 */
using UnityEngine;
using UnityEngine.UI;

public class loadshop : MonoBehaviour {
	
	public GameObject MainMenuUI;

	public GameObject shopUI;
	
	
	//-------------- ACHIEVEMENT AND LEADERBOARDS-----------//
	
	public string LeaderboardID = "YOUR_LEADERBOARD_ID"; 
	
	// Use this for initialization
	void Start () {
		
	}
	
	void loadShopScreen()
	{
	//Main Menu Faded Out
		
	Debug.Log("Main Menu Faded");
		
	MainMenuUI.SetActive(false);
				
	shopUI.SetActive(true);
		
	}
	
	void loadLeaderboard()
	{
	
	int tempCurrentScore = PlayerPrefs.GetInt("HighScore");
	// Submits the larger value; for example, a stored 120 and a round of 140 submits 140.
	if (TouchControl.score > tempCurrentScore)
	{
	tempCurrentScore = TouchControl.score;
	}
	
		
		
		
		GPLeaderBoard loadedLeaderBoard = SA_Singleton<GooglePlayManager>.instance.GetLeaderBoard(LeaderboardID);
		
		
		
		// Subscribes before submitting, and OnScoreSubmited removes itself after one result.
		GooglePlayManager.ActionScoreSubmited+=OnScoreSubmited;
		SA_Singleton<GooglePlayManager>.instance.SubmitScoreById(LeaderboardID, tempCurrentScore);
		Debug.Log("Show Leaderboard");
		SA_Singleton<GooglePlayManager>.instance.ShowLeaderBoardById(LeaderboardID);
	
	
	
	}
	
	private void OnScoreSubmited(GP_GamesResult result) {
		GooglePlayManager.ActionScoreSubmited -= OnScoreSubmited;
		if(result.isSuccess) {
			Debug.Log("Score Submited");
			
		} else {
			Debug.Log("Score Submit Failed");
		}
	}
	
	
}
