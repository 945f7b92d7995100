// The scenes of the build settings, built from code with the game's own classes. There are no scene files and
// no art: each object is a blank placeholder, most of them named after the inspector field they fill.
using System.Linq;
using System.Reflection;
using Exploder.Examples;
using UnityEngine;

/// <summary>
/// Builds each scene from code at its build index. Program sets Build as Application.sceneBuilder,
/// and Engine.Load calls it after clearing the old scene and setting loadedLevel, so
/// loadedLevelName already names the new scene here.
/// </summary>
static class Scenes
{
	/// <summary>Build index 0 the main menu, 1-30 the levels, 31 the loading scene, 32 credits.</summary>
	public static readonly string[] Names = {
		"MainMenu", "2", "3", "4", "5", "6", "7", "1 - Tea Cup", "1 - Swing", "02", "03", "04", "16", "2 - Swing", "2 - Tea Cup", "08",
		"3 - Tea Cup", "10", "12", "13", "14", "15", "17", "18", "19", "20", "21", "8", "22", "23", "24", "Loading", "Credits"
	};

	/// <summary>
	/// Indexes 1 to 30 all get the same level layout. They differ only by loadedLevelName, which
	/// Level reads to choose the free-fall spawns. Index 31 gets Loading, and any index above 31
	/// gets only a camera.
	/// </summary>
	public static void Build(int index)
	{
		if (index == 0)
			Menu();
		else if (index <= 30)
			Level();
		else if (index == 31)
			new GameObject("Loading").AddComponent<Loading>().loadingTimer = 2f;
		else
			MainCamera();
	}

	static void Menu()
	{
		MainCamera();
		// AddComponent has already run Awake, so Awake sees the fields still null. Fill then gives
		// each null field a placeholder, and the lines that follow rely on those placeholders
		// existing.
		var home = Fill(new GameObject("HomeScript").AddComponent<HomeScript>());
		home.errorText.enabled = false;
		var guns = new[] { home.Gun1, home.Gun2, home.Gun3, home.GuageAutomatichShotgun, home.Model870ShotGun, home.Model37ShotGun };
		foreach (var gun in guns) {
			gun.AddComponent<GunRotation>();
			// An inactive gun is skipped by Find, Look and FindGameObjectWithTag until something
			// activates it.
			gun.SetActive(false);
		}
		// Range(2, 29) yields 2 to 30, so the names run from "Level02" to "Level30": one lock
		// sprite per level after the first.
		home.LevelLocks = Enumerable.Range(2, 29).Select(i => new GameObject("Level" + i.ToString("00")).AddComponent<UISprite>()).ToArray();
		var ads = new GameObject("GoogleMobileAds").AddComponent<GoogleMobileAds>();
		ads.BannerID = "YOUR_ADMOB_BANNER_ID";
		ads.InterstitialID = "YOUR_ADMOB_INTERSTITIAL_ID";
		var init = new GameObject("GambitAdsInitialization").AddComponent<GambitAdsInitialization>();
		init.unityID = "YOUR_UNITY_ADS_GAME_ID";
		init.vungleAppID = "YOUR_VUNGLE_APP_ID";
		init.vunglePlacementID = "YOUR_VUNGLE_PLACEMENT_ID";
		// The AdMob IDs are copied from the GoogleMobileAds component, so both components hold the
		// same strings.
		init.admobBannerID = ads.BannerID;
		init.admobInterID = ads.InterstitialID;
		init.admobRewardedID = "YOUR_ADMOB_REWARDED_ID";
	}

	static void Level()
	{
		var cam = MainCamera();
		// The filter starts disabled, so Look prints "CameraFilterPack_Broken_Screen off" for the
		// camera.
		cam.AddComponent<CameraFilterPack_Broken_Screen>().enabled = false;
		var player = new GameObject("Player") { tag = "Player" };
		player.AddComponent<AudioSource>();
		var general = new GameObject("General").AddComponent<General>();
		general.Player = player;
		general.mainCam = cam;
		// Each placeholder is both assigned and tagged, so it can also be found through
		// FindGameObjectWithTag while it is active.
		general.lvlCounter = new GameObject("lvlCounter") { tag = "lvlCount" }.AddComponent<UILabel>();
		general.totalScoreText = new GameObject("totalScoreText") { tag = "tscore" }.AddComponent<UILabel>();
		general.nextButton = new GameObject("nextButton") { tag = "next" };
		general.attackButton = new GameObject("attackButton") { tag = "attackButton" };
		general.GameTimer = 60f;
		general.clips = new[] { new AudioClip { name = "Music1" }, new AudioClip { name = "Music2" }, new AudioClip { name = "Music3" } };
		// Fill runs after the explicit assignments, so it only adds placeholders for the fields
		// still left null.
		Fill(general);
		general.CompleteParticlsys.SetActive(false);
		general.RemainingTimeText.enabled = false;
		new GameObject("LevelsScript").AddComponent<LevelsScript>();
		new GameObject("ScoreManager").AddComponent<ScoreManager>();

		// The bullet and its two children become a prefab. Engine.Prefab removes all of them from
		// the scene, and Instantiate later points the mover's fields at the copied children.
		var bullet = new GameObject("ActionBullet");
		var mover = bullet.AddComponent<ActionCamMover>();
		mover.InternalCam = Child(bullet, "InternalCam");
		mover.InternalCam.AddComponent<Camera>();
		mover.InternalCam.SetActive(false);
		mover.Bullet = Child(bullet, "Bullet");
		bullet.AddComponent<Rigidbody>().useGravity = false;
		bullet.AddComponent<BoxCollider>().size = new Vector3(0.2f, 0.2f, 0.2f);
		Engine.Prefab(bullet);
		// The aim looks along +z; the action-cam bottle stands 90 degrees to its right.
		At(new GameObject("Aim"), 0f, 1f, 0f).AddComponent<ActionCam>().bullet = bullet;
		At(new GameObject("BulletSpawnPoint") { tag = "cam" }, 0f, 1f, 0.5f);
		Bottle(At(new GameObject("Bottle"), 8f, 1f, 0f)).GetComponent<vp_DamageHandler>().insActionCam = true;
		// The box is 1 high and centred at y = -0.5, so the ground's top face sits at y = 0 across
		// 200 by 200.
		At(new GameObject("Polygon_Reduction_3_1"), 0f, -0.5f, 0f).AddComponent<BoxCollider>().size = new Vector3(200f, 1f, 200f);

		foreach (var part in new[] { "Belt", "Cylinder" }) {
			var belt = new GameObject(part);
			belt.AddComponent<Renderer>();
			var conveyor = belt.AddComponent<ConverBelt>();
			conveyor.offsetMovementSpeed = 0.5f;
			conveyor.boltRotationSpeed = 5f;
		}
		new GameObject("gear").AddComponent<GearRotation>();
		new GameObject("gear2").AddComponent<GearRotation>();
		// Both particle objects are taken out of the scene as prefabs, so only their copies
		// appear.
		new GameObject("DestroyParticle").AddComponent<DestroyParticle>().particleSys = new[] { Engine.Prefab(new GameObject("Sparks")), Engine.Prefab(new GameObject("Smoke")) };

		// The levels that BottleFreeFall names get j+1 spawn points, above the ground and away from the aim.
		var spawns = Application.loadedLevelName == "12" ? 6 : Application.loadedLevelName == "18" ? 9 : 0;
		if (spawns > 0) {
			var freeFall = new GameObject("BottleFreeFall").AddComponent<BottleFreeFall>();
			// Spawn point i sits at x = i*2 - 8, y 6, z 10. For 6 points x runs from -8 to 2; for
			// 9 points it runs from -8 to 8.
			freeFall.SpawnPoints = Enumerable.Range(0, spawns).Select(i => At(new GameObject("SpawnPoint" + i), i * 2f - 8f, 6f, 10f)).ToArray();
			var falling = Bottle(new GameObject("FallingBottle"));
			falling.AddComponent<Rigidbody>();
			falling.AddComponent<FallDown>();
			freeFall.Bottles = new[] { Engine.Prefab(falling) };
		}
	}

	/// <summary>
	/// The camera is returned so that Level can add its filter and hand it to General.
	/// </summary>
	static GameObject MainCamera()
	{
		var cam = new GameObject("Main Camera") { tag = "MainCamera" };
		cam.AddComponent<Camera>();
		cam.AddComponent<AudioSource>();
		return cam;
	}

	/// <summary>
	/// Gives any object the bottle's damage handler, exploder and 0.5 by 1 by 0.5 collider, and
	/// returns it for chaining.
	/// </summary>
	static GameObject Bottle(GameObject bottle)
	{
		bottle.AddComponent<vp_DamageHandler>();
		bottle.AddComponent<ExplodeAllObjects>();
		bottle.AddComponent<BoxCollider>().size = new Vector3(0.5f, 1f, 0.5f);
		return bottle;
	}

	/// <summary>
	/// Sets the world position and returns the same object for chaining.
	/// </summary>
	static GameObject At(GameObject o, float x, float y, float z)
	{
		o.transform.position = new Vector3(x, y, z);
		return o;
	}

	static GameObject Child(GameObject parent, string name)
	{
		var child = new GameObject(name);
		// Parenting only groups objects here: the parent's activity, copying and removal then
		// extend to the child.
		child.transform.parent = parent.transform;
		return child;
	}

	/// <summary>Fills each inspector field that the scene leaves empty with a new object named after the field.</summary>
	static T Fill<T>(T component) where T : Component
	{
		// The fields are read from typeof(T), the compile-time type, public and instance only.
		// Null fields whose type is not an AudioClip, a GameObject or a Component, such as strings
		// or arrays, stay null. A new component's Awake runs inside AddComponent.
		foreach (var field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.GetValue(component) == null)) {
			if (field.FieldType == typeof(AudioClip))
				field.SetValue(component, new AudioClip { name = field.Name });
			else if (field.FieldType == typeof(GameObject))
				field.SetValue(component, new GameObject(field.Name));
			else if (field.FieldType.IsSubclassOf(typeof(Component)))
				field.SetValue(component, new GameObject(field.Name).AddComponent(field.FieldType));
		}
		return component;
	}
}
