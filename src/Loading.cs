/*
 * Restores normal time, hides both banners, waits one second, then shows an interstitial and
 * requests another; after loadingTimer more seconds it loads HomeScript.levelToLoad.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using admob;

public class Loading : MonoBehaviour
{
    private bool adonce;
    public float loadingTimer;

    private IEnumerator Start()
    {
        // WaitForSeconds uses scaled time, so at timeScale 0 both waits would never end.
        Time.timeScale = 1;

        GoogleMobileAds.Instance.HideMenuBanner();
        GoogleMobileAds.Instance.HideGameplayBanner();
        yield return new WaitForSeconds(1f);
        if (adonce == false)
        {
            Admob.Instance().showInterstitial();
            Admob.Instance().loadInterstitial();
            adonce = false;
        }

        yield return new WaitForSeconds(loadingTimer);
        Application.LoadLevel(HomeScript.levelToLoad);
    }
}
