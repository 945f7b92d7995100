/*
 * Checks the rules and failure paths under the jobs: locked levels, first-launch defaults,
 * unaffordable guns, the ends of the gun list, the last level, running out of bullets, pause and
 * restart. They use the same Play.Run scripts and screen lookups as the job tests.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>The rules, branches and error paths that the jobs rest on, played through the example host.</summary>
public class RuleTests
{
	[Fact]
	public void MenuRules()
	{
		// A locked level loads nothing; the volume falls back to 0.75 on first launch; on a second visit
		// to the menu the second GambitAdsInitialization removes itself.
		var output = Play.Run("SelectLevel2\nlook\nSelectLevel1\nwait 3.1\nMainMenuButton\nwait 3.1\nlook");
		var screens = Play.Screens(output);
		// Level 2 is locked, so pressing it prints no load of the loading scene before the first
		// look.
		Assert.DoesNotContain("scene loaded: 31", screens[0]);
		Assert.Equal(0.75f, PlayerPrefs.GetFloat("VOLUME"));
		Assert.Equal(0.75f, AudioListener.volume);
		Assert.NotNull(Play.Line(screens[0], "GambitAdsInitialization"));
		// screens[1] is the menu again after level 1 and MainMenuButton.
		Assert.Contains("scene 0 MainMenu", screens[1]);
		Assert.Null(Play.Line(screens[1], "GambitAdsInitialization"));
	}

	[Fact]
	public void StoreRules()
	{
		// An unaffordable gun shows the error for 2 s and takes nothing; the arrows end the list at both ends.
		var output = Play.Run("StoreButton\nlook\nNextButton\nSelectGunButton\nlook\nwait 1.9\nlook\nwait 0.2\nlook\nNextButton\nNextButton\nNextButton\nNextButton\nlook", () => PlayerPrefs.SetInt("SCORE", 400));
		var screens = Play.Screens(output);
		Assert.Contains("previousButton UISprite off", screens[0]);
		Assert.Contains("errorText: Not Enough Score..", screens[1]);
		Assert.Contains("errorText: Not Enough Score..", screens[2]);
		Assert.Contains("errorText UILabel off", screens[3]);
		Assert.Equal(400, PlayerPrefs.GetInt("SCORE"));
		Assert.Equal(0, PlayerPrefs.GetInt("GUN2"));
		// Four presses from the second gun reach the last gun, which costs 1800 and turns the next
		// arrow off.
		Assert.Contains("GunName: Model 870 ShotGun", screens[4]);
		Assert.Contains("GunCost: Cost: 1800 Score", screens[4]);
		Assert.Contains("nextButton UISprite off", screens[4]);
		Assert.NotNull(Play.Line(screens[4], "Model870ShotGun"));
	}

	[Fact]
	public void TheLastLevelHidesTheNextButtonAndNextLevelButtonGoesBackToTheFirst()
	{
		// Saving Level30 unlocks the last level so it can be played at once.
		var output = Play.Run("SelectLevel30\nwait 3.1\nturn 90\nwait 8\nlook\nNextLevelButton\nlook", () => PlayerPrefs.SetInt("Level30", 1));
		var screens = Play.Screens(output);
		Assert.Contains("GameCompletedPanel shown", screens[0]);
		Assert.Null(Play.Line(screens[0], "nextButton"));
		// From the last level, NextLevelButton loads the same scene line that level 1 shows.
		Assert.Contains("scene 1 2", screens[1]);
	}

	[Fact]
	public void RunningOutOfBulletsFailsTheLevel()
	{
		// Setting bulletsleft to -1 before the start means the player has no shot left once the
		// level begins.
		var screen = Play.Screens(Play.Run("SelectLevel1\nwait 3.1\nwait 2\nlook", () => vp_Shooter.bulletsleft = -1))[0];
		Assert.Contains("FailLabel: Ran Out of Bullets!", screen);
		Assert.Contains("GameOverPanel shown", screen);
	}

	static IEnumerable<string> BulletsRunOutDuringTheActionShot()
	{
		yield return "SelectLevel1";
		yield return "wait 3.1";
		yield return "turn 90";
		yield return "wait 0.3";
		// This runs 0.3 s after turning to the bottle, after the action shot has started, so the
		// level must still complete.
		vp_Shooter.bulletsleft = -1;
		yield return "wait 8";
		yield return "look";
	}

	[Fact]
	public void RunningOutIsNoLossOnceTheActionShotIsFired()
	{
		var screen = Play.Screens(Play.Run(BulletsRunOutDuringTheActionShot()))[0];
		Assert.Contains("GameCompletedPanel shown", screen);
		Assert.Contains("GameOverPanel hidden", screen);
	}

	[Fact]
	public void PauseFreezesTheTimerAndARestartClearsTheGameOver()
	{
		var output = Play.Run("SelectLevel1\nwait 3.1\nPauseGameButton\nwait 2\nlook\nResumeGameButton\nwait 62\nlook\nRestartlevelbutton\nwait 2\nlook");
		var screens = Play.Screens(output);
		// While paused for 2 s the timer stays at 00 : 59.
		Assert.Contains("GameTimerText: 00 : 59", screens[0]);
		// 62 s after resuming, the 60 s limit has run out.
		Assert.Contains("GameOverPanel shown", screens[1]);
		Assert.Contains("GameOverPanel hidden", screens[2]);
		Assert.Contains("GameTimerText: 00 : 58", screens[2]);
		// The restart leaves the time scale back at 1 after the pause and the game over.
		Assert.Equal(1f, Time.timeScale);
	}
}
