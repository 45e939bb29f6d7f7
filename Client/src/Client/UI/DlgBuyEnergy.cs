/*
 * A dialog that gives one energy for an ad. The watch button plays the buy-energy ad only when
 * AdManager.CanPlayAd allows it. OnWatchOverBuyEnergyAd adds the energy. Both buttons are wired in
 * RegisterEvent, which DlgBase runs on the first SetVisible(true).
 */
using System;
using Client.Ad;
using Client.Logic;
using Client.UI.UICommon;
using UILib.Export;

namespace Client.UI
{
    public class DlgBuyEnergy : DlgBase<DlgBuyEnergy, DlgBuyEnergyBehaviour>
    {
        protected override void RegisterEvent()
        {
            uiBehaviour.m_Button_WatchAd.RegisterClickEventHandler(OnClickWatchAd);
            uiBehaviour.m_Button_Close.RegisterClickEventHandler(OnClickClose);
        }

        private void OnClickWatchAd(IXUIButton button)
        {
            if (AdManager.singleton.CanPlayAd(AdType.BuyEnergy))
            {
                AdManager.singleton.PlayBuyEnergyAd();
            }
        }

        private void OnClickClose(IXUIButton button)
        {
            SetVisible(false);
        }

        /// <summary>
        /// One energy more, never past the maximum.
        /// </summary>
        public void OnWatchOverBuyEnergyAd()
        {
            // The sum is capped at MaxEnergy: 3 becomes 4, and 5 stays 5. A stored value above the
            // cap is lowered to it.
            EnergyManager.singleton.CurrentEnergy = Math.Min(EnergyManager.singleton.CurrentEnergy + 1, EnergyManager.singleton.MaxEnergy);
        }
    }
}
