/*
 * Drives a step-left weapon selector built on the shared index loadgame.weaponInt. changeLeft
 * lowers the index by one. Each frame, Update activates the left and right objects of the weapon
 * at that index and hides the pair one index higher, so stepping down one at a time leaves a
 * single pair visible. At -1 the first pair is hidden and unlockWeaponLeft is shown. At -1 and 0
 * the button is hidden and shows its disabled sprite. Only index 1 turns it back on.
 */
using UnityEngine;
using UnityEngine.UI;
public class leftSelect : MonoBehaviour {
	public GameObject gunLeft;
	public GameObject gunRight;
	public GameObject handgunLeft;
	public GameObject handgunRight;

	public GameObject pepperboxgunLeft;
	public GameObject pepperboxgunRight;

	public GameObject muzzleboxgunLeft;
	public GameObject muzzleboxgunRight;

	public GameObject goldengunLeft;
	public GameObject goldengunRight;

	public GameObject boxingLeft;
	public GameObject boxingRight;

	public GameObject wolverineLeft;
	public GameObject wolverineRight;

	public GameObject lightsaberLeft;
	public GameObject lightsaberRight;

	public GameObject bulkLeft;
	public GameObject bulkRight;

	public GameObject unlockWeaponLeft;

	public GameObject thorLeft;
	public GameObject thorRight;
	public GameObject leftBtn;

	/// <summary>
	/// Cached in Start, so Update assumes Start has already run.
	/// </summary>
	SpriteRenderer spriteRender;
	public Sprite btnDisabled;
	public Sprite btnEnabled;
	// Use this for initialization
	void Start () {
		spriteRender = this.GetComponent<SpriteRenderer> ();
	}
	/// <summary>
	/// The &gt;= 0 test lets the index fall no lower than -1: from 0 one call takes it to -1, and
	/// from -1 nothing changes.
	/// </summary>
	void changeLeft(){
		if (loadgame.weaponInt >= 0) {
			loadgame.weaponInt-=1;
		}
	}
	// Update is called once per frame
	void Update () {
		// Each branch hides only the pair one index above, so a jump of more than one step would
		// leave an earlier pair visible.
		if (loadgame.weaponInt == -1) {

			gunLeft.SetActive (false);
			gunRight.SetActive (false);
			unlockWeaponLeft.SetActive (true);
			leftBtn.SetActive (false);
			spriteRender.sprite = btnDisabled;
		}
		if (loadgame.weaponInt == 0) {
			gunLeft.SetActive (true);
			gunRight.SetActive (true);
			handgunLeft.SetActive (false);
			handgunRight.SetActive (false);
			leftBtn.SetActive (false);
			spriteRender.sprite = btnDisabled;
		}
		// Branches 2 through 8 leave the button's active state and sprite as they were; indices
		// above 8 match no branch at all.
		if (loadgame.weaponInt == 1) {
			handgunLeft.SetActive (true);
			handgunRight.SetActive (true);
			pepperboxgunLeft.SetActive (false);
			pepperboxgunRight.SetActive (false);
			leftBtn.SetActive (true);
			spriteRender.sprite = btnEnabled;
		}
		if (loadgame.weaponInt == 2) {
			pepperboxgunLeft.SetActive (true);
			pepperboxgunRight.SetActive (true);
			muzzleboxgunLeft.SetActive (false);
			muzzleboxgunRight.SetActive (false);
		}
		if (loadgame.weaponInt == 3) {
			muzzleboxgunLeft.SetActive (true);
			muzzleboxgunRight.SetActive (true);
			goldengunLeft.SetActive (false);
			goldengunRight.SetActive (false);
		}
		if (loadgame.weaponInt == 4) {
			goldengunLeft.SetActive (true);
			goldengunRight.SetActive (true);
			boxingLeft.SetActive (false);
			boxingRight.SetActive (false);
		}
		if (loadgame.weaponInt == 5) {
			boxingLeft.SetActive (true);
			boxingRight.SetActive (true);
			wolverineLeft.SetActive (false);
			wolverineRight.SetActive (false);
		}
		if (loadgame.weaponInt == 6) {
			wolverineLeft.SetActive (true);
			wolverineRight.SetActive (true);
			lightsaberLeft.SetActive (false);
			lightsaberRight.SetActive (false);
		}
		if (loadgame.weaponInt == 7) {
			lightsaberLeft.SetActive (true);
			lightsaberRight.SetActive (true);
			bulkLeft.SetActive (false);
			bulkRight.SetActive (false);
		}
		if (loadgame.weaponInt == 8) {
			bulkLeft.SetActive (true);
			bulkRight.SetActive (true);
			thorLeft.SetActive (false);
			thorRight.SetActive (false);
		}
	}
}
