/*
 * Tests the ad singleton's daily watch counts, per-type caps and cooldowns, the CanPlayAd gate,
 * the per-type Play methods with their rewards, and the shop dialogs that call them. All tests
 * share one AdManager and the other game singletons, so most tests first set the state they depend
 * on: the platform, through StartOnAndroid or an editor value, and the watch dates, through
 * NeverWatched or SetLastWatchAdDate. Counts and cooldowns are measured against DateTime.Now, so
 * dates are set relative to the current time. Dialog buttons are driven through Tap, which sends
 * an OnClick message to the button's GameObject.
 */
using System;
using System.Linq;
using Client;
using Client.Ad;
using Client.Logic;
using Client.Logic.GameMode;
using Client.UI;
using UILib;
using UILib.Export;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class AdManagerTests
    {
        /// <summary>
        /// One AdManager instance is reused by every test in the class, so counts and dates left by
        /// one test are still there in the next unless that test overwrites them.
        /// </summary>
        private static readonly AdManager ads = AdManager.singleton;

        /// <summary>
        /// The game started on an Android device, as GameMain does it.
        /// </summary>
        private static void StartOnAndroid()
        {
            // The platform is set before GameMain is added, so GameMain's startup sees Android;
            // tests that switch to the editor value later leave it changed for whatever runs next.
            Application.platform = RuntimePlatform.Android;
            new GameObject("GameMain").AddComponent<GameMain>();
        }

        /// <summary>
        /// No watch of the type yet: the count reads 0 and no cooldown runs.
        /// </summary>
        private static void NeverWatched(params AdType[] types)
        {
            foreach (AdType type in types)
            {
                ads.SetLastWatchAdDate(type, DateTime.MinValue);
            }
        }

        /// <summary>
        /// The cast works only if the button is a Unity Component. SendMessage calls OnClick on the
        /// components of that GameObject with a null argument.
        /// </summary>
        private static void Tap(IXUIButton button)
        {
            ((Component)button).gameObject.SendMessage("OnClick", null);
        }

        [Fact]
        public void DailyAllowanceCountsWatchesPerTypePerDay()
        {
            // BuyEnergy is reset here even though the next line overwrites its date, and
            // LoginFreeGold is reset so that its count of 0 below does not depend on earlier
            // tests.
            NeverWatched(AdType.BuyEnergy, AdType.LoginFreeGold);
            // The last watch is dated today, so the stored count of 3 is treated as today's count
            // and the added watch brings it to 4.
            ads.SetLastWatchAdDate(AdType.BuyEnergy, DateTime.Now);
            ads.SetWatchAdTimesToday(AdType.BuyEnergy, 3);
            ads.AddWatchAdTimesToday(AdType.BuyEnergy);

            Assert.Equal(4, ads.GetWatchAdTimesToday(AdType.BuyEnergy));
            // Remaining is the cap minus today's count: 10 - 4 = 6.
            Assert.Equal(6, ads.GetRemainingWatchAdTimesToday(AdType.BuyEnergy));
            Assert.Equal(0, ads.GetWatchAdTimesToday(AdType.LoginFreeGold));

            // Last watched on another calendar day: the count starts again.
            ads.SetLastWatchAdDate(AdType.BuyEnergy, DateTime.Now.AddDays(-1));
            Assert.Equal(0, ads.GetWatchAdTimesToday(AdType.BuyEnergy));
        }

        [Fact]
        public void CapIsTenForSixTypesAndNoneForTheRest()
        {
            AdType[] capped = { AdType.AddStep, AdType.ClassicMultiple, AdType.BuyEnergy, AdType.BuyHoneyGold, AdType.LoginFreeGold, AdType.AddOneItem };
            foreach (AdType type in Enum.GetValues<AdType>())
            {
                // The six listed types are expected to return a cap of 10. Every other enum value,
                // None included, is expected to return int.MaxValue.
                Assert.Equal(capped.Contains(type) ? 10 : int.MaxValue, ads.GetMaxWatchAdTimesEveryday(type));
            }

            ads.SetLastWatchAdDate(AdType.ClassicMultiple, DateTime.Now);
            // With 9 watches today the cap is not reached. At 10 it is reached, so the cap counts
            // as reached when the count equals it.
            ads.SetWatchAdTimesToday(AdType.ClassicMultiple, 9);
            Assert.False(ads.IsOverMaxWatchAdTimesToday(AdType.ClassicMultiple));
            ads.SetWatchAdTimesToday(AdType.ClassicMultiple, 10);
            Assert.True(ads.IsOverMaxWatchAdTimesToday(AdType.ClassicMultiple));
            Assert.Equal(0, ads.GetRemainingWatchAdTimesToday(AdType.ClassicMultiple));
            // A count above the cap still reports 0 remaining rather than a negative number.
            ads.SetWatchAdTimesToday(AdType.ClassicMultiple, 12);
            Assert.Equal(0, ads.GetRemainingWatchAdTimesToday(AdType.ClassicMultiple));
        }

        [Fact]
        public void CooldownRunsPerTypeAndEndsAtTheCap()
        {
            // Default cooldown minutes are listed in the enum's declaration order, one value for
            // each of the eleven AdType values.
            Assert.Equal(new[] { -1, 0, 3, 5, 3, 3, 3, 3, 3, 0, 2 }, Enum.GetValues<AdType>().Select(ads.GetDefaultCooldownMinutes));

            // A watch one minute ago with a 3-minute cooldown leaves about 2 minutes. The range
            // allows up to one extra second for the time that passes between the two DateTime.Now
            // reads.
            ads.SetLastWatchAdDate(AdType.ClassicMultiple, DateTime.Now.AddMinutes(-1));
            ads.SetWatchAdTimesToday(AdType.ClassicMultiple, 1);
            Assert.False(ads.IsOverCooldown(AdType.ClassicMultiple));
            TimeSpan remaining = ads.GetRemainingCooldownTime(AdType.ClassicMultiple);
            Assert.InRange(remaining, new TimeSpan(0, 2, 0), new TimeSpan(0, 2, 1));

            // Once the cap is reached the cooldown is reported as over and the remaining time is
            // zero, even though the last watch was only a minute ago.
            ads.SetWatchAdTimesToday(AdType.ClassicMultiple, 10);
            Assert.True(ads.IsOverCooldown(AdType.ClassicMultiple));
            Assert.Equal(TimeSpan.Zero, ads.GetRemainingCooldownTime(AdType.ClassicMultiple));

            // Four minutes ago is past the 3-minute cooldown, so the cooldown is over while the
            // count is still under the cap.
            ads.SetLastWatchAdDate(AdType.ClassicMultiple, DateTime.Now.AddMinutes(-4));
            ads.SetWatchAdTimesToday(AdType.ClassicMultiple, 1);
            Assert.True(ads.IsOverCooldown(AdType.ClassicMultiple));
        }

        [Fact]
        public void CanPlayAdFollowsSwitchPlatformCapCooldownAndTypeRules()
        {
            StartOnAndroid();
            NeverWatched(AdType.ClassicMultiple, AdType.BuyEnergy);
            Assert.True(ads.CanPlayAd(AdType.ClassicMultiple));
            // On a device, AdType.None is refused even when nothing has been watched.
            Assert.False(ads.CanPlayAd(AdType.None));

            ads.SetLastWatchAdDate(AdType.ClassicMultiple, DateTime.Now);
            // A watch dated now puts ClassicMultiple inside its cooldown. The date is then moved
            // back four minutes and the count raised to 10, so the next refusal comes from the cap
            // alone.
            Assert.False(ads.CanPlayAd(AdType.ClassicMultiple));
            ads.SetLastWatchAdDate(AdType.ClassicMultiple, DateTime.Now.AddMinutes(-4));
            ads.SetWatchAdTimesToday(AdType.ClassicMultiple, 10);
            Assert.False(ads.CanPlayAd(AdType.ClassicMultiple));

            // BuyEnergy is refused while energy is full and allowed as soon as it is one below the
            // maximum.
            EnergyManager.singleton.CurrentEnergy = EnergyManager.singleton.MaxEnergy;
            Assert.False(ads.CanPlayAd(AdType.BuyEnergy));
            EnergyManager.singleton.CurrentEnergy = EnergyManager.singleton.MaxEnergy - 1;
            Assert.True(ads.CanPlayAd(AdType.BuyEnergy));

            // IS_AD_VERSION is static, so it is restored in finally; the other tests would
            // otherwise see ads switched off.
            AdManager.IS_AD_VERSION = false;
            try
            {
                Assert.False(ads.CanPlayAd(AdType.BuyEnergy));
            }
            finally
            {
                AdManager.IS_AD_VERSION = true;
            }

            // The editor skips every check but the switch.
            Application.platform = RuntimePlatform.WindowsEditor;
            Assert.True(ads.CanPlayAd(AdType.ClassicMultiple));
            Assert.True(ads.CanPlayAd(AdType.None));
        }

        [Fact]
        public void AddStepIsRefusedAfterItsOneWatchUntilTheNextRound()
        {
            StartOnAndroid();
            NeverWatched(AdType.AddStep);
            // This call resets the step-limit mode's WatchAdCount to 0, as PlayDuringAdventureAd
            // shows later, so the test starts with no AddStep watch in this round.
            GameModeStepLimit.Singleton.OnWatchOverDuringAdventureAd();
            Assert.True(ads.CanPlayAd(AdType.AddStep));

            ads.PlayAddStepAd();
            // Moving the date back past the cooldown ensures the refusal that follows comes from
            // the one-watch-per-round rule and not from the cooldown.
            ads.SetLastWatchAdDate(AdType.AddStep, DateTime.Now.AddMinutes(-4));
            Assert.Equal(1, GameModeStepLimit.Singleton.WatchAdCount);
            Assert.False(ads.CanPlayAd(AdType.AddStep));

            // Playing the round ad sets WatchAdCount back to 0, which allows AddStep again.
            ads.PlayDuringAdventureAd();
            Assert.True(ads.CanPlayAd(AdType.AddStep));
        }

        [Fact]
        public void WithoutAnAdNetworkVideoAdsShowTheTipAndTheRoundAdPaysAtOnce()
        {
            // In the editor, video ads are expected to fall back to the CannotPlayAd tip rather
            // than play.
            Application.platform = RuntimePlatform.WindowsEditor;
            NeverWatched(AdType.BuyHoneyGold);
            // The count of 5 is dated yesterday. The watch below must therefore start from 0 and
            // yield 1, not 6.
            ads.SetLastWatchAdDate(AdType.DuringAdventure, DateTime.Now.AddDays(-1));
            ads.SetWatchAdTimesToday(AdType.DuringAdventure, 5);
            int nGold = GoldManager.singleton.CurrentGold;

            ads.PlayBuyHoneyGoldAd();
            Assert.True(DlgTip.singleton.IsVisible());
            // The tip shows the localized text for the key, and the next assert checks that the
            // raw key itself is not what is displayed.
            Assert.Equal(Client.Data.MultiLanguageMgr.GetText("CannotPlayAd"), DlgTip.singleton.uiBehaviour.m_Label_Content.GetText());
            Assert.NotEqual("CannotPlayAd", DlgTip.singleton.uiBehaviour.m_Label_Content.GetText());
            // A refused video ad neither pays gold nor counts as a watch.
            Assert.Equal(nGold, GoldManager.singleton.CurrentGold);
            Assert.Equal(0, ads.GetWatchAdTimesToday(AdType.BuyHoneyGold));

            GameModeStepLimit.Singleton.StepsLeft = 1;
            ads.PlayDuringAdventureAd();
            // StepsLeft becomes 20 here from 1, and in another test from 7, so the round ad sets
            // the value instead of adding to it.
            Assert.Equal(20, GameModeStepLimit.Singleton.StepsLeft);
            // The first watch of a new day counts from 0.
            Assert.Equal(1, ads.GetWatchAdTimesToday(AdType.DuringAdventure));
            Assert.Equal(DateTime.Now.Date, ads.GetLastWatchAdDate(AdType.DuringAdventure).Date);
        }

        [Fact]
        public void ShowingAShopDialogBindsPresentNodesAndStandsInForMissingOnes()
        {
            // The hierarchy is named after the dialog and contains only Button_Close under
            // Anchor_BuyEnergy. This lets the test see which nodes get bound from the scene.
            GameObject root = new GameObject("DlgBuyEnergy");
            GameObject anchor = new GameObject("Anchor_BuyEnergy");
            anchor.transform.parent = root.transform;
            GameObject close = new GameObject("Button_Close");
            close.transform.parent = anchor.transform;
            XUIButton closeButton = close.AddComponent<XUIButton>();

            DlgBuyEnergy dlg = new DlgBuyEnergy();
            dlg.SetVisible(true);
            Assert.Same(closeButton, dlg.uiBehaviour.m_Button_Close);
            Assert.Null(((Component)dlg.uiBehaviour.m_Button_WatchAd).transform.parent);
            Tap(closeButton);
            Assert.False(dlg.IsVisible());

            DlgBuyGold gold = new DlgBuyGold();
            gold.SetVisible(true);
            // With no scene objects built for the gold shop, every behaviour field is still
            // filled, so code that reads these fields does not see null.
            Assert.All(typeof(DlgBuyGoldBehaviour).GetFields(), field => Assert.NotNull(field.GetValue(gold.uiBehaviour)));
        }

        [Fact]
        public void GameMainMakesTheCallbackObjectAndLoadsBothAdKinds()
        {
            StartOnAndroid();
            // GameMain's startup is expected to create a GameObject by this name that carries the
            // callback component, and to load both an interstitial and a video ad.
            Assert.NotNull(GameObject.Find("AdxmiSDK").GetComponent<AdxmiCallback>());
            Assert.True(ads.IsInterstitialAdReady());
            Assert.True(ads.IsVideoAdReady());
        }

        [Fact]
        public void AShownAdIsUsedUpUntilTheReceiverLoadsTheNext()
        {
            StartOnAndroid();
            NeverWatched(AdType.MapInteraction, AdType.DuringAdventure);
            bool bVideoReady = true, bCanPlay = true, bInterstitialReady = true;
            // The callback records readiness while the shown ad is still used up. After the show
            // returns, the asserts below expect the next ad to be loaded again.
            ads.onWatchOverAd = () => { bVideoReady = ads.IsVideoAdReady(); bCanPlay = ads.CanPlayAd(AdType.MapInteraction); };
            ads.ShowVideoAd();
            ads.onWatchOverAd = () => bInterstitialReady = ads.IsInterstitialAdReady();
            ads.ShowInterstitialAd();

            // During the callback neither kind of ad was ready, and MapInteraction was refused
            // because no video was ready.
            Assert.False(bVideoReady);
            Assert.False(bCanPlay);
            Assert.False(bInterstitialReady);
            Assert.True(ads.IsVideoAdReady());
            Assert.True(ads.IsInterstitialAdReady());
            Assert.True(ads.CanPlayAd(AdType.MapInteraction));
        }

        [Fact]
        public void EachAdTypePlayedWhileReadyIsRecordedAndPaidOut()
        {
            StartOnAndroid();
            AdType[] types = Enum.GetValues<AdType>().Where(type => type != AdType.None).ToArray();
            NeverWatched(types);
            GoldManager gold = GoldManager.singleton;
            GameModeStepLimit stepLimit = GameModeStepLimit.Singleton;
            // Resetting the round first keeps AddStep playable. The small energy and step values
            // leave room for the rewards to be seen.
            stepLimit.OnWatchOverDuringAdventureAd();
            stepLimit.StepsLeft = 2;
            EnergyManager.singleton.CurrentEnergy = 1;
            gold.CurrentGold = 0;
            int nItems = DlgController.singleton.ExtraItemCount;

            ads.PlayAddStepAd();
            // AddStep adds 5 steps (2 to 7) and counts one watch in the round. The round ad then
            // sets steps to 20 and clears that count.
            Assert.Equal(7, stepLimit.StepsLeft);
            Assert.Equal(1, stepLimit.WatchAdCount);
            ads.PlayDuringAdventureAd();
            Assert.Equal(20, stepLimit.StepsLeft);
            Assert.Equal(0, stepLimit.WatchAdCount);
            ads.PlayBuyEnergyAd();
            Assert.Equal(2, EnergyManager.singleton.CurrentEnergy);
            ads.PlayAddOneItemAd();
            Assert.Equal(nItems + 1, DlgController.singleton.ExtraItemCount);

            ads.PlayMapInteractionAd();
            ads.PlayLoginFreeGoldAd();
            ads.PlayBuyHoneyGoldAd();
            // Gold started at 0, so it now equals the sum of the three fixed ad rewards.
            Assert.Equal(DlgStepLimitLevel.AD_GOLD + DlgLogin.AD_GOLD + DlgBuyGold.AD_GOLD, gold.CurrentGold);
            gold.CurrentGold = 0;
            // ClassicMultiple pays the game-over dialog's WinGold once more (0 + 40).
            // AdventureMultiple pays the victory dialog's WinGold (40 + 60 = 100).
            DlgGameOver.singleton.WinGold = 40;
            DlgGameOver.singleton.SetVisible(true);
            ads.PlayClassicMultipleAd();
            Assert.Equal(40, gold.CurrentGold);
            DlgStepLimitVictory.singleton.WinGold = 60;
            ads.PlayAdventureMultipleAd();
            Assert.Equal(100, gold.CurrentGold);
            ads.PlayClassicRestartAd();
            Assert.False(DlgGameOver.singleton.IsVisible());

            // Each non-None type was played once since NeverWatched, so each count is 1 and each
            // date is within the last minute.
            Assert.All(types, type => Assert.Equal(1, ads.GetWatchAdTimesToday(type)));
            Assert.All(types, type => Assert.InRange(DateTime.Now - ads.GetLastWatchAdDate(type), TimeSpan.Zero, TimeSpan.FromMinutes(1)));

            // A failed show pays nothing, and the next ad is loaded all the same.
            ads.onWatchOverAd = () => gold.CurrentGold += 1000;
            // A failed video result sent to the callback object must not invoke onWatchOverAd.
            // Gold stays 100, yet a video is loaded again.
            GameObject.Find("AdxmiSDK").SendMessage("Callback", "VideoFailed");
            Assert.Equal(100, gold.CurrentGold);
            Assert.True(ads.IsVideoAdReady());
        }

        [Fact]
        public void TheCapIsReachedAfterTenWatches()
        {
            StartOnAndroid();
            NeverWatched(AdType.AddOneItem);
            for (int i = 0; i < 10; i++)
            {
                // Ten plays in a row are expected to be allowed for AddOneItem. The eleventh check
                // is refused by the cap of 10.
                Assert.True(ads.CanPlayAd(AdType.AddOneItem));
                ads.PlayAddOneItemAd();
            }
            Assert.False(ads.CanPlayAd(AdType.AddOneItem));
            Assert.Equal(0, ads.GetRemainingWatchAdTimesToday(AdType.AddOneItem));
        }

        [Fact]
        public void ShopAdButtonsPlayOnlyWhenAllowedAndCloseHides()
        {
            StartOnAndroid();
            NeverWatched(AdType.BuyEnergy, AdType.BuyHoneyGold);
            EnergyManager energy = EnergyManager.singleton;
            energy.CurrentEnergy = energy.MaxEnergy;
            DlgBuyEnergy.singleton.SetVisible(true);
            DlgBuyEnergyBehaviour energyShop = DlgBuyEnergy.singleton.uiBehaviour;
            // At full energy the tap is refused, so no watch is recorded.
            Tap(energyShop.m_Button_WatchAd);
            Assert.Equal(0, ads.GetWatchAdTimesToday(AdType.BuyEnergy));
            energy.CurrentEnergy = energy.MaxEnergy - 2;
            // Starting from MaxEnergy - 2, two quick taps raise energy by only one, to MaxEnergy -
            // 1, because the second tap is refused.
            Tap(energyShop.m_Button_WatchAd);
            Tap(energyShop.m_Button_WatchAd);
            Assert.Equal(energy.MaxEnergy - 1, energy.CurrentEnergy);
            Tap(energyShop.m_Button_Close);
            Assert.False(DlgBuyEnergy.singleton.IsVisible());

            int nGold = GoldManager.singleton.CurrentGold;
            DlgBuyGold.singleton.SetVisible(true);
            DlgBuyGoldBehaviour goldShop = DlgBuyGold.singleton.uiBehaviour;
            // Before any watch the gold shop shows the full allowance of 10 and a zero countdown.
            Assert.Equal("10", goldShop.m_Label_WatchTimes.GetText());
            Assert.Equal("00:00", goldShop.m_Label_Countdown.GetText());
            Tap(goldShop.m_Button_GetItForFree);
            // The second tap falls inside the cooldown that the countdown label now shows, so gold
            // rises by one reward only.
            Tap(goldShop.m_Button_GetItForFree);
            Assert.Equal(nGold + DlgBuyGold.AD_GOLD, GoldManager.singleton.CurrentGold);
            Assert.Equal("9", goldShop.m_Label_WatchTimes.GetText());
            // The countdown reads 3 minutes; 03:01 is also accepted, depending on the moment the
            // label was formatted.
            Assert.Matches("^03:0[01]$", goldShop.m_Label_Countdown.GetText());
            Tap(goldShop.m_Button_Close);
            Assert.False(DlgBuyGold.singleton.IsVisible());
        }
    }
}
