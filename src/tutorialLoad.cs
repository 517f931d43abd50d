using UnityEngine;

public class tutorialLoad : MonoBehaviour {



	// Use this for initialization
	void Start () {
		if (Camera.main.aspect >=  3f / 4f)
		{
			// This moves 0.013 units left on aspect 0.75 or wider, the mirror of restoreLoad.
			gameObject.transform.position = new Vector3 (gameObject.transform.position.x - 0.013f, gameObject.transform.position.y, gameObject.transform.position.z);
		}


	}

	void loadTutorial()
	{
		// The name must match a scene added to the build.
		Application.LoadLevel ("Tutorial");
	}


	// Update is called once per frame
	void Update () {
	
	}
}
