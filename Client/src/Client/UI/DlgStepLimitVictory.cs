using Client.Logic;
using Client.UI.UICommon;

namespace Client.UI
{
    public class DlgStepLimitVictory : DlgBase<DlgStepLimitVictory, DlgStepLimitVictoryBehaviour>
    {
        /// <summary>
        /// The gold the won adventure paid, set by the game as it shows the dialog.
        /// </summary>
        public int WinGold { get; set; }

        public void OnWatchOverAdventureMultipleAd()
        {
            GoldManager.singleton.CurrentGold += WinGold;
        }
    }
}
