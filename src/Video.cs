/*
 * Sets up AdMob interstitials once and keeps this object alive across scene loads. Public static
 * flags let other code ask for an ad. Update shows one when ShowVideo is set and an ad is ready,
 * and starts a load when LoadVideo is set and no load is marked in progress. Ad events keep
 * IsInterstisialsAdReady in step.
 */
using UnityEngine;
using UnionAssets.FLE;

public class Video : MonoBehaviour
{
    private const string MY_BANNERS_AD_UNIT_ID = "YOUR_BANNER_AD_UNIT_ID";
    private const string MY_INTERSTISIALS_AD_UNIT_ID = "YOUR_INTERSTITIAL_AD_UNIT_ID";

    public static bool ShowVideo;
    public static bool LoadVideo;

    /// <summary>
    /// Marks a load started from Update; it is cleared only when an ad is shown.
    /// </summary>
    public static bool EstaEmLoading;

    public static bool IsInterstisialsAdReady = false;

    void Start()
    {
        DontDestroyOnLoad(gameObject);
        SA_Singleton<AndroidAdMobController>.instance.Init(MY_BANNERS_AD_UNIT_ID);
        SA_Singleton<AndroidAdMobController>.instance.SetInterstisialsUnitID(MY_INTERSTISIALS_AD_UNIT_ID);
        ShowVideo = false;
        LoadVideo = false;
        EstaEmLoading = false;
        SA_Singleton<AndroidAdMobController>.instance.addEventListener("on_interstitial_ad_loaded", OnInterstisialsLoaded);
        SA_Singleton<AndroidAdMobController>.instance.addEventListener("on_interstitial_ad_opened", OnInterstisialsOpen);
        SA_Singleton<AndroidAdMobController>.instance.addEventListener("on_ad_purchase_request", OnInAppRequest);
        SA_Singleton<AndroidAdMobController>.instance.LoadInterstitialAd();
    }

    void Update()
    {
        if (ShowVideo)
        {
            if (IsInterstisialsAdReady)
            {
                SA_Singleton<AndroidAdMobController>.instance.ShowInterstitialAd();
                EstaEmLoading = false;
                // Resets a stored counter to 0 each time an ad is shown.
                PlayerPrefs.SetInt("ContagemPublicidade", 0);
            }
            // Cleared even when no ad was ready, so a request made too early is dropped.
            ShowVideo = false;
        }

        if (LoadVideo && !EstaEmLoading)
        {
            SA_Singleton<AndroidAdMobController>.instance.LoadInterstitialAd();
            LoadVideo = false;
            EstaEmLoading = true;
        }
    }


    void OnInterstisialsLoaded()
    {
        IsInterstisialsAdReady = true;
    }

    /// <summary>
    /// An opened ad is spent: it is marked not ready, another load starts, and LoadVideo is set for
    /// Update.
    /// </summary>
    void OnInterstisialsOpen()
    {
        IsInterstisialsAdReady = false;
        SA_Singleton<AndroidAdMobController>.instance.LoadInterstitialAd();
        LoadVideo = true;
    }

    void OnInAppRequest(CEvent e)
    {
        string productId = (string)e.data;
        AN_PoupsProxy.showMessage("In App Request", "In App Request for product Id: " + productId + " received");
        // Every purchase request is answered with a success resolution after the message is shown.
        SA_Singleton<AndroidAdMobController>.instance.RecordInAppResolution(GADInAppResolution.RESOLUTION_SUCCESS);
    }
}
