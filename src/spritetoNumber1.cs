using UnityEngine;

/// <summary>
/// Tens digit of the current score, read from the statics set in spritetoNumber.
/// </summary>
public class spritetoNumber1 : MonoBehaviour {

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
	
	// tens holds 0, 10, ..., 90, so dividing by 10 gives the sprite index; it can lag a frame
	// behind spritetoNumber's Update.
	this.GetComponent<SpriteRenderer>().sprite =  array[spritetoNumber.tens/10];
	
	
	}
	
	
}
