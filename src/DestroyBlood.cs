using UnityEngine;

public class DestroyBlood : MonoBehaviour {

    //This script is attached to Prefabs - Blood_animation_1 - Blood_animation_2 For Bandit
	// Use this for initialization
	void Awake () {
	// Only the listed clone names are destroyed, after a random 3 to 5 seconds; any other prefab
	// using this script stays.
	if(gameObject.name == "blood_animation-2(Clone)" || gameObject.name == "blood_animation-2-right(Clone)"){
			Destroy(gameObject, Random.Range (3.0f, 5.0f));
	}
}

	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	}
}
