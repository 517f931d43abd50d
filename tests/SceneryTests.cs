/*
 * Checks the scene's supporting scripts: the audio and scene handlers, the weapon sound a shot
 * sheriff makes, the figures' idle and death frames, the moving scenery and blood clean-up, the
 * tablet layout shifts and the studio picker lists. Each test seeds PlayerPrefs where needed,
 * loads world3 or starts a round through the Play base class, then reads logged sounds, sprites,
 * positions and statics.
 */
using System.Collections.Generic;
using GameAnalyticsSDK;
using UnityEngine;
using Xunit;

public class SceneryTests : Play
{
	[Fact]
	public void TheAudioHandlerPlaysTheTrackAndTheShot ()
	{
		Load ("world3");
		Wait (0.02f);
		Tap ("AudioChange", "inGameAudio");
		Assert.Equal ("audio1", Get ("AudioChange").audio.clip.name);
		Assert.Contains ("[sound] AudioChange plays audio1", Log);
		Tap ("AudioChange", "revolverSound");
		Assert.Contains ("[sound] AudioChange plays revolver", Log);
	}

	[Theory]
	[InlineData (4, "revolver")]
	[InlineData (5, "boxing")]
	[InlineData (6, "wolverine")]
	[InlineData (7, null)]
	public void TheSceneHandlerPlaysTheWeaponsSound (int weapon, string clip)
	{
		PlayerPrefs.SetInt ("Weapon", weapon);
		Load ("world3");
		Wait (0.02f);
		Tap ("SceneHandler", "playSounds");
		// The sound prefix is 27 characters, so Substring(27) leaves just the clip name; weapon 7
		// logs no sound and leaves playSound true.
		Assert.Equal (clip, Log.Find (line => line.StartsWith ("[sound] SceneHandler plays "))?.Substring (27));
		Assert.Equal (clip == null, SceneHandler.playSound);
	}

	[Theory]
	[InlineData (3, "gunShot1")]
	[InlineData (5, "boxing")]
	[InlineData (6, "wolverine")]
	[InlineData (7, "lightsaber")]
	[InlineData (8, "bulk")]
	[InlineData (9, "thor")]
	public void TheShotSheriffSoundsLikeTheWeapon (int weapon, string clip)
	{
		PlayerPrefs.SetInt ("Weapon", weapon);
		PlayerPrefs.SetInt ("TutorialSheriff", 1);
		TouchControl round = StartRound ();
		Front (round, 2, 4);
		Tap ("RightButton", "RightButton");
		// A shot sheriff logs exactly two sounds on Red1, in order: the weapon's clip, then the
		// game-over clip.
		Assert.Equal (new[] { "[sound] Red1 plays " + clip, "[sound] Red1 plays gameOverAudio1" }, Log.FindAll (line => line.StartsWith ("[sound] Red1")));
	}

	[Fact]
	public void TheFiguresIdleAndPlayTheirDeathFrames ()
	{
		Load ("world3");
		// After 1.5 s idle, the figures show their idle frames; the death frames then follow on a
		// fixed timing.
		Wait (1.5f);
		Assert.Equal ("bandit2", Sprite ("Green1"));
		Assert.Equal ("sheriff1", Sprite ("Red1"));
		Get<BanditAnim> ("Green1").PayAnim ();
		Wait (0.65f);
		Assert.Equal ("banditkill3", Sprite ("Green1"));
		Wait (0.1f);
		Assert.Equal ("banditkill4", Sprite ("Green1"));
		Assert.Contains ("[sound] Green1 plays gunShot", Log);
		Assert.Contains ("[sound] Green1 plays gameOverAudio", Log);
		Get<SheriffAnim> ("Red1").PayAnim2 ();
		Wait (0.7f);
		Assert.Equal ("sheriffkill3", Sprite ("Red1"));
		Wait (0.1f);
		Assert.Equal ("sheriffkill4", Sprite ("Red1"));
	}

	[Fact]
	public void TheSceneryMovesAndBloodIsClearedAway ()
	{
		PlayerPrefs.SetInt ("TutorialSheriff", 1);
		TouchControl round = StartRound ();
		Tap ("GunLeft", "Rotate");
		Assert.Equal (90, Get ("GunLeft/Pistol1").transform.localEulerAngles.z);
		int backgrounds = 0;
		foreach (string bg in new[] { "BG1", "BG2", "BG3" })
			backgrounds += Shown ("Background/" + bg) ? 1 : 0;
		Assert.Equal (1, backgrounds);
		int bgno = Get<selectBG> ("Background").bgno;
		// bgno runs from 1 to 3 and picks the matching sky object from this array.
		Assert.True (Shown ("Background/" + new[] { "Moon", "Sun", "SunOrange" } [bgno - 1]));
		float cloud = Get ("Cloud").transform.position.x;
		// A bird placed at x -269 is expected above x 250, with y between 300 and 372, a tenth of
		// a second later.
		Get ("Bird").transform.position = new Vector3 (-269, 330, -500);
		Wait (0.1f);
		Assert.True (Get ("Cloud").transform.position.x < cloud);
		Vector3 bird = Get ("Bird").transform.position;
		Assert.True (bird.x > 250 && bird.y >= 300 && bird.y <= 372);

		Front (round, 1, 1);
		Tap ("LeftButton", "LeftButton");
		Assert.NotNull (Get ("blood_animation-2(Clone)"));
		// The blood clone is gone after about 5 s, while the scene's original blood object stays.
		Wait (5.1f);
		Assert.Null (Get ("blood_animation-2(Clone)"));
		Assert.NotNull (Get ("blood_animation-2"));
	}

	[Theory]
	[InlineData (640, 1136, 0)]
	[InlineData (768, 1024, 1)]
	public void TabletScreensShiftTheMenuTheDigitsAndTheMessage (int width, int height, int tablet)
	{
		// 768 by 1024 is the tablet case: each offset below is multiplied by 1 there and by 0 on
		// the 640 by 1136 screen, compared to four decimals.
		Screen.SetResolution (width, height, true);
		PlayerPrefs.SetInt ("TutorialSheriff", 1);
		StartRound ();
		Assert.Equal (0.013f * tablet, Get ("RestoreButton").transform.position.x, 4);
		Assert.Equal (-0.013f * tablet, Get ("TutorialButton").transform.position.x, 4);
		Assert.Equal (-0.011f * tablet, Get ("ScoreUnits").transform.position.x, 4);
		Assert.Equal (1 - 0.01f * tablet, Get ("EndMsg").transform.localScale.x, 4);
		Assert.Contains (tablet == 1 ? "3:4" : "9:16", Log);
	}

	[Fact]
	public void StudioPickerListsStartWithANoSelectionSlot ()
	{
		// A null studio list still yields the single no-selection slot.
		Assert.Equal (new[] { "-" }, Studio.GetStudioNames (null));
		Assert.Equal (new[] { "-" }, Studio.GetGameNames (0, null));
		List<Studio> studios = new List<Studio> {
			new Studio ("A", "1", new List<string> { "X", "Y" }, null, null),
			new Studio ("A", "2", null, null, null)
		};
		// The second name in each list comes back with a trailing space, and a studio with no
		// games lists only the slot.
		Assert.Equal (new[] { "-", "A", "A " }, Studio.GetStudioNames (studios));
		Assert.Equal (new[] { "-", "X", "Y " }, Studio.GetGameNames (0, studios));
		Assert.Equal (new[] { "-" }, Studio.GetGameNames (1, studios));
	}
}
