/*
 * Keeps the best score in PlayerPrefs, unlocks weapons by best-score thresholds, and shows that
 * best score as digit sprites every frame. Start reads the HighScore key and overwrites it only
 * when TouchControl.score beats it. It then clears currentScore's shared lock flags and writes the
 * same PlayerPrefs keys that currentScore uses. Update repeats currentScore's place-value split
 * and name-based sprite choice on highScored rather than the round score, writing into this
 * class's own static digit fields.
 */
using UnityEngine;

public class highScore : MonoBehaviour {
	
	public Sprite[] array;
	public int[] currentScoreCal;
	
	public int scoreUnits1, highScored;
	
	
	/// <summary>
	/// These static digit fields are separate from currentScore's fields of the same names, so the
	/// two displays never overwrite each other.
	/// </summary>
	public static int ones = 0, tens, hundreds, thousands;
	
	public GameObject scoreTens;
	public GameObject scoreHundreds;
	public GameObject scoreThousands;
	
	public GameObject storedParent;
	
	//-------------- ACHIEVEMENT AND LEADERBOARDS-----------//
	public string LeaderboardID = "YOUR_LEADERBOARD_ID"; 
	private GPLeaderBoard loadedLeaderBoard;
	
	public static int secondScore, thirdScore;
	
	private string ACHIEVEMENT_1_ID = "com.calmerogames.ishotthesheriff.ach1";
	private string ACHIEVEMENT_2_ID = "com.calmerogames.ishotthesheriff.ach2";
	private string ACHIEVEMENT_3_ID = "com.calmerogames.ishotthesheriff.ach3";
	private string ACHIEVEMENT_4_ID = "com.calmerogames.ishotthesheriff.ach4";
	private string ACHIEVEMENT_5_ID = "com.calmerogames.ishotthesheriff.ach5";
	private string ACHIEVEMENT_6_ID = "com.calmerogames.ishotthesheriff.ach6";
	private string ACHIEVEMENT_7_ID = "com.calmerogames.ishotthesheriff.ach7";
	private string ACHIEVEMENT_8_ID = "com.calmerogames.ishotthesheriff.ach8";
	private string ACHIEVEMENT_9_ID = "com.calmerogames.ishotthesheriff.ach9";
	public static bool running;
	// Use this for initialization
	void Start () {
	
		
		
		// The value is 0 when no high score has been saved yet.
		highScored = PlayerPrefs.GetInt("HighScore");
		
		if (TouchControl.score > highScored)
		{
			PlayerPrefs.SetInt("HighScore", TouchControl.score);
			
			// highScored is read back from PlayerPrefs, so it holds exactly what was stored.
			highScored = PlayerPrefs.GetInt("HighScore");
			
			
		}
		
		//Unlocks
		
		if (highScored >= 50)
		{
			// These best-score thresholds are much lower than currentScore's total-score ones; for
			// example, the handgun needs a best of 50 here but a total of 250 there. Either path
			// clearing a flag unlocks that weapon, because both write the same key with the value
			// 1.
			currentScore.handgunlock = false;
			PlayerPrefs.SetInt("HandGunLock", 1);
		}
		
		if (highScored >= 75)
		{
			currentScore.pepperboxlock = false;
			PlayerPrefs.SetInt("PepperGunLock", 1);
		}
		
		if (highScored >= 100)
		{
			currentScore.muzzlelock = false;
			PlayerPrefs.SetInt("MuzzleGunLock", 1);
		}
		
		if (highScored >= 150)
		{
			currentScore.goldengunlock = false;
			PlayerPrefs.SetInt("GoldenGunLock", 1);
		}
		
		if (highScored >= 250)
		{
			currentScore.boxinglock = false;
			PlayerPrefs.SetInt("BoxingLock", 1);
		}
		
		if (highScored >= 350)
		{
			currentScore.lightsaberlock = false;
			PlayerPrefs.SetInt("LightsaberLock", 1);
		}
		
		if (highScored >= 500)
		{
			currentScore.thorlock = false;
			PlayerPrefs.SetInt("ThorLock", 1);
		}
		
	
	}
	
	/// <summary>
	/// Removes itself before checking the result, so each subscription receives at most one
	/// callback. It only logs whether the submission succeeded.
	/// </summary>
	private void OnScoreSubmited(GP_GamesResult result) {
		GooglePlayManager.ActionScoreSubmited -= OnScoreSubmited;
		if(result.isSuccess) {
			Debug.Log("Score Submited");
			
		} else {
			Debug.Log("Score Submit Failed");
		}
	}
	
	
	// Update is called once per frame
	void Update () {
	
	
	
	// highScored changes only in Start, so every frame splits the same value. For example, 157
	// gives ones 7, tens 50 and hundreds 100.
	scoreUnits1 = highScored ;
	
	
	ones = scoreUnits1 % 10;
	
	tens = scoreUnits1 % 100 - ones;
	
	
	hundreds = scoreUnits1 % 1000 - tens - ones; 
	
	
	thousands = scoreUnits1 % 10000 - hundreds - tens - ones; 
	
	
	
	
	
	// Uses the same position offsets and activation order as currentScore. Scores of 100 and above
	// end at -0.022 because that test runs last.
	if (scoreUnits1 < 9 && this.gameObject.name == "ScoreArrayUnits")
	{
	storedParent.transform.position = new Vector3(-0.01f,storedParent.transform.position.y, storedParent.transform.position.z);
	}
	
	
	if (scoreUnits1 > 9 && this.gameObject.name == "ScoreArrayUnits")
	{
	storedParent.transform.position = new Vector3(-0.016f,storedParent.transform.position.y, storedParent.transform.position.z);
	scoreTens.SetActive(true);
	}
	
	
	
	
	if (scoreUnits1 > 99 && this.gameObject.name == "ScoreArrayUnits")
	{
	storedParent.transform.position = new Vector3(-0.022f,storedParent.transform.position.y, storedParent.transform.position.z); 
	scoreHundreds.SetActive(true);
	
	}
	
	
	
	
	if (this.gameObject.name == "ScoreArrayUnits")
	{
	this.GetComponent<SpriteRenderer>().sprite =  array[ones];
	}
	
	
	if (this.gameObject.name == "ScoreArrayTens")
	{
	// The stored 50 divided by 10 gives sprite index 5, and hundreds/100 below works the same way.
	this.GetComponent<SpriteRenderer>().sprite =   array[tens/10]; 
	}
	
	
	if (this.gameObject.name == "ScoreArrayHundreds")
	{
	this.GetComponent<SpriteRenderer>().sprite =   array[hundreds/100]; 
	}
		
	
	}
	
	
}
