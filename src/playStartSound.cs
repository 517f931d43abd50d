/*
 * Plays one start sound picked by the saved "Weapon" preference, which is also copied into the
 * public static weaponInteger. Indexes up to 4 share the revolver clip, and 5 through 9 each get
 * their own clip.
 */
using UnityEngine;

public class playStartSound : MonoBehaviour {

	public AudioClip audio1;

	public AudioClip revolver;
	public AudioClip boxing;
	public AudioClip wolverine;
	public AudioClip bulk;
	public AudioClip thor;
	public AudioClip lightsaber;
	public static int weaponInteger = 0;

	// Use this for initialization
	void Start () {
		weaponInteger = PlayerPrefs.GetInt ("Weapon");
		
		// Any value of 4 or less, negatives included, plays the revolver; values above 9 match no
		// branch and play nothing.
		if (weaponInteger <= 4) {
			audio.PlayOneShot (revolver);
		}
		if (weaponInteger == 5) {
			audio.PlayOneShot (boxing);
		}
		if (weaponInteger == 6) {
			audio.PlayOneShot (wolverine);
		}
		if (weaponInteger == 7) {
			audio.PlayOneShot (lightsaber);
		}
		if (weaponInteger == 8) {
			audio.PlayOneShot (bulk);
		}
		if (weaponInteger == 9) {
			audio.PlayOneShot (thor);
		}

	}
	
	// Update is called once per frame
	void Update () {
	}
}
