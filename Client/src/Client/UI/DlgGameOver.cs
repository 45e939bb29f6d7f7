using Client.Logic;
using Client.UI.UICommon;

namespace Client.UI
{
    public class DlgGameOver : DlgBase<DlgGameOver, DlgGameOverBehaviour>
    {
        /// <summary>
        /// The gold the finished game won, set by the game as it shows the dialog.
        /// </summary>
        public int WinGold { get; set; }

        /// <summary>
        /// Pays the won gold once more.
        /// </summary>
        public void OnWatchOverClassicMultipleAd()
        {
            GoldManager.singleton.CurrentGold += WinGold;
        }

        /// <summary>
        /// Closes the dialog, so the failed game is played again.
        /// </summary>
        public void OnWatchOverClassicRestartAd()
        {
            SetVisible(false);
        }
    }
}
