using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Client;
using Client.Ad;
using Client.Logic;
using Client.Logic.GameMode;
using Client.UI;
using UILib.Export;
using UnityEngine;
using UnityPlugin.Export;

namespace Example
{
    class Program
    {
        static void Main()
        {
            // The plugin runs first, and its output ends before the client's begins.
            RunPlugin();
            RunClient();
        }

        /// <summary>
        /// Plays Unity for the client: the device's platform, the start object, and a player's taps.
        /// </summary>
        static void RunClient()
        {
            Console.WriteLine("== client on Android");
            // Set before GameMain exists, so everything the client reads during start-up sees
            // Android.
            Application.platform = RuntimePlatform.Android;
            new GameObject("GameMain").AddComponent<GameMain>();
            AdManager ads = AdManager.singleton;

            // Starting at 3, below the cap of 5, lets a granted watch show as 4.
            EnergyManager.singleton.CurrentEnergy = 3;
            // The first SetVisible(true) creates uiBehaviour and registers the buttons; before it,
            // uiBehaviour is null and Tap would fail.
            DlgBuyEnergy.singleton.SetVisible(true);
            Tap(DlgBuyEnergy.singleton.uiBehaviour.m_Button_WatchAd);
            Console.WriteLine("energy after watching the ad: " + EnergyManager.singleton.CurrentEnergy);
            // The second tap goes through CanPlayAd again; the printed energy shows whether a
            // second watch was granted.
            Tap(DlgBuyEnergy.singleton.uiBehaviour.m_Button_WatchAd);
            Console.WriteLine("energy after a second tap in cooldown: " + EnergyManager.singleton.CurrentEnergy);

            DlgBuyGold.singleton.SetVisible(true);
            DlgBuyGoldBehaviour goldShop = DlgBuyGold.singleton.uiBehaviour;
            // Read before the tap, these labels hold what OnShow wrote. Read again after it, they
            // show the refresh that OnWatchOverBuyHoneyGoldAd does while the dialog is visible.
            Console.WriteLine("gold shop: watches left " + goldShop.m_Label_WatchTimes.GetText() + ", cooldown " + goldShop.m_Label_Countdown.GetText());
            Tap(goldShop.m_Button_GetItForFree);
            Console.WriteLine("gold " + GoldManager.singleton.CurrentGold + "; gold shop: watches left " + goldShop.m_Label_WatchTimes.GetText() + ", cooldown " + goldShop.m_Label_Countdown.GetText());

            GameModeStepLimit stepLimit = GameModeStepLimit.Singleton;
            // From 2 steps, a completed add-step watch through OnWatchOverAddStepAd prints 2 + 5 =
            // 7 steps and WatchAdCount 1.
            stepLimit.StepsLeft = 2;
            ads.PlayAddStepAd();
            Console.WriteLine("AddStep: steps left " + stepLimit.StepsLeft + ", WatchAdCount " + stepLimit.WatchAdCount);
            ads.PlayMapInteractionAd();
            Console.WriteLine("MapInteraction: gold " + GoldManager.singleton.CurrentGold);
            // WinGold is set and the dialog shown first. The multiple ad pays WinGold again, 40
            // more, and the later restart ad hides this dialog, whose visibility is printed.
            DlgGameOver.singleton.WinGold = 40;
            DlgGameOver.singleton.SetVisible(true);
            ads.PlayClassicMultipleAd();
            Console.WriteLine("ClassicMultiple (won 40): gold " + GoldManager.singleton.CurrentGold);
            // OnWatchOverAdventureMultipleAd pays this WinGold again, 60 more.
            DlgStepLimitVictory.singleton.WinGold = 60;
            ads.PlayAdventureMultipleAd();
            Console.WriteLine("AdventureMultiple (won 60): gold " + GoldManager.singleton.CurrentGold);
            ads.PlayLoginFreeGoldAd();
            Console.WriteLine("LoginFreeGold: gold " + GoldManager.singleton.CurrentGold);
            // ExtraItemCount starts at 0, so one watch prints 1.
            ads.PlayAddOneItemAd();
            Console.WriteLine("AddOneItem: extra items " + DlgController.singleton.ExtraItemCount);
            ads.PlayClassicRestartAd();
            Console.WriteLine("ClassicRestart: game-over dialog visible " + DlgGameOver.singleton.IsVisible());
            // OnWatchOverDuringAdventureAd resets to 20 steps and WatchAdCount 0, whatever the
            // earlier ads added.
            ads.PlayDuringAdventureAd();
            Console.WriteLine("DuringAdventure: next round, steps left " + stepLimit.StepsLeft + ", WatchAdCount " + stepLimit.WatchAdCount);

            Console.WriteLine("== client on the Windows editor (no ad network)");
            // Only the platform changes; AdManager and the dialogs keep their state from the
            // Android run.
            Application.platform = RuntimePlatform.WindowsEditor;
            ads.PlayAddStepAd();
            // The tip's content label is read back to show what the add-step call left there.
            // DlgTip.uiBehaviour stays null unless something showed the tip.
            Console.WriteLine("tip: " + DlgTip.singleton.uiBehaviour.m_Label_Content.GetText());
        }

        /// <summary>
        /// A tap, as the UI's input sends it.
        /// </summary>
        static void Tap(IXUIButton button)
        {
            ((Component)button).gameObject.SendMessage("OnClick", null);
        }

        /// <summary>
        /// Calls the plugin as the game does: log, Init, platform facts, files, analytics, events.
        /// </summary>
        static void RunPlugin()
        {
            Console.WriteLine("== plugin");
            PluginTool plugin = PluginTool.Singleton;
            plugin.SetLog(new ConsoleLog());
            // Init is tried with null first, and its result is printed before a real host is
            // given.
            Console.WriteLine("Init(null): " + plugin.Init(null));

            // The folder and filelist.xml are written before Init with the host implementation, so
            // the file calls below find the file.
            string strResPath = Path.Combine(Path.GetTempPath(), "example-res");
            Directory.CreateDirectory(strResPath);
            File.WriteAllText(Path.Combine(strResPath, "filelist.xml"), "<files/>");
            Console.WriteLine("Init(impl): " + plugin.Init(new ExamplePluginTool(strResPath)));

            PlatformSysInfo.GetSysInfos();
            Console.WriteLine("bundle id: " + PlatformSysInfo.GetBundleIdentifier() + ", version: " + PlatformSysInfo.GetBundleVersion() + ", build conf code: " + PlatformSysInfo.GetBuildConfCode());
            Console.WriteLine("res path: " + plugin.GetResPath());
            // File.WriteAllText writes UTF-8 by default, so decoding the bytes as UTF-8 gives back
            // "<files/>".
            Console.WriteLine("FileExist(filelist.xml): " + plugin.FileExist("filelist.xml") + ", OpenFile: " + Encoding.UTF8.GetString(plugin.OpenFile("filelist.xml")));
            // ExamplePluginTool's OpenFile returns null for a file that does not exist.
            Console.WriteLine("FileExist(missing.xml): " + plugin.FileExist("missing.xml") + ", OpenFile is null: " + (plugin.OpenFile("missing.xml") == null));
            Console.WriteLine("device id: " + plugin.GetDeviceId());

            // Each analytics and share call is made once; the host's "[host]" lines show which of
            // them reach ExamplePluginTool.
            plugin.BA("start", new Dictionary<string, object> { { "level", 1 } });
            plugin.UmengEvent("open", new Dictionary<string, string> { { "from", "menu" } }, 2);
            plugin.UmengStartLevel("level-1");
            plugin.UmengBuy("hammer", 1, 0.99);
            plugin.EventStream_Level_played(1, 30, "map-1");
            plugin.EventStream_Funnel("tutorial", 3);
            plugin.ShowSharePlatformList("shot.png");

            // PushEvent returns the queued event, and its Param is filled in afterwards.
            plugin.PushEvent(EnumPluginEventType.ePluginEventType_ShareSuccess).Param = "wechat";
            plugin.PushEvent(EnumPluginEventType.ePluginEventType_ViewRewardAdSuccess).Param = "video";
            PluginEvent pluginEvent;
            // Pops until PopEvent returns false, printing each event's type and param.
            while (plugin.PopEvent(out pluginEvent))
            {
                Console.WriteLine("PopEvent: " + pluginEvent.Type + " " + pluginEvent.Param);
            }
            // One more PopEvent on the drained queue prints the result it gives when empty.
            Console.WriteLine("PopEvent on empty queue: " + plugin.PopEvent(out pluginEvent));
        }
    }
}
