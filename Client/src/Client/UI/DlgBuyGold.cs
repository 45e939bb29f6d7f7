/*
 * A dialog that pays AD_GOLD for a free-gold ad. Its button plays the ad only when
 * AdManager.CanPlayAd allows it. Each time the dialog is shown, and after each paid watch, it
 * rewrites two labels from AdManager: the watches left today, and the cooldown.
 */
using System;
using Client.Ad;
using Client.Logic;
using Client.UI.UICommon;
using UILib.Export;

namespace Client.UI
{
    public class DlgBuyGold : DlgBase<DlgBuyGold, DlgBuyGoldBehaviour>
    {
        public const int AD_GOLD = 100;

        protected override void RegisterEvent()
        {
            uiBehaviour.m_Button_GetItForFree.RegisterClickEventHandler(OnClickGetItForFree);
            uiBehaviour.m_Button_Close.RegisterClickEventHandler(OnClickClose);
        }

        protected override void OnShow()
        {
            RefreshAdLabels();
        }

        private void OnClickGetItForFree(IXUIButton button)
        {
            if (AdManager.singleton.CanPlayAd(AdType.BuyHoneyGold))
            {
                AdManager.singleton.PlayBuyHoneyGoldAd();
            }
        }

        private void OnClickClose(IXUIButton button)
        {
            SetVisible(false);
        }

        /// <summary>
        /// Watches left today, and the cooldown left as mm:ss.
        /// </summary>
        private void RefreshAdLabels()
        {
            TimeSpan cooldown = AdManager.singleton.GetRemainingCooldownTime(AdType.BuyHoneyGold);
            uiBehaviour.m_Label_WatchTimes.SetText(AdManager.singleton.GetRemainingWatchAdTimesToday(AdType.BuyHoneyGold).ToString());
            // Whole minutes come from TotalMinutes cast to int, so hours fold into minutes. For
            // example, 90 seconds gives 1 and 30, shown as "01:30", and 125 minutes shows as
            // "125:00".
            uiBehaviour.m_Label_Countdown.SetText(string.Format("{0:D2}:{1:D2}", (int)cooldown.TotalMinutes, cooldown.Seconds));
        }

        public void OnWatchOverBuyHoneyGoldAd()
        {
            // 100 gold per watch, added to the value GoldManager keeps in PlayerPrefs.
            GoldManager.singleton.CurrentGold += AD_GOLD;
            // Before the first show uiBehaviour is still null, so the labels are refreshed only
            // while the dialog is visible.
            if (IsVisible())
            {
                RefreshAdLabels();
            }
        }
    }
}
