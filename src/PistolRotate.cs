using UnityEngine;

public class PistolRotate : MonoBehaviour {

    //This script is attached to prefabs - Pistol_Left - Pistol_Right for sideways rotation
	private Transform pistol1;
	private Transform pistol2;
	// Use this for initialization
	void Start () {
		// FindChild returns null if the child is missing, which makes Rotate throw.
		pistol1 = transform.FindChild ("Pistol1");
		pistol2 = transform.FindChild ("Pistol2");
	}

	void Update()
	{
	}

	void Rotate()
	{
		pistol1.GetComponent<PistolAnimation> ().Rotate ();
	}

}
