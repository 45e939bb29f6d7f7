// Stand-in for the ad network's Android SDK class that AdManager.Init names, reached only through
// the AndroidJavaClass stand-in. No ads are fetched: loading makes that kind ready at once.
using UnityEngine;

namespace com.eltavex.jelly
{
    public class Adxmi
    {
        private const string INTERSTITIAL_CLOSED = "InterstitialClosed";
        private const string INTERSTITIAL_FAILED = "InterstitialFailed";
        private const string VIDEO_COMPLETED = "VideoCompleted";
        private const string VIDEO_FAILED = "VideoFailed";

        public static Adxmi instance;

        private static string s_strGameObject;
        private static string s_strMethod;

        private bool m_bInterstitialReady;
        private bool m_bVideoReady;

        /// <summary>
        /// Names the GameObject and method that get each show's result.
        /// </summary>
        public static void Init(string gameObjectName, string methodName)
        {
            s_strGameObject = gameObjectName;
            s_strMethod = methodName;
            instance = new Adxmi();
        }

        public void Init(bool bTestMode)
        {
        }

        public void loadInterstitialAd()
        {
            m_bInterstitialReady = true;
        }

        public bool isInterstitialAdReady()
        {
            return m_bInterstitialReady;
        }

        public void showInterstitialAd()
        {
            string strResult = m_bInterstitialReady ? INTERSTITIAL_CLOSED : INTERSTITIAL_FAILED;
            m_bInterstitialReady = false;
            GameObject.Find(s_strGameObject).SendMessage(s_strMethod, strResult);
        }

        public void loadVideoAd()
        {
            m_bVideoReady = true;
        }

        public bool isVideoAdReady()
        {
            return m_bVideoReady;
        }

        public void showVideoAd()
        {
            string strResult = m_bVideoReady ? VIDEO_COMPLETED : VIDEO_FAILED;
            m_bVideoReady = false;
            GameObject.Find(s_strGameObject).SendMessage(s_strMethod, strResult);
        }
    }
}
