/*
 * Initializes the Google Mobile Ads SDK when this component starts, then creates one interstitial
 * ad and begins loading it. The ad's lifecycle events only print to the console. Other code shows
 * the ad by calling GecisReklamiGoster, which does nothing until the ad reports that it has
 * loaded.
 */
using UnityEngine;
using System;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;
using UnityEngine.UI;
public class AdmobManager : MonoBehaviour
{
    private InterstitialAd GecisReklami;

    public void Start()
    {
        // The SDK is initialized before the ad is built and requested, so LoadAd runs against an
        // initialized SDK.
        MobileAds.Initialize("ca-app-pub-0000000000000000~0000000000");
        #region Gecis Reklamı
        string ReklamID;
        ReklamID = "ca-app-pub-0000000000000000/0000000000";
        GecisReklami = new InterstitialAd(ReklamID);
        // Handlers are attached before LoadAd so the loaded or failed event for this request is
        // not missed.
        GecisReklami.OnAdLoaded += HandleOnAdLoaded;
        GecisReklami.OnAdFailedToLoad += HandleOnAdFailedToLoad;
        GecisReklami.OnAdOpening += HandleOnAdOpened;
        GecisReklami.OnAdClosed += HandleOnAdClosed;
        GecisReklami.OnAdLeavingApplication += HandleOnAdLeavingApplication;
        AdRequest request = new AdRequest.Builder().Build();
        GecisReklami.LoadAd(request);
        #endregion
    }

    #region Gecis Reklamı
    public void HandleOnAdLoaded(object sender, EventArgs args)
    {
        print("HandleAdLoaded event received");
    }
    public void HandleOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleFailedToReceiveAd event received with message: " + args.Message);
    }
    public void HandleOnAdOpened(object sender, EventArgs args)
    {
        print("HandleAdOpened event received");
    }
    public void HandleOnAdClosed(object sender, EventArgs args)
    {
        print("HandleAdClosed event received");
    }
    public void HandleOnAdLeavingApplication(object sender, EventArgs args)
    {
        print("HandleAdLeavingApplication event received");
    }



    public void GecisReklamiGoster()
    {
        // The ad is requested only once in Start, so after one Show this class makes no new
        // request.
        if (GecisReklami.IsLoaded())
        {
            GecisReklami.Show();
        }

    }
    #endregion


}
