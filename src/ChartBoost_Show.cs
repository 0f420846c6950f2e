/*
 * Shows a preloaded interstitial 0.2 seconds after start, then one second later requests the next
 * one to load so a later show has an ad ready.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class ChartBoost_Show : MonoBehaviour
{
    public IEnumerator Start()
    {
        yield return new WaitForSeconds(0.2f);
        ChartboostAd.Instance().ShowInterstitialAd(null);   
        yield return new WaitForSeconds(1f);
        ChartboostAd.Instance().LoadInterstitialAd(true);   
    }
}
