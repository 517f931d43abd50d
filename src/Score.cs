using UnityEngine;

public class Score : MonoBehaviour {
	public GUIText scoreText2, msg;
	//msg - score message (ex: Move Forward)

	// Use this for initialization
	void Start () {
		// Reads the static values once, so the text does not change after the scene starts.
		scoreText2.text = "Score: " + TouchControl.score.ToString ();
		msg.text = TouchControl.msg.ToString ();
	}

	// Update is called once per frame
	void Update () {
		
	}
}
