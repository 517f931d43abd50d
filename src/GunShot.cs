/*
 * Runs a two-step tutorial shot sequence. Explosion plays the right gun animation, swaps the red
 * and green markers, and moves the prompt to the left button; ExplosionLeft plays the left gun and
 * blast, sets BanditAnim.isDead for the bandit's Update to handle, and hides the remaining
 * controls. changeScene then records the tutorial as done and reloads world3.
 */
using UnityEngine;
using GAF.Loader;
using GAF.Core;

public class GunShot : MonoBehaviour {

	public GAFMovieClip gunAnim, gunAnimLeft, blastAnimLeft;
	public GameObject playAnimLeft;
	public GameObject red1, red2, red3, green1, green2, green3;
	public GameObject sheriffText, banditText;
	public AudioClip gunSound;
	public GameObject panel1, panel2, leftBtn, rightBtn, tapLeft, tapRight;

	// Use this for initialization
	void Start () {

		// The left button stays hidden until Explosion turns it on, so the right-side step comes
		// first.
		leftBtn.SetActive (false);

	}
	private void Explosion()
	{
		gunAnim.stop();
		gunAnim.play();
		
		red1.SetActive(false);
		green1.SetActive(true);
		green2.transform.localPosition = new Vector3 (-0.024f, 0.003f, -0.25f);
		green3.SetActive(false);
		red3.SetActive(true);

		panel1.SetActive(false);
		rightBtn.SetActive(false);
		leftBtn.SetActive(true);
		tapLeft.SetActive(true);
		tapRight.SetActive(false);
	}

	private void ExplosionLeft()
	{
		gunAnimLeft.stop();
		gunAnimLeft.play();
		playAnimLeft.SetActive(true);
		BanditAnim.isDead = true;
		blastAnimLeft.stop();
		blastAnimLeft.play();
		audio.PlayOneShot (gunSound);

		green1.transform.localPosition = new Vector3 (-0.06f, -0.024f, -0.18f);
		green2.SetActive(false);
		red3.SetActive(false);
		red2.SetActive(true);
		red2.transform.localPosition = new Vector3 (-0.024f, -0.01f, -0.25f);
		green3.SetActive(true);

		panel2.SetActive(false);
		rightBtn.SetActive(false);
		leftBtn.SetActive(false);
		tapLeft.SetActive(false);
		// The 2 s delay lets the shot animation and sound play before the scene loads.
		Invoke ("changeScene", 2.0f);
	}
	void changeScene(){
		PlayerPrefs.SetInt ("Tutorial", 1);
		// With restartScene set, SceneHandler.Start skips the main menu and starts play directly.
		restartGame.restartScene = true;
		Application.LoadLevel ("world3");
	}

	void ChangeColors()
	{
	}

	// Update is called once per frame
	void Update () {
		// Hides the left blast object on any frame when blastAnimLeft is not playing, including
		// before it first plays.
		if (blastAnimLeft.isPlaying () == false) {
			playAnimLeft.SetActive(false);
		}
	}
}
