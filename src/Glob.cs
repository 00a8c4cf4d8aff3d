using System;
using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Holds shared flags and the single interstitial ad used by all screens.
/// </summary>
public class Glob : MonoBehaviour
{
    public static bool isnoti;
    public static bool ismusic = true;
    public static bool isvs = true;

    public static InterstitialAd interstitial;
    // Use this for initialization
    void Start()
    {
        RequestInterstitial();
    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Drops any previous ad before making a new one, so only one interstitial is ever held.
    /// </summary>
    public static void RequestInterstitial()
    {
        string adUnitId = "";

        if (interstitial != null)
        {
            interstitial.Destroy();
        }

        // Handlers attach to this new object only, so each reload needs them added again.
        interstitial = new InterstitialAd(adUnitId);

        // Called when an ad request has successfully loaded.
        interstitial.OnAdLoaded += HandleInterstitialLoaded;
        // Called when an ad request failed to load.
        interstitial.OnAdFailedToLoad += HandleInterstitialFailedToLoad;
        // Called when an ad is shown.
        interstitial.OnAdOpening += HandleInterstitialOpened;
        // Called when the ad is closed.
        interstitial.OnAdClosed += HandleInterstitialClosed;
        // Called when the ad click caused the user to leave the application.
        interstitial.OnAdLeavingApplication += HandleInterstitialLeftApplication;

        
        AdRequest request = new AdRequest.Builder().Build();
        // Load the interstitial with the request.
        interstitial.LoadAd(request);
    }

    public static void HandleInterstitialLoaded(object sender, EventArgs args)
    {
        print("HandleInterstitialLoaded event received");
        Debug.Log("HandleInterstitialLoaded event received with message: ");
    }

    public static void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleInterstitialFailedToLoad event received with message: "
                            + args.Message);
        Debug.Log("HandleInterstitialFailedToLoad event received with message: ");
    }

    public static void HandleInterstitialOpened(object sender, EventArgs args)
    {
        print("HandleInterstitialOpened event received");
        Debug.Log("HandleInterstitialOpened event received with message: ");
    }

    /// <summary>
    /// Requests the next ad as soon as one closes so a fresh ad is loading before the next show.
    /// </summary>
    public static void HandleInterstitialClosed(object sender, EventArgs args)
    {
        RequestInterstitial();

        print("HandleInterstitialClosed event received");
        Debug.Log("HandleInterstitialClosed event received with message: ");
    }

    public static void HandleInterstitialLeftApplication(object sender, EventArgs args)
    {
        print("HandleInterstitialLeftApplication event received");
        Debug.Log("HandleInterstitialLeftApplication event received with message: ");
    }
    /// <summary>
    /// Shows nothing if the ad has not loaded; Start requests the first one.
    /// </summary>
    public static void ShowInter()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
    }
}
