/*
 * Runs a main menu. Start rewinds every panel tween so only the main menu shows, loads the saved
 * score and volume, starts two ad services, and shows a banner after a delay. Update runs every
 * frame and copies PlayerPrefs into the UI: the score label, the volume, the level lock sprites,
 * and the gun store view chosen by GunCounter. Most button handlers play a click through the
 * camera's AudioSource and then swap tweened panels, load a scene, open a web page, set quality,
 * or buy or select a gun. GunCounter links store navigation, the display in Update and
 * SelectGunButton, and the value 100 means no gun is on show.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System.Collections.Generic;

public class HomeScript : MonoBehaviour
{
	public AudioClip buttonClickSound;
	public UISprite previousButton;
	public UISprite nextButton;
	public UILabel unlockGunText;
	public UILabel GunName;
	public UILabel GunCost;
	/// <summary>
	/// Index of the gun shown in the store. Values 0 to 5 match Update's branches. 100 is set in
	/// Start, in BackFromStore and after a selection, and matches no branch, so Update then leaves
	/// the gun models alone. NextButton and PreviousButton move it by one.
	/// </summary>
	public int GunCounter;

	/// <summary>
	/// Static, so it keeps its value after a scene load. A plain selection also writes it to the
	/// "SelectedGun" PlayerPrefs key, but an unlock sets only this field.
	/// </summary>
	public static int SelectedGun;

	/// <summary>
	/// Enabled with a message when a purchase lacks score, and hidden again by the countdown at the
	/// end of Update.
	/// </summary>
	public UILabel errorText;
	/// <summary>
	/// Seconds left before errorText is hidden again. It starts at 2 and is reset to 2 each time
	/// the text is hidden.
	/// </summary>
	float errortimer = 2f;
	/// <summary>
	/// The six preview models map to GunCounter values in this order: Gun1 is 0, Gun2 is 1, Gun3 is
	/// 2, GuageAutomatichShotgun is 3, Model37ShotGun is 4 and Model870ShotGun is 5.
	/// </summary>
	public GameObject Gun1;
	public GameObject Gun2;
	public GameObject Gun3;
	public GameObject GuageAutomatichShotgun;
	public GameObject Model870ShotGun;
	public GameObject Model37ShotGun;

	/// <summary>
	/// Copy of the saved SCORE, read once in Start. Purchases subtract from this copy and write it
	/// back, while the label in Update reads PlayerPrefs directly.
	/// </summary>
	public int Score;
	public UILabel ScoreLabel;

	//Store
	public TweenAlpha StorePanel;

	//Settings
	public UISlider SoundSlider;
	/// <summary>
	/// Slider value, copied every frame into AudioListener.volume and saved under VOLUME.
	/// </summary>
	float Volume;


	//Level 01
	public TweenAlpha MainMenuPanel;
	/// <summary>
	/// Each level page has four tweens (alpha, scale and two positions). The handlers always play
	/// all four of a page in the same direction.
	/// </summary>
	public TweenAlpha LevelsPanel1;
	public TweenScale LevelBackgroundPanel1;
	public TweenPosition LevelsRightPanel1;
	public TweenPosition LevelsBottomPanel1;

	public TweenAlpha LevelsPanel2;
	public TweenScale LevelBackgroundPanel2;
	public TweenPosition LevelsRightPanel2;
	public TweenPosition LevelsBottomPanel2;

	public TweenAlpha LevelsPanel3;
	public TweenScale LevelBackgroundPanel3;
	public TweenPosition LevelsRightPanel3;
	public TweenPosition LevelsBottomPanel3;

	public TweenAlpha QuitPanel;
	public TweenScale QuitBackGround;

	public TweenPosition SettingsPanel;

	/// <summary>
	/// Level number from 1 to 30, set just before scene build index 31 is loaded. It is static so
	/// the value survives Application.LoadLevel replacing this scene.
	/// </summary>
	public static int levelToLoad;

	public GameObject webAd;
	public GameObject webAdButton;


	/// <summary>
	/// Lock sprites for levels 2 to 30. Index i is hidden when key "Level" plus (i + 2) as two
	/// digits equals 1, so "Level02" maps to 0 and "Level30" maps to 28. Update therefore needs at
	/// least 29 entries.
	/// </summary>
	public UISprite[] LevelLocks;

	/// <summary>
	/// Camera found by tag in Start. Every click sound plays through its AudioSource, so the tagged
	/// object must carry one.
	/// </summary>
	GameObject cam;

	void Start ()
	{
		// Must be set before any button handler runs, since each handler that plays a click reads
		// cam.
		cam = GameObject.FindGameObjectWithTag ("MainCamera");

		//Always On
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		//Always On

		//Reset Panels
		MainMenuPanel.PlayForward ();

		// PlayReverse sends each of these panel tweens back to its start state, so at launch only
		// the main menu, played forward, is on screen.
		StorePanel.PlayReverse ();

		LevelsPanel1.PlayReverse ();
		LevelBackgroundPanel1.PlayReverse ();
		LevelsRightPanel1.PlayReverse ();
		LevelsBottomPanel1.PlayReverse ();

		LevelsPanel2.PlayReverse ();
		LevelBackgroundPanel2.PlayReverse ();
		LevelsRightPanel2.PlayReverse ();
		LevelsBottomPanel2.PlayReverse ();

		LevelsPanel3.PlayReverse ();
		LevelBackgroundPanel3.PlayReverse ();
		LevelsRightPanel3.PlayReverse ();
		LevelsBottomPanel3.PlayReverse ();

		QuitPanel.PlayReverse ();
		QuitBackGround.PlayReverse ();

		SettingsPanel.PlayReverse ();
		//Reset Panels

		Score = PlayerPrefs.GetInt ("SCORE");
		// 100 hides the store view. The three pistol models are switched off here, and the shotgun
		// models are left as they are.
		GunCounter = 100;
		Gun1.SetActive (false);
		Gun2.SetActive (false);
		Gun3.SetActive (false);
		// 0.75 is used only when no VOLUME key exists. Update saves VOLUME every frame, so after
		// the first frame of any session a saved value is always found.
		if (PlayerPrefs.HasKey ("VOLUME")) {
			SoundSlider.value = PlayerPrefs.GetFloat ("VOLUME");
		} else {
			SoundSlider.value = 0.75f;
		}

		// Both ad services are started here, and ExitButton later asks them whether an ad is
		// ready.
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
		//Vungle
		Dictionary<string,bool> sConfig=new Dictionary<string,bool>();
		sConfig.Add("", false);


		// The dictionary's keys are copied into an array, which is passed to init as the placement
		// list.
		string[] placementset=new string[sConfig.Keys.Count];
		sConfig.Keys.CopyTo(placementset,0);

		Vungle.init( "YOUR_VUNGLE_APP_ID",placementset );

		// Asks the second service to fetch an ad in advance, so that ExitButton can find it ready.
		Vungle.loadAd( "YOUR_VUNGLE_PLACEMENT_ID");
		Vungle.loadAd( "YOUR_VUNGLE_PLACEMENT_ID");


		// Invoke finds Showbanner by its name as a string, one second from now, so renaming that
		// method breaks this call without a compile error.
		Invoke ("Showbanner",1f);
	}
		
	/// <summary>
	/// Shows the menu banner. Other handlers hide and show it again as panels change.
	/// </summary>
	void Showbanner(){
		GoogleMobileAds.Instance.ShowMenuBanner();
	}

	/// <summary>
	/// Public so a UI button can call it. It opens a store page in the device's browser or store
	/// app.
	/// </summary>
	public void CargameAd(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.promo.game&referrer=utm_source=menu_promo");
	}

	void Update ()
	{
		// Reads PlayerPrefs rather than Score, so the label changes in the frame after
		// SelectGunButton writes the new SCORE.
		ScoreLabel.text = "Score Earned: " + PlayerPrefs.GetInt ("SCORE").ToString ();
		Volume = SoundSlider.value;
		AudioListener.volume = Volume;
		// Saving on every frame means the settings panel needs no separate save step.
		PlayerPrefs.SetFloat ("VOLUME", Volume);
		// These checks only ever disable locks and never enable them, so once a level key reaches
		// 1 its lock stays hidden for the rest of the scene.
		if (PlayerPrefs.GetInt ("Level02") == 1) {
			LevelLocks [0].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level03") == 1) {
			LevelLocks [1].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level04") == 1) {
			LevelLocks [2].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level05") == 1) {
			LevelLocks [3].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level06") == 1) {
			LevelLocks [4].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level07") == 1) {
			LevelLocks [5].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level08") == 1) {
			LevelLocks [6].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level09") == 1) {
			LevelLocks [7].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level10") == 1) {
			LevelLocks [8].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level11") == 1) {
			LevelLocks [9].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level12") == 1) {
			LevelLocks [10].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level13") == 1) {
			LevelLocks [11].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level14") == 1) {
			LevelLocks [12].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level15") == 1) {
			LevelLocks [13].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level16") == 1) {
			LevelLocks [14].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level17") == 1) {
			LevelLocks [15].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level18") == 1) {
			LevelLocks [16].enabled = false;
		}

		if (PlayerPrefs.GetInt ("Level19") == 1) {
			LevelLocks [17].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level20") == 1) {
			LevelLocks [18].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level21") == 1) {
			LevelLocks [19].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level22") == 1) {
			LevelLocks [20].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level23") == 1) {
			LevelLocks [21].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level24") == 1) {
			LevelLocks [22].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level25") == 1) {
			LevelLocks [23].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level26") == 1) {
			LevelLocks [24].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level27") == 1) {
			LevelLocks [25].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level28") == 1) {
			LevelLocks [26].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level29") == 1) {
			LevelLocks [27].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level30") == 1) {
			LevelLocks [28].enabled = false;
		}


		// Each branch below turns on one model and turns off the other five, sets the arrow
		// sprites and writes the name, cost and action label. At 0 the previous sprite is
		// disabled, and at 5 the next sprite is disabled.
		if (GunCounter == 0) {
			Gun1.SetActive (true);
			Gun2.SetActive (false);
			Gun3.SetActive (false);
			GuageAutomatichShotgun.SetActive (false);
			Model37ShotGun.SetActive (false);
			Model870ShotGun.SetActive (false);
			previousButton.enabled = false;
			nextButton.enabled = true;
			GunName.text = "Pistol";
			GunCost.text = "";
			unlockGunText.text = "Select";
		}

		// Because this runs every frame, unlocking GUN2 changes the label to "Select" on the next
		// frame, without any other call.
		if (GunCounter == 1) {
			Gun1.SetActive (false);
			Gun2.SetActive (true);
			Gun3.SetActive (false);
			GuageAutomatichShotgun.SetActive (false);
			Model37ShotGun.SetActive (false);
			Model870ShotGun.SetActive (false);
			previousButton.enabled = true;
			nextButton.enabled = true;
			GunName.text = "Smith & Wesson Model 986 2.5 Barrel";
			// unlockGunText also serves as state. SelectGunButton compares it with "Unlock", so
			// the strings here and there must match exactly.
			if (PlayerPrefs.GetInt ("GUN2") == 1) {
				unlockGunText.text = "Select";
				GunCost.text = "";
			} else {
				unlockGunText.text = "Unlock";
				GunCost.text = "Cost: 500 Score";
			}
		}

		if (GunCounter == 2) {
			Gun1.SetActive (false);
			Gun2.SetActive (false);
			Gun3.SetActive (true);
			GuageAutomatichShotgun.SetActive (false);
			Model37ShotGun.SetActive (false);
			Model870ShotGun.SetActive (false);
			previousButton.enabled = true;
			nextButton.enabled = true;
			GunName.text = "9mm Automatic Pistol";

			if (PlayerPrefs.GetInt ("GUN3") == 1) {
				unlockGunText.text = "Select";
				GunCost.text = "";
			} else {
				unlockGunText.text = "Unlock";
				GunCost.text = "Cost: 1000 Score";
			}
		}

		if (GunCounter == 3) {
			Gun1.SetActive (false);
			Gun2.SetActive (false);
			Gun3.SetActive (false);
			GuageAutomatichShotgun.SetActive (true);
			Model37ShotGun.SetActive (false);
			Model870ShotGun.SetActive (false);
			previousButton.enabled = true;
			nextButton.enabled = true;
			GunName.text = "12 Guage ShotGun ";

			if (PlayerPrefs.GetInt ("GUN4") == 1) {
				unlockGunText.text = "Select";
				GunCost.text = "";
			} else {
				unlockGunText.text = "Unlock";
				GunCost.text = "Cost: 1200 Score";
			}
		}

		if (GunCounter == 4) {
			Gun1.SetActive (false);
			Gun2.SetActive (false);
			Gun3.SetActive (false);
			GuageAutomatichShotgun.SetActive (false);
			Model37ShotGun.SetActive (true);
			Model870ShotGun.SetActive (false);
			previousButton.enabled = true;
			nextButton.enabled = true;
			GunName.text = "Model 37 ShotGun ";

			if (PlayerPrefs.GetInt ("GUN5") == 1) {
				unlockGunText.text = "Select";
				GunCost.text = "";
			} else {
				unlockGunText.text = "Unlock";
				GunCost.text = "Cost: 1500 Score";
			}
		}

		if (GunCounter == 5) {
			Gun1.SetActive (false);
			Gun2.SetActive (false);
			Gun3.SetActive (false);
			GuageAutomatichShotgun.SetActive (false);
			Model37ShotGun.SetActive (false);
			Model870ShotGun.SetActive (true);
			nextButton.enabled = false;
			previousButton.enabled = true;
			GunName.text = "Model 870 ShotGun ";
			if (PlayerPrefs.GetInt ("GUN6") == 1) {
				unlockGunText.text = "Select";
				GunCost.text = "";
			} else {
				unlockGunText.text = "Unlock";
				GunCost.text = "Cost: 1800 Score";
			}
		}
		// The timer only counts down while the text is shown. For example, at 60 frames per second
		// it reaches zero after about 120 frames, then hides the text and is reset to 2 for the
		// next error.
		if (errorText.enabled) {
			if (errortimer >= 0f) {
				errortimer -= Time.deltaTime;
			}
			if (errortimer <= 0f) {
				errortimer = 2f;
				errorText.enabled = false;
			}
		}
	}

	/// <summary>
	/// Opens level page 1 and hides the banner. The main menu tween is left as it is.
	/// </summary>
	public void PlayButton ()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		LevelsPanel1.PlayForward ();
		LevelBackgroundPanel1.PlayForward ();
		LevelsRightPanel1.PlayForward ();
		LevelsBottomPanel1.PlayForward ();
		GoogleMobileAds.Instance.HideMenuBanner();
	}

	/// <summary>
	/// The three Back handlers play the main menu forward, reverse their own page and show the
	/// banner again.
	/// </summary>
	public void BackFromLevelsPanel1 ()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		MainMenuPanel.PlayForward ();
		LevelsPanel1.PlayReverse ();
		LevelBackgroundPanel1.PlayReverse ();
		LevelsRightPanel1.PlayReverse ();
		LevelsBottomPanel1.PlayReverse ();
		GoogleMobileAds.Instance.ShowMenuBanner();
	}

	/// <summary>
	/// The Next and Previous page handlers play the target page forward and reverse the page they
	/// leave, so only one level page is shown at a time.
	/// </summary>
	public void NextLevelPanel1 ()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		LevelsPanel2.PlayForward ();
		LevelBackgroundPanel2.PlayForward ();
		LevelsRightPanel2.PlayForward ();
		LevelsBottomPanel2.PlayForward ();
		LevelsPanel1.PlayReverse ();
		LevelBackgroundPanel1.PlayReverse ();
		LevelsRightPanel1.PlayReverse ();
		LevelsBottomPanel1.PlayReverse ();
	}

	public void NextLevelPanel2 ()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		LevelsPanel3.PlayForward ();
		LevelBackgroundPanel3.PlayForward ();
		LevelsRightPanel3.PlayForward ();
		LevelsBottomPanel3.PlayForward ();
		LevelsPanel2.PlayReverse ();
		LevelBackgroundPanel2.PlayReverse ();
		LevelsRightPanel2.PlayReverse ();
		LevelsBottomPanel2.PlayReverse ();
	}

	public void PreviousLevelPanel1 ()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		LevelsPanel1.PlayForward ();
		LevelBackgroundPanel1.PlayForward ();
		LevelsRightPanel1.PlayForward ();
		LevelsBottomPanel1.PlayForward ();
		LevelsPanel2.PlayReverse ();
		LevelBackgroundPanel2.PlayReverse ();
		LevelsRightPanel2.PlayReverse ();
		LevelsBottomPanel2.PlayReverse ();
	}

	public void PreviousLevelPanel2 ()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		LevelsPanel2.PlayForward ();
		LevelBackgroundPanel2.PlayForward ();
		LevelsRightPanel2.PlayForward ();
		LevelsBottomPanel2.PlayForward ();
		LevelsPanel3.PlayReverse ();
		LevelBackgroundPanel3.PlayReverse ();
		LevelsRightPanel3.PlayReverse ();
		LevelsBottomPanel3.PlayReverse ();
	}

	public void BackFromLevelsPanel2 ()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		MainMenuPanel.PlayForward ();
		LevelsPanel2.PlayReverse ();
		LevelBackgroundPanel2.PlayReverse ();
		LevelsRightPanel2.PlayReverse ();
		LevelsBottomPanel2.PlayReverse ();
		GoogleMobileAds.Instance.ShowMenuBanner();
	}

	public void BackFromLevelsPanel3 ()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		MainMenuPanel.PlayForward ();
		LevelsPanel3.PlayReverse ();
		LevelBackgroundPanel3.PlayReverse ();
		LevelsRightPanel3.PlayReverse ();
		LevelsBottomPanel3.PlayReverse ();
		GoogleMobileAds.Instance.ShowMenuBanner();
	}



	/// <summary>
	/// Loads the scene at build index 32 directly, with no panel tweens.
	/// </summary>
	public void CreditsButton ()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		Application.LoadLevel (32);

	}

	public void RateUsButton ()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		// Opens the game's store page for rating.
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.shooter.game");
	}

	public void MoreButton ()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		// Opens the developer's page listing its other games.
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}

	public void PrivacyPolicyButton ()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		// Opens the privacy policy page.
		Application.OpenURL ("https://studio.example/privacy-policy/");
	}

	//Settings
	public void SettingsButton ()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		// Slides the settings panel in over the current screen. The volume slider on it is read by
		// Update.
		SettingsPanel.PlayForward ();
	}

	public void CloseSettingsButton ()
	{
		// Unlike the other handlers, this one plays no click sound.
		SettingsPanel.PlayReverse ();
	}

	public void LowQualityButton ()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		// The argument is an index into the project's quality level list. The three buttons use 0,
		// 2 and 5.
		QualitySettings.SetQualityLevel (0);
	}

	public void MediumQualityButton ()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		QualitySettings.SetQualityLevel (2);
	}

	public void HighQualityButton ()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		QualitySettings.SetQualityLevel (5);
	}

	//Quit
	public void YesButton ()
	{
		// Application.Quit has no effect in the editor, only in a built player.
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		Application.Quit ();
	}

	public void NoButton ()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		// Reverses both quit tweens opened by ExitButton.
		QuitPanel.PlayReverse ();
		QuitBackGround.PlayReverse ();
	}

	//.....Select Levels.....
	public void SelectLevel1 ()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		// Level 1 is the only level with no unlock check.
		levelToLoad = 1;
		Application.LoadLevel (31);
	}

	public void SelectLevel2 ()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		// Levels 2 to 30 load only when their "LevelNN" key equals 1. Otherwise only the click
		// plays and nothing else happens.
		if (PlayerPrefs.GetInt ("Level02") == 1) {
			levelToLoad = 2;
			Application.LoadLevel (31);
		}
	}

	public void SelectLevel3 ()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		if (PlayerPrefs.GetInt ("Level03") == 1) {
			levelToLoad = 3;
			Application.LoadLevel (31);
		}
	}

	public void SelectLevel4 ()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		if (PlayerPrefs.GetInt ("Level04") == 1) {
			levelToLoad = 4;
			Application.LoadLevel (31);
		}
	}

	public void SelectLevel5 ()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		if (PlayerPrefs.GetInt ("Level05") == 1) {
			levelToLoad = 5;
			Application.LoadLevel (31);
		}
	}

	public void SelectLevel6 ()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		if (PlayerPrefs.GetInt ("Level06") == 1) {
			levelToLoad = 6;
			Application.LoadLevel (31);
		}
	}

	public void SelectLevel7 ()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		if (PlayerPrefs.GetInt ("Level07") == 1) {
			levelToLoad = 7;
			Application.LoadLevel (31);
		}
	}

	public void SelectLevel8 ()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		if (PlayerPrefs.GetInt ("Level08") == 1) {
			levelToLoad = 8;
			Application.LoadLevel (31);
		}
	}

	public void SelectLevel9 ()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		if (PlayerPrefs.GetInt ("Level09") == 1) {
			levelToLoad = 9;
			Application.LoadLevel (31);
		}
	}

	public void SelectLevel10 ()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		if (PlayerPrefs.GetInt ("Level10") == 1) {
			levelToLoad = 10;
			Application.LoadLevel (31);
		}
	}

	public void SelectLevel11 ()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		if (PlayerPrefs.GetInt ("Level11") == 1) {
			levelToLoad = 11;
			Application.LoadLevel (31);
		}
	}

	public void SelectLevel12 ()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		if (PlayerPrefs.GetInt ("Level12") == 1) {
			levelToLoad = 12;
			Application.LoadLevel (31);
		}
	}

	public void SelectLevel13 ()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		if (PlayerPrefs.GetInt ("Level13") == 1) {
			levelToLoad = 13;
			Application.LoadLevel (31);
		}
	}

	public void SelectLevel14 ()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		if (PlayerPrefs.GetInt ("Level14") == 1) {
			levelToLoad = 14;
			Application.LoadLevel (31);
		}
	}

	public void SelectLevel15 ()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		if (PlayerPrefs.GetInt ("Level15") == 1) {
			levelToLoad = 15;
			Application.LoadLevel (31);
		}
	}

	public void SelectLevel16 ()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		if (PlayerPrefs.GetInt ("Level16") == 1) {
			levelToLoad = 16;
			Application.LoadLevel (31);
		}
	}

	public void SelectLevel17 ()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		if (PlayerPrefs.GetInt ("Level17") == 1) {
			levelToLoad = 17;
			Application.LoadLevel (31);
		}
	}

	public void SelectLevel18 ()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		if (PlayerPrefs.GetInt ("Level18") == 1) {
			levelToLoad = 18;
			Application.LoadLevel (31);
		}
	}


	public void SelectLevel19 ()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		if (PlayerPrefs.GetInt ("Level19") == 1) {
			levelToLoad = 19;
			Application.LoadLevel (31);
		}
	}

	public void SelectLevel20 ()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		if (PlayerPrefs.GetInt ("Level20") == 1) {
			levelToLoad = 20;
			Application.LoadLevel (31);
		}
	}

	public void SelectLevel21 ()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		if (PlayerPrefs.GetInt ("Level21") == 1) {
			levelToLoad = 21;
			Application.LoadLevel (31);
		}
	}

	public void SelectLevel22 ()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		if (PlayerPrefs.GetInt ("Level22") == 1) {
			levelToLoad = 22;
			Application.LoadLevel (31);
		}
	}

	public void SelectLevel23 ()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		if (PlayerPrefs.GetInt ("Level23") == 1) {
			levelToLoad = 23;
			Application.LoadLevel (31);
		}
	}

	public void SelectLevel24 ()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		if (PlayerPrefs.GetInt ("Level24") == 1) {
			levelToLoad = 24;
			Application.LoadLevel (31);
		}
	}

	public void SelectLevel25 ()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		if (PlayerPrefs.GetInt ("Level25") == 1) {
			levelToLoad = 25;
			Application.LoadLevel (31);
		}
	}

	public void SelectLevel26 ()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		if (PlayerPrefs.GetInt ("Level26") == 1) {
			levelToLoad = 26;
			Application.LoadLevel (31);
		}
	}

	public void SelectLevel27 ()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		if (PlayerPrefs.GetInt ("Level27") == 1) {
			levelToLoad = 27;
			Application.LoadLevel (31);
		}
	}

	public void SelectLevel28 ()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		if (PlayerPrefs.GetInt ("Level28") == 1) {
			levelToLoad = 28;
			Application.LoadLevel (31);
		}
	}

	public void SelectLevel29 ()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		if (PlayerPrefs.GetInt ("Level29") == 1) {
			levelToLoad = 29;
			Application.LoadLevel (31);
		}
	}

	public void SelectLevel30 ()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		if (PlayerPrefs.GetInt ("Level30") == 1) {
			levelToLoad = 30;
			Application.LoadLevel (31);
		}
	}

	//.....Select Levels.....

	//Store
	public void StoreButton ()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		StorePanel.PlayForward ();
		// Starts the store on the pistol. The shotgun models are not touched here, and Update's
		// branch for 0 turns them off on the next frame.
		GunCounter = 0;
		Gun1.SetActive (true);
		Gun2.SetActive (false);
		Gun3.SetActive (false);
		GoogleMobileAds.Instance.HideMenuBanner();
	}

	/// <summary>
	/// Returns to the main menu. It sets GunCounter to 100 and turns off all six models, so Update
	/// stops drawing the store.
	/// </summary>
	public void BackFromStore ()
	{
		GoogleMobileAds.Instance.ShowMenuBanner();
		GoogleMobileAds.Instance.HideSmartBanner();
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		// Must be 100 rather than a gun index, or Update would turn a model back on in the next
		// frame.
		GunCounter = 100;
		Gun1.SetActive (false);
		Gun2.SetActive (false);
		Gun3.SetActive (false);
		GuageAutomatichShotgun.SetActive (false);
		Model37ShotGun.SetActive (false);
		Model870ShotGun.SetActive (false);
		StorePanel.PlayReverse ();
	}
		

	/// <summary>
	/// The branches run in sequence with no else. Selecting a gun sets GunCounter to 100, so no
	/// later branch matches in the same call. For example, with Score 1200 and counter 2, the first
	/// press leaves Score at 200, writes SCORE=200 and GUN3=1, and sets SelectedGun to 2. The
	/// counter is unchanged, so Update shows "Select", and a second press saves SelectedGun and
	/// closes the store.
	/// </summary>
	public void SelectGunButton ()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		// The pistol needs no unlock, so choosing it always saves the selection and closes the
		// store.
		if (GunCounter == 0) {
			SelectedGun = 0;
			GunCounter = 100;
			PlayerPrefs.SetInt ("SelectedGun", 0);

			Gun1.SetActive (false);
			Gun2.SetActive (false);
			Gun3.SetActive (false);
			GuageAutomatichShotgun.SetActive (false);
			Model37ShotGun.SetActive (false);
			Model870ShotGun.SetActive (false);
			StorePanel.PlayReverse ();
		}
		if (GunCounter == 1) {

			// Reads the label Update wrote on the previous frame, so the owned or locked state
			// comes from the GUN2 key through that text.
			if (unlockGunText.text == "Unlock") {
				// The unlock path keeps the store open and does not write the "SelectedGun" key.
				// Only the "Select" path below does that.
				if (Score >= 500) {
					Score = Score - 500;
					PlayerPrefs.SetInt ("SCORE", Score);
					PlayerPrefs.SetInt ("GUN2", 1);
					SelectedGun = 1;
				} else {
					errorText.enabled = true;
					errorText.text = "Not Enough Score..";
				}
			} else {
				SelectedGun = 1;
				PlayerPrefs.SetInt ("SelectedGun", 1);
				GunCounter = 100;
				Gun1.SetActive (false);
				Gun2.SetActive (false);
				Gun3.SetActive (false);
				GuageAutomatichShotgun.SetActive (false);
				Model37ShotGun.SetActive (false);
				Model870ShotGun.SetActive (false);
				StorePanel.PlayReverse ();
			}
		}


		if (GunCounter == 2) {
			if (unlockGunText.text == "Unlock") {
				if (Score >= 1000) {
					Score = Score - 1000;
					PlayerPrefs.SetInt ("SCORE", Score);
					PlayerPrefs.SetInt ("GUN3", 1);
					SelectedGun = 2;
				} else {
					errorText.enabled = true;
					errorText.text = "Not Enough Score..";
				}
			} else {
				GunCounter = 100;
				PlayerPrefs.SetInt ("SelectedGun", 2);
				SelectedGun = 2;
				Gun1.SetActive (false);
				Gun2.SetActive (false);
				Gun3.SetActive (false);
				GuageAutomatichShotgun.SetActive (false);
				Model37ShotGun.SetActive (false);
				Model870ShotGun.SetActive (false);
				StorePanel.PlayReverse ();
			}
		}
		if (GunCounter == 3) {
			if (unlockGunText.text == "Unlock") {
				if (Score >= 1200) {
					Score = Score - 1200;
					PlayerPrefs.SetInt ("SCORE", Score);
					PlayerPrefs.SetInt ("GUN4", 1);
					SelectedGun = 3;
				} else {
					errorText.enabled = true;
					errorText.text = "Not Enough Score..";
				}
			} else {
				GunCounter = 100;
				PlayerPrefs.SetInt ("SelectedGun", 3);
				SelectedGun = 3;
				Gun1.SetActive (false);
				Gun2.SetActive (false);
				Gun3.SetActive (false);
				GuageAutomatichShotgun.SetActive (false);
				Model37ShotGun.SetActive (false);
				Model870ShotGun.SetActive (false);
				StorePanel.PlayReverse ();
			}
		}
		if (GunCounter == 4) {
			if (unlockGunText.text == "Unlock") {
				if (Score >= 1500) {
					Score = Score - 1500;
					PlayerPrefs.SetInt ("SCORE", Score);
					PlayerPrefs.SetInt ("GUN5", 1);
					SelectedGun = 4;
				} else {
					errorText.enabled = true;
					errorText.text = "Not Enough Score..";
				}
			} else {
				GunCounter = 100;
				PlayerPrefs.SetInt ("SelectedGun", 4);
				SelectedGun = 4;
				Gun1.SetActive (false);
				Gun2.SetActive (false);
				Gun3.SetActive (false);
				GuageAutomatichShotgun.SetActive (false);
				Model37ShotGun.SetActive (false);
				Model870ShotGun.SetActive (false);
				StorePanel.PlayReverse ();
			}
		}
		if (GunCounter == 5) {
			if (unlockGunText.text == "Unlock") {
				if (Score >= 1800) {
					Score = Score - 1800;
					PlayerPrefs.SetInt ("SCORE", Score);
					PlayerPrefs.SetInt ("GUN6", 1);
					SelectedGun = 5;
				} else {
					errorText.enabled = true;
					errorText.text = "Not Enough Score..";
				}
			} else {
				GunCounter = 100;
				PlayerPrefs.SetInt ("SelectedGun", 5);
				SelectedGun = 5;
				Gun1.SetActive (false);
				Gun2.SetActive (false);
				Gun3.SetActive (false);
				GuageAutomatichShotgun.SetActive (false);
				Model37ShotGun.SetActive (false);
				Model870ShotGun.SetActive (false);
				StorePanel.PlayReverse ();

			}
			// These banner calls sit inside the counter 5 branch, so they run after either path
			// for that gun only.
			GoogleMobileAds.Instance.HideSmartBanner();
			GoogleMobileAds.Instance.ShowMenuBanner();
		}

	}

	/// <summary>
	/// This handler does no bounds checking. Update disables the previous sprite at 0 and the next
	/// sprite at 5.
	/// </summary>
	public void NextButton ()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		GunCounter += 1;
	}

	public void PreviousButton ()
	{
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		// Reducing 100 by one gives 99, which matches no branch in Update.
		GunCounter -= 1;
	}

	/// <summary>
	/// Shows an ad from the first service if one is ready. Otherwise it plays an ad from the second
	/// service if that is available, then asks it to fetch the next one. The quit dialog opens in
	/// every case.
	/// </summary>
	public void ExitButton ()
	{
		if (Advertisement.IsReady ()) {
			Advertisement.Show ();
		} else if (Vungle.isAdvertAvailable ("YOUR_VUNGLE_PLACEMENT_ID")) {
			Vungle.playAd ("YOUR_VUNGLE_PLACEMENT_ID");
			Vungle.loadAd ("YOUR_VUNGLE_PLACEMENT_ID");
		}
		cam.GetComponent<AudioSource> ().PlayOneShot (buttonClickSound);
		QuitPanel.PlayForward ();
		QuitBackGround.PlayForward ();
	}
}
