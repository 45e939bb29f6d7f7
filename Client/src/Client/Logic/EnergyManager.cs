using UnityEngine;

namespace Client.Logic
{
    /// <summary>
    /// The player's energy, kept in PlayerPrefs; the game spends it by setting CurrentEnergy.
    /// </summary>
    public class EnergyManager : global::Common.Singleton<EnergyManager>
    {
        public int MaxEnergy
        {
            get { return 5; }
        }

        /// <summary>
        /// Full until the game first spends some.
        /// </summary>
        public int CurrentEnergy
        {
            get { return PlayerPrefs.GetInt("CurrentEnergy", MaxEnergy); }
            set { PlayerPrefs.SetInt("CurrentEnergy", value); }
        }
    }
}
