// Stand-ins for the ad SDKs (Unity Ads, Vungle, the AdMob plug-in) and Unity Analytics: no network. Each prints a
// line for what a player would see and keeps only the state the game reads: an ad is ready once loaded, until
// it is shown.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool isInitialized;
		public static bool ready;

		/// <summary>Initialises once and loads an ad.</summary>
		public static void Initialize(string gameId)
		{
			if (isInitialized)
				return;
			isInitialized = ready = true;
			Console.WriteLine("Unity Ads initialised: " + gameId);
		}

		public static bool IsReady()
		{
			return ready;
		}

		public static void Show()
		{
			ready = false;
			Console.WriteLine("ad shown: Unity Ads");
		}
	}
}

namespace UnityEngine.Analytics
{
	public static class Analytics
	{
		public static void CustomEvent(string customEventName, IDictionary<string, object> eventData)
		{
			Console.WriteLine("analytics: " + customEventName + " " + string.Join(", ", eventData.Select(p => p.Key + "=" + p.Value)));
		}
	}
}

public static class Vungle
{
	public static bool initialized;
	public static readonly HashSet<string> loaded = new HashSet<string>();

	/// <summary>Initialises once.</summary>
	public static void init(string appId, string[] placements)
	{
		if (initialized)
			return;
		initialized = true;
		Console.WriteLine("Vungle initialised: " + appId);
	}

	public static void loadAd(string placementId)
	{
		loaded.Add(placementId);
	}

	public static bool isAdvertAvailable(string placementId)
	{
		return loaded.Contains(placementId);
	}

	public static void playAd(string placementId)
	{
		loaded.Remove(placementId);
		Console.WriteLine("ad shown: Vungle");
	}
}

namespace admob
{
	public enum AdSize { Banner, SmartBanner, MediumRectangle }

	public enum AdPosition { TOP_RIGHT, TOP_CENTER, BOTTOM_LEFT, BOTTOM_RIGHT }

	public class Admob
	{
		static readonly Admob instance = new Admob();
		public bool interstitialReady;

		public static Admob Instance()
		{
			return instance;
		}

		public void initAdmob(string bannerID, string interstitialID)
		{
		}

		public void loadInterstitial()
		{
			interstitialReady = true;
		}

		public bool isInterstitialReady()
		{
			return interstitialReady;
		}

		public void showInterstitial()
		{
			if (!interstitialReady)
				return;
			interstitialReady = false;
			Console.WriteLine("ad shown: AdMob interstitial");
		}

		public void showBannerRelative(AdSize size, AdPosition position, int marginY, string instanceName)
		{
			Console.WriteLine("banner shown: " + instanceName + " (" + size + ", " + position + ")");
		}

		public void removeBanner(string instanceName)
		{
			Console.WriteLine("banner removed: " + instanceName);
		}
	}
}
