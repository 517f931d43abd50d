using UnityEngine;

public class gunMove2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	 // Mirror of gunMove: the same slide, but to the right.
	 iTween.MoveBy(gameObject, iTween.Hash("x", 4.8f, "y", 6.34, "time", .5f)); 
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
