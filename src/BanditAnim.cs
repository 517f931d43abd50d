/*
 * Drives one bandit sprite: a short idle sequence at start, then death and game-over reactions
 * triggered by static flags that other scripts set. Update checks isDead and isGameOver every
 * frame, sets the matching Animator bool and clears the flag, so each trigger is handled once.
 * Game over chains frame1 to frame4 through Invoke, swapping kill sprites and playing gunshot and
 * game-over clips.
 */
using UnityEngine;

public class BanditAnim : MonoBehaviour {

	public Sprite bandit1, bandit2, bandit3;

	/// <summary>
	/// For Right Side Bandit
	/// </summary>

	public static bool isGameOver, isDead = false, isBanditDead = false;
	private SpriteRenderer spriteRenderer;

	public Sprite banditkill1, banditkill2, banditkill3, banditkill4;
	public AudioClip gunShot, gameOverAudio;
	public Animator Banditanim;
	// Use this for initialization
	void Start () {
		spriteRenderer = GetComponent<SpriteRenderer> ();
		Banditanim = GetComponent <Animator> ();
		Invoke ("startAnim", Random.Range (0.2f, 0.6f));
	}

	/// <summary>
	/// Resets to bandit1 and reschedules itself until a call finds bandit1 showing and isDead
	/// false; that call shows bandit2 and stops.
	/// </summary>
	void startAnim()
	{
		if (spriteRenderer.sprite == bandit1 && !isDead) { 
			spriteRenderer.sprite = bandit2;		
		} else {
			spriteRenderer.sprite = bandit1;
			Invoke ("startAnim", Random.Range (0.2f, 0.6f));
		}

	}

	public void PayAnim()
	{
		Invoke ("frame1", 0.3f);
	}

	public void frame1()
	{
		spriteRenderer.sprite = banditkill1;
		Invoke ("frame2", 0.2f);
	}

	public void frame2()
	{
		spriteRenderer.sprite = banditkill2;
		audio.PlayOneShot (gunShot);
		Invoke ("frame3", 0.1f);
	}

	public void frame3()
	{
		spriteRenderer.sprite = banditkill3;
		playAudio2 ();
		Invoke ("frame4", 0.1f);
	}

	void playAudio2()
	{
		audio.PlayOneShot (gameOverAudio);
	}
	public void frame4()
	{
		spriteRenderer.sprite = banditkill4;
	}
	public void setFalse()
	{
		Banditanim.SetBool ("bandit_isDead", false);
	}

	// Update is called once per frame
	void Update () {
		if (isDead)
		{
			Banditanim.SetBool ("bandit_isDead", true);
			// Clearing bandit_isDead 0.05 s later makes the Animator bool a short pulse rather
			// than a lasting state.
			Invoke ("setFalse", 0.05f);
			isDead = false;
		}
		if (isGameOver) {
			Banditanim.SetBool ("bandit_isGameOver", true);
			PayAnim();
			isGameOver = false;		
		}

	}
}
