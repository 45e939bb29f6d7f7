using UnityEngine;

namespace Client.Ad
{
    /// <summary>
    /// Sits on the GameObject "AdxmiSDK", whose Callback the ad network calls with each show's result.
    /// </summary>
    public class AdxmiCallback : MonoBehaviour
    {
        private void Callback(string strResult)
        {
            Debug.Log("Ad result: " + strResult);
            if (strResult == "InterstitialClosed" || strResult == "VideoCompleted")
            {
                if (null != AdManager.singleton.onWatchOverAd)
                {
                    AdManager.singleton.onWatchOverAd();
                }
            }

            // Whatever the result, the next ad of that kind is requested.
            if (strResult.StartsWith("Interstitial"))
            {
                AdManager.singleton.LoadInterstitialAd();
            }
            else
            {
                AdManager.singleton.LoadVideoAd();
            }
        }
    }
}
