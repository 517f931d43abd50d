using UnityEngine;

public class gunMove : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	 // Slides the gun up and to the left by a fixed offset over half a second.
	 iTween.MoveBy(gameObject, iTween.Hash("x", -4.8f, "y", 6.34, "time", .5f)); 
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
