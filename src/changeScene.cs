/*
 * On start, caps the frame rate at 60, advances the saved Counter from 0 to 1 or from 1 to 2, and
 * changes a FirstTime value of 1 to 2. After a short delay it loads the tutorial scene or world3,
 * depending on FirstTime.
 */
using UnityEngine;
using UnityEngine.UI;
public class changeScene : MonoBehaviour {
	public static int counter = 0;
	// Use this for initialization
	void Start () {
		Application.targetFrameRate = 60;
		counter = PlayerPrefs.GetInt ("Counter");
		if (counter == 0) {
			PlayerPrefs.SetInt ("Counter",1);
		}
		if (counter == 1) {
			PlayerPrefs.SetInt ("Counter",2);
		}
		// LoadLevel runs 0.1 seconds later, so it reads the FirstTime value written below.
		Invoke ("LoadLevel",0.1f);

		if (PlayerPrefs.GetInt ("FirstTime") == 1) {
			PlayerPrefs.SetInt ("FirstTime",2);
		}
	}
	public void LoadLevel(){
		if (PlayerPrefs.GetInt ("FirstTime") == 0) {
			Application.LoadLevel ("tutorial");
		} else {
			Application.LoadLevel ("world3");
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
