// The scenes that the game loads, built in code as Unity builds them from its scene files: the
// objects named as the scripts look them up, the project's scripts on them and the public fields
// that the scripts read set. Art, sounds and GAF clips are blank placeholders.
using System.Reflection;
using GAF.Core;
using UnityEngine;

/// <summary>
/// Builds each scene in code. Make creates and parents the objects, and Script adds a script and
/// gives its asset fields placeholders. The other fields are wired directly, or by name through
/// Pairs, Digits and Set, which fail at once if a field name does not exist on the script.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// The order is shared by every weapon array below. Index 0 is the default gun, wired directly
	/// into the GunLeft and GunRight style fields. Indices 1 to 9 match the nine-name lists given
	/// to Pairs, and the shop's ten-name lists use all ten.
	/// </summary>
	static readonly string[] Weapons = { "Gun", "Handgun", "Pepperbox", "Muzzle", "Golden", "Boxing", "Wolverine", "Lightsaber", "Bulk", "Thor" };

	/// <summary>
	/// Returns true only for a scene name it knows and false otherwise; Program's BuildScene
	/// callback hands this value back to Host.
	/// </summary>
	public static bool Build (string scene)
	{
		switch (scene) {
		case "launch":
			Script<changeScene> (Make ("ChangeScene"));
			Script<StartGame> (Make ("StartGame"));
			return true;
		// Both spellings of the tutorial scene name build the same scene.
		case "tutorial":
		case "Tutorial":
			Tutorial ();
			return true;
		case "world3":
			World3 ();
			return true;
		case "gameover":
			GameObject panel = Make ("Score");
			Score score = Script<Score> (panel);
			// The gameover texts are GUIText components on children of the Score panel, so they
			// take on its shown or hidden state.
			score.scoreText2 = Make ("ScoreText", panel).AddComponent<GUIText> ();
			score.msg = Make ("Msg", panel).AddComponent<GUIText> ();
			return true;
		}
		return false;
	}

	static void Tutorial ()
	{
		GameObject shot = Make ("GunShot");
		shot.AddComponent<AudioSource> ();
		GunShot gunShot = Script<GunShot> (shot);
		gunShot.leftBtn = Make ("LeftBtn", shot);
		gunShot.rightBtn = Make ("RightBtn", shot);
		gunShot.gunAnim = Clip (Make ("GunRight"));
		gunShot.gunAnimLeft = Clip (Make ("GunLeft"));
		// PlayAnimLeft starts hidden, and BlastLeft is its child, so the blast is not shown in the
		// hierarchy until that parent is turned on.
		gunShot.playAnimLeft = Make ("PlayAnimLeft", null, false);
		gunShot.blastAnimLeft = Clip (Make ("BlastLeft", gunShot.playAnimLeft));
		// Without the round flag the figures carry only SheriffAnim and BanditAnim. The indices
		// follow the names in Figures: 0 to 2 are Red1 to Red3 and 3 to 5 are Green1 to Green3.
		GameObject[] figures = Figures (false);
		gunShot.red1 = figures [0];
		gunShot.red2 = figures [1];
		gunShot.red3 = figures [2];
		gunShot.green1 = figures [3];
		gunShot.green2 = figures [4];
		gunShot.green3 = figures [5];
		gunShot.sheriffText = Make ("SheriffText");
		gunShot.banditText = Make ("BanditText");
		gunShot.panel1 = Make ("Panel1");
		gunShot.panel2 = Make ("Panel2");
		// In the tutorial the left tap hint starts hidden and the right one starts shown.
		gunShot.tapLeft = Make ("TapLeft", null, false);
		gunShot.tapRight = Make ("TapRight");
		Script<backtohome> (Make ("HomeButton"));
	}

	/// <summary>
	/// Most objects are made hidden, so GameObject.Find skips them and Program.Find falls back to
	/// Host.Find. AddComponent passes the object to Host.Awaken at once, which is before the fields
	/// below are set.
	/// </summary>
	static void World3 ()
	{
		GameObject background = Make ("Background");
		selectBG bg = Script<selectBG> (Renderer (background));
		bg.bg1 = Make ("BG1", background, false);
		bg.bg2 = Make ("BG2", background, false);
		bg.bg3 = Make ("BG3", background, false);
		bg.moon = Make ("Moon", background, false);
		bg.sun = Make ("Sun", background, false);
		bg.sun_orange = Make ("SunOrange", background, false);
		bg.nightBG = Make ("NightBG", background, false);
		Script<cloudmovement> (Make ("Cloud"));
		// Script returns the script, so the bird is placed through that component's transform.
		Script<moveBird> (Make ("Bird")).transform.position = new Vector3 (260, 330, -500);
		GameObject[] figures = Figures (true);

		GameObject[] left = new GameObject[10], right = new GameObject[10];
		GAFMovieClip[] leftClip = new GAFMovieClip[10], rightClip = new GAFMovieClip[10];
		// Makes a left and right object for each weapon, both hidden, each with a clip and a
		// movement script; for example, i = 2 gives PepperboxLeft and PepperboxRight.
		for (int i = 0; i < 10; i++) {
			left [i] = Make (Weapons [i] + "Left", null, false);
			right [i] = Make (Weapons [i] + "Right", null, false);
			leftClip [i] = Clip (left [i]);
			rightClip [i] = Clip (right [i]);
			Script<gunMove> (left [i]);
			Script<gunMove2> (right [i]);
		}
		// Only the default gun gets PistolRotate, plus two child pistols that carry
		// PistolAnimation.
		foreach (GameObject pistol in new GameObject[] { left [0], right [0] }) {
			Script<PistolRotate> (pistol);
			Script<PistolAnimation> (Make ("Pistol1", pistol));
			Script<PistolAnimation> (Make ("Pistol2", pistol));
		}
		GameObject knifeLeft = Make ("KnifeLeft", null, false), knifeRight = Make ("KnifeRight", null, false);
		GameObject playLeft = Make ("PlayAnimationLeft", null, false), playRight = Make ("PlayAnimationRight", null, false);
		GameObject bloodLeft = Make ("BloodLeft", null, false), bloodRight = Make ("BloodRight", null, false);
		GameObject bloodLeftStatic = Make ("blood_animation-2", null, false), bloodRightStatic = Make ("blood_animation-2-right", null, false);
		Script<DestroyBlood> (Renderer (bloodLeftStatic));
		Script<DestroyBlood> (Renderer (bloodRightStatic));

		GameObject startSound = Make ("StartSound", null, false);
		startSound.AddComponent<AudioSource> ();
		Script<playStartSound> (startSound);
		GameObject audioChange = Make ("AudioChange");
		audioChange.AddComponent<AudioSource> ();
		AudioHandler audioHandler = Script<AudioHandler> (audioChange);

		// There are four digit objects for the in-game score, and each gets its own script with
		// the ten digit sprites. The units script also holds the other three digit objects.
		GameObject scoreUnits = Make ("ScoreUnits", null, false), scoreTens = Make ("ScoreTens", null, false);
		GameObject scoreHundreds = Make ("ScoreHundreds", null, false), scoreThousands = Make ("ScoreThousands", null, false);
		spritetoNumber units = Script<spritetoNumber> (Renderer (scoreUnits));
		units.scoreTens = scoreTens;
		units.scoreHundreds = scoreHundreds;
		units.scoreThousands = scoreThousands;
		Script<spritetoNumber1> (Renderer (scoreTens));
		Script<spritetoNumber2> (Renderer (scoreHundreds));
		Script<spritetoNumber3> (Renderer (scoreThousands));
		GameObject score = Make ("Score", null, false);
		GameObject levelText = Make ("LevelText", null, false), levelNo = Make ("LevelNo", null, false);
		Script<leveltono> (Renderer (levelNo));

		// The main menu starts shown; touch control, the game over UI and the shop start hidden.
		GameObject menu = Renderer (Make ("MainMenu"));
		GameObject touch = Make ("TouchControl", null, false);
		GameObject gameOverUI = Make ("GameOverUI", null, false);
		GameObject shopUI = Make ("ShopUI", null, false);
		loadgame game = Script<loadgame> (Renderer (Make ("PlayButton", menu)));
		// Three buttons get the same loadshop wiring. Two objects are named LeaderboardButton, so
		// a path such as GameOverUI/LeaderboardButton tells them apart.
		foreach (GameObject button in new GameObject[] { Make ("ShopButton", menu), Make ("LeaderboardButton", menu), Make ("LeaderboardButton", gameOverUI) }) {
			loadshop shop = Script<loadshop> (Renderer (button));
			shop.MainMenuUI = menu;
			shop.shopUI = shopUI;
		}
		Script<tutorialLoad> (Renderer (Make ("TutorialButton", menu)));
		Script<restoreLoad> (Renderer (Make ("RestoreButton", menu)));

		GameObject sceneHandlerObject = Make ("SceneHandler");
		sceneHandlerObject.AddComponent<AudioSource> ();
		SceneHandler handler = Script<SceneHandler> (sceneHandlerObject);
		handler.MainMenuUI1 = menu;
		handler.GameOverUI1 = gameOverUI;
		handler.TouchControl1 = touch;
		handler.score1 = score;
		// Both fields point to the one AudioHandler.
		handler.audioChange = handler.audioObject = audioHandler;
		handler.soundObj = startSound;
		handler.GunLeft1 = left [0];
		handler.GunRight1 = right [0];
		// Nine names start at index 1. For example, "handgun" plus "AnimLeft1" sets
		// handgunAnimLeft1 to left[1], HandgunLeft, and "thor" plus "AnimRight1" sets
		// thorAnimRight1 to right[9].
		Pairs (handler, "AnimLeft1", "AnimRight1", left, right, "handgun", "pepperboxgun", "muzzleboxgun", "goldengun", "boxing", "wolverine", "lightsaber", "bulk", "thor");

		game.TouchControl = touch;
		game.MainMenu = menu;
		game.GunLeft = left [0];
		game.GunRight = right [0];
		// The same weapon objects as for the handler, under loadgame's own field names, such as
		// HandGunLeft = left[1].
		Pairs (game, "Left", "Right", left, right, "HandGun", "PepperboxGun", "MuzzleGun", "GoldenGun", "boxing", "wolverine", "lightsaber", "bulk", "thor");
		game.bloodLeft = bloodLeft;
		game.bloodRight = bloodRight;
		game.blastLeft = playLeft;
		game.blastRight = playRight;
		game.score = score;
		game.audioObject = audioHandler;
		game.audioChange = audioChange;
		game.scoreUnits = scoreUnits;
		game.knifeLeft = knifeLeft;
		game.knifeRight = knifeRight;
		game._scenehandler = handler;
		game.playSound = startSound;

		// The AudioSource and Swipe1 are added before the TouchControl script, so both are already
		// on the object when the script is added.
		touch.AddComponent<AudioSource> ();
		touch.AddComponent<Swipe1> ();
		TouchControl control = Script<TouchControl> (touch);
		control.gunAnimLeft = leftClip [0];
		control.gunAnimRight = rightClip [0];
		// The clip arrays follow the same indices, so handgunAnimLeft is leftClip[1], the clip on
		// HandgunLeft.
		Pairs (control, "Left", "Right", leftClip, rightClip, "handgunAnim", "pepperboxgunAnim", "muzzleboxgunAnim", "goldengunAnim", "boxingAnim", "wolverineAnim", "lightsaberAnim", "bulkAnim", "thorAnim");
		control.knifeLeft = Clip (knifeLeft);
		control.knifeRight = Clip (knifeRight);
		// The shot clips are children of the hidden PlayAnimationLeft and PlayAnimationRight
		// objects.
		control.shotAnimLeft = Clip (Make ("ShotLeft", playLeft));
		control.shotAnimRight = Clip (Make ("ShotRight", playRight));
		control.bloodAnimLeft = Clip (bloodLeft);
		control.bloodAnimRight = Clip (bloodRight);
		control.bloodLeft = bloodLeft;
		control.bloodRight = bloodRight;
		control.bloodLeftStatic = bloodLeftStatic;
		control.bloodRightStatic = bloodRightStatic;
		control.playAnimationLeft = playLeft;
		control.playAnimationRight = playRight;
		control.scoreText = Make ("ScoreText", score).AddComponent<GUIText> ();
		control.scoreText2 = Make ("ScoreText2", score).AddComponent<GUIText> ();
		control.scoreTextObject = score;
		control.levelText = levelText.AddComponent<GUIText> ();
		// Both level object fields refer to the same LevelText object.
		control.levelObj = control.levelTextObject = levelText;
		control.levelNoObject = levelNo;
		control.GameOverUI = gameOverUI;
		control.audiochange = audioChange;
		control.unitsScore = scoreUnits;
		control.tensScore = scoreTens;
		control.hundredsScore = scoreHundreds;
		control.thousandsScore = scoreThousands;
		control.LeftButtonObj = Make ("LeftButton", touch);
		control.RightButtonObj = Make ("RightButton", touch);
		// No field refers to CenterButton, so it is reached only by name under TouchControl.
		Make ("CenterButton", touch);
		control.tapLeft = Make ("TapLeft", null, false);
		control.tapRight = Make ("TapRight", null, false);
		control.tutPanel = Make ("TutPanel", null, false);
		// EndMsg gets a renderer and an Animator before msg_GameOver is added.
		GameObject endMsg = Renderer (Make ("EndMsg"));
		endMsg.AddComponent<Animator> ();
		Script<msg_GameOver> (endMsg);
		control.endMsg = endMsg;

		// The shop and the game over panel come last because they take objects made above.
		Shop (shopUI, menu, touch, left, right, audioHandler, startSound, sceneHandlerObject);
		GameOverPanel (gameOverUI, startSound);
	}

	static void Shop (GameObject shopUI, GameObject menu, GameObject touch, GameObject[] left, GameObject[] right, AudioHandler audioHandler, GameObject startSound, GameObject sceneHandler)
	{
		GameObject[] showLeft = new GameObject[10], showRight = new GameObject[10];
		for (int i = 0; i < 10; i++) {
			// Only the first weapon's display, index 0, starts shown on each side.
			showLeft [i] = Make ("Shop" + Weapons [i] + "Left", shopUI, i == 0);
			showRight [i] = Make ("Shop" + Weapons [i] + "Right", shopUI, i == 0);
		}
		GameObject unlockLeft = Make ("ShopUnlockWeaponsLeft", shopUI, false), unlockRight = Make ("ShopUnlockWeaponsRight", shopUI, false);
		// At first the left arrow is hidden and the right arrow is shown.
		GameObject leftArrow = Make ("ShopLeftArrow", shopUI, false), rightArrow = Make ("ShopRightArrow", shopUI);

		leftSelect stepLeft = Script<leftSelect> (Renderer (Make ("ShopLeft", shopUI)));
		// Ten names start at index 0, so gunLeft is showLeft[0] and thorRight is showRight[9].
		// Both step scripts share these same display objects and the unlock and arrow objects.
		Pairs (stepLeft, "Left", "Right", showLeft, showRight, "gun", "handgun", "pepperboxgun", "muzzleboxgun", "goldengun", "boxing", "wolverine", "lightsaber", "bulk", "thor");
		stepLeft.unlockWeaponLeft = unlockLeft;
		stepLeft.leftBtn = leftArrow;
		loadGunInShop stepRight = Script<loadGunInShop> (Renderer (Make ("ShopRight", shopUI)));
		Pairs (stepRight, "Left", "Right", showLeft, showRight, "gun", "handgun", "pepperboxgun", "muzzleboxgun", "goldengun", "boxing", "wolverine", "lightsaber", "bulk", "thor");
		stepRight.unlockWeaponLeft = unlockLeft;
		stepRight.leftBtn = leftArrow;
		stepRight.rightBtn = rightArrow;

		SelectedButton select = Script<SelectedButton> (Renderer (Make ("SelectButton", shopUI)));
		select.SceneHandler = sceneHandler;
		select.MainMenuUI = menu;
		select.shopUI = shopUI;
		select.TouchControl1 = touch;
		// The current and new gun fields both start as the default gun.
		select.GunLeft1 = select.newGunLeft1 = left [0];
		select.GunRight1 = select.newGunRight1 = right [0];
		// The select button's weapon pairs are the in-game weapon objects, not the shop displays.
		Pairs (select, "AnimLeft1", "AnimRight1", left, right, "handgun", "pepperboxgun", "muzzleboxgun", "goldengun", "boxing", "wolverine", "lightsaber", "bulk", "thor");
		select.unlockWeaponsLeft = unlockLeft;
		select.unlockWeaponsRight = unlockRight;
		select.audioChange = audioHandler;
		select.soundObj = startSound;
		Script<unlockText> (Renderer (Make ("UnlockText", shopUI)));
	}

	static void GameOverPanel (GameObject panel, GameObject startSound)
	{
		// The digit counts are 3, 3, 4 and 5. BestScore carries currentScore2, and TotalScore
		// carries TotalScore2.
		Digits<currentScore> (Make ("CurrentScore", panel), 3);
		Digits<highScore> (Make ("HighScore", panel), 3);
		Digits<currentScore2> (Make ("BestScore", panel), 4);
		Digits<TotalScore2> (Make ("TotalScore", panel), 5);
		Script<restartGame> (Make ("RestartButton", panel)).soundObj = startSound;
		Script<backtohome> (Make ("HomeButton", panel));
		GameObject share = Make ("Share", panel);
		Script<SocialSharing> (share);
		Make ("FacebookButton", share);
		Make ("TwitterButton", share);
	}

	/// <summary>
	/// The digit objects of one score display, each with the display's script; only the units
	/// digit is shown at first, and the script on it shows the others as the number grows.
	/// </summary>
	static void Digits<T> (GameObject display, int count) where T : MonoBehaviour, new()
	{
		// Names and fields line up by index, so count must be between 1 and 5. Index 0 has no
		// field because the units script holds the references to the others.
		string[] names = { "ScoreArrayUnits", "ScoreArrayTens", "ScoreArrayHundreds", "ScoreArrayThousands", "ScoreArrayTenThousand" };
		string[] fields = { null, "scoreTens", "scoreHundreds", "scoreThousands", "scoreTenThousand" };
		T[] scripts = new T[count];
		for (int i = 0; i < count; i++) {
			GameObject digit = Make (names [i], display, i == 0);
			scripts [i] = Script<T> (Renderer (digit));
			// Each digit script must have a public storedParent field, or Set throws.
			Set (scripts [i], "storedParent", display);
		}
		// For count 4, the units script gets scoreTens, scoreHundreds and scoreThousands, set to
		// the tens, hundreds and thousands digit objects.
		for (int i = 1; i < count; i++)
			Set (scripts [0], fields [i], scripts [i].gameObject);
	}

	/// <summary>
	/// The six figures of the queue, parked; the front bandit and sheriff play their animations.
	/// </summary>
	static GameObject[] Figures (bool round)
	{
		// Index order matches names: Red1 is index 0 and Green1 is index 3.
		GameObject[] figures = new GameObject[6];
		string[] names = { "Red1", "Red2", "Red3", "Green1", "Green2", "Green3" };
		for (int i = 0; i < 6; i++) {
			figures [i] = Renderer (Make (names [i]));
			// All six figures are parked at the same local position.
			figures [i].transform.localPosition = new Vector3 (0.06f, 0, 0.18f);
		}
		// Only Red1 and Green1 get an Animator and an AudioSource.
		foreach (GameObject front in new GameObject[] { figures [0], figures [3] }) {
			front.AddComponent<Animator> ();
			front.AddComponent<AudioSource> ();
		}
		Script<SheriffAnim> (figures [0]);
		// The round flag adds BanditAnim1 to Red1 alongside SheriffAnim.
		if (round)
			Script<BanditAnim1> (figures [0]);
		Script<BanditAnim> (figures [3]);
		return figures;
	}

	static GameObject Make (string name, GameObject parent = null, bool active = true)
	{
		// The GameObject constructor registers the object in Host.objects, so hidden objects are
		// registered too.
		GameObject go = new GameObject (name);
		// The parent is set before SetActive, and SetActive(true) passes the object to
		// Host.Awaken.
		if (parent != null)
			go.transform.parent = parent.transform;
		go.SetActive (active);
		return go;
	}

	static GameObject Renderer (GameObject go)
	{
		// Returns the same object so it can be passed straight on to Script.
		go.AddComponent<SpriteRenderer> ();
		return go;
	}

	static GAFMovieClip Clip (GameObject go)
	{
		return go.AddComponent<GAFMovieClip> ();
	}

	/// <summary>
	/// Adds the script with its art and sounds: each sprite, clip and texture field gets a blank
	/// placeholder named after the field, and a sprite array the ten digits.
	/// </summary>
	static T Script<T> (GameObject go) where T : Component, new()
	{
		T script = go.AddComponent<T> ();
		foreach (FieldInfo field in typeof(T).GetFields (BindingFlags.Public | BindingFlags.Instance)) {
			// Only public instance fields that are still null are filled, so values from the
			// script's own initializers are kept. Fields of other types stay null for the caller
			// to wire.
			if (field.GetValue (script) != null)
				continue;
			if (field.FieldType == typeof(Sprite[])) {
				Sprite[] digits = new Sprite[10];
				// Index d gets the sprite named digit d, such as digit7 at index 7.
				for (int d = 0; d < 10; d++)
					digits [d] = new Sprite { name = "digit" + d };
				field.SetValue (script, digits);
			} else if (field.FieldType == typeof(Sprite) || field.FieldType == typeof(AudioClip) || field.FieldType == typeof(Texture2D)) {
				// Texture2D has no parameterless constructor, so it gets 1 by 1. Passing null
				// arguments makes Activator use the parameterless constructor for Sprite and
				// AudioClip.
				Object asset = (Object)System.Activator.CreateInstance (field.FieldType, field.FieldType == typeof(Texture2D) ? new object[] { 1, 1 } : null);
				asset.name = field.Name;
				field.SetValue (script, asset);
			}
		}
		return script;
	}

	/// <summary>
	/// Sets the fields prefix + weapon + suffix, for weapon i the objects left[i] and right[i];
	/// a weapon list of nine starts at index 1.
	/// </summary>
	static void Pairs (object script, string left, string right, object[] leftObjects, object[] rightObjects, params string[] weapons)
	{
		// With nine weapons first is 1, and with ten it is 0. Both object arrays must hold ten
		// items.
		int first = 10 - weapons.Length;
		for (int i = 0; i < weapons.Length; i++) {
			Set (script, weapons [i] + left, leftObjects [first + i]);
			Set (script, weapons [i] + right, rightObjects [first + i]);
		}
	}

	static void Set (object script, string field, object value)
	{
		// GetField finds only public fields. A missing name gives null, which throws here, and a
		// value of the wrong type makes SetValue throw.
		script.GetType ().GetField (field).SetValue (script, value);
	}
}
