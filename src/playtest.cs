using UnityEngine;

/// <summary>
/// Both callbacks are empty, so adding this component changes nothing while playing.
/// </summary>
public class playtest : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

	}
}
