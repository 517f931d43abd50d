/*
 * Checks the first scenes of a run: launch counting and where each launch leads, the start screen,
 * the tutorial's two shots and its way home, and Google Play sign-in over two loads of the game
 * scene.
 */
using UnityEngine;
using Xunit;

public class LaunchTests : Play
{
	[Fact]
	public void LaunchesAreCountedAndOnlyTheFirstOpensTheTutorial ()
	{
		Load ("launch");
		// The first launch counts 1 and stays on the launch scene briefly, reaching the tutorial
		// by 0.15 s with FirstTime at 1; the second counts 2 and goes to world3.
		Wait (0.05f);
		Assert.Equal (1, PlayerPrefs.GetInt ("Counter"));
		Assert.Equal ("launch", Application.loadedLevelName);
		Wait (0.1f);
		Assert.Equal ("tutorial", Application.loadedLevelName);
		Assert.Equal (1, PlayerPrefs.GetInt ("FirstTime"));

		Load ("launch");
		Wait (0.2f);
		Assert.Equal (2, PlayerPrefs.GetInt ("Counter"));
		Assert.Equal (2, PlayerPrefs.GetInt ("FirstTime"));
		Assert.Equal ("world3", Application.loadedLevelName);

		// A third launch leaves the counter at 2, so counting stops there.
		Load ("launch");
		Wait (0.2f);
		Assert.Equal (2, PlayerPrefs.GetInt ("Counter"));
	}
}

public class StartScreenTests : Play
{
	[Fact]
	public void FacebookIsInitialisedAndATapLoadsTheGame ()
	{
		Load ("launch");
		Wait (0.02f);
		Assert.Contains ("Facebook: Init completed: Is user logged in? False", Log);
		Tap ("StartGame", "OnMouseDown");
		Assert.Equal ("world3", Application.loadedLevelName);
	}
}

public class TutorialTests : Play
{
	[Fact]
	public void TwoShotsKillTheBanditAndStartARoundOnTheSecondBackground ()
	{
		Load ("tutorial");
		Wait (0.02f);
		Assert.False (Shown ("LeftBtn"));
		// The buttons come one at a time: shooting right hides that button and shows the left one.
		Tap ("RightBtn", "Explosion");
		Assert.True (Shown ("LeftBtn"));
		Assert.False (Shown ("RightBtn"));
		Tap ("LeftBtn", "ExplosionLeft");
		Assert.True (Get<Animator> ("Green1").GetBool ("bandit_isDead"));
		Assert.Contains ("[sound] GunShot plays gunSound", Log);
		Wait (2.1f);
		Assert.Equal ("world3", Application.loadedLevelName);
		Assert.Equal (2, PlayerPrefs.GetInt ("Tutorial"));
		Assert.True (Shown ("Background/BG2"));
		Assert.False (Shown ("MainMenu"));
		Wait (0.5f);
		Assert.True (Shown ("TouchControl"));
	}

	[Fact]
	public void HomeLeavesTheTutorialForTheMenuAndTheMenuOpensIt ()
	{
		Load ("tutorial");
		Wait (0.02f);
		Assert.Equal (1, PlayerPrefs.GetInt ("FirstTime"));
		Tap ("HomeButton", "goHome");
		Assert.Equal (2, PlayerPrefs.GetInt ("FirstTime"));
		Assert.Equal ("world3", Application.loadedLevelName);
		Wait (0.02f);
		Assert.True (Shown ("MainMenu"));
		Tap ("TutorialButton", "loadTutorial");
		// The scene name from the tutorial button is expected capitalised, unlike the one reached
		// at launch.
		Assert.Equal ("Tutorial", Application.loadedLevelName);
		Assert.True (Shown ("GunShot"));
	}
}

public class SignInTests : Play
{
	[Fact]
	public void GooglePlaySignsInOncePerLaunch ()
	{
		Load ("world3");
		Wait (1.1f);
		Load ("world3");
		Wait (1.1f);
		Assert.Single (Log, line => line.Contains ("signed in"));
		// connectCount is a non-public static field read by reflection; being static it keeps its
		// count across the two loads.
		Assert.Equal (2, typeof(loadgame).GetField ("connectCount", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue (null));
	}
}
