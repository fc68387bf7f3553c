/*
 * Counts presses and shows an interstitial ad once the count reaches pressesForInterstitial (3 by
 * default), then restarts from zero.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class ADSComponent1 : MonoBehaviour {
    public int pressesForInterstitial = 3;
    int pressCount;

    public void PressForInterstitial()
    {
        pressCount++;
        if(pressCount >= pressesForInterstitial)
        {
            pressCount = 0;
            Advertisement.Show();
        }
    }
}
