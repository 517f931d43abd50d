using UnityEngine;

public class BanditAnim1 : MonoBehaviour {
	
	public Sprite bandit11, bandit21, bandit31;
	
	/// <summary>
	/// For Left Bandit
	/// </summary>
	
	public static bool isGameOver1, isDead1 = false;
	private SpriteRenderer spriteRenderer1;
	
	public Sprite banditkill11, banditkill21, banditkill31, banditkill41;
	public AudioClip gameOverAudio1, gunShot1, revolver, boxing, wolverine, thor, bulk, lightsaber;
	public Animator anim;
	public static int weaponInteger1, oneTime;
	// Use this for initialization
	void Start () {
		spriteRenderer1 = GetComponent<SpriteRenderer> ();
		anim = GetComponent <Animator> ();
	}
	
	void startAnim()
	{

		
	}
	
	/// <summary>
	/// Weapons 1 to 4 share the gun sound and 5 to 9 each have their own; any other value plays
	/// only the game-over clip.
	/// </summary>
	public void PayAnim1()
	{
		if (weaponInteger1 <= 4) {
			audio.PlayOneShot (gunShot1);
		}
		if (weaponInteger1 == 5) {
			audio.PlayOneShot (boxing);
		}
		if (weaponInteger1 == 6) {
			audio.PlayOneShot (wolverine);
		}
		if (weaponInteger1 == 7) {
			audio.PlayOneShot (lightsaber);
		}
		if (weaponInteger1 == 8) {
			audio.PlayOneShot (bulk);
		}
		if (weaponInteger1 == 9) {
			audio.PlayOneShot (thor);
		}

		playAudio2 ();
		
	}

	void playAudio2()
	{
		audio.PlayOneShot (gameOverAudio1);
	}


	
	// Update is called once per frame
	void Update () {
		// Reads the saved weapon every frame, so a change in PlayerPrefs takes effect right away.
		weaponInteger1 = PlayerPrefs.GetInt("Weapon");
		if (isGameOver1 && !TouchControl.tutorial) {
			anim.SetBool ("death", true);
			PayAnim1();
			isGameOver1 = false;		
		}
		// In the tutorial, oneTime stops this branch once fDelay is queued, until the next
		// sheriff shot sets it back to 0.
		if (isGameOver1 && TouchControl.tutorial && oneTime == 0) {
			anim.SetBool ("death", true);
			Invoke ("fDelay", 0.5f);
			oneTime = 1;
		}
	}

	void fDelay()
	{
		anim.SetBool ("sheriffTut", true);
		Invoke ("dDelay", 0.2f);
		oneTime = 1;
	}

	/// <summary>
	/// Resets both animator bools and the static flag so the left figure can play again.
	/// </summary>
	void dDelay()
	{
		anim.SetBool ("death", false);
		anim.SetBool ("sheriffTut", false);
		isGameOver1 = false;
	}
}
