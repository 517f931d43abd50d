using UnityEngine;

/// <summary>
/// Thousands digit of the current score, read from the statics set in spritetoNumber.
/// </summary>
public class spritetoNumber3 : MonoBehaviour {

	public Sprite[] array;
	public int scoreUnits;
	public int levelno;
	public int number;
	private int numberOfDigits;
	private int firstdigit;
	private char lastdigit;
	private int ones;

	// Use this for initialization
	void Start () {
	
	//Screen Position Based on Screen Resolution
	if(Camera.main.aspect >= 0.75f){
	gameObject.transform.position = new Vector3(gameObject.transform.position.x - 0.011f ,gameObject.transform.position.y , 
	gameObject.transform.position.z);
	}

	}
	
	// Update is called once per frame
	void Update () {
	scoreUnits = TouchControl.score;
	
	// Since thousands is score % 10000 with lower places removed, 12345 shows 2 and the
	// ten-thousands digit is dropped.
	this.GetComponent<SpriteRenderer>().sprite =  array[spritetoNumber.thousands/1000];
	
	
	}
	
	
}
