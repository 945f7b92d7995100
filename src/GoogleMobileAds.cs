/*
 * Sets up the Admob plugin with ad unit IDs from the inspector, starts loading an interstitial,
 * and keeps one instance alive across scenes as a static access point. Each screen's Show and Hide
 * pair shows or removes one banner, linked by a shared name.
 */
using UnityEngine;
using admob;

public class GoogleMobileAds : MonoBehaviour
{
    /// <summary>
    /// Both IDs are read only once, in Start, so they must be set before this object starts.
    /// </summary>
    public string BannerID;
    public string InterstitialID;

    public static GoogleMobileAds Instance;

    void Start ()
    {
        admob.Admob.Instance().initAdmob(BannerID, InterstitialID);
        Admob.Instance().loadInterstitial();

        // Only the first object to run Start becomes Instance and survives scene loads.
        if (Instance == null)
        {
            Instance = this;
            DontDestroyOnLoad(Instance);
        }
    }

    // Update is called once per frame 
    void Update ()
    {

    }

    public void ShowMenuBanner()
    {
        // The last argument names this banner, and HideMenuBanner must pass the same name for
        // removeBanner to find it.
        admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0 ,"MenuBanner");
    }

    public void HideMenuBanner()
    {
        admob.Admob.Instance().removeBanner("MenuBanner");
    }

    public void ShowSmartBanner()
    {
        admob.Admob.Instance().showBannerRelative(admob.AdSize.SmartBanner, admob.AdPosition.TOP_CENTER, 0, "SmartBanner");
    }

    public void HideSmartBanner()
    {
        admob.Admob.Instance().removeBanner("SmartBanner");
    }

    public void ShowGameplayBanner()
    {
        admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.BOTTOM_LEFT, 0, "GameplayBanner");
    }

    public void HideGameplayBanner()
    {
        admob.Admob.Instance().removeBanner("GameplayBanner");
    }

    public void ShowGameOverBanner()
    {
        // A medium rectangle at the bottom right, removed by the name GameOverBanner.
        admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.BOTTOM_RIGHT, 0, "GameOverBanner");
    }

    public void HideGameOverBanner()
    {
        admob.Admob.Instance().removeBanner("GameOverBanner");
    }


}
