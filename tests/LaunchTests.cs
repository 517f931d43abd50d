using UnityEngine;
using Xunit;

public class LaunchTests : Play
{
	[Fact]
	public void LaunchesAreCountedAndOnlyTheFirstOpensTheTutorial ()
	{
		Load ("launch");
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

		Load ("launch");
		Wait (0.2f);
		Assert.Equal (2, PlayerPrefs.GetInt ("Counter"));
	}
}
