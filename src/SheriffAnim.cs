/*
 * Shows the sheriff's idle sprite and plays a four-frame death sequence when another script sets
 * isGameOver2. Update clears the flag after starting PayAnim2, which chains frame11 to frame41
 * through Invoke.
 */
using UnityEngine;

public class SheriffAnim : MonoBehaviour {

	public Sprite sheriff1, sheriff2;
	public Sprite sheriffkill1, sheriffkill2, sheriffkill3, sheriffkill4;
	private SpriteRenderer spriteRenderer;
	public static bool isGameOver2 = false;
		
	// Use this for initialization
	void Start () {
		spriteRenderer = GetComponent<SpriteRenderer> ();
		Invoke ("startAnim", Random.Range (0.2f, 0.6f));	
	}

	/// <summary>
	/// Runs only once: it shows sheriff2 if sheriff1 is showing and BanditAnim.isDead is false, and
	/// sheriff1 otherwise.
	/// </summary>
	void startAnim()
	{
		if (spriteRenderer.sprite == sheriff1 && !BanditAnim.isDead) {
			spriteRenderer.sprite = sheriff2;		

		} else {
			spriteRenderer.sprite = sheriff1;		
		}
	}

	public void PayAnim2()
	{
		Debug.Log ("PayAnim2");
		Invoke ("frame11", 0.1f);
	}

	public void frame11()
	{
		Debug.Log ("fram11");
		spriteRenderer.sprite = sheriffkill1;
		Invoke ("frame21", 0.1f);
	}
	
	public void frame21()
	{
		Debug.Log ("fram21");
		spriteRenderer.sprite = sheriffkill2;
		Invoke ("frame31", 0.05f);
	}
	
	public void frame31()
	{
		Debug.Log ("fram31");
		spriteRenderer.sprite = sheriffkill3;
		// The 0.5 s wait holds the third kill frame longest before the last one.
		Invoke ("frame41", 0.5f);
	}
	
	public void frame41()
	{
		spriteRenderer.sprite = sheriffkill4;
	}



	// Update is called once per frame
	void Update () {
		if (isGameOver2) {
			Debug.Log("Sherrif Anim");
			PayAnim2 ();
			isGameOver2 = false;		
		}
	}
}
