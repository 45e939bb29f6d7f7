using UnityEngine;
using Client.Ad;

namespace Client
{
    /// <summary>
    /// The client's start: sits on the scene's first GameObject.
    /// </summary>
    public class GameMain : MonoBehaviour
    {
        private void Awake()
        {
            // AdManager.Init names this object to the ad network for its results.
            GameObject adObject = new GameObject("AdxmiSDK");
            adObject.AddComponent<AdxmiCallback>();
            AdManager.singleton.Init();
        }
    }
}
