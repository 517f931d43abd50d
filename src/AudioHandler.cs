using UnityEngine;

public class AudioHandler : MonoBehaviour {

		public AudioClip audio1, revolver;
		//audio1 = in game audio;
		//revolver = bullets shot audio

	// Use this for initialization
	void Start () {
	}

	/// <summary>
	/// Swaps the source's clip to the in-game track and starts it from the beginning.
	/// </summary>
	public void inGameAudio()
	{
		Debug.Log ("inGameAudio");
		audio.clip = audio1;
		audio.Play ();
		
	}

	/// <summary>
	/// Plays the shot sound once over whatever the source is playing.
	/// </summary>
	public void revolverSound()
	{
		Debug.Log ("inGameAudio");
		audio.PlayOneShot (revolver);
	}
	// Update is called once per frame
	void Update () {

	}

}
