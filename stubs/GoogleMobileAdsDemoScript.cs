// Stand-in for the Google Mobile Ads script the game calls. Ads are not rebuilt here: each call
// prints what an ad would show.
using System;
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
    public static GoogleMobileAdsDemoScript Instance { get; private set; }

    void Awake()
    {
        Instance = this;
    }

    public void ShowBanner() => Console.WriteLine("ad: banner shown");
    public void HideBanner() => Console.WriteLine("ad: banner hidden");
    public void gameOverAd() => Console.WriteLine("ad: interstitial shown");
}
