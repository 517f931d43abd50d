/*
 * Draws one digit of the stored total score. Every object using this class reads "TotalScore" each
 * frame and splits it into place values. It then picks its sprite by its own GameObject name. The
 * units object also moves the shared parent left and turns on higher digit objects as the score
 * grows.
 */
using UnityEngine;

public class TotalScore2 : MonoBehaviour
{
	public Sprite[] array;
	public int[] totalScoreCal;
	public static int ones;
	public static int tens;
	public static int hundreds;
	public static int thousands;
	public static int tenthousand;
	public GameObject scoreTens;
	public GameObject scoreHundreds;
	public GameObject scoreThousands;
	public GameObject scoreTenThousand;
	public GameObject storedParent;
	public static int TotalScoreCal;
	
	void Start ()
	{
		
	}
	
	void Update ()
	{

		TotalScoreCal = PlayerPrefs.GetInt ("TotalScore");
		
		ones = TotalScoreCal % 10;
		// These hold place values, not digits. For example, 4372 gives ones 2, tens 70, hundreds
		// 300, thousands 4000 and tenthousand 0, and the sprite lookups divide them back to 7, 3,
		// 4.
		tens = TotalScoreCal % 100 - ones;
		hundreds = TotalScoreCal % 1000 - tens - ones;
		thousands = TotalScoreCal % 10000 - hundreds - tens - ones;
		// The %100000 drops anything above the ten-thousands place.
		tenthousand = TotalScoreCal % 100000 - thousands - hundreds - tens - ones;
		
		
		// Exactly 9 matches neither this test nor the next, so the parent keeps its previous x.
		// For larger scores each later test overrides the earlier ones, so 1234 ends at -0.02.
		// Digit objects are only ever activated here.
		if (TotalScoreCal < 9 && gameObject.name == "ScoreArrayUnits") {
			storedParent.transform.position = new Vector3 (-0.01f, storedParent.transform.position.y, storedParent.transform.position.z);
		}
		
		if (TotalScoreCal > 9 && gameObject.name == "ScoreArrayUnits") {
			storedParent.transform.position = new Vector3 (-0.016f, storedParent.transform.position.y, storedParent.transform.position.z);
			scoreTens.SetActive (true);
		}

		if (TotalScoreCal > 99 && gameObject.name == "ScoreArrayUnits") {
			storedParent.transform.position = new Vector3 (-0.02f, storedParent.transform.position.y, storedParent.transform.position.z);
			scoreHundreds.SetActive (true);
		}

		if (TotalScoreCal > 999 && gameObject.name == "ScoreArrayUnits") {
			storedParent.transform.position = new Vector3 (-0.02f, storedParent.transform.position.y, storedParent.transform.position.z);
			scoreThousands.SetActive (true);
		}

		if (TotalScoreCal > 9999 && gameObject.name == "ScoreArrayUnits") {
			storedParent.transform.position = new Vector3 (-0.025f, storedParent.transform.position.y, storedParent.transform.position.z);
			scoreTenThousand.SetActive (true);
		}
		
		if (gameObject.name == "ScoreArrayUnits") {
			// array must hold at least ten sprites, indexed by digit value 0–9.
			GetComponent <SpriteRenderer> ().sprite = array [ones];
		}
		
		if (gameObject.name == "ScoreArrayTens") {
			GetComponent <SpriteRenderer> ().sprite = array [tens / 10];
		}
		
		if (gameObject.name == "ScoreArrayHundreds") {
			GetComponent <SpriteRenderer> ().sprite = array [hundreds / 100];
		}
		
		if (gameObject.name == "ScoreArrayThousands") {
			GetComponent <SpriteRenderer> ().sprite = array [thousands / 1000];
		}
		
		if (gameObject.name == "ScoreArrayTenThousand") {
			GetComponent <SpriteRenderer> ().sprite = array [tenthousand / 10000];
		}
	}
}
