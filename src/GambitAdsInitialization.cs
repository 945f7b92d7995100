/*
 * Sets up ad networks once per run: Start initializes Unity Ads and Vungle and loads one Vungle
 * placement, then sets a static flag so later copies of this object destroy themselves.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
/// <summary>
/// Ads initializatiion.
/// </summary>
public class GambitAdsInitialization : MonoBehaviour
{

    /// <summary>
    /// The unity I.
    /// </summary>
    public string unityID, vungleAppID, vunglePlacementID, admobBannerID, admobInterID, admobRewardedID;

    /// <summary>
    /// The once.
    /// </summary>
    public static bool once;
    private void Awake()
    {
        // The flag is static, so it survives scene loads and marks setup as already done.
        if (once)
        {
            Destroy(this.gameObject);
        }
    }
    /// <summary>
    /// Start this instance.
    /// </summary>
    private void Start()
    {
        if (!once)
        {
            Advertisement.Initialize(unityID);
            Dictionary<string, bool> placementsStates = new Dictionary<string, bool>()
            {
                {vunglePlacementID , false}
            };
            string[] placements = new string[placementsStates.Keys.Count];
            // With the single placement entry, the array has length one.
            placementsStates.Keys.CopyTo(placements, 0);
            Vungle.init(vungleAppID, placements);
            Vungle.loadAd(vunglePlacementID);
            // Set only after every init call, so later instances skip setup.
            once = true;
        }
    }
}
