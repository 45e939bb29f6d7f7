using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityPlugin.Export;

namespace Example
{
    class Program
    {
        static void Main()
        {
            RunPlugin();
        }

        /// <summary>
        /// Calls the plugin as the game does: log, Init, platform facts, files, analytics, events.
        /// </summary>
        static void RunPlugin()
        {
            Console.WriteLine("== plugin");
            PluginTool plugin = PluginTool.Singleton;
            plugin.SetLog(new ConsoleLog());
            Console.WriteLine("Init(null): " + plugin.Init(null));

            string strResPath = Path.Combine(Path.GetTempPath(), "example-res");
            Directory.CreateDirectory(strResPath);
            File.WriteAllText(Path.Combine(strResPath, "filelist.xml"), "<files/>");
            Console.WriteLine("Init(impl): " + plugin.Init(new ExamplePluginTool(strResPath)));

            PlatformSysInfo.GetSysInfos();
            Console.WriteLine("bundle id: " + PlatformSysInfo.GetBundleIdentifier() + ", version: " + PlatformSysInfo.GetBundleVersion() + ", build conf code: " + PlatformSysInfo.GetBuildConfCode());
            Console.WriteLine("res path: " + plugin.GetResPath());
            Console.WriteLine("FileExist(filelist.xml): " + plugin.FileExist("filelist.xml") + ", OpenFile: " + Encoding.UTF8.GetString(plugin.OpenFile("filelist.xml")));
            Console.WriteLine("FileExist(missing.xml): " + plugin.FileExist("missing.xml") + ", OpenFile is null: " + (plugin.OpenFile("missing.xml") == null));
            Console.WriteLine("device id: " + plugin.GetDeviceId());

            plugin.BA("start", new Dictionary<string, object> { { "level", 1 } });
            plugin.UmengEvent("open", new Dictionary<string, string> { { "from", "menu" } }, 2);
            plugin.UmengStartLevel("level-1");
            plugin.UmengBuy("hammer", 1, 0.99);
            plugin.EventStream_Level_played(1, 30, "map-1");
            plugin.EventStream_Funnel("tutorial", 3);
            plugin.ShowSharePlatformList("shot.png");

            plugin.PushEvent(EnumPluginEventType.ePluginEventType_ShareSuccess).Param = "wechat";
            plugin.PushEvent(EnumPluginEventType.ePluginEventType_ViewRewardAdSuccess).Param = "video";
            PluginEvent pluginEvent;
            while (plugin.PopEvent(out pluginEvent))
            {
                Console.WriteLine("PopEvent: " + pluginEvent.Type + " " + pluginEvent.Param);
            }
            Console.WriteLine("PopEvent on empty queue: " + plugin.PopEvent(out pluginEvent));
        }
    }
}
