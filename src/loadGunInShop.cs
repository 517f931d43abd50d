/*
 * Shop display that shows the left and right models of one weapon, chosen by the shared static
 * loadgame.weaponInt. Start seeds that index from the saved "Weapon" preference, and Update runs
 * every frame. For each index 0 through 9, Update turns on that weapon's pair and turns off only
 * the pair for the index just below it, so the display follows an index that moves up one step at
 * a time. Indexes 8 and 9 also toggle the right button and swap this object's sprite.
 */
using UnityEngine;

public class loadGunInShop : MonoBehaviour
{

	public GameObject gunLeft, gunRight, handgunLeft, handgunRight, pepperboxgunLeft, pepperboxgunRight, muzzleboxgunLeft, muzzleboxgunRight, goldengunLeft, goldengunRight, boxingLeft, boxingRight, wolverineLeft, wolverineRight, lightsaberLeft, lightsaberRight, bulkLeft, bulkRight, thorLeft, thorRight, unlockWeaponLeft, leftBtn, rightBtn;
	/// <summary>
	/// Renderer on this same object; Update sets its sprite to btnEnabled at index 8 and
	/// btnDisabled at index 9.
	/// </summary>
	SpriteRenderer spriteRender;
	public Sprite btnDisabled, btnEnabled;


	// Use this for initialization
	void Start ()
	{
		// PlayerPrefs.GetInt returns 0 when the key is absent, so a first run starts on the first
		// weapon.
		loadgame.weaponInt = PlayerPrefs.GetInt ("Weapon");//Load Game
		spriteRender = GetComponent<SpriteRenderer> ();
	}
	
	void changeRight()
	{
	
			// The check comes before the increment, so the index can reach 11; 10 and 11 match no
			// branch in Update, and the last shown pair stays on.
			if(loadgame.weaponInt <= 10)
			{
				loadgame.weaponInt ++;
			}

	}
	// Update is called once per frame
	void Update ()
	{	
		//Lock #1
		if (loadgame.weaponInt == 0) {
			// Index 0 hides the unlock control and shows the first weapon pair.
			unlockWeaponLeft.SetActive(false);
			gunLeft.SetActive(true);
			gunRight.SetActive(true);
		}

		//Lock #2
		if (loadgame.weaponInt == 1) {
			gunLeft.SetActive(false);
			gunRight.SetActive(false);
			handgunLeft.SetActive	(true);
			handgunRight.SetActive	(true);
		}

		if (loadgame.weaponInt == 2) {
			handgunLeft.SetActive(false);
			handgunRight.SetActive	(false);
			pepperboxgunLeft.SetActive(true);
			pepperboxgunRight.SetActive(true);
		}

		if (loadgame.weaponInt == 3) {
			pepperboxgunLeft.SetActive(false);
			pepperboxgunRight.SetActive(false);
			muzzleboxgunLeft.SetActive(true);
			muzzleboxgunRight.SetActive(true);
		}

		if (loadgame.weaponInt == 4) {
			muzzleboxgunLeft.SetActive(false);
			muzzleboxgunRight.SetActive(false);
			goldengunLeft.SetActive(true);
			goldengunRight.SetActive(true);
		}

		if (loadgame.weaponInt == 5) {
			goldengunLeft.SetActive(false);
			goldengunRight.SetActive(false);
			boxingLeft.SetActive(true);
			boxingRight.SetActive(true);
		}

		if (loadgame.weaponInt == 6) {
			boxingLeft.SetActive(false);
			boxingRight.SetActive(false);
			wolverineLeft.SetActive(true);
			wolverineRight.SetActive(true);
		}

		if (loadgame.weaponInt == 7) {
			wolverineLeft.SetActive(false);
			wolverineRight.SetActive(false);
			lightsaberLeft.SetActive(true);
			lightsaberRight.SetActive(true);
		}

		if (loadgame.weaponInt == 8) {
			lightsaberLeft.SetActive(false);
			lightsaberRight.SetActive(false);
			bulkLeft.SetActive(true);
			bulkRight.SetActive(true);		
			rightBtn.SetActive(true);
			//Btn Right Enabled
			spriteRender.sprite = btnEnabled;
		}
		if (loadgame.weaponInt == 9) {
			bulkLeft.SetActive(false);
			bulkRight.SetActive(false);
			thorLeft.SetActive(true);
			thorRight.SetActive(true);
			//Btn Right Disabled
			rightBtn.SetActive(false);
			spriteRender.sprite = btnDisabled;		
		}
	}
}
