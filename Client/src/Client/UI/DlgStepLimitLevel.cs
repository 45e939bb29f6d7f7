/*
 * Adds AD_GOLD, 20 gold, to GoldManager's stored gold on each OnWatchOverMapInteractionAd call.
 */
using Client.Logic;
using Client.UI.UICommon;

namespace Client.UI
{
    public class DlgStepLimitLevel : DlgBase<DlgStepLimitLevel, DlgStepLimitLevelBehaviour>
    {
        public const int AD_GOLD = 20;

        public void OnWatchOverMapInteractionAd()
        {
            GoldManager.singleton.CurrentGold += AD_GOLD;
        }
    }
}
