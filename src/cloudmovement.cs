using UnityEngine;

public class cloudmovement : MonoBehaviour {
	
	
	
	
	// Use this for initialization
	void Start () {
	 	
		moveCloud();
		
	}
	
	
	 /// <summary>
	 /// Reschedules itself every 0.01 s. Each call moves the object left by 0.0001 units, without
	 /// end.
	 /// </summary>
	 void moveCloud(){
	
	
		this.gameObject.transform.Translate(-0.0001f,0,0);
		
		Invoke ("moveCloud", 0.01f);
		
	
	}
	
	
 
	// Update is called once per frame
	void Update () {
	}
}
