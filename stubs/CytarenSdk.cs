// Stand-in for the CytarenSdk ad SDK: no real ads. It holds the video-ad loading overlay's
// prefab and records the bottom banner's request.
using System;
using UnityEngine;

public class CytarenSdk : MonoBehaviour
{
    public static CytarenSdk Instance;
    public LoadingVideoAdsProcess loadingAdPref;
    public bool bannerBottomShown;

    void Awake()
    {
        Instance = this;
    }

    public void ShowBannerBottom()
    {
        bannerBottomShown = true;
        Console.WriteLine("CytarenSdk: bottom banner shown");
    }
}
