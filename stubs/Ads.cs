// Stand-in for the Android plugin's ads and native popups: no ad network is reached. An interstitial
// loads at once, showing one prints a line, and popups print their title and message.
using UnityEngine;

public enum GADInAppResolution { RESOLUTION_SUCCESS }

public class AndroidAdMobController : SA_Singleton<AndroidAdMobController>
{
    string interstitialUnitId;

    /// <summary>No banner is shown here.</summary>
    public void Init(string bannersUnitId) { }

    public void SetInterstisialsUnitID(string unitId) { interstitialUnitId = unitId; }

    public void LoadInterstitialAd() { dispatch("on_interstitial_ad_loaded"); }

    public void ShowInterstitialAd()
    {
        Engine.Print("interstitial ad shows: " + interstitialUnitId);
        dispatch("on_interstitial_ad_opened");
    }

    public void RecordInAppResolution(GADInAppResolution resolution) { Engine.Print("in-app request resolved: " + resolution); }
}

public static class AN_PoupsProxy
{
    public static void showMessage(string title, string message) { Engine.Print("popup: " + title + ": " + message); }
}
