/*
 * Grants 50 TotalCoins for a finished rewarded video. freecoins initializes Unity Ads, starts
 * polling until an ad is ready, and arms addisp; HandleAdResult pays out only when the result is
 * Finished and addisp is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;

public class unityadsdisplay1 : MonoBehaviour
{
    /// <summary>
    /// Cleared on payout, so one freecoins call gives at most one reward even if the callback
    /// repeats.
    /// </summary>
    public bool addisp;
    public void freecoins()
    {
        Loadads();
        addisp = true;

    }
    public void Loadads()
    {
        Advertisement.Initialize("UNITY_ADS_REWARDED_GAME_ID", true);
        // Stopping earlier coroutines keeps repeated taps from queuing several showings of the ad.
        StopAllCoroutines();
        StartCoroutine(ShowAdWhenReady());
    }
    IEnumerator ShowAdWhenReady()
    {
        while (!Advertisement.IsReady())
        {
            yield return null;
        }
        Advertisement.Show("rewardedVideo", new ShowOptions { resultCallback = HandleAdResult });
    }

    void HandleAdResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                if (addisp == true)
                {
                    addisp = false;
                    PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 50);

                }
                Debug.Log("Players get coins");
                break;
            case ShowResult.Skipped:
                Debug.Log("Player did not watch");
                break;
            case ShowResult.Failed:
                Debug.Log("Player failed to lunch");
                break;
        }
    }
}
