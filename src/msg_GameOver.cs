using UnityEngine;

public class msg_GameOver : MonoBehaviour {

	SpriteRenderer spriteRender2;
	public Sprite sprite1msg;//red
	public Sprite sprite2msg;//blue
	public Sprite sprite3msg;//yellow
	Animator msgAnim;

	// Use this for initialization
	void Start () {

		spriteRender2 = GetComponent<SpriteRenderer> ();
		msgAnim = GetComponent<Animator> ();
		// Camera aspect is width over height, so 3/4 is 0.75; a 4:3 landscape screen (1.33) passes
		// and gets the message made slightly narrower and taller.
		if (Camera.main.aspect >= 3f / 4f)
		{
			gameObject.transform.localScale = new Vector3 (gameObject.transform.localScale.x - 0.01f, gameObject.transform.localScale.y + 0.01f, gameObject.transform.localScale.z);
		}
	

	}
	
	// Update is called once per frame
	void Update () {

		// Values 1, 2 and 3 each set exactly one of the three animator bools; any other value
		// leaves them as they were.
		if (TouchControl.msgInt == 1) {	

			msgAnim.SetBool("BanditShot", true);
			msgAnim.SetBool("SheriffShot", false);
			msgAnim.SetBool("TimeUp", false);
		}
		if (TouchControl.msgInt == 2) {	
			msgAnim.SetBool("BanditShot", false);
			msgAnim.SetBool("SheriffShot", true);	
			msgAnim.SetBool("TimeUp", false);
		}
		if (TouchControl.msgInt == 3) {	
			msgAnim.SetBool("BanditShot", false);
			msgAnim.SetBool("SheriffShot", false);
			msgAnim.SetBool("TimeUp", true);
		}
	}
}
