using UnityEngine;

namespace Client.Logic
{
    /// <summary>
    /// The player's gold, kept in PlayerPrefs.
    /// </summary>
    public class GoldManager : global::Common.Singleton<GoldManager>
    {
        public int CurrentGold
        {
            get { return PlayerPrefs.GetInt("CurrentGold", 0); }
            set { PlayerPrefs.SetInt("CurrentGold", value); }
        }
    }
}
