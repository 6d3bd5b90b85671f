using System.Linq;
using UnityEngine;
using Xunit;

public class GameplayTests : Run
{
	[Fact]
	public void StageSelectionSavesTheModeAndLoads()
	{
		Program.Start();
		string picked = Play("click StageSelection ModeSelect 2");
		Assert.Contains("Loading opened", picked);
		Assert.Contains("Scene loaded: VehicleSelection", picked);
		Assert.Equal(2, PlayerPrefs.GetInt("mode"));
		Assert.Contains("Scene loaded: MainMenu", Play("click StageSelection OnBack"));
	}

	[Fact]
	public void LastLifeStopsTheGameAndOpensTheFailScreen()
	{
		Program.Start();
		string hits = Play(Enumerable.Repeat("hit Truck", 29).ToArray());
		Assert.Contains("Life text: 1/30", hits);
		Assert.DoesNotContain("Fail opened", hits);
		Assert.Equal(1, Time.timeScale);
		string last = Play("hit Truck");
		Assert.Contains("Life text: 0/30", last);
		Assert.Contains("Fail opened", last);
		Assert.Equal(0, Time.timeScale);
	}

	[Theory]
	[InlineData(3, 3, 4, 4)]
	[InlineData(2, 5, 3, 5)]
	[InlineData(10, 10, 10, 10)]
	public void LevelCompleteStepsTheLevels(int level, int unlocked, int nextLevel, int nextUnlocked)
	{
		Program.Start();
		Play("pref LevelNo " + level, "pref UnlockLevels " + unlocked, "load LevelComplete");
		Assert.Equal(nextLevel, PlayerPrefs.GetInt("LevelNo"));
		Assert.Equal(nextUnlocked, PlayerPrefs.GetInt("UnlockLevels"));
	}

	[Fact]
	public void RateUsOpensThisGamesStorePage()
	{
		Program.Start();
		Assert.Contains("rateUsLink: https://play.google.com/store/apps/details?id=" + AdNetwork.PACKAGE_NAME, Play("click Buttons rateUsLink"));
	}
}
