/*
 * Drives the main menu and shop of the world3 scene through the Play base class: each test seeds
 * PlayerPrefs, loads the scene, advances time with Wait and sends taps as object-and-message
 * pairs. Assertions read the log, which object is active, sprite names and the game's statics.
 * OpenShopAt is the shared route into the shop, stepping the weapon index from 0 to the wanted
 * page. Because the Play constructor resets statics and PlayerPrefs before every test, each test
 * starts as a fresh launch.
 */
using GAF.Core;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void PlayStartsARoundWithTheSavedWeapon ()
	{
		// Weapon 5 is the boxing gloves, index 5 in the shop order tested below, so the round must
		// show the Boxing clips and not the default gun.
		PlayerPrefs.SetInt ("Weapon", 5);
		PlayerPrefs.SetInt ("FirstTime", 2);
		// FirstTime 2 with Counter 2 is the launch state in which exactly one cross-promotion ad
		// gets counted.
		PlayerPrefs.SetInt ("Counter", 2);
		Load ("world3");
		Wait (0.05f);
		Assert.Contains ("[ad] Chartboost interstitial cached", Log);
		Assert.Equal (1, loadgame.crossPromoAdCount);
		Tap ("PlayButton", "playGame");
		Assert.True (Shown ("BoxingLeft") && Shown ("BoxingRight") && !Shown ("GunLeft"));
		Assert.Contains ("[sound] AudioChange plays audio1", Log);
		Assert.Contains ("[sound] StartSound plays boxing", Log);
		// The touch layer stays hidden right after the tap and only appears once half a second has
		// passed.
		Assert.False (Shown ("TouchControl"));
		Wait (0.5f);
		Assert.True (Shown ("TouchControl") && Shown ("ScoreUnits") && Shown ("Score"));
		Assert.False (Shown ("MainMenu"));
		Assert.Equal ("(-4.8, 6.34, 0)", Get ("BoxingLeft").transform.position.ToString ());
		Assert.Equal ("(4.8, 6.34, 0)", Get ("BoxingRight").transform.position.ToString ());
	}

	[Fact]
	public void CrossPromotionIsCountedOnlyFromTheThirdLaunchWithoutAdsBought ()
	{
		PlayerPrefs.SetInt ("FirstTime", 2);
		// Counter 1 counts no ad; the second load shows that Ads 1 also keeps the count at 0 even
		// when Counter is 2.
		PlayerPrefs.SetInt ("Counter", 1);
		Load ("world3");
		Wait (0.05f);
		Assert.Equal (0, loadgame.crossPromoAdCount);
		PlayerPrefs.SetInt ("Counter", 2);
		PlayerPrefs.SetInt ("Ads", 1);
		Load ("world3");
		Wait (0.05f);
		Assert.Equal (0, loadgame.crossPromoAdCount);
	}

	[Fact]
	public void TheShopStepsThroughEveryWeaponAndTheUnlockAllPage ()
	{
		Load ("world3");
		Wait (0.05f);
		Tap ("ShopButton", "loadShopScreen");
		Assert.False (Shown ("MainMenu"));
		Assert.True (Shown ("ShopUI"));
		// Index 0, the default gun, starts unlocked; with fresh prefs every other weapon shows the
		// lock text.
		Assert.Equal ("unlockedText", Sprite ("UnlockText"));
		string[] weapons = { "Gun", "Handgun", "Pepperbox", "Muzzle", "Golden", "Boxing", "Wolverine", "Lightsaber", "Bulk", "Thor" };
		for (int i = 1; i < 10; i++) {
			Tap ("ShopRight", "changeRight");
			Wait (0.02f);
			Assert.Equal (i, loadgame.weaponInt);
			Assert.True (Shown ("Shop" + weapons [i] + "Left") && Shown ("Shop" + weapons [i] + "Right"));
			Assert.False (Shown ("Shop" + weapons [i - 1] + "Left"));
			Assert.Equal ("lockText", Sprite ("UnlockText"));
		}
		// At index 9 the right arrow hides, yet on the way back one more left tap past index 0
		// still reaches page -1, the unlock-all page, which has no unlock-text sprite.
		Assert.False (Shown ("ShopRightArrow"));
		for (int i = 8; i >= 0; i--) {
			Tap ("ShopLeft", "changeLeft");
			Wait (0.02f);
			Assert.True (Shown ("Shop" + weapons [i] + "Left"));
			Assert.False (Shown ("Shop" + weapons [i + 1] + "Left"));
		}
		Assert.False (Shown ("ShopLeftArrow"));
		Tap ("ShopLeft", "changeLeft");
		Wait (0.02f);
		Assert.Equal (-1, loadgame.weaponInt);
		Assert.True (Shown ("ShopUnlockWeaponsLeft"));
		Assert.False (Shown ("ShopGunLeft"));
		Assert.Null (Sprite ("UnlockText"));
	}

	/// <summary>
	/// Starts at index 0 and taps right weapon times, or left -weapon times for a negative value:
	/// OpenShopAt(-1) runs the second loop once (0 &gt; -1, then -1 &gt; -1 fails) and lands on the
	/// unlock-all page.
	/// </summary>
	static void OpenShopAt (int weapon)
	{
		Load ("world3");
		Wait (0.05f);
		Tap ("ShopButton", "loadShopScreen");
		for (int i = 0; i < weapon; i++)
			Tap ("ShopRight", "changeRight");
		for (int i = 0; i > weapon; i--)
			Tap ("ShopLeft", "changeLeft");
		Wait (0.05f);
	}

	[Fact]
	public void AnUnlockedWeaponIsSavedAndPlayedWithALockedOneStartsNothing ()
	{
		PlayerPrefs.SetInt ("HandGunLock", 1);
		OpenShopAt (2);
		// Pepperbox at index 2 is still locked, so its select button is disabled and tapping it
		// leaves the shop open.
		Assert.Equal ("disabledbtn", Sprite ("SelectButton"));
		Tap ("SelectButton", "SelectGun");
		Assert.True (Shown ("ShopUI"));
		Tap ("ShopLeft", "changeLeft");
		Wait (0.05f);
		Assert.Equal ("selectbtn", Sprite ("SelectButton"));
		// Weapon already reads 1 before any select tap, so stepping onto the unlocked handgun is
		// what saves it.
		Assert.Equal (1, PlayerPrefs.GetInt ("Weapon"));
		Tap ("SelectButton", "SelectGun");
		Assert.False (Shown ("ShopUI") || Shown ("MainMenu"));
		Assert.True (Shown ("HandgunLeft") && Shown ("HandgunRight"));
		Wait (0.5f);
		TouchControl round = Get<TouchControl> ("TouchControl");
		Assert.True (round.gameObject.activeInHierarchy);
		Assert.Same (Get<GAFMovieClip> ("HandgunLeft"), round.gunAnimLeft);
		// A bandit is forced onto the left so the left tap is a hit and plays the handgun's shot
		// sound.
		Front (round, 1, 1);
		Tap ("LeftButton", "LeftButton");
		Assert.Contains ("[sound] TouchControl plays shotgunSound", Log);
	}

	[Fact]
	public void TheLockedBulkOpensTheFacebookPageAndUnlocks ()
	{
		OpenShopAt (8);
		// The locked Bulk at index 8 shows a social-page button instead of a select button.
		Assert.Equal ("fbbtn", Sprite ("SelectButton"));
		Tap ("SelectButton", "SelectGun");
		Assert.Contains ("Opening URL: http://facebook.com/alvarollc", Log);
		Assert.Equal (1, PlayerPrefs.GetInt ("BulkLock"));
		Assert.Equal (8, PlayerPrefs.GetInt ("Weapon"));
		// The sprites only switch to the unlocked look a frame later.
		Wait (0.05f);
		Assert.Equal ("selectbtn", Sprite ("SelectButton"));
		Assert.Equal ("unlockedText", Sprite ("UnlockText"));
	}

	[Fact]
	public void UnlockAllIsAnsweredUnpaidAndOnlyAPaidPurchaseUnlocks ()
	{
		OpenShopAt (-1);
		Tap ("SelectButton", "SelectGun");
		Wait (0.05f);
		// Without a paid purchase the store answers with a failure dialog and no lock key changes.
		Assert.Contains (Log, line => line.StartsWith ("[dialog] Product Purchase Failed"));
		Assert.Equal (0, PlayerPrefs.GetInt ("HandGunLock"));
		Assert.True (Shown ("ShopUI"));

		// A paid purchase of the unlock product sets each of the eight lock keys checked below and
		// clears the static lightsaber lock.
		AndroidInAppPurchaseManager.instance.PurchasePaidByTest ("com.alvaro.ishotthesheriff.unlockweapons_2");
		Wait (0.05f);
		foreach (string key in new[] { "HandGunLock", "PepperGunLock", "MuzzleGunLock", "GoldenGunLock", "BoxingLock", "WolverineLock", "LightsaberLock", "ThorLock" })
			Assert.Equal (1, PlayerPrefs.GetInt (key));
		Assert.False (currentScore.lightsaberlock);
	}

	[Fact]
	public void BillingIsConnectedOncePerLaunch ()
	{
		// Two shop visits in one launch must produce a single connection dialog and a single
		// success dialog.
		OpenShopAt (0);
		OpenShopAt (0);
		Assert.Single (Log, line => line.StartsWith ("[dialog] Connection Responce"));
		Assert.Single (Log, line => line.StartsWith ("[dialog] Success"));
	}

	[Fact]
	public void TheLeaderboardTakesTheScoreOfASignedInPlayer ()
	{
		Load ("world3");
		// The 1.1 s wait in the menu comes before the tap, which then submits the static score 12
		// to the leaderboard.
		Wait (1.1f);
		TouchControl.score = 12;
		Tap ("LeaderboardButton", "loadLeaderboard");
		Assert.Contains ("Score Submited", Log);
		Assert.Contains ("[Google Play] leaderboard YOUR_LEADERBOARD_ID: 12", Log);
		Assert.Equal (new long[] { 12 }, GooglePlayManager.instance.GetLeaderBoard ("YOUR_LEADERBOARD_ID").scores);
	}
}
