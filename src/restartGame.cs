/*
 * On the results screen, counts consecutive rounds scoring at least 200 in the FirstScore key and
 * unlocks wolverine when the count reaches three. restart clears currentScore.runOnce before
 * reloading world3, so the next round's score is added to the total again.
 */
using UnityEngine;

public class restartGame : MonoBehaviour {
public static bool restartScene = false;

public GameObject soundObj;

TouchControl _TouchControl;

	//achievement vars
	
	public static int firstScore;
	public static bool wolverineScore;
	
	private string ACHIEVEMENT_6_ID = "com.lannetra.ishot.ach6";

	// Use this for initialization
	void Start () {

		soundObj.SetActive(false);		
			
		Debug.Log("Wolverine Score: " + firstScore);
		firstScore = PlayerPrefs.GetInt("FirstScore");	
		
		
		if (TouchControl.score >= 200)
		{
			firstScore ++ ;
			PlayerPrefs.SetInt("FirstScore", firstScore);	
		}
		
		else
		{
			// Any round below 200 resets the streak to zero.
			firstScore = 0;
			PlayerPrefs.SetInt("FirstScore", firstScore);
		}
		
		if (firstScore == 3)
		{
			wolverineScore = true;
			Debug.Log("Wolverine Score: " + firstScore);
		}
		
		
		if(wolverineScore){
			currentScore.wolverinelock = false;
			PlayerPrefs.SetInt("WolverineLock", 1);
		}

	}

void restart ()
{	
restartScene = true;

currentScore.runOnce = false;

Application.LoadLevel("world3");


}

	// Update is called once per frame
	void Update () {
	
	}
}
