using Client.UI.UICommon;

namespace Client.UI
{
    public class DlgController : DlgBase<DlgController, DlgControllerBehaviour>
    {
        /// <summary>
        /// Extra items for the coming game; the game takes them when it starts.
        /// </summary>
        public int ExtraItemCount { get; set; }

        public void OnWatchOverAddOneItemAd()
        {
            ExtraItemCount++;
        }
    }
}
