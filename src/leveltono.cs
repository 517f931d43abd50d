using UnityEngine;

/// <summary>
/// Shows only the last digit of the level number; level 12 displays as 2.
/// </summary>
public class leveltono : MonoBehaviour {

	public Sprite[] array;
	public int scoreUnits;
	
	
	public static int ones;
	
	
	// Use this for initialization
	void Start () {
		
		}
		

	
	
	// Update is called once per frame
	void Update () {
	
	scoreUnits = TouchControl.levelno;
	
	ones = scoreUnits % 10;
	
	
	// array needs ten sprites, one per digit.
	this.GetComponent<SpriteRenderer>().sprite =  array[ones];
	
		

	}
	
	
}
