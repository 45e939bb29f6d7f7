/*
 * Wraps a native ad SDK (Android through a Java bridge, iOS through static native calls) and keeps
 * a daily watch count and a last-watch time for each AdType in PlayerPrefs. Init must run first:
 * it sets up the Android bridge object that every later Android load, ready and show call uses,
 * then preloads one interstitial and one video ad. CanPlayAd combines SDK readiness, the daily
 * cap, the cooldown and some per-type game conditions. Each Play...Ad method checks readiness,
 * stores its completion handler in onWatchOverAd and shows the ad. Each handler records the watch
 * count and time, then passes the reward to a game mode or dialog.
 */
using System;
using UnityEngine;
using Client.UI;
using Client.UI.UICommon;
using Client.Logic;
using Client.Data;
using Client.Common;
using Client.Logic.GameMode;

namespace Client.Ad
{
    /// <summary>
    /// Types below AddStep (100), which means None and DuringAdventure, use the interstitial ad;
    /// all others use the video ad, because IsAdReady and GetDefaultCooldownMinutes compare against
    /// AddStep. Each member's ToString() is part of its PlayerPrefs keys, so renaming a member
    /// starts that type over with no stored count or date.
    /// </summary>
    public enum AdType
    {
        None = 0,

        // 冒险的局间广告
        DuringAdventure = 10,

        // 步数限制包括冒险的视频广告
        AddStep = 100,
        MapInteraction = 101,
        ClassicMultiple = 102,
        AdventureMultiple = 103,

        BuyEnergy = 104,
        BuyHoneyGold = 105,
        LoginFreeGold = 106,
        AddOneItem = 107,
        ClassicRestart = 108,
    }

    public class AdManager : global::Common.Singleton<AdManager>
    {
        /// <summary>
        /// Holds the handler for the ad most recently started by a Play...Ad method. Every Play
        /// call overwrites it, so only one pending reward is tracked at a time. It is public and is
        /// not invoked anywhere in this class.
        /// </summary>
        public Action onWatchOverAd;

        /// <summary>
        /// 是否广告版
        /// </summary>
        public static bool IS_AD_VERSION = true;


        /// <summary>
        /// Set only on Android by Init. The Android branches of the Load, IsReady and Show methods
        /// call through mJo, so on Android they need Init to have run first.
        /// </summary>
        AndroidJavaClass mJc;
        AndroidJavaObject mJo;

        public void Init()
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                // The static Init call must come before reading the static "instance" field, and
                // Init(false) is then called on that instance.
                mJc = new AndroidJavaClass("com.eltavex.jelly.Adxmi");
                mJc.CallStatic("Init", "AdxmiSDK", "Callback");
                mJo = mJc.GetStatic<AndroidJavaObject>("instance");
                mJo.Call("Init", false);
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                Init_iOS();
            }

            // Preloads both ad kinds once the platform SDK is set up; on platforms other than
            // Android and iPhone these calls only log.
            LoadInterstitialAd();
            LoadVideoAd();
        }

        /// <summary>
        /// Empty; this class does no work per frame.
        /// </summary>
        public void Update()
        {

        }

        // 插屏、视频广告相关

        /// <summary>
        /// 该广告上次观看时间
        /// </summary>
        public DateTime GetLastWatchAdDate(AdType type)
        {
            // The key has the form "LastWatch{type}AdDate". The value is written with
            // DateTime.ToString() and read back with DateTime.Parse. If the key is missing, the
            // result is DateTime.MinValue, which is earlier than any real watch time.
            if (PlayerPrefs.HasKey("LastWatch" + type.ToString() + "AdDate"))
                return System.DateTime.Parse(PlayerPrefs.GetString("LastWatch" + type.ToString() + "AdDate"));
            else
                return DateTime.MinValue;
        }

        /// <summary>
        /// 设置该广告上次观看时间
        /// </summary>
        public void SetLastWatchAdDate(AdType type, DateTime date)
        {
            PlayerPrefs.SetString("LastWatch" + type.ToString() + "AdDate", date.ToString());
        }

        /// <summary>
        /// 获取该广告今天已观看次数
        /// </summary>
        public int GetWatchAdTimesToday(AdType type)
        {
            // The daily reset happens lazily when the count is read: if the last watch falls on a
            // different short date than today, the count is zeroed. Example: last watch yesterday
            // at 23:50 with a count of 7; the first read today stores 0 and returns 0. A type
            // never watched has MinValue as its date, which is never today, so its count reads as
            // 0.
            if (GetLastWatchAdDate(type).ToShortDateString() != DateTime.Now.ToShortDateString())
                PlayerPrefs.SetInt("Watch" + type.ToString() + "AdTimes", 0);

            return PlayerPrefs.GetInt("Watch" + type.ToString() + "AdTimes", 0);
        }

        /// <summary>
        /// 增加该广告今天观看次数
        /// </summary>
        public void AddWatchAdTimesToday(AdType type, int time = 1)
        {
            // Reads the count, which may first reset it, then writes count plus time. Handlers
            // update the date only after this call, so the reset check here still compares against
            // the previous watch's date.
            SetWatchAdTimesToday(type, GetWatchAdTimesToday(type) + time);
        }

        /// <summary>
        /// 设置该广告今天观看次数
        /// </summary>
        public void SetWatchAdTimesToday(AdType type, int times)
        {
            // The reset is immediately overwritten, so the stored count always ends up equal to
            // times.
            if (GetLastWatchAdDate(type).ToShortDateString() != DateTime.Now.ToShortDateString())
                PlayerPrefs.SetInt("Watch" + type.ToString() + "AdTimes", 0);

            PlayerPrefs.SetInt("Watch" + type.ToString() + "AdTimes", times);
        }

        /// <summary>
        /// Caps are 10 a day for AddStep, ClassicMultiple, BuyEnergy, BuyHoneyGold, LoginFreeGold
        /// and AddOneItem. Every other type, including None and unlisted values, gets
        /// Int32.MaxValue, which is effectively unlimited.
        /// </summary>
        public int GetMaxWatchAdTimesEveryday(AdType type)
        {
            switch (type)
            {
                case AdType.DuringAdventure:
                    return Int32.MaxValue;

                case AdType.AddStep:
                case AdType.ClassicMultiple:
                case AdType.BuyEnergy:
                case AdType.BuyHoneyGold:
                case AdType.LoginFreeGold:
                case AdType.AddOneItem:
                    return 10;
                case AdType.MapInteraction:
                    return Int32.MaxValue;

                case AdType.AdventureMultiple:
                    return Int32.MaxValue;

                case AdType.ClassicRestart:
                    return Int32.MaxValue;
            }

            return Int32.MaxValue;
        }

        /// <summary>
        /// 获取该广告今日剩余观看次数
        /// </summary>
        public int GetRemainingWatchAdTimesToday(AdType type)
        {
            // Example: a cap of 10 with 3 watches today gives 7. If the stored count is above the
            // cap (SetWatchAdTimesToday can write any value), the difference is negative, so it is
            // logged and clamped to 0.
            int remainingTimes = GetMaxWatchAdTimesEveryday(type) - GetWatchAdTimesToday(type);

            if (remainingTimes < 0)
            {
                Debug.LogError("WatchAdTimes count error!");
                remainingTimes = 0;
            }

            return remainingTimes;
        }

        /// <summary>
        /// 该广告是否已达今日观看广告上限
        /// </summary>
        public bool IsOverMaxWatchAdTimesToday(AdType type)
        {
            // Because the test is >=, with a cap of 10 the tenth watch makes this true.
            if (GetWatchAdTimesToday(type) >= GetMaxWatchAdTimesEveryday(type))
                return true;

            return false;
        }

        /// <summary>
        /// 获取默认情况下冷却时间
        /// </summary>
        public int GetDefaultCooldownMinutes(AdType type)
        {
            // Returns -1 for None and 0 for the interstitial type. For video types it returns 5
            // minutes for MapInteraction, 0 for AddOneItem, 2 for ClassicRestart and 3 for all
            // others.
            if (type == AdType.None)
                return -1;
            else if (type < AdType.AddStep)
                return 0;       //插屏全屏广告

            switch (type)
            {
                case AdType.MapInteraction:
                    return 5;

                case AdType.AddOneItem:
                    return 0;

                case AdType.ClassicRestart:
                    return 2;

                default:
                    return 3;
            }
        }

        /// <summary>
        /// 观看该广告剩余的冷却时间
        /// </summary>
        public TimeSpan GetRemainingCooldownTime(AdType type)
        {
            // Also returns zero once the daily cap is reached, because IsOverCooldown counts a
            // capped type as past its cooldown.
            if (IsOverCooldown(type))
            {
                return TimeSpan.Zero;
            }

            TimeSpan remainingCooldownTime = new TimeSpan(0, GetDefaultCooldownMinutes(type), 0);
            // Computes cooldown minus time elapsed, plus one second. Example: with a 3-minute
            // cooldown and a last watch 70 seconds ago, 180 − 70 + 1 = 111 seconds.
            remainingCooldownTime = remainingCooldownTime - (System.DateTime.Now - GetLastWatchAdDate(type)) + new TimeSpan(0, 0, 1);
            
            return remainingCooldownTime;
        }

        /// <summary>
        /// 该广告是否已过冷却时间
        /// </summary>
        public bool IsOverCooldown(AdType type)
        {
            // A capped type reports its cooldown as passed. CanPlayAd still rejects it, because
            // the cap check there runs first. Otherwise the elapsed-time test is left to
            // TimeUtility with the type's minutes.
            if (IsOverMaxWatchAdTimesToday(type))
                return true;

            return TimeUtility.IsIntervalTimeEnough(GetLastWatchAdDate(type), DateTime.Now, GetDefaultCooldownMinutes(type));
        }

        /// <summary>
        /// 能否播放视频广告
        /// </summary>
        public bool CanPlayAd(AdType type)
        {
            // The gates run in this order: the ad-version flag, then a Windows editor or web
            // player bypass that returns true with no SDK or limit checks, then SDK readiness,
            // daily cap, cooldown, and finally the per-type condition below.
            if (!IS_AD_VERSION)
                return false;

            if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsWebPlayer)
                return true;

            if (!IsAdReady(type))
                return false;

            if (IsOverMaxWatchAdTimesToday(type))
                return false;

            if (!IsOverCooldown(type))
                return false;

            switch (type)
            {
                // 插屏全屏
                case AdType.DuringAdventure:
                    
                    return true;

                // 步数限制
                case AdType.AddStep:
                    
                    // AddStep is allowed only while the step-limit mode's WatchAdCount is below 1.
                    if (GameModeStepLimit.Singleton.WatchAdCount >= 1)
                        return false;

                    return true;

                case AdType.MapInteraction:
                    return true;

                case AdType.ClassicMultiple:
                    return true;

                case AdType.AdventureMultiple:
                    return true;

                case AdType.BuyEnergy:
                    // BuyEnergy is refused when current energy already equals the maximum.
                    if (EnergyManager.singleton.CurrentEnergy == EnergyManager.singleton.MaxEnergy)
                        return false;

                    return true;
                case AdType.BuyHoneyGold:
                    return true;

                case AdType.LoginFreeGold:
                    return true;

                case AdType.AddOneItem:
                    return true;

                case AdType.ClassicRestart:
                    return true;
            }

            // Reached only for None or values not listed above, so those can never play.
            return false;
        }

        public bool IsAdReady(AdType type)
        {
            //插屏
            if (type < AdType.AddStep)
            {
                // Interstitial readiness covers every type below AddStep; all other types ask the
                // video ad.
                return IsInterstitialAdReady();
            }
            else
            {
                return IsVideoAdReady();
            }
        }

        /// <summary>
        /// 冒险局间视频广告
        /// </summary>
        public void PlayDuringAdventureAd()
        {
            // If the ad is not ready, this method runs the completion handler directly, unlike the
            // video Play methods. The count and date are still recorded, and the step-limit mode
            // continues as if the ad had been watched.
            if (!IsAdReady(AdType.DuringAdventure))
            {
                OnWatchOverDuringAdventureAd();
                Debug.LogError("It's not ready when you want to play the during restart ad!");
            }
            else
            {
                onWatchOverAd = OnWatchOverDuringAdventureAd;
                ShowInterstitialAd();
            }

        }

        /// <summary>
        /// 步数限制中获取步数视频广告
        /// </summary>
        public void PlayAddStepAd()
        {
            // The video Play methods all follow this pattern. When the ad is not ready they show
            // the localized "CannotPlayAd" tip and leave onWatchOverAd unchanged, so no reward can
            // fire.
            if (!IsAdReady(AdType.AddStep))
            {
                DlgTip.singleton.ShowUIDlg(DlgTip.EnumDlgInitStyle.eDlgInit_Default, null, Client.Data.MultiLanguageMgr.GetText("CannotPlayAd"));
            }
            else
            {
                // The handler is assigned before ShowVideoAd, so it is already in place when the
                // show call starts.
                onWatchOverAd = OnWatchOverAddStepAd;
                ShowVideoAd();
            }
        }

        /// <summary>
        /// 步数限制中获取地图交互视频广告
        /// </summary>
        public void PlayMapInteractionAd()
        {
            if (!IsAdReady(AdType.MapInteraction))
            {
                DlgTip.singleton.ShowUIDlg(DlgTip.EnumDlgInitStyle.eDlgInit_Default, null, Client.Data.MultiLanguageMgr.GetText("CannotPlayAd"));
            }
            else
            {
                onWatchOverAd = OnWatchOverMapInteractionAd;
                ShowVideoAd();
            }
        }

        /// <summary>
        /// 胜利界面经典多倍视频广告
        /// </summary>
        public void PlayClassicMultipleAd()
        {
            if (!IsAdReady(AdType.ClassicMultiple))
            {
                DlgTip.singleton.ShowUIDlg(DlgTip.EnumDlgInitStyle.eDlgInit_Default, null, Client.Data.MultiLanguageMgr.GetText("CannotPlayAd"));
            }
            else
            {
                onWatchOverAd = OnWatchOverClassicMultipleAd;
                ShowVideoAd();
            }
        }

        /// <summary>
        /// 限时胜利界面视频广告（未使用）
        /// </summary>
        public void PlayAdventureMultipleAd()
        {
            if (!IsAdReady(AdType.AdventureMultiple))
            {
                DlgTip.singleton.ShowUIDlg(DlgTip.EnumDlgInitStyle.eDlgInit_Default, null, Client.Data.MultiLanguageMgr.GetText("CannotPlayAd"));
            }
            else
            {
                onWatchOverAd = OnWatchOverAdventureMultipleAd;
                ShowVideoAd();
            }
        }

        /// <summary>
        /// 体力不足购买体力视频广告
        /// </summary>
        public void PlayBuyEnergyAd()
        {
            if (!IsAdReady(AdType.BuyEnergy))
            {
                DlgTip.singleton.ShowUIDlg(DlgTip.EnumDlgInitStyle.eDlgInit_Default, null, Client.Data.MultiLanguageMgr.GetText("CannotPlayAd"));
            }
            else
            {
                onWatchOverAd = OnWatchOverBuyEnergyAd;
                ShowVideoAd();
            }
        }

        /// <summary>
        /// 金币不足购买金币视频广告
        /// </summary>
        public void PlayBuyHoneyGoldAd()
        {
            if (!IsAdReady(AdType.BuyHoneyGold))
            {
                DlgTip.singleton.ShowUIDlg(DlgTip.EnumDlgInitStyle.eDlgInit_Default, null, Client.Data.MultiLanguageMgr.GetText("CannotPlayAd"));
            }
            else
            {
                onWatchOverAd = OnWatchOverBuyHoneyGoldAd;
                ShowVideoAd();
            }
        }

        /// <summary>
        /// 启动游戏免费金币视频广告
        /// </summary>
        public void PlayLoginFreeGoldAd()
        {
            if (!IsAdReady(AdType.LoginFreeGold))
            {
                DlgTip.singleton.ShowUIDlg(DlgTip.EnumDlgInitStyle.eDlgInit_Default, null, Client.Data.MultiLanguageMgr.GetText("CannotPlayAd"));
            }
            else
            {
                onWatchOverAd = OnWatchOverLoginFreeGoldAd;
                ShowVideoAd();
            }
        }

        /// <summary>
        /// 开始界面额外获取道具视频广告
        /// </summary>
        public void PlayAddOneItemAd()
        {
            if (!IsAdReady(AdType.AddOneItem))
            {
                DlgTip.singleton.ShowUIDlg(DlgTip.EnumDlgInitStyle.eDlgInit_Default, null, Client.Data.MultiLanguageMgr.GetText("CannotPlayAd"));
            }
            else
            {
                onWatchOverAd = OnWatchOverAddOneItemAd;
                ShowVideoAd();
            }
        }

        /// <summary>
        /// 失败界面经典再来一次视频广告
        /// </summary>
        public void PlayClassicRestartAd()
        {
            if (!IsAdReady(AdType.ClassicRestart))
            {
                DlgTip.singleton.ShowUIDlg(DlgTip.EnumDlgInitStyle.eDlgInit_Default, null, Client.Data.MultiLanguageMgr.GetText("CannotPlayAd"));
            }
            else
            {
                onWatchOverAd = OnWatchOverClassicRestartAd;
                ShowVideoAd();
            }
        }

        private void OnWatchOverDuringAdventureAd()
        {
            // Every completion handler records the count first, while the last watch's date still
            // lets the getter start a new day from 0, then the time, so cooldown and daily cap both
            // advance before the reward is handed out.
            AddWatchAdTimesToday(AdType.DuringAdventure);
            SetLastWatchAdDate(AdType.DuringAdventure, System.DateTime.Now);

            //有条件关联
            GameModeStepLimit.Singleton.OnWatchOverDuringAdventureAd();
        }

        private void OnWatchOverAddStepAd()
        {
            AddWatchAdTimesToday(AdType.AddStep);
            SetLastWatchAdDate(AdType.AddStep, System.DateTime.Now);

            //有条件关联
            GameModeStepLimit.Singleton.OnWatchOverAddStepAd();
        }

        private void OnWatchOverMapInteractionAd()
        {
            AddWatchAdTimesToday(AdType.MapInteraction);
            SetLastWatchAdDate(AdType.MapInteraction, System.DateTime.Now);

            //无条件关联
            UI.UICommon.DlgBase<DlgStepLimitLevel, DlgStepLimitLevelBehaviour>.singleton.OnWatchOverMapInteractionAd();
        }

        private void OnWatchOverClassicMultipleAd()
        {
            AddWatchAdTimesToday(AdType.ClassicMultiple);
            SetLastWatchAdDate(AdType.ClassicMultiple, System.DateTime.Now);

            //有条件关联
            UI.UICommon.DlgBase<DlgGameOver, DlgGameOverBehaviour>.singleton.OnWatchOverClassicMultipleAd();
        }

        private void OnWatchOverAdventureMultipleAd()
        {
            AddWatchAdTimesToday(AdType.AdventureMultiple);
            SetLastWatchAdDate(AdType.AdventureMultiple, System.DateTime.Now);

            //无条件关联
            UI.UICommon.DlgBase<DlgStepLimitVictory, DlgStepLimitVictoryBehaviour>.singleton.OnWatchOverAdventureMultipleAd();
        }

        private void OnWatchOverBuyEnergyAd()
        {
            AddWatchAdTimesToday(AdType.BuyEnergy);
            SetLastWatchAdDate(AdType.BuyEnergy, System.DateTime.Now);

            //无条件关联
            UI.UICommon.DlgBase<DlgBuyEnergy, DlgBuyEnergyBehaviour>.singleton.OnWatchOverBuyEnergyAd();
        }

        private void OnWatchOverBuyHoneyGoldAd()
        {
            AddWatchAdTimesToday(AdType.BuyHoneyGold);
            SetLastWatchAdDate(AdType.BuyHoneyGold, System.DateTime.Now);

            //无条件关联
            UI.UICommon.DlgBase<DlgBuyGold, DlgBuyGoldBehaviour>.singleton.OnWatchOverBuyHoneyGoldAd();
        }

        private void OnWatchOverLoginFreeGoldAd()
        {
            AddWatchAdTimesToday(AdType.LoginFreeGold);
            SetLastWatchAdDate(AdType.LoginFreeGold, System.DateTime.Now);

            //无条件关联
            UI.UICommon.DlgBase<DlgLogin, DlgLoginBehaviour>.singleton.OnWatchOverLoginFreeGoldAd();
        }

        private void OnWatchOverAddOneItemAd()
        {
            AddWatchAdTimesToday(AdType.AddOneItem);
            SetLastWatchAdDate(AdType.AddOneItem, System.DateTime.Now);

            //无条件关联
            UI.UICommon.DlgBase<DlgController, DlgControllerBehaviour>.singleton.OnWatchOverAddOneItemAd();
        }

        /// <summary>
        /// ClassicRestart and ClassicMultiple both report to the game-over dialog singleton,
        /// through different methods.
        /// </summary>
        private void OnWatchOverClassicRestartAd()
        {
            AddWatchAdTimesToday(AdType.ClassicRestart);
            SetLastWatchAdDate(AdType.ClassicRestart, System.DateTime.Now);

            //无条件关联
            UI.UICommon.DlgBase<DlgGameOver, DlgGameOverBehaviour>.singleton.OnWatchOverClassicRestartAd();
        }


        //---SDK广告回调函数
        //----------------------------------------------------------------

        //插屏广告
        //-------------------------------------
        public void LoadInterstitialAd() {
            // Nothing here tracks whether a load succeeded; readiness is asked from the SDK later
            // through IsInterstitialAdReady.
            Debug.Log("加载插屏广告");
            if (Application.platform == RuntimePlatform.Android)
            {
                mJo.Call("loadInterstitialAd");
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                LoadInterstitialAd_iOS();
            }
        }

        public bool IsInterstitialAdReady()
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                // Platforms other than Android and iPhone return false. Outside the Windows bypass
                // in CanPlayAd, no ad is ever ready there, and the Play methods take their
                // not-ready branch.
                return mJo.Call<bool>("isInterstitialAdReady");
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                return IsInterstitialAdReady_iOS();
            }

            return false;
        }

        public void ShowInterstitialAd() {
            Debug.Log("显示插屏广告");
            if (Application.platform == RuntimePlatform.Android)
            {
                // Showing does not check readiness itself; the Play methods check with IsAdReady
                // before calling it.
                mJo.Call("showInterstitialAd");
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                ShowInterstitialAd_iOS();
            }
        }

        //视频广告
        //----------------------------------------------------------------
        public void LoadVideoAd() {
            Debug.Log("加载视频广告");
            if (Application.platform == RuntimePlatform.Android)
            {
                mJo.Call("loadVideoAd");
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                LoadVideoAd_iOS();
            }
        }

        public bool IsVideoAdReady() {
            if (Application.platform == RuntimePlatform.Android)
            {
                // Like the interstitial check, this asks the SDK through mJo on Android and
                // returns false on other platforms.
                return mJo.Call<bool>("isVideoAdReady");
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                return IsVideoAdReady_iOS();
            }

            return false;
        }

        public void ShowVideoAd() {
            Debug.Log("显示视频广告");
            if (Application.platform == RuntimePlatform.Android)
            {
                mJo.Call("showVideoAd");
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                ShowVideoAd_iOS();
            }
        }

        //ADXMI 接口
        //*********************************************************
        [System.Runtime.InteropServices.DllImport("__Internal")]  
        private static extern void Init_iOS();

        /// <summary>
        /// These are native functions linked into the iOS player binary through "__Internal". Each
        /// one is called only from an IPhonePlayer branch and matches an Android Java call above.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("__Internal")]
        private static extern void LoadInterstitialAd_iOS();

        [System.Runtime.InteropServices.DllImport("__Internal")]
        private static extern bool IsInterstitialAdReady_iOS();

        [System.Runtime.InteropServices.DllImport("__Internal")]
        private static extern void ShowInterstitialAd_iOS();

        [System.Runtime.InteropServices.DllImport("__Internal")]
        private static extern void LoadVideoAd_iOS();

        [System.Runtime.InteropServices.DllImport("__Internal")]
        private static extern bool IsVideoAdReady_iOS();

        [System.Runtime.InteropServices.DllImport("__Internal")]
        private static extern void ShowVideoAd_iOS();
    }
}
