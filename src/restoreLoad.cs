using UnityEngine;

public class restoreLoad : MonoBehaviour {

	// Use this for initialization
	void Start () {

		if (Camera.main.aspect >=  3f / 4f)
		{
			// This moves 0.013 units right on aspect 0.75 or wider. tutorialLoad moves the same
			// amount left.
			gameObject.transform.position = new Vector3 (gameObject.transform.position.x + 0.013f, gameObject.transform.position.y, gameObject.transform.position.z);
		}
	
	}

	void loadRestore()
	{
	}


	// Update is called once per frame
	void Update () {
	
	}
}
