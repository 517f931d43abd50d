/*
 * Shows one of three backgrounds, each with its matching sky object, chosen at random whenever the
 * scene starts.
 */
using UnityEngine;

public class selectBG : MonoBehaviour {
public GameObject bg1;
public GameObject bg2;
public GameObject bg3;

public GameObject moon;
public GameObject sun;
public GameObject sun_orange;
public int bgno;


private SpriteRenderer spriteRenderer;

	public GameObject nightBG;
	
	// Use this for initialization
	void Start () {
		
		spriteRenderer = GetComponent<SpriteRenderer>();
		
		// The integer Random.Range excludes its upper bound, so the result is 1, 2 or 3.
		bgno = Random.Range(1,4);
		
		// A Tutorial value of 1 forces background 2, and changing it to 2 means the override
		// happens only once.
		if(PlayerPrefs.GetInt("Tutorial") == 1){
			bgno = 2;
			PlayerPrefs.SetInt("Tutorial",2);
		}
		
		if (bgno == 1)
		{
		bg1.SetActive(true);
		moon.SetActive(true);
		}
		if (bgno == 2)
		{
		bg2.SetActive(true);
		sun.SetActive(true);
		}
		if (bgno == 3)
		{
		bg3.SetActive(true);
		sun_orange.SetActive(true);
		}
		
		else
		{}
		
		
	
	}
	
	// Update is called once per frame
	void Update () {
	

	
	}
}
