/*
 * Asks the Chartboost wrapper to preload an interstitial ad one second after this object starts.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class ChartBoost_Load : MonoBehaviour
{
    public IEnumerator Start()
    {
        yield return new WaitForSeconds(1f);
        ChartboostAd.Instance().LoadInterstitialAd(true);   
    }
}
