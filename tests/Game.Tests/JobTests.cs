/*
 * Plays each job of the game as a script of commands for the example host and checks what it
 * printed, the screens its looks produced, and the state left in PlayerPrefs and static fields.
 * Commands are button names, `wait` seconds, `turn` degrees, `slide` values and `look`. Play.Run
 * clears saved prefs and the game's static flags before each script, so the optional setup lambda
 * is the only place a test can seed saved values before the game starts. Play.Screens keeps only
 * the chunks that carry a scene line, and screens[i] is the i-th of those.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using admob;
using UnityEngine;
using Xunit;

/// <summary>One test a job of shared/jobs.md, played through the example host.</summary>
public class JobTests
{
	/// <summary>
	/// Picks level 1 and waits 3.1 s, which is long enough to pass the loading scene: the loading
	/// test still sees scene 31 at 2.9 s and sees the level scene by 3.1 s.
	/// </summary>
	const string Level1 = "SelectLevel1\nwait 3.1\n";

	/// <summary>
	/// Counts literal, non-overlapping matches. Regex.Escape stops a name such as
	/// FallingBottle(Clone) from being read as pattern syntax.
	/// </summary>
	static int Count(string output, string text)
	{
		return Regex.Matches(output, Regex.Escape(text)).Count;
	}

	[Fact]
	public void MenuStartShowsTheMenuTheSavedScoreAndVolumeAndTheBannerASecondLater()
	{
		// The look at 0.9 s comes before the menu banner. The later 0.2 s passes the one-second
		// mark, so the banner line is in the whole output but not in the first screen.
		var output = Play.Run("wait 0.9\nlook\nwait 0.2", () => {
			PlayerPrefs.SetInt("SCORE", 120);
			PlayerPrefs.SetFloat("VOLUME", 0.3f);
		});
		var screen = Play.Screens(output)[0];
		Assert.Contains("ScoreLabel: Score Earned: 120", screen);
		Assert.Contains("MainMenuPanel shown", screen);
		// Exactly one printed line ends in " shown", so the menu is the only panel on show.
		Assert.Single(screen.Split('\n'), l => l.EndsWith(" shown"));
		Assert.Equal(0.3f, AudioListener.volume);
		// Each ad SDK is initialised once, not once per start script.
		Assert.Equal(1, Count(output, "Unity Ads initialised"));
		Assert.Equal(1, Count(output, "Vungle initialised"));
		Assert.DoesNotContain("banner shown", screen);
		Assert.Contains("banner shown: MenuBanner", output);
	}

	[Fact]
	public void LevelPagesMoveBetweenPagesAndBackToTheMenu()
	{
		// The screens are, in order: after Play, after two Next presses, after one Previous, after
		// Previous and Back, and after two more trips out and back.
		var screens = Play.Screens(Play.Run("PlayButton\nlook\nNextLevelPanel1\nNextLevelPanel2\nlook\nPreviousLevelPanel2\nlook\nPreviousLevelPanel1\nBackFromLevelsPanel1\nlook\nPlayButton\nNextLevelPanel1\nBackFromLevelsPanel2\nPlayButton\nNextLevelPanel1\nNextLevelPanel2\nBackFromLevelsPanel3\nlook"));
		Assert.Contains("LevelsPanel1 shown", screens[0]);
		Assert.Contains("banner removed: MenuBanner", screens[0]);
		Assert.Contains("LevelsPanel3 shown", screens[1]);
		Assert.Contains("LevelsPanel1 hidden", screens[1]);
		Assert.Contains("LevelsPanel2 hidden", screens[1]);
		Assert.Contains("LevelsPanel2 shown", screens[2]);
		Assert.Contains("LevelsPanel3 hidden", screens[2]);
		Assert.Contains("LevelsPanel1 hidden", screens[3]);
		// screens[4] holds everything printed since the look before it. That includes two returns
		// to the menu, from page 2 and from page 3, so the banner appears twice.
		Assert.Equal(1, Count(screens[3], "banner shown: MenuBanner"));
		Assert.Equal(2, Count(screens[4], "banner shown: MenuBanner"));
		// "Panel1 shown" also matches "LevelsPanel1 shown", so no level page is open at the end.
		Assert.DoesNotContain("Panel1 shown", screens[4]);
		Assert.DoesNotContain("Panel2 shown", screens[4]);
		Assert.DoesNotContain("Panel3 shown", screens[4]);
	}

	[Fact]
	public void AnUnlockedLevelShowsNoLockAndLoadsThroughTheLoadingScene()
	{
		// Saving Level03 as 1 before the start leaves level 3 unlocked while level 2 stays locked.
		var output = Play.Run("look\nSelectLevel3", () => PlayerPrefs.SetInt("Level03", 1));
		var screen = Play.Screens(output)[0];
		// Play.Line returns the whole line, so Level02 printing bare and Level03 printing
		// "UISprite off" shows the two buttons in different states.
		Assert.Equal("Level02", Play.Line(screen, "Level02"));
		Assert.Equal("Level03 UISprite off", Play.Line(screen, "Level03"));
		Assert.Contains("scene loaded: 31 Loading", output);
		Assert.Equal(3, HomeScript.levelToLoad);
	}

	[Fact]
	public void StoreBuysAGunThenSelectsIt()
	{
		// SCORE 600 falls to 100 after buying the second gun, so that gun costs 500. The screens
		// come after opening the store, after buying, after selecting, and after leaving the
		// store.
		var output = Play.Run("StoreButton\nlook\nNextButton\nSelectGunButton\nlook\nSelectGunButton\nlook\nStoreButton\nBackFromStore\nlook", () => PlayerPrefs.SetInt("SCORE", 600));
		var screens = Play.Screens(output);
		Assert.Contains("GunName: Pistol", screens[0]);
		Assert.Contains("unlockGunText: Select", screens[0]);
		Assert.Equal(100, PlayerPrefs.GetInt("SCORE"));
		Assert.Equal(1, PlayerPrefs.GetInt("GUN2"));
		Assert.Contains("unlockGunText: Select", screens[1]);
		Assert.Contains("Score Earned: 100", screens[1]);
		// The second gun, saved as GUN2, is stored as SelectedGun 1.
		Assert.Equal(1, PlayerPrefs.GetInt("SelectedGun"));
		Assert.Contains("StorePanel hidden", screens[2]);
		Assert.Null(Play.Line(screens[2], "Gun2"));
		Assert.Contains("StorePanel hidden", screens[3]);
		Assert.Null(Play.Line(screens[3], "Gun1"));
		// A rotation whose w is not 1 is not the identity, so the menu's Gun1 model has been
		// turned.
		Assert.NotEqual(1f, Play.Find<HomeScript>().Gun1.transform.rotation.w);
	}

	[Fact]
	public void SettingsSetTheVolumeAndTheQuality()
	{
		var output = Play.Run("SettingsButton\nlook\nslide 0.4\nCloseSettingsButton\nlook\nLowQualityButton\nMediumQualityButton\nHighQualityButton");
		var screens = Play.Screens(output);
		Assert.Contains("SettingsPanel shown", screens[0]);
		Assert.Contains("SettingsPanel hidden", screens[1]);
		Assert.Equal(0.4f, AudioListener.volume);
		Assert.Equal(0.4f, PlayerPrefs.GetFloat("VOLUME"));
		// Dropping the click-sound lines puts the three quality lines next to each other, giving
		// levels 0, 2 and 5 for low, medium and high.
		Assert.Contains("quality level: 0\nquality level: 2\nquality level: 5", output.Replace("sound: buttonClickSound\n", ""));
	}

	[Fact]
	public void LinksOpenTheirUrls()
	{
		// Each of the four link buttons opens its own URL once it is pressed.
		var output = Play.Run("RateUsButton\nMoreButton\nPrivacyPolicyButton\nCargameAd");
		Assert.Contains("URL opened: https://play.google.com/store/apps/details?id=com.example.shooter.game", output);
		Assert.Contains("URL opened: https://play.google.com/store/apps/developer?id=Example+Studio", output);
		Assert.Contains("URL opened: https://studio.example/privacy-policy/", output);
		Assert.Contains("URL opened: https://play.google.com/store/apps/details?id=com.example.promo.game", output);
	}

	[Fact]
	public void CreditsLoadSceneThirtyTwo()
	{
		Assert.Contains("scene loaded: 32 Credits", Play.Run("CreditsButton"));
	}

	[Fact]
	public void ExitShowsAnAdAndTheQuitDialog()
	{
		// YesButton ends the run with "quit", so the last look prints no screen and only two
		// screens are found.
		var output = Play.Run("ExitButton\nlook\nNoButton\nlook\nExitButton\nYesButton\nlook");
		var screens = Play.Screens(output);
		Assert.Contains("ad shown: Unity Ads", screens[0]);
		Assert.Contains("QuitPanel shown", screens[0]);
		Assert.Contains("QuitPanel hidden", screens[1]);
		Assert.Contains("ad shown: Vungle", output);
		Assert.EndsWith("quit\n", output);
		Assert.Equal(2, screens.Length);
	}

	[Fact]
	public void LoadingHidesBannersShowsAnAdThenLoadsTheLevel()
	{
		var output = Play.Run("SelectLevel1\nwait 2.9\nlook\nwait 0.2\nlook");
		var screens = Play.Screens(output);
		// Both banners are removed before the interstitial is shown, in this order.
		Assert.Contains("banner removed: MenuBanner\nbanner removed: GameplayBanner\nad shown: AdMob interstitial", output);
		Assert.Contains("scene 31 Loading", screens[0]);
		// 0.2 s after the look at 2.9 s, the loading scene has given way to the level's scene.
		Assert.Contains("scene 1 2", screens[1]);
	}

	[Fact]
	public void LevelStartShowsTheLevelTheSavedGunMusicTimerAndCount()
	{
		// SelectedGun 3 makes the level show the GuageAutomatichShotgun model instead of Gun1.
		var output = Play.Run(Level1 + "look\nwait 2\nlook", () => PlayerPrefs.SetInt("SelectedGun", 3));
		var screens = Play.Screens(output);
		Assert.Contains("lvlCounter: 1", screens[0]);
		Assert.NotNull(Play.Line(screens[0], "GuageAutomatichShotgun"));
		Assert.Null(Play.Line(screens[0], "Gun1"));
		// One of the three music tracks plays, looped on the player's AudioSource.
		Assert.Matches("sound: Music[123]", output);
		Assert.True(Play.Find<General>().Player.GetComponent<AudioSource>().loop);
		Assert.Contains("GameTimerText: 00 : 59", screens[0]);
		Assert.Contains("GameTimerText: 00 : 58", screens[1]);
		Assert.Contains("BottlesCountText: 0/5", screens[0]);
	}

	[Fact]
	public void ActionShotFiresTheBulletInSlowMotionAndHitsTheBottle()
	{
		// The screens are taken at the start, 0.5 s after turning to the bottle while the internal
		// camera follows the bullet, and 8 s later after the hit.
		var output = Play.Run(Level1 + "look\nturn 90\nwait 0.5\nlook\nwait 8\nlook");
		var screens = Play.Screens(output);
		Assert.Null(Play.Line(screens[0], "ActionBullet(Clone)"));
		Assert.NotNull(Play.Line(screens[1], "InternalCam"));
		Assert.Null(Play.Line(screens[1], "Main Camera"));
		Assert.Contains("Bottle breaks", screens[2]);
		// No line is exactly "Bottle", so the whole bottle has gone and only its broken form
		// remains.
		Assert.DoesNotContain("\nBottle\n", screens[2]);
		Assert.Equal(1, vp_DamageHandler.Counter);
		Assert.Equal(10, ScoreManager.score);
		// Splitting off " CameraFilter" checks the name even when the main camera prints a filter
		// after it.
		Assert.Equal("Main Camera", Play.Line(screens[2], "Main Camera").Split(" CameraFilter")[0]);
		Assert.Null(Play.Line(screens[2], "InternalCam"));
	}

	[Fact]
	public void LevelCompleteShowsThePanelSavesTheScoreAndUnlocksTheNextLevel()
	{
		// A saved 50 plus the 10 earned for the bottle gives the total and saved score of 60.
		var output = Play.Run(Level1 + "turn 90\nwait 8\nlook", () => PlayerPrefs.SetInt("SCORE", 50));
		var screen = Play.Screens(output)[0];
		Assert.Contains("GameCompletedPanel shown", screen);
		Assert.Contains("sound: LevelComplete", output);
		Assert.Contains("ScoreText: 10", screen);
		Assert.Contains("totalScoreText: 60", screen);
		Assert.Matches("RemainingTimeText: 0 : 5\\d", screen);
		Assert.Equal(60, PlayerPrefs.GetInt("SCORE"));
		Assert.Equal(1, PlayerPrefs.GetInt("Level02"));
		Assert.Contains("banner shown: GameOverBanner", output);
		Assert.Contains("analytics: Level1 LevelComplete=1", output);
		Assert.NotNull(Play.Line(screen, "nextButton"));
	}

	/// <summary>
	/// Play.Run reads these lines one at a time, so the assignment runs after "wait 4" has been
	/// played and before "wait 2.1" is asked for. This sets the kill count to the level's target
	/// while the level is running.
	/// </summary>
	static IEnumerable<string> KillTarget()
	{
		yield return "SelectLevel1";
		yield return "wait 4";
		vp_DamageHandler.Counter = LevelsScript.Counter;
		yield return "wait 2.1";
		yield return "look";
	}

	[Fact]
	public void ReachingTheKillTargetCompletesTheLevel()
	{
		var output = Play.Run(KillTarget());
		// Level 1's kill target is 5.
		Assert.Equal(5, LevelsScript.Counter);
		Assert.Contains("han kee", output);
		Assert.Contains("GameCompletedPanel shown", Play.Screens(output)[0]);
	}

	[Fact]
	public void TimeRunningOutFailsTheLevel()
	{
		// After 60 s the level fails, but the game-over panel only shows 1.5 s later, together
		// with the ad, the banner and the failure event.
		var output = Play.Run(Level1 + "wait 60\nlook\nwait 1.5\nlook");
		var screens = Play.Screens(output);
		Assert.Contains("FailLabel: Time's Over", screens[0]);
		Assert.Equal("Main Camera", Play.Line(screens[0], "Main Camera"));
		Assert.Contains("sound: Gameover", output);
		Assert.Contains("GameOverPanel hidden", screens[0]);
		Assert.Contains("GameOverPanel shown", screens[1]);
		Assert.Contains("ad shown: Unity Ads\nbanner shown: GameOverBanner", screens[1]);
		Assert.Contains("analytics: Level1 LevelFailed=1", screens[1]);
	}

	[Fact]
	public void FreeFallBottlesFallInWavesAndOneOnTheGroundFailsTheLevel()
	{
		// Saving Level18 unlocks it. The three looks come 2.5 s into the level with no falling
		// bottles, 1.2 s later with six, and 2 s after that when one has reached the ground.
		var output = Play.Run("SelectLevel18\nwait 3.1\nwait 2.5\nlook\nwait 1.2\nlook\nwait 2\nlook", () => PlayerPrefs.SetInt("Level18", 1));
		var screens = Play.Screens(output);
		Assert.Equal(0, Count(screens[0], "FallingBottle(Clone)"));
		Assert.Equal(6, Count(screens[1], "FallingBottle(Clone)"));
		Assert.Contains("FailLabel: Bottle fall down !", screens[2]);
		Assert.Contains("GameOverPanel shown", screens[2]);
	}

	[Fact]
	public void LevelButtonsPauseResumeRestartMoveOnAndQuit()
	{
		// The screens come after Pause, Resume, Restart and NextLevel, QuitGameNo, and returning
		// to the menu. After QuitGameYes the run quits, so that last look prints nothing and there
		// are five screens.
		var output = Play.Run(Level1 + "PauseGameButton\nlook\nResumeGameButton\nlook\nRestartlevelbutton\nNextLevelButton\nlook\nQuitGameNo\nlook\nCargameAd\nMainMenuButton\nwait 3.1\nlook\n" + Level1 + "QuitGameYes\nlook");
		var screens = Play.Screens(output);
		Assert.Contains("ad shown: Unity Ads", output);
		Assert.Contains("PauseGamePanel shown", screens[0]);
		Assert.Contains("banner shown: GameOverBanner", screens[0]);
		Assert.Contains("PauseGamePanel hidden", screens[1]);
		Assert.Contains("banner shown: GameplayBanner", screens[1]);
		// The trailing newline stops a longer scene line from matching this one.
		Assert.Contains("scene loaded: 1 2\n", screens[2]);
		Assert.Contains("scene 2 3", screens[2]);
		Assert.Contains("QuitGamePanel hidden", screens[3]);
		Assert.Contains("URL opened: https://play.google.com/store/apps/details?id=com.example.cargame", screens[4]);
		Assert.Contains("scene 0 MainMenu", screens[4]);
		Assert.EndsWith("quit\n", output);
		Assert.Equal(5, screens.Length);
	}

	[Fact]
	public void ConveyorBeltAndGearsTurn()
	{
		Play.Run(Level1 + "wait 1");
		// Engine.Find returns the belt before the roller, so the belt's texture offset has moved
		// and the roller has turned.
		var parts = Engine.Find<ConverBelt>().ToArray();
		Assert.True(parts[0].rend.material.textureOffsets["_MainTex"].y > 0f);
		Assert.NotEqual(1f, parts[1].transform.rotation.w);
		// For a turn about Y, Atan2(y, w) is half the angle. So the first gear has turned twice as
		// far as the second, to three decimal places.
		var gears = Engine.Find<GearRotation>().Select(g => System.Math.Atan2(g.transform.rotation.y, g.transform.rotation.w)).ToArray();
		Assert.Equal(2 * gears[1], gears[0], 3);
	}

	[Fact]
	public void DestroyParticleRemovesItselfAndItsEffectAfterFourSeconds()
	{
		var screens = Play.Screens(Play.Run(Level1 + "look\nwait 4\nlook"));
		// The leading newline anchors the clone names to the start of a line.
		Assert.Matches("\n(Sparks|Smoke)\\(Clone\\)", screens[0]);
		Assert.DoesNotMatch("\n(Sparks|Smoke)\\(Clone\\)", screens[1]);
		// After 4 s the DestroyParticle object and its spawned effects are gone.
		Assert.Null(Play.Line(screens[1], "DestroyParticle"));
	}

	[Fact]
	public void GoogleMobileAdsKeepsOneInstanceAndShowsEachBannerUnderItsName()
	{
		var output = Play.Run(Level1 + "look\nMainMenuButton\nwait 3.1\nShowSmartBanner\nHideSmartBanner\nShowGameplayBanner\nHideGameplayBanner\nShowGameOverBanner\nHideGameOverBanner");
		Assert.Equal("GoogleMobileAds", Play.Line(Play.Screens(output)[0], "GoogleMobileAds"));
		// After returning to the menu there are two GoogleMobileAds objects, and the static
		// Instance is still the first one found.
		Assert.Same(GoogleMobileAds.Instance, Engine.Find<GoogleMobileAds>().First());
		Assert.Equal(2, Engine.Find<GoogleMobileAds>().Count());
		Assert.Contains("ad shown: AdMob interstitial", output);
		// Each banner prints its own size and position when shown and is removed by its matching
		// Hide button.
		Assert.Contains("banner shown: SmartBanner (SmartBanner, TOP_CENTER)\nbanner removed: SmartBanner\nbanner shown: GameplayBanner (Banner, BOTTOM_LEFT)\nbanner removed: GameplayBanner\nbanner shown: GameOverBanner (MediumRectangle, BOTTOM_RIGHT)\nbanner removed: GameOverBanner", output);
	}
}
