/*
 * Adds each finished round's score to a running total kept in PlayerPrefs, unlocks the weapons
 * whose total-score thresholds that total reaches, and shows the round score as digit sprites
 * every frame. Start does the total and unlock work at most once, until restartGame.restart clears
 * the static runOnce flag. Because that flag is shared, several instances in one scene add the
 * same round only once. Update splits TouchControl.score into place values. It then uses this
 * GameObject's name to decide which digit sprite to show and whether to move or reveal the sibling
 * digit objects.
 */
using UnityEngine;

public class currentScore : MonoBehaviour {

	public Sprite[] array;
	public int[] currentScoreCal;
	
	public int scoreUnits;
	
	/// <summary>
	/// Place values of the latest score are kept as multiples of their place, so 234 gives a tens
	/// value of 30, not 3. They are static, so every instance shares whatever the last Update
	/// wrote.
	/// </summary>
	public static int ones, tens, hundreds, thousands;
	
	public GameObject scoreTens;
	public GameObject scoreHundreds;
	public GameObject scoreThousands;
	
	public GameObject storedParent;
	private string ACHIEVEMENT_1_ID = "com.calmerogames.ishotthesheriff.ach1";
	private string ACHIEVEMENT_2_ID = "com.calmerogames.ishotthesheriff.ach2";
	private string ACHIEVEMENT_3_ID = "com.calmerogames.ishotthesheriff.ach3";
	private string ACHIEVEMENT_4_ID = "com.calmerogames.ishotthesheriff.ach4";
	private string ACHIEVEMENT_5_ID = "com.calmerogames.ishotthesheriff.ach5";
	private string ACHIEVEMENT_7_ID = "com.calmerogames.ishotthesheriff.ach7";
	private string ACHIEVEMENT_9_ID = "com.calmerogames.ishotthesheriff.ach9";
	
	//Lock Variables
	public static bool handgunlock = true;
	public static bool pepperboxlock = true;
	public static bool muzzlelock = true;
	public static bool goldengunlock = true;
	public static bool boxinglock = true;
	public static bool wolverinelock = true;
	public static bool lightsaberlock = true;
	public static bool bulklock = true;
	public static bool thorlock = true;
	
	public static int GameTotalScore;
	/// <summary>
	/// This flag is static, so it stays set across instances and scene loads until
	/// restartGame.restart sets it back to false.
	/// </summary>
	public static bool runOnce = false;
	// Use this for initialization
	void Start () 
	
	{
	
		if(!runOnce)
		{
			
			// A missing key reads as 0. For example, a stored 240 plus a round of 15 saves 255,
			// which passes only the 250 threshold below.
			GameTotalScore = PlayerPrefs.GetInt("TotalScore");
			GameTotalScore = GameTotalScore + TouchControl.score;
			Debug.Log("GameTotalScore" + GameTotalScore);
			PlayerPrefs.SetInt("TotalScore", GameTotalScore);
			
			// The thresholds are separate ifs, not else-ifs, so one large total unlocks every tier
			// it reaches. Nothing here sets a lock back to true, and the wolverine and bulk flags
			// have no threshold in this method.
			if (GameTotalScore >= 250)
			{
				handgunlock = false;
				PlayerPrefs.SetInt("HandGunLock", 1);
			}
			if (GameTotalScore >= 350)
			{
				pepperboxlock = false;
				PlayerPrefs.SetInt("PepperGunLock", 1);
			}
			if (GameTotalScore >= 500)
			{
				muzzlelock = false;
				PlayerPrefs.SetInt("MuzzleGunLock", 1);
			}
			if (GameTotalScore >= 1000)
			{
				goldengunlock = false;
				PlayerPrefs.SetInt("GoldenGunLock", 1);
			}
			if (GameTotalScore >= 2500)
			{
				boxinglock = false;
				PlayerPrefs.SetInt("BoxingLock", 1);
			}
			if (GameTotalScore >= 7500)
			{
				lightsaberlock = false;
				PlayerPrefs.SetInt("LightsaberLock", 1);
			}
			if (GameTotalScore >= 10000)
			{
				thorlock = false;
				PlayerPrefs.SetInt("ThorLock", 1);
			}
			
			// The flag is set only after the total is saved and the unlocks are checked, so the
			// whole block runs once per round.
			runOnce = true;
			
		}
		
	}
	
	
	// Update is called once per frame
	void Update () {
	
	
	
	scoreUnits = TouchControl.score;
	
	
	// For 234: ones is 4, tens is 34 - 4 = 30, hundreds is 234 - 30 - 4 = 200, and thousands is
	// 234 - 200 - 30 - 4 = 0.
	ones = scoreUnits % 10;
	
	tens = scoreUnits % 100 - ones;
	
	
	hundreds = scoreUnits % 1000 - tens - ones; 
	
	
	thousands = scoreUnits % 10000 - hundreds - tens - ones; 
	
	
	
	
	
	// Only the units object moves storedParent. A score of exactly 9 matches neither this test nor
	// the next one, so the position is left as it was.
	if (scoreUnits < 9 && this.gameObject.name == "ScoreArrayUnits")
	{
	storedParent.transform.position = new Vector3(-0.01f,storedParent.transform.position.y, storedParent.transform.position.z);
	}
	
	
	if (scoreUnits > 9 && this.gameObject.name == "ScoreArrayUnits")
	{
	storedParent.transform.position = new Vector3(-0.016f,storedParent.transform.position.y, storedParent.transform.position.z);
	scoreTens.SetActive(true);
	}
	
	
	
	
	// This test runs after the two-digit one in the same frame, so for scores of 100 and above the
	// -0.022 offset replaces -0.016. Digit objects are switched on here but never switched off.
	if (scoreUnits > 99 && this.gameObject.name == "ScoreArrayUnits")
	{
	storedParent.transform.position = new Vector3(-0.022f,storedParent.transform.position.y, storedParent.transform.position.z); 
	scoreHundreds.SetActive(true);
	}
	
	
	
	
	if (this.gameObject.name == "ScoreArrayUnits")
	{
	// array is indexed by a single digit from 0 to 9, so it needs ten sprites.
	this.GetComponent<SpriteRenderer>().sprite =  array[ones];
	}

	
	
	if (this.gameObject.name == "ScoreArrayTens")
	{
	// Dividing by the place turns the stored 30 into sprite index 3.
	this.GetComponent<SpriteRenderer>().sprite =   array[tens/10]; 
	
	}
	
	if (this.gameObject.name == "ScoreArrayHundreds")
	{
	this.GetComponent<SpriteRenderer>().sprite =   array[hundreds/100]; 
	
	}
		
		

	}
	
	
}
