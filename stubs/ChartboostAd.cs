// Stand-in for the ChartboostAd interstitial ad service: no network, no ad is fetched. Loading caches one
// interstitial; showing shows the cached one (it prints a line) and uses it up, and shows nothing when
// none is cached.
using System;

public class ChartboostAd
{
    static readonly ChartboostAd instance = new ChartboostAd();
    bool cached;

    public static ChartboostAd Instance() => instance;

    public void LoadInterstitialAd(bool cache) => cached |= cache;

    public void ShowInterstitialAd(string location)
    {
        if (!cached) return;
        cached = false;
        Console.WriteLine("Interstitial ad shown");
    }
}
