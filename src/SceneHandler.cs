/*
 * Chooses the left and right weapon objects from loadgame.weaponInt, then either starts play at
 * once when restartGame.restartScene is set or shows the main menu. Starting play hides the menu,
 * activates both weapons, plays audio1 on audioChange's source, and enables touch control and
 * score after 0.4 s. playSounds only raises a static flag; Update later plays the weapon's
 * one-shot clip and clears it.
 */
using UnityEngine;

public class SceneHandler : MonoBehaviour {

	public GameObject MainMenuUI1;
	public GameObject GameOverUI1, GunLeft1, GunRight1, TouchControl1, score1;
	public static int tens;
	public GameObject handgunAnimLeft1, handgunAnimRight1, pepperboxgunAnimLeft1, pepperboxgunAnimRight1;
	public GameObject muzzleboxgunAnimLeft1, muzzleboxgunAnimRight1;
	public GameObject goldengunAnimLeft1, goldengunAnimRight1;
	public GameObject boxingAnimLeft1, boxingAnimRight1;
	public GameObject wolverineAnimLeft1, wolverineAnimRight1;
	public GameObject lightsaberAnimLeft1, lightsaberAnimRight1;
	public GameObject bulkAnimLeft1, bulkAnimRight1;
	public GameObject thorAnimLeft1, thorAnimRight1;
	public AudioHandler audioChange;
	public AudioClip audio1, revolver, boxing, wolverine;
	public AudioHandler audioObject;
	public static bool playSound;
	public GameObject soundObj;
	// Use this for initialization
	void Start () {
		audioObject = new AudioHandler ();

		// Values outside 1 to 9 match no branch and leave GunLeft1 and GunRight1 as set in the
		// inspector.
		if (loadgame.weaponInt == 1) {
			GunLeft1 = handgunAnimLeft1;
			GunRight1 = handgunAnimRight1;
		}
		if (loadgame.weaponInt == 2) {
			GunLeft1 = pepperboxgunAnimLeft1;
			GunRight1 = pepperboxgunAnimRight1;
		}
		if (loadgame.weaponInt == 3) {
			GunLeft1 = muzzleboxgunAnimLeft1;	
			GunRight1 = muzzleboxgunAnimRight1;		
		}
		if (loadgame.weaponInt == 4) {
			GunLeft1 = goldengunAnimLeft1;	
			GunRight1 = goldengunAnimRight1;	
		}
		if (loadgame.weaponInt == 5) {
			GunLeft1 = boxingAnimLeft1;	
			GunRight1 = boxingAnimRight1;	
		}
		if (loadgame.weaponInt == 6) {
			GunLeft1 = wolverineAnimLeft1;	
			GunRight1 = wolverineAnimRight1;	
		}
		if (loadgame.weaponInt == 7) {
			GunLeft1 = lightsaberAnimLeft1;	
			GunRight1 = lightsaberAnimRight1;	
		}
		if (loadgame.weaponInt == 8) {
			GunLeft1 = bulkAnimLeft1;	
			GunRight1 = bulkAnimRight1;	
		}
		if (loadgame.weaponInt == 9) {
			GunLeft1 = thorAnimLeft1;	
			GunRight1 = thorAnimRight1;	
		}



		GameOverUI1.SetActive (false);
		if (restartGame.restartScene) {
			MainMenuUI1.SetActive (false);
			GunLeft1.SetActive (true);
			GunRight1.SetActive (true);		
			audioChange.audio.clip = audio1;
			audioChange.audio.Play ();
			soundObj.SetActive (true);
			Invoke ("startGame", 0.4f);
		} else {
			MainMenuUI1.SetActive (true);
		}
	}

	/// <summary>
	/// Repeats the start-or-menu step using the weapon objects chosen in Start, without choosing
	/// again or activating soundObj.
	/// </summary>
	public void gameRestart()
	{
		if (restartGame.restartScene) {
			MainMenuUI1.SetActive (false);
			GunLeft1.SetActive (true);
			GunRight1.SetActive (true);		
			audioChange.audio.clip = audio1;
			audioChange.audio.Play ();
			Invoke ("startGame", 0.4f);
		} else {
			MainMenuUI1.SetActive (true);
		}
	}

	public void playSounds()
	{
		Debug.Log ("Sounds Called");
		playSound = true;
	}

	/// <summary>
	/// Runs 0.4 s after play starts, so input and score appear after the weapons.
	/// </summary>
	void startGame(){
		TouchControl1.SetActive (true);
		score1.SetActive (true);
	}
	// Update is called once per frame
	void Update () {
		// Weapons 1 to 4, and any lower value, share the revolver clip, 5 uses boxing and 6 uses
		// wolverine; values above 6 match no branch and leave playSound set.
		if (loadgame.weaponInt <= 4 && playSound) {
			audio.PlayOneShot (revolver);
			playSound = false;
		}
		if (loadgame.weaponInt == 5 && playSound) {
			audio.PlayOneShot (boxing);
			playSound = false;
		}
		if (loadgame.weaponInt == 6 && playSound) {
			audio.PlayOneShot (wolverine);
			playSound = false;
		
        }
    }
}
