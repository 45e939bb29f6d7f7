/*
 * Adds AD_GOLD, 50 gold, to GoldManager's stored gold on each OnWatchOverLoginFreeGoldAd call.
 */
using Client.Logic;
using Client.UI.UICommon;

namespace Client.UI
{
    public class DlgLogin : DlgBase<DlgLogin, DlgLoginBehaviour>
    {
        public const int AD_GOLD = 50;

        public void OnWatchOverLoginFreeGoldAd()
        {
            GoldManager.singleton.CurrentGold += AD_GOLD;
        }
    }
}
