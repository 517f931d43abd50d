/*
 * Picks this object's lock or unlocked caption each frame from loadgame.weaponInt and the
 * currentScore lock flags. Index 0 shows the unlocked text and -1 clears the sprite. Indexes 1
 * through 9 show the unlocked text only when the matching flag is false; otherwise the lock text
 * set first stays.
 */
using UnityEngine;

public class unlockText : MonoBehaviour {
	SpriteRenderer spriteRenderer;
	public Sprite lockText;
	public Sprite unlockedText;
	public Sprite empty;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Fetched every frame, so Update does not rely on anything cached in Start.
		spriteRenderer = GetComponent<SpriteRenderer>();
		// Default choice: any index other than 0 starts as the lock text, which the checks below
		// may override; for example, index 3 with muzzlelock false ends as unlockedText.
		if (loadgame.weaponInt == 0) {
			spriteRenderer.sprite=unlockedText;
		}
		else {
			spriteRenderer.sprite=lockText;
		}
		if (loadgame.weaponInt == -1) {
			spriteRenderer.sprite=null;
		}

		//Unlock #1
		if (currentScore.handgunlock == false && loadgame.weaponInt == 1) {
			spriteRenderer.sprite=unlockedText;
		}
		//Unlock #2
		if (currentScore.pepperboxlock == false && loadgame.weaponInt == 2) {
			spriteRenderer.sprite=unlockedText;
		}

		//Unlock #3
		if (currentScore.muzzlelock == false && loadgame.weaponInt == 3) {
			spriteRenderer.sprite=unlockedText;
		}

		//Unlock #4
		if (currentScore.goldengunlock == false && loadgame.weaponInt == 4) {
			spriteRenderer.sprite=unlockedText;
		}

		//Unlock #5
		if (currentScore.boxinglock == false && loadgame.weaponInt == 5) {
			spriteRenderer.sprite=unlockedText;
		}

		//Unlock #6
		if (currentScore.wolverinelock == false && loadgame.weaponInt == 6) {
			spriteRenderer.sprite=unlockedText;
		}

		//Unlock #7
		if (currentScore.lightsaberlock == false && loadgame.weaponInt == 7) {
			spriteRenderer.sprite=unlockedText;
		}

		//Unlock #8
		if (currentScore.bulklock == false && loadgame.weaponInt == 8) {
			spriteRenderer.sprite=unlockedText;
		}

		//Unlock #9
		if (currentScore.thorlock == false && loadgame.weaponInt == 9) {
			spriteRenderer.sprite=unlockedText;
		}
		
	}
}
