/*
 * Checks what follows a lost round: when the end message settles and the panel appears, how the
 * round's score is added to the saved total and best and shown as digit sprites, which weapon
 * locks open by total, by best or by a streak, the interstitial count, restart and home, and
 * sharing to Facebook and Twitter. Each test drives scenes through the Play base class's helpers
 * and then reads PlayerPrefs, shown objects, sprite names and the log.
 */
using UnityEngine;
using Xunit;

public class GameOverTests : Play
{
	public GameOverTests ()
	{
		// xUnit builds a new instance for each test, so this key is written before every test in
		// the class.
		PlayerPrefs.SetInt ("TutorialSheriff", 1);
	}

	[Fact]
	public void GameOverHidesTheRoundAndShowsThePanelWithItsMessage ()
	{
		TouchControl round = StartRound ();
		Front (round, 1, 4);
		Tap ("LeftButton", "LeftButton");
		// At 1.5 s after the tap the end message sits at y -0.356, compared to three decimals, and
		// the panel is still hidden; 1.6 s later, 3.1 s in all, it shows.
		Wait (1.5f);
		Assert.Equal (-0.356f, Get ("EndMsg").transform.position.y, 3);
		Assert.False (Shown ("GameOverUI"));
		Wait (1.6f);
		Assert.True (Shown ("GameOverUI"));
		foreach (string hidden in new[] { "Red1", "Red2", "Red3", "Green1", "Green2", "Green3", "ScoreUnits", "Score", "GunLeft", "GunRight" })
			Assert.False (Shown (hidden), hidden);
		Animator message = Get<Animator> ("EndMsg");
		Assert.True (message.GetBool ("SheriffShot"));
		Assert.False (message.GetBool ("BanditShot") || message.GetBool ("TimeUp"));
		Assert.DoesNotContain ("[ad] Heyzap interstitial shown", Log);
	}

	[Theory]
	[InlineData (0, true)]
	[InlineData (1, false)]
	public void EveryFifthGameShowsAnInterstitialUnlessAdsWereBought (int ads, bool shown)
	{
		PlayerPrefs.SetInt ("Ads", ads);
		// With the count at 4, one lost round makes it 5: with ads not bought (0) the interstitial
		// shows and the count goes back to 0; with ads bought (1) nothing shows and it stays 5.
		TouchControl.adCount = 4;
		LoseRound (StartRound ());
		Assert.Equal (shown, Log.Contains ("[ad] Heyzap interstitial shown"));
		Assert.Equal (shown ? 0 : 5, TouchControl.adCount);
	}

	[Fact]
	public void TheRoundIsAddedToTheTotalOnceAndTheBestIsKept ()
	{
		PlayerPrefs.SetInt ("TotalScore", 1234);
		PlayerPrefs.SetInt ("HighScore", 40);
		TouchControl round = StartRound ();
		TouchControl.score = 15;
		LoseRound (round);
		Wait (1f);
		Assert.Equal (1249, PlayerPrefs.GetInt ("TotalScore"));
		Assert.Equal (40, PlayerPrefs.GetInt ("HighScore"));
		// Each digit is its own sprite: the round's 15 shows as units 5 and tens 1, the kept best
		// 40 as units 0 and tens 4, and the total 1234 + 15 = 1249 as 9, 2 and 1 in units,
		// hundreds and thousands.
		Assert.Equal ("digit5", Sprite ("GameOverUI/CurrentScore/ScoreArrayUnits"));
		Assert.Equal ("digit1", Sprite ("GameOverUI/CurrentScore/ScoreArrayTens"));
		Assert.Equal ("digit0", Sprite ("GameOverUI/BestScore/ScoreArrayUnits"));
		Assert.Equal ("digit4", Sprite ("GameOverUI/BestScore/ScoreArrayTens"));
		Assert.Equal ("digit4", Sprite ("GameOverUI/HighScore/ScoreArrayTens"));
		Assert.Equal ("digit9", Sprite ("GameOverUI/TotalScore/ScoreArrayUnits"));
		Assert.Equal ("digit2", Sprite ("GameOverUI/TotalScore/ScoreArrayHundreds"));
		Assert.Equal ("digit1", Sprite ("GameOverUI/TotalScore/ScoreArrayThousands"));

		// After a restart a round of 60 adds once more, 1249 + 60 = 1309, and replaces the best
		// because 60 > 40.
		Tap ("RestartButton", "restart");
		Wait (0.5f);
		TouchControl.score = 60;
		LoseRound (Get<TouchControl> ("TouchControl"));
		Assert.Equal (1309, PlayerPrefs.GetInt ("TotalScore"));
		Assert.Equal (60, PlayerPrefs.GetInt ("HighScore"));
	}

	[Theory]
	[InlineData ("TotalScore", 249, new string[0])]
	[InlineData ("TotalScore", 250, new[] { "HandGunLock" })]
	[InlineData ("TotalScore", 7500, new[] { "HandGunLock", "PepperGunLock", "MuzzleGunLock", "GoldenGunLock", "BoxingLock", "LightsaberLock" })]
	[InlineData ("TotalScore", 10000, new[] { "HandGunLock", "PepperGunLock", "MuzzleGunLock", "GoldenGunLock", "BoxingLock", "LightsaberLock", "ThorLock" })]
	[InlineData ("HighScore", 49, new string[0])]
	[InlineData ("HighScore", 150, new[] { "HandGunLock", "PepperGunLock", "MuzzleGunLock", "GoldenGunLock" })]
	[InlineData ("HighScore", 350, new[] { "HandGunLock", "PepperGunLock", "MuzzleGunLock", "GoldenGunLock", "BoxingLock", "LightsaberLock" })]
	[InlineData ("HighScore", 500, new[] { "HandGunLock", "PepperGunLock", "MuzzleGunLock", "GoldenGunLock", "BoxingLock", "LightsaberLock", "ThorLock" })]
	public void WeaponsUnlockByTotalAndByBest (string key, int value, string[] unlocked)
	{
		// Each row sets only one key: a total of 249 opens nothing, 250 the hand gun, 7500 six
		// locks and 10000 Thor too; a best of 49 opens nothing, 150 four, 350 six and 500 seven.
		PlayerPrefs.SetInt (key, value);
		LoseRound (StartRound ());
		string[] locks = { "HandGunLock", "PepperGunLock", "MuzzleGunLock", "GoldenGunLock", "BoxingLock", "WolverineLock", "LightsaberLock", "BulkLock", "ThorLock" };
		foreach (string name in locks)
			Assert.Equal (System.Array.IndexOf (unlocked, name) >= 0 ? 1 : 0, PlayerPrefs.GetInt (name));
	}

	[Fact]
	public void ALightsaberEarnedByScoreStaysUnlockedOnTheNextLaunch ()
	{
		PlayerPrefs.SetInt ("HighScore", 350);
		LoseRound (StartRound ());
		// The in-memory flag is put back to locked before the shop opens, so the check below
		// expects the shop to clear it from the saved value.
		currentScore.lightsaberlock = true;
		Tap ("HomeButton", "goHome");
		Wait (0.05f);
		Tap ("ShopButton", "loadShopScreen");
		for (int i = 0; i < 7; i++)
			Tap ("ShopRight", "changeRight");
		Wait (0.05f);
		Assert.False (currentScore.lightsaberlock);
		Assert.Equal ("selectbtn", Sprite ("SelectButton"));
	}

	[Fact]
	public void RestartGoesStraightIntoARoundAndHomeToTheMenu ()
	{
		PlayerPrefs.SetInt ("Weapon", 6);
		LoseRound (StartRound ());
		Tap ("RestartButton", "restart");
		Assert.Equal ("world3", Application.loadedLevelName);
		Wait (0.05f);
		Assert.False (Shown ("MainMenu"));
		Assert.True (Shown ("WolverineLeft") && Shown ("WolverineRight") && Shown ("StartSound"));
		Assert.Contains ("[sound] StartSound plays wolverine", Log);
		Wait (0.4f);
		Assert.True (Shown ("TouchControl") && Shown ("Score"));
		Assert.Equal (0, TouchControl.score);

		LoseRound (Get<TouchControl> ("TouchControl"));
		Tap ("HomeButton", "goHome");
		Wait (0.05f);
		Assert.True (Shown ("MainMenu"));
		Assert.False (Shown ("TouchControl"));
		Assert.Equal (2, PlayerPrefs.GetInt ("FirstTime"));
	}

	[Fact]
	public void ThreeRoundsOf200InARowUnlockTheWolverineAndALowerOneResetsTheStreak ()
	{
		// FirstScore counts rounds of 200 or more in a row: 199 drops it from 1 to 0, then three
		// rounds of exactly 200 give 1, 2 and 3, and the third opens WolverineLock.
		PlayerPrefs.SetInt ("FirstScore", 1);
		TouchControl round = StartRound ();
		TouchControl.score = 199;
		LoseRound (round);
		Assert.Equal (0, PlayerPrefs.GetInt ("FirstScore"));
		for (int i = 1; i <= 3; i++) {
			Assert.Equal (0, PlayerPrefs.GetInt ("WolverineLock"));
			round = StartRound ();
			TouchControl.score = 200;
			LoseRound (round);
			Assert.Equal (i, PlayerPrefs.GetInt ("FirstScore"));
		}
		Assert.Equal (1, PlayerPrefs.GetInt ("WolverineLock"));
		Assert.False (currentScore.wolverinelock);
	}

	[Fact]
	public void SharingOnFacebookSignsInFirstThenPostsTheScore ()
	{
		TouchControl round = StartRound ();
		TouchControl.score = 9;
		LoseRound (round);
		// The first tap only signs in and posts nothing; the second posts the score, and the text
		// is matched exactly, spacing included.
		Tap ("FacebookButton", "FBShare");
		Assert.True (SPFacebook.instance.IsLoggedIn);
		Assert.Empty (SPFacebook.instance.posts);
		Tap ("FacebookButton", "FBShare");
		Assert.Equal (new[] { "I just scored9 in #IShottheSheriff - Can you beat me?" }, SPFacebook.instance.posts);
		Assert.Contains ("Posting complete", Log);
		Assert.Contains ("[status bar] Posting complete", Log);
	}

	[Fact]
	public void SharingOnTwitterSignsInFirstThenTweetsTheScore ()
	{
		TouchControl round = StartRound ();
		TouchControl.score = 9;
		LoseRound (round);
		// Same two-tap order as Facebook, but here the score follows two spaces.
		Tap ("TwitterButton", "TwitterShare");
		Assert.True (AndroidTwitterManager.instance.IsAuthed);
		Assert.Empty (AndroidTwitterManager.instance.posts);
		Tap ("TwitterButton", "TwitterShare");
		Assert.Equal (new[] { "I just scored  9 in #IShottheSheriff - Can you beat me?" }, AndroidTwitterManager.instance.posts);
		Assert.Contains ("Congrats. You just posted something to Twitter!", Log);
	}
}
