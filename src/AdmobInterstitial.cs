using System;
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class AdmobInterstitial : MonoBehaviour {
    private InterstitialAd interstitial;    
    void Start () {        
        string appId = "ADMOB_APP_ID_PLACEHOLDER";
        MobileAds.Initialize(appId);
        RequestInterstitial();        
    }
    void Update () {
        if (ControlAds.nMuertes >= ControlAds.maxMuertesIntersticial) {
            ControlAds.nMuertes = 0;
            ShowInterstitial();
        }
	}
    public void requestInterstitial() {
        RequestInterstitial();        
    }
    public void ShowInterstitial() {
        if (interstitial.IsLoaded()) {
            interstitial.Show();
        }
        else
        {
            print("El Interstitial aun no esta listo.");
        }
    }
    private void RequestInterstitial()
    {      
        #if UNITY_ANDROID
            string adUnitId = "ca-app-pub-3940256099942544/1033173712";
        #else
            string adUnitId = "unexpected_platform";
        #endif
        // Initialize an InterstitialAd.
        this.interstitial = new InterstitialAd(adUnitId);

        // Called when an ad request has successfully loaded.
        this.interstitial.OnAdLoaded += HandleInterstitialLoaded;
        // Called when an ad request failed to load.
        this.interstitial.OnAdFailedToLoad += HandleInterstitialFailedToLoad;
        // Called when an ad is shown.
        this.interstitial.OnAdOpening += HandleInterstitialOpened;
        // Called when the ad is closed.
        this.interstitial.OnAdClosed += HandleInterstitialClosed;
        // Called when the ad click caused the user to leave the application.
        this.interstitial.OnAdLeavingApplication += HandleInterstitialLeftApplication;

        // Create an ad request.
        AdRequest request = CreateAdRequest();
        // Load the interstitial with the request.
        this.interstitial.LoadAd(request);
    }
    // Returns an ad request with custom ad targeting.
    private AdRequest CreateAdRequest()
    {
        return new AdRequest.Builder()
            .AddKeyword("game")
            .SetGender(Gender.Male)
            .SetBirthday(new DateTime(1985, 1, 1))
            .TagForChildDirectedTreatment(false)
            .AddExtra("color_bg", "9B30FF")
            .Build();
    }
    public void HandleInterstitialLoaded(object sender, EventArgs args)
    {
        print("INTERSTICIAL - Carga exitosa.");        
    }
    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("INTERSTICIAL - Falla al cargar: " + args.Message);
    }
    public void HandleInterstitialOpened(object sender, EventArgs args)
    {
		print("INTERSTICIAL - Abierto.");
    }
    public void HandleInterstitialClosed(object sender, EventArgs args)
    {
		print("INTERSTICIAL - Cerrado.");
    }
    public void HandleInterstitialLeftApplication(object sender, EventArgs args)
    {
        print("INTERSTICIAL - Aplicacion cerrada.");  
    }
}
