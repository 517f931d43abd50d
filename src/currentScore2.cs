/*
 * Each frame reads the saved HighScore, splits it into place values and sets this object's sprite
 * to one digit, chosen by the object's name. The object named ScoreArrayUnits also shifts the
 * shared parent further left and activates the tens, hundreds and thousands objects as the score
 * gains digits. The place values live in static fields shared by every instance.
 */
using UnityEngine;
using UnityEngine.UI;
public class currentScore2 : MonoBehaviour {
	public Sprite[] array;
	public int[] currentScoreCal;
	public static int ones;
	public static int tens;
	public static int hundreds;
	public static int thousands;
	public GameObject scoreTens;
	public GameObject scoreHundreds;
	public GameObject scoreThousands;
	public GameObject storedParent;
	public static int HighScoreCal;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
			HighScoreCal = PlayerPrefs.GetInt ("HighScore");
			ones = HighScoreCal%10;
			// Each place value keeps its weight rather than being a bare digit: for 472, ones is 2
			// and tens is 72 - 2 = 70, so it is divided by 10 before indexing.
			tens = (HighScoreCal%100)-ones;
			// For 472 this gives 472 - 70 - 2 = 400.
			hundreds = (HighScoreCal%1000)-tens-ones;
			// Only the last four digits are used: for 12345 this gives 2345 - 300 - 40 - 5 = 2000.
			thousands = (HighScoreCal%10000)-hundreds-tens-ones;
			if (HighScoreCal < 9 && this.gameObject.name == "ScoreArrayUnits") {
				
				storedParent.transform.position = new Vector3 (-0.01f,storedParent.transform.position.y,storedParent.transform.position.z);
			}

			if (HighScoreCal > 9 && this.gameObject.name == "ScoreArrayUnits") {
			
				storedParent.transform.position = new Vector3 (-0.016f,storedParent.transform.position.y,storedParent.transform.position.z);
				scoreTens.SetActive (true);
			}

			// The checks add up: a score of 250 passes both the > 9 and > 99 tests, so the later,
			// larger shift wins and both tens and hundreds are shown; none of these objects is
			// deactivated again here.
			if (HighScoreCal > 99 && this.gameObject.name == "ScoreArrayUnits") {

				storedParent.transform.position = new Vector3 (-0.026f,storedParent.transform.position.y,storedParent.transform.position.z);
				scoreHundreds.SetActive (true);
			}
			if (HighScoreCal > 999 && this.gameObject.name == "ScoreArrayUnits") {
			
				storedParent.transform.position = new Vector3 (-0.034f,storedParent.transform.position.y,storedParent.transform.position.z);
				scoreThousands.SetActive (true);
			}



			if (this.gameObject.name == "ScoreArrayUnits") {
			
				// array is indexed by digit, so it must hold ten sprites, for 0 through 9.
				this.GetComponent<SpriteRenderer> ().sprite = array[ones];
			}
			if (this.gameObject.name == "ScoreArrayTens") {
			
				this.GetComponent<SpriteRenderer> ().sprite = array[tens/10];

			}
			if (this.gameObject.name == "ScoreArrayHundreds") {
			
				this.GetComponent<SpriteRenderer> ().sprite = array[hundreds/100];
			}
		    if (this.gameObject.name == "ScoreArrayThousands") {
		
			    this.GetComponent<SpriteRenderer> ().sprite = array[thousands/1000];
		    }
		
	}
}
