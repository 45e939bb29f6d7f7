/*
 * A console version of the host side the plugin calls. File calls read from one resource folder
 * given to the constructor, and the device id, bundle id and version are fixed strings. Every
 * share and analytics call only prints its name and arguments through Print, so a run shows which
 * host calls the plugin made. ConsoleLog is the log the example hands to the plugin; it writes
 * each level to standard output with its own prefix.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityPlugin.Export;

namespace Example
{
    /// <summary>
    /// The host's own platform part: files from one folder, a fixed bundle id and version, and
    /// analytics and share calls printed.
    /// </summary>
    class ExamplePluginTool : IPluginTool
    {
        /// <summary>
        /// The folder that every file path is resolved against, fixed for the object's life.
        /// </summary>
        private readonly string m_strResPath;

        public ExamplePluginTool(string strResPath)
        {
            m_strResPath = strResPath;
        }

        /// <summary>
        /// Nothing needs setting up, since the folder arrives in the constructor, so Init reports
        /// success.
        /// </summary>
        public bool Init() { return true; }
        /// <summary>
        /// Path.Combine returns srcPath unchanged when it is rooted, so an absolute path skips the
        /// resource folder.
        /// </summary>
        public bool FileExist(string srcPath) { return File.Exists(Path.Combine(m_strResPath, srcPath)); }
        /// <summary>
        /// Checking FileExist first makes a missing file return null instead of letting
        /// File.ReadAllBytes throw.
        /// </summary>
        public byte[] OpenFile(string srcPath) { return FileExist(srcPath) ? File.ReadAllBytes(Path.Combine(m_strResPath, srcPath)) : null; }
        /// <summary>
        /// Fixed values keep the example's output the same on every run.
        /// </summary>
        public string GetDeviceId() { return "example-device-1"; }
        public string GetResPath() { return m_strResPath; }
        public string GetBundleId() { return "com.example.host"; }
        public string GetBundleVersion() { return "1.0.0"; }
        public void ShowSharePlatformList(string strImagePath) { Print("share", strImagePath); }
        /// <summary>
        /// string.Join over a dictionary prints each pair as "[key, value]". For example, { level:
        /// 1 } prints BA(start, [level, 1]).
        /// </summary>
        public void BA(String evt, Dictionary<String, Object> param) { Print("BA", evt, string.Join(",", param)); }
        public void UmengEvent(String eventId) { Print("UmengEvent", eventId); }
        public void UmengEvent(String eventId, Dictionary<String, String> attributes) { Print("UmengEvent", eventId, string.Join(",", attributes)); }
        public void UmengEvent(String eventId, Dictionary<String, String> attributes, int value) { Print("UmengEvent", eventId, string.Join(",", attributes), value); }
        public void UmengEventBegin(String eventId) { Print("UmengEventBegin", eventId); }
        public void UmengEventEnd(String eventId) { Print("UmengEventEnd", eventId); }
        public void UmengStartLevel(String level) { Print("UmengStartLevel", level); }
        public void UmengFinishLevel(String level) { Print("UmengFinishLevel", level); }
        public void UmengFailLevel(String level) { Print("UmengFailLevel", level); }
        public void UmengBuy(String item, int amount, double price) { Print("UmengBuy", item, amount, price); }
        public void UmengUse(String item, int amount, double price) { Print("UmengUse", item, amount, price); }
        public void EventStream_ButtonClicked(String button_id, String element_id) { Print("ButtonClicked", button_id, element_id); }
        public void EventStream_Level_started(int level_mode, String map_id) { Print("Level_started", level_mode, map_id); }
        /// <summary>
        /// These overloads differ in which of steps, tries and duration they get; each prints only
        /// the arguments it receives.
        /// </summary>
        public void EventStream_Level_played(int level_mode, int easymode_step, int total_tries, int level_duration, String map_id) { Print("Level_played", level_mode, easymode_step, total_tries, level_duration, map_id); }
        public void EventStream_Level_played(int level_mode, int easymode_step, int total_tries, String map_id) { Print("Level_played", level_mode, easymode_step, total_tries, map_id); }
        public void EventStream_Level_played(int level_mode, int level_duration, String map_id) { Print("Level_played", level_mode, level_duration, map_id); }
        public void EventStream_Level_played(int level_mode, String map_id) { Print("Level_played", level_mode, map_id); }
        public void EventStream_Funnel(String name, int step) { Print("Funnel", name, step); }

        private static void Print(string strCall, params object[] args)
        {
            // Arguments are joined with ", ". For example, Print("Funnel", "tutorial", 3) writes "
            // [host] Funnel(tutorial, 3)".
            Console.WriteLine("  [host] " + strCall + "(" + string.Join(", ", args) + ")");
        }
    }

    /// <summary>
    /// The host's log, handed to the plugin through SetLog.
    /// </summary>
    class ConsoleLog : Utility.Export.IXLog
    {
        /// <summary>
        /// The three levels differ only in prefix, and all go to standard output rather than the
        /// error stream.
        /// </summary>
        public void Debug(object message) { Console.WriteLine("  [log] " + message); }
        public void Error(object message) { Console.WriteLine("  [log error] " + message); }
        public void Fatal(object message) { Console.WriteLine("  [log fatal] " + message); }
    }
}
