/*
 * Plays rounds of world3 and checks how taps on figures are judged, how the time bar and levels
 * advance, the sheriff tutorial, the centre button and the score digits. The constructor marks the
 * sheriff tutorial as seen so rounds run unfrozen, except in the one test that clears it. Tests
 * place a chosen figure at the front of the queue through private fields, tap a side and then read
 * the statics score, msgInt, msg and gameover2 or the Animator flags.
 */
using UnityEngine;
using Xunit;

public class RoundTests : Play
{
	public RoundTests ()
	{
		PlayerPrefs.SetInt ("TutorialSheriff", 1);
	}

	[Fact]
	public void ShootingBanditsAndSparingSheriffsScoresAndMovesTheQueueUp ()
	{
		TouchControl round = StartRound ();
		// The bar is set to 0.1 so the hit's drop into the 0.05 to 0.06 range can be seen.
		round.barDisplay = 0.1f;
		Front (round, 1, 1);
		SetField (round, "pos2", 2);
		SetField (round, "pos2obj", 4);
		Tap ("LeftButton", "LeftButton");
		Assert.Equal (1, TouchControl.score);
		Assert.InRange (round.barDisplay, 0.05f, 0.06f);
		Assert.Contains (Log, line => line.StartsWith ("[sound] TouchControl plays pain"));
		Assert.Contains ("[sound] TouchControl plays gunSound", Log);
		Assert.True (Shown ("PlayAnimationLeft"));
		Assert.NotNull (Get ("blood_animation-2(Clone)"));
		Wait (0.1f);
		// After 0.1 s the queue moves up: the second figure, a sheriff on the right, becomes the
		// front one.
		Assert.Equal (2, (int)Field (round, "pos1"));
		Assert.Equal (4, (int)Field (round, "pos1obj"));
		Assert.Equal ("(-0.06, -0.03, -0.19)", Get ("Red1").transform.localPosition.ToString ());

		// A left tap against a sheriff on the right spares it, scores and logs continue.
		Tap ("LeftButton", "LeftButton");
		Assert.Equal (2, TouchControl.score);
		Assert.Contains ("continue", Log);
		Wait (0.1f);
		Front (round, 2, 1);
		// Kept so the check after the wait can show that the old second figure moved to the front.
		object next = Field (round, "pos2");
		Tap ("RightButton", "RightButton");
		Assert.Equal (3, TouchControl.score);
		// Taps before the queue has moved up are not judged against the same figure again.
		Tap ("RightButton", "RightButton");
		Tap ("LeftButton", "LeftButton");
		Assert.Equal (3, TouchControl.score);
		Assert.False (TouchControl.gameover2);
		Wait (0.1f);
		Assert.Equal (next, Field (round, "pos1"));
	}

	[Fact]
	public void AWrongTapEndsTheRoundWithItsMessage ()
	{
		TouchControl round = StartRound ();
		Front (round, 2, 1);
		Tap ("LeftButton", "LeftButton");
		// A bandit on the right while tapping left ends the round with message 1; shooting the
		// sheriff below gives message 2.
		Assert.Equal (1, TouchControl.msgInt);
		Assert.Equal ("Bandit Shot You", TouchControl.msg);
		Assert.True (TouchControl.gameover2);
		Assert.False (Shown ("LeftButton") || Shown ("RightButton"));
		Assert.True (Get<Animator> ("Green1").GetBool ("bandit_isGameOver"));
		Assert.Contains ("[sound] AudioChange plays gameOverMusic", Log);

		// Loading the scene again starts a fresh round after the game over.
		round = StartRound ();
		Front (round, 1, 4);
		Tap ("LeftButton", "LeftButton");
		Assert.Equal (2, TouchControl.msgInt);
		Assert.Equal ("You Shot the Sheriff", TouchControl.msg);
		Assert.True (Get<Animator> ("Red1").GetBool ("death"));
		Wait (0.8f);
		Assert.Equal ("sheriffkill4", Sprite ("Red1"));
	}

	[Fact]
	public void TheBarFillsThroughItsColoursAndEndsTheRoundWhenTimeIsUp ()
	{
		TouchControl round = StartRound ();
		// The bar starts green, turns yellow once set to 0.3 and red at 0.4.
		Wait (0.1f);
		Assert.Equal ("greenTex", round.fullTex.name);
		round.barDisplay = 0.3f;
		Wait (0.02f);
		Assert.Equal ("yellowTex", round.fullTex.name);
		round.barDisplay = 0.4f;
		Wait (0.02f);
		Assert.Equal ("redTex", round.fullTex.name);
		Assert.False (TouchControl.gameover2);
		// Left alone from 0.4, the bar fills within 1.5 s and ends the round with message 3,
		// logging Game Over exactly once.
		Wait (1.5f);
		Assert.Equal (3, TouchControl.msgInt);
		Assert.True (TouchControl.gameover2);
		Assert.Single (Log, line => line == "Game Over");
		float stopped = round.barDisplay;
		// Once the round is over the bar no longer moves.
		Wait (0.5f);
		Assert.Equal (stopped, round.barDisplay);
	}

	[Theory]
	[InlineData (10, 1, 0.22f)]
	[InlineData (20, 2, 0.22f)]
	[InlineData (60, 4, 0.24f)]
	[InlineData (100, 6, 0.28f)]
	[InlineData (160, 9, 0.36f)]
	public void ScoreThresholdsRaiseTheLevelAndTheBarSpeed (int score, int level, float speed)
	{
		TouchControl round = StartRound ();
		TouchControl.levelno = 1;
		TouchControl.score = score;
		// Just over a second gives the round time to check the score: for example score 60 raises
		// level 1 to 4 with bar time 0.24, while 10 stays at level 1.
		Wait (1.05f);
		Assert.Equal (level, TouchControl.levelno);
		Assert.Equal (speed, round.barTime);
		// The level banner and digit appear only above level 1.
		Assert.Equal (level > 1, Shown ("LevelText"));
		if (level > 1) {
			Assert.Equal ("Level " + level, Get<GUIText> ("LevelText").text);
			Assert.Equal ("digit" + level, Sprite ("LevelNo"));
		}
	}

	[Fact]
	public void TheFirstSheriffTeachesTheTapAndSparingItEndsTheTutorial ()
	{
		// With the tutorial not yet seen, the bar stays frozen until the player spares the first
		// sheriff.
		PlayerPrefs.SetInt ("TutorialSheriff", 0);
		TouchControl round = StartRound ();
		Assert.True (TouchControl.tutorial);
		float frozen = round.barDisplay;
		Wait (0.5f);
		Assert.Equal (frozen, round.barDisplay);
		Front (round, 2, 4);
		Wait (0.02f);
		Assert.True (Shown ("TutPanel") && Shown ("TapLeft"));
		// The flag is written as soon as the tutorial panel shows, so a later launch skips it.
		Assert.Equal (1, PlayerPrefs.GetInt ("TutorialSheriff"));

		// During the tutorial a wrong tap on the sheriff plays its death but does not end the
		// round.
		Tap ("RightButton", "RightButton");
		Assert.False (TouchControl.gameover2);
		Assert.True (Get<Animator> ("Red1").GetBool ("death"));
		Wait (0.55f);
		Assert.True (Get<Animator> ("Red1").GetBool ("sheriffTut"));

		// The left tap then spares it, scores 1, hides the panel and lets the bar run again.
		Tap ("LeftButton", "LeftButton");
		Assert.False (TouchControl.tutorial);
		Assert.False (Shown ("TutPanel") || Shown ("TapLeft"));
		Assert.Equal (1, TouchControl.score);
		Wait (0.5f);
		Assert.True (round.barDisplay > frozen);
	}

	[Fact]
	public void TheCenterButtonSparesASheriffAndOtherwiseEndsInTheScoreScene ()
	{
		TouchControl round = StartRound ();
		Front (round, 2, 4);
		// The centre button spares a sheriff and scores; against a bandit it loads the gameover
		// scene with the score and message.
		Tap ("CenterButton", "CenterButton");
		Assert.Equal (1, TouchControl.score);
		Wait (0.1f);
		Front (round, 2, 1);
		Tap ("CenterButton", "CenterButton");
		Assert.Equal ("gameover", Application.loadedLevelName);
		Wait (0.02f);
		Assert.Equal ("Score: 1", Get<GUIText> ("Score/ScoreText").text);
		Assert.Equal ("Bandit Shot You", Get<GUIText> ("Score/Msg").text);
	}

	[Fact]
	public void TheScoreIsShownDigitByDigit ()
	{
		StartRound ();
		// 347 splits into units 7, tens 4 and hundreds 3, with the thousands digit hidden until
		// the score reaches four digits, as 1205 does.
		TouchControl.score = 347;
		Wait (0.05f);
		Assert.Equal ("digit7", Sprite ("ScoreUnits"));
		Assert.Equal ("digit4", Sprite ("ScoreTens"));
		Assert.Equal ("digit3", Sprite ("ScoreHundreds"));
		Assert.False (Shown ("ScoreThousands"));
		Assert.Equal ("347", Get<GUIText> ("Score/ScoreText").text);
		TouchControl.score = 1205;
		Wait (0.05f);
		Assert.True (Shown ("ScoreThousands"));
		Assert.Equal ("digit1", Sprite ("ScoreThousands"));
		Assert.Equal ("digit0", Sprite ("ScoreTens"));
	}
}
