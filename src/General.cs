/*
 * Runs one level's round from start to its end screen. Start clears the shared static flags,
 * enables the gun model matching the saved selection, starts a random looping background clip and
 * requests a Vungle ad. Update then counts the level timer down and updates the timer and bottle
 * labels. It also watches gameOver and gameComplete: either flag hides the controls, waits a short
 * delay of scaled time, freezes time, slides in the matching panel, and shows one ad from a
 * fallback chain and sends one analytics event. The public button methods are UI handlers that
 * pause, resume, restart, change level or quit, switching panel tweens, time scale and banners.
 */
using System.Collections.Generic;
using UnityEngine.Advertisements;
using UnityEngine;
using UnityEngine.Analytics;
using DG.Tweening;

public class General : MonoBehaviour {

	public static bool achievement1; 
	public static bool achievement2; 
	public static bool achievement3; 
	public static bool achievement4;
	public static bool achievement5;
	public static bool achievement6; 
	public static bool achievement7;
	public static bool achievement8; 
	public static bool achievement9; 
	public static bool achievement10;

	[HideInInspector]
	private bool adBool;
	[HideInInspector]
	private bool Native;
	/// <summary>
	/// soundOnce lets the fail or complete clip play a single time; both branches share it, so
	/// whichever plays first clears it.
	/// </summary>
	private bool soundOnce;

	public static bool _BulletsFinished;
	private float Timer;

	public AudioClip Gameover;
	public AudioClip LevelComplete;
	/// <summary>
	/// Start overwrites both inspector values, with 2 s for completion and 1.5 s for failure.
	/// </summary>
	public float levelCompleteTimer = 4f;
	public float levelFailTimer = 3f;

	public GameObject Player;
	public GameObject nextButton;
	public GameObject CompleteParticlsys;

	public GameObject Gun1;
	public GameObject Gun2;
	public GameObject Gun3;

	public GameObject GuageAutomatichShotgun;
	public GameObject Model870ShotGun;
	public GameObject Model37ShotGun;
	public GameObject Clip;

	public GameObject mainCam;
	public TweenAlpha ControlsPanel;
	public GameObject attackButton;

	public TweenAlpha GameOverPanel;
	public TweenPosition GameOverTopContainer;
	public TweenPosition GameOverRightContainer;
	public TweenPosition GameOverLeftContainer;
	public TweenScale GameOverCenterContainer;

	public TweenAlpha GameCompletedPanel;
	public TweenPosition GameCompleteTopContainer;
	public TweenPosition GameCompleteRightContaner;
	public TweenPosition GameCompleteLeftContainer;
	public TweenScale GameCompleteCenterContainer;

	public TweenAlpha QuitGamePanel;
	public TweenScale QuitTopPanel;
	public TweenPosition QuitBottomPanel;

	public TweenAlpha PauseGamePanel;
	public TweenPosition PauseTopContainer;
	public TweenPosition PauseRightContainer;
	public TweenPosition PauseLeftContainer;


	/// <summary>
	/// These flags are static, so other scripts can read or set them and they outlive a scene load;
	/// Start clears them for each round.
	/// </summary>
	public static bool gameOver;
	public static bool gameComplete;
	public UILabel FailLabel;

	public float GameTimer;
	public float Minutes;
	public float Seconds;
	public UILabel GameTimerText;
	public UILabel RemainingTimeText;
	public UILabel ScoreText;
	public UILabel totalScoreText;
	public UILabel BottlesCountText;
	public UILabel lvlCounter;

	/// <summary>
	/// Needs at least three entries, because Start picks index 0, 1 or 2.
	/// </summary>
	public  AudioClip[] clips;
	public GameObject adsCanvas;
	/// <summary>
	/// adonce limits the ad block on the game-over and complete screens to one run per scene;
	/// PauseGameButton also sets it when it shows an ad.
	/// </summary>
	private bool adonce;
	void Start()
	{
		// FindGameObjectWithTag returns null when no object carries the tag, so each tagged object
		// must exist in the scene for the calls that follow.
		nextButton = GameObject.FindGameObjectWithTag("next");
		attackButton = GameObject.FindGameObjectWithTag("attackButton");
		ActionCamMover.notOver = false;
        lvlCounter = GameObject.FindGameObjectWithTag("lvlCount").GetComponent<UILabel>();
		totalScoreText = GameObject.FindGameObjectWithTag("tscore").GetComponent<UILabel>();
		// Shows the level number carried over from the previous scene.
		lvlCounter.text = HomeScript.levelToLoad.ToString();
		soundOnce = true;
		mainCam = GameObject.FindGameObjectWithTag("MainCamera");
		Player = GameObject.FindGameObjectWithTag("Player");
		levelFailTimer = 1.5f;
		levelCompleteTimer = 2f;
		Timer = 1f;
		// Time.timeScale persists across scene loads, and the end and pause screens set it to 0,
		// so a restart or next level would otherwise stay frozen.
		Time.timeScale = 1f;
		gameOver = false;
		gameComplete = false;
		Clip.SetActive (false);
		_BulletsFinished = false;
		Native = false;
		ControlsPanel.PlayForward();
		adonce = false;
	
		// Reversing every panel tween at start keeps the game-over, complete, quit and pause
		// panels hidden until something plays them forward.
		GameOverPanel.PlayReverse();
		GameOverTopContainer.PlayReverse();
		GameOverRightContainer.PlayReverse();
		GameOverLeftContainer.PlayReverse();
		GameOverCenterContainer.PlayReverse();

		GameCompletedPanel.PlayReverse();
		GameCompleteTopContainer.PlayReverse();
		GameCompleteRightContaner.PlayReverse();
		GameCompleteLeftContainer.PlayReverse();
		GameCompleteCenterContainer.PlayReverse();

		QuitGamePanel.PlayReverse();
		QuitTopPanel.PlayReverse();
		QuitBottomPanel.PlayReverse();

		PauseGamePanel.PlayReverse();
		PauseTopContainer.PlayReverse();
		PauseRightContainer.PlayReverse();
		PauseLeftContainer.PlayReverse();


		// SelectedGun 0 to 5 each enable exactly one of the six gun objects. GetInt returns 0 for
		// a missing key, so the first gun is the default, and any other value leaves the objects
		// as placed in the scene.
		if(PlayerPrefs.GetInt("SelectedGun") == 0)
		{
			Gun1.SetActive(true);
			Gun2.SetActive(false);
			Gun3.SetActive(false);

			GuageAutomatichShotgun.SetActive(false);
			Model37ShotGun.SetActive(false);
			Model870ShotGun.SetActive(false);
		}

		if(PlayerPrefs.GetInt("SelectedGun") == 1)
		{
			Gun1.SetActive(false);
			Gun2.SetActive(true);
			Gun3.SetActive(false);

			GuageAutomatichShotgun.SetActive(false);
			Model37ShotGun.SetActive(false);
			Model870ShotGun.SetActive(false);
		}

		if(PlayerPrefs.GetInt("SelectedGun") == 2)
		{
			Gun1.SetActive(false);
			Gun2.SetActive(false);
			Gun3.SetActive(true);

			GuageAutomatichShotgun.SetActive(false);
			Model37ShotGun.SetActive(false);
			Model870ShotGun.SetActive(false);
		}

		if(PlayerPrefs.GetInt("SelectedGun") == 3)
		{
			Gun1.SetActive(false);
			Gun2.SetActive(false);
			Gun3.SetActive(false);

			GuageAutomatichShotgun.SetActive(true);
			Model37ShotGun.SetActive(false);
			Model870ShotGun.SetActive(false);
		}

		if(PlayerPrefs.GetInt("SelectedGun") == 4)
		{
			Gun1.SetActive(false);
			Gun2.SetActive(false);
			Gun3.SetActive(false);

			GuageAutomatichShotgun.SetActive(false);
			Model37ShotGun.SetActive(true);
			Model870ShotGun.SetActive(false);
		}

		if(PlayerPrefs.GetInt("SelectedGun") == 5)
		{
			Gun1.SetActive(false);
			Gun2.SetActive(false);
			Gun3.SetActive(false);

			GuageAutomatichShotgun.SetActive(false);
			Model37ShotGun.SetActive(false);
			Model870ShotGun.SetActive(true);
		}

		// Random.Range with int arguments excludes the upper bound, so this picks clip 0, 1 or 2.
		Player.GetComponent<AudioSource>().clip = clips[Random.Range(0,3)];
		Player.GetComponent<AudioSource>().Play();
		Player.GetComponent<AudioSource>().loop=true;
		Vungle.loadAd("YOUR_VUNGLE_PLACEMENT_ID");
	}

	void Update()
	{
		// The test is strictly below zero, so a count of exactly 0 does not yet mark the bullets
		// as finished.
		if(vp_Shooter.bulletsleft < 0){
			print ("yes finished");
			_BulletsFinished = true;
		}

		// This changes only the label text; in this method gameOver is set by the bullet and timer
		// checks.
		if(FallDown.falldown){
			FailLabel.text = "Bottle fall down !";
		}

		// Running out of bullets ends the game only while ActionCamMover.notOver is false.
		if(_BulletsFinished && !ActionCamMover.notOver){
 	  
			print ("finished");
			FailLabel.text = "Ran Out of Bullets!";
			gameOver = true;

		}


		// The countdown stops once the level is complete, so Minutes and Seconds keep the
		// remaining time for the completion panel.
		if(!gameComplete)
		{
			GameTimer -= Time.deltaTime;
			// Example: GameTimer 125.4 gives Minutes 2 and Seconds 5.4, shown as 02 : 05.
			Minutes = Mathf.Floor(GameTimer/60);
			Seconds = GameTimer%60;
			// Clamping values above 59 keeps a remainder such as 59.7 from rounding up to 60 in
			// the two-digit display.
			if(Seconds > 59)
				Seconds = 59;
			if(GameTimer <= 0)
			{
				FailLabel.text = "Time's Over";
				gameOver = true;
				Minutes = 0;
				Seconds = 0;
			}
			// LevelsScript starts Counter at 0 and each hit adds 1, so Counter is the number of
			// hits; a Counter of -1 also shows none.
			if (vp_DamageHandler.Counter == -1) {
				BottlesCountText.text = string.Format("{0:0}/{1:0}",0,LevelsScript.Counter);
			} else {
				BottlesCountText.text = string.Format ("{0:0}/{1:0}", vp_DamageHandler.Counter, LevelsScript.Counter);
			}
			GameTimerText.text = string.Format("{0:00} : {1:00}",Minutes,Seconds);
		}





		// For the first levelFailTimer seconds the broken-screen filter is on, the game-over clip
		// plays once and the controls fade. After that, time freezes and the panel appears.
		if(gameOver)
		{
			attackButton.SetActive(false);
			mainCam.GetComponent<CameraFilterPack_Broken_Screen>().enabled = true;
			if(levelFailTimer > 0)
			{
				if(soundOnce){

					soundOnce = false;
					Player.GetComponent<AudioSource>().PlayOneShot(Gameover);

				}

				levelFailTimer -= Time.deltaTime;
				ControlsPanel.PlayReverse();
			}

			// Once time is frozen deltaTime is 0, so this branch runs again every frame; adBool
			// keeps the ad and analytics part to a single run.
			if(levelFailTimer <= 0)
			{
				Time.timeScale = 0f;
				GameOverPanel.PlayForward();
				GameOverTopContainer.PlayForward();
				GameOverRightContainer.PlayForward();
				GameOverLeftContainer.PlayForward();
				GameOverCenterContainer.PlayForward();
                if (!adBool)
				{
					if(!adonce)
					{
						// The fallback order is Unity Ads, then Vungle, then an AdMob
						// interstitial, and at most one is shown. The Vungle and AdMob paths
						// request the next ad right after showing.
						if(Advertisement.IsReady())
						{
							Advertisement.Show();
							adonce = true;
						}
						else if(Vungle.isAdvertAvailable("YOUR_VUNGLE_PLACEMENT_ID"))
						{
							Vungle.playAd("YOUR_VUNGLE_PLACEMENT_ID");
							Vungle.loadAd("YOUR_VUNGLE_PLACEMENT_ID");
							adonce = true;
						}
						else if(admob.Admob.Instance().isInterstitialReady())
						{
							admob.Admob.Instance().showInterstitial();
							admob.Admob.Instance().loadInterstitial();
							adonce = true;
						}
						// The banner swap runs even when no interstitial was ready, and adonce is
						// set in every case.
						GoogleMobileAds.Instance.ShowGameOverBanner();
						GoogleMobileAds.Instance.HideGameplayBanner();
						adonce = true;
					}
					// The event name is "Level" plus the level number, for example Level7 with
					// LevelFailed set to 1.
					Analytics.CustomEvent("Level" + HomeScript.levelToLoad, new Dictionary<string, object>
						{
							{ "LevelFailed", 1 }
						});
					adBool = true;
				}
			}
		}

 

		// Completion mirrors failure: the controls fade during levelCompleteTimer, then the clip
		// plays once, the scores fill in, time freezes and the panel appears.
		if(gameComplete)
		{
			if (Application.loadedLevel == 30) { 
				nextButton.SetActive(false);
			}
			attackButton.SetActive(false);
			CompleteParticlsys.SetActive(true);
			if(levelCompleteTimer > 0 )
			{
				levelCompleteTimer -= Time.deltaTime;
				ControlsPanel.PlayReverse();
			}


			if(levelCompleteTimer <= 0)
			{
				if(soundOnce)
				{
					Player.GetComponent<AudioSource>().PlayOneShot(LevelComplete);
					soundOnce = false;
				}
				// The total comes from the saved SCORE key and the level score from
				// ScoreManager.score.
				totalScoreText.text = PlayerPrefs.GetInt ("SCORE").ToString ();
				ScoreText.text = ScoreManager.score.ToString();
				Time.timeScale = 0f;
				GameCompletedPanel.PlayForward();
				GameCompleteTopContainer.PlayForward();
				GameCompleteRightContaner.PlayForward();
				GameCompleteLeftContainer.PlayForward();
				GameCompleteCenterContainer.PlayForward();
				// This is the same one-run ad chain as on failure, and it shares adonce with it.
				if(!adonce)
				{
					if(Advertisement.IsReady())
					{
						Advertisement.Show();
						print ("Unity");
						adonce = true;
					}
					else if(Vungle.isAdvertAvailable("YOUR_VUNGLE_PLACEMENT_ID"))
					{
						Vungle.playAd("YOUR_VUNGLE_PLACEMENT_ID");
						Vungle.loadAd("YOUR_VUNGLE_PLACEMENT_ID");
						adonce = true;
					}
					else if(admob.Admob.Instance().isInterstitialReady())
					{
						admob.Admob.Instance().showInterstitial();
						admob.Admob.Instance().loadInterstitial();
						adonce = true;
					}
					GoogleMobileAds.Instance.ShowGameOverBanner();
					GoogleMobileAds.Instance.HideGameplayBanner();
					adonce = true;
				}

				// Unlock keys are matched by scene name, and the names do not follow the key
				// numbers: "1 - Tea Cup" writes Level08 and "02" writes Level10. These writes
				// repeat every frame while the panel shows, and writing 1 again changes nothing.
				if(Application.loadedLevelName == "2")
				{
					PlayerPrefs.SetInt("Level02",1);
				}
				
				if(Application.loadedLevelName == "3")
				{
					PlayerPrefs.SetInt("Level03",1);
				}
				
				if(Application.loadedLevelName == "4")
				{
					PlayerPrefs.SetInt("Level04",1);
				}
				
				if(Application.loadedLevelName == "5")
				{
					PlayerPrefs.SetInt("Level05",1);
				}
				
				if(Application.loadedLevelName == "6")
				{
					PlayerPrefs.SetInt("Level06",1);
				}
				
				if(Application.loadedLevelName == "7")
				{
					PlayerPrefs.SetInt("Level07",1);
				}
				
				if(Application.loadedLevelName == "1 - Tea Cup")
				{
					PlayerPrefs.SetInt("Level08",1);
				}
				
				if(Application.loadedLevelName == "1 - Swing")
				{
					PlayerPrefs.SetInt("Level09",1);
				}
				
				if(Application.loadedLevelName == "02")
				{
					PlayerPrefs.SetInt("Level10",1);
				}
				
				if(Application.loadedLevelName == "03")
				{
					PlayerPrefs.SetInt("Level11",1);
				}
				
				if(Application.loadedLevelName == "04")
				{
					PlayerPrefs.SetInt("Level12",1);
				}
				
				if(Application.loadedLevelName == "16" )
				{
					PlayerPrefs.SetInt("Level13",1);
				}
				
				if(Application.loadedLevelName == "2 - Swing")
				{
					print ("Level 14 set");
					PlayerPrefs.SetInt("Level14",1);
				}

				if(Application.loadedLevelName == "2 - Tea Cup")
				{
					PlayerPrefs.SetInt("Level15",1);
				}

				if(Application.loadedLevelName == "08")
				{
					PlayerPrefs.SetInt("Level16",1);
				}

				if(Application.loadedLevelName == "3 - Tea Cup")
				{
					PlayerPrefs.SetInt("Level17",1);
				}

				if(Application.loadedLevelName == "10")
				{
					PlayerPrefs.SetInt("Level18",1);
				}

				if(Application.loadedLevelName == "12")
				{
					PlayerPrefs.SetInt("Level19",1);
				}

				if(Application.loadedLevelName == "13")
				{
					PlayerPrefs.SetInt("Level20",1);
				}

				if(Application.loadedLevelName == "14")
				{
					PlayerPrefs.SetInt("Level21",1);
				}

				if(Application.loadedLevelName == "15")
				{
					PlayerPrefs.SetInt("Level22",1);
				}

				if(Application.loadedLevelName == "17")
				{
					PlayerPrefs.SetInt("Level23",1);
				}

				if(Application.loadedLevelName == "18")
				{
					PlayerPrefs.SetInt("Level24",1);
				}

				if(Application.loadedLevelName == "19")
				{
					PlayerPrefs.SetInt("Level25",1);
				}

				if(Application.loadedLevelName == "20")
				{
					PlayerPrefs.SetInt("Level26",1);
				}

				if(Application.loadedLevelName == "21")
				{
					PlayerPrefs.SetInt("Level27",1);
				}

				if(Application.loadedLevelName == "8")
				{
					PlayerPrefs.SetInt("Level28",1);
				}

				if(Application.loadedLevelName == "22")
				{
					PlayerPrefs.SetInt("Level29",1);
				}

				if(Application.loadedLevelName == "23")
				{
					PlayerPrefs.SetInt("Level30",1);
				}
				RemainingTimeText.enabled = true;
				// The {0:0} format does not pad, so 1 minute and 5.4 seconds shows as 1 : 5.
				RemainingTimeText.text = string.Format ("{0:0} : {1:0}",Minutes,Seconds);
				ScoreText.text =string.Empty + ScoreManager.score;
				// adBool makes the completion event fire once, as it does for the failure block.
				if(!adBool)
				{
					Analytics.CustomEvent("Level" + HomeScript.levelToLoad, new Dictionary<string, object>
						{
							{ "LevelComplete", 1 }
						});
					adBool = true;
				}
			}
		}
	}

	/// <summary>
	/// Reloads the current scene by build index, and its Start then resets the flags and time
	/// scale.
	/// </summary>
	public void Restartlevelbutton()
	{
		GoogleMobileAds.Instance.HideGameOverBanner();
		Application.LoadLevel(Application.loadedLevel);
 	}

	/// <summary>
	/// Resets the level number and loads build index 31.
	/// </summary>
	public void MainMenuButton()
	{
		GoogleMobileAds.Instance.HideGameOverBanner();
		HomeScript.levelToLoad = 0;
		Application.LoadLevel(31);
	}

	/// <summary>
	/// Shows an ad on each pause if Unity Ads or Vungle has one ready. Setting adonce then skips
	/// the whole ad block, banner swap included, on a later end screen in this scene.
	/// </summary>
	public void PauseGameButton()
	{
		if(Advertisement.IsReady())
		{
			Advertisement.Show();
			adonce = true;
		}
		else if(Vungle.isAdvertAvailable("YOUR_VUNGLE_PLACEMENT_ID"))
		{
			Vungle.playAd("YOUR_VUNGLE_PLACEMENT_ID");
			adonce = true;
		}

		// Freezing time also stops Update's countdown, because deltaTime becomes 0.
		Time.timeScale = 0;
		PauseGamePanel.PlayForward();
		PauseTopContainer.PlayForward();
		PauseRightContainer.PlayForward();
		PauseLeftContainer.PlayForward();
		ControlsPanel.GetComponent<TweenAlpha>().PlayReverse();
		GoogleMobileAds.Instance.ShowGameOverBanner();
		GoogleMobileAds.Instance.HideGameplayBanner();
	}

	public void ResumeGameButton()
	{

		// Undoes what PauseGameButton set: time scale, pause panels, controls and banners.
		Time.timeScale = 1;
		PauseGamePanel.PlayReverse();
		PauseTopContainer.PlayReverse();
		PauseRightContainer.PlayReverse();
		PauseLeftContainer.PlayReverse();
		ControlsPanel.PlayForward();
		GoogleMobileAds.Instance.HideGameOverBanner();
		GoogleMobileAds.Instance.ShowGameplayBanner();
	}
public void CargameAd()
{
	Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.cargame&referrer=utm_source=Real_Bottle_Shooter");
}
	public void NextLevelButton()
	{
		// The counter is increased before loading, so the next scene's Start shows the new number.
		HomeScript.levelToLoad++;
		GoogleMobileAds.Instance.HideGameOverBanner();
		// Example: from build index 29 this loads 30; from 30, 31 exceeds the limit, so it loads
		// index 1.
		if(Application.loadedLevel + 1 <= 30)
			Application.LoadLevel(Application.loadedLevel + 1);
		else
		Application.LoadLevel(1);

	}
	
	public void QuitGameYes()
	{
		Application.Quit();
	}
	
	public void QuitGameNo()
	{
		// Restores normal time and the controls and hides the quit panel.
		Time.timeScale = 1f;
		QuitGamePanel.PlayReverse();
		QuitTopPanel.PlayReverse();
		QuitBottomPanel.PlayReverse();
		ControlsPanel.PlayForward();
	}
}
