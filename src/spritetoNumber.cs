/*
 * Splits TouchControl.score into place values every frame and shows the units digit on this
 * object. It activates the tens, hundreds and thousands objects once the score has that many
 * digits. The static tens, hundreds and thousands fields are read by the spritetoNumber1 to
 * spritetoNumber3 digit components.
 */
using UnityEngine;

public class spritetoNumber : MonoBehaviour {

	public Sprite[] array;
	public int scoreUnits;
	public int levelno;
	public int number;
	private int numberOfDigits;
	private int firstdigit;
	private char lastdigit;
	
	public static int ones, tens, hundreds, thousands;
	
	public GameObject scoreTens;
	public GameObject scoreHundreds;
	public GameObject scoreThousands;

	// Use this for initialization
	void Start () {
	
	//Screen Position Based on Screen Resolution
	if(Camera.main.aspect >= 0.75f){
	// On screens with an aspect of at least 0.75, the digit is shifted 0.011 units left.
	gameObject.transform.position = new Vector3(gameObject.transform.position.x - 0.011f ,gameObject.transform.position.y , 
	gameObject.transform.position.z);
	}

	}
	
	// Update is called once per frame
	void Update () {
	scoreUnits = TouchControl.score;
	
	
	ones = scoreUnits % 10;
	
	tens = scoreUnits % 100 - ones;
	
	
	hundreds = scoreUnits % 1000 - tens - ones; 
	
	
	// Because of % 10000, any ten-thousands part is dropped, so 12345 gives a thousands value of
	// 2000.
	thousands = scoreUnits % 10000 - hundreds - tens - ones; 
	
	
	if (scoreUnits > 9)
	{
	scoreTens.SetActive(true);
	}
	
	if (scoreUnits > 99)
	{
	scoreHundreds.SetActive(true);
	}
	
	
	if (scoreUnits > 999)
	{
	scoreThousands.SetActive(true);
	}
	
	
	
	
	this.GetComponent<SpriteRenderer>().sprite =  array[ones];
		
	}
	
	
}
