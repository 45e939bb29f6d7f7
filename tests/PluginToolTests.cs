/*
 * Tests PluginTool, the singleton that forwards platform, analytics and share calls to an
 * IPluginTool implementation. Its event queue, its logging and the PlatformSysInfo values read
 * through it are tested as well. RecordingPluginTool stands in as the implementation: a
 * DispatchProxy that records each call and returns answers looked up by method name. Every test
 * starts from FreshPluginTool, which clears the singleton instance, and the assembly-wide
 * attribute keeps the tests from running in parallel because they share this static state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityPlugin.Export;
using Xunit;

// PluginTool, Logger, PlatformSysInfo, AdManager and PlayerPrefs are process-wide state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// An IPluginTool that records each call as "Name/argument count" and answers from a table.
    /// </summary>
    public class RecordingPluginTool : DispatchProxy
    {
        /// <summary>
        /// Each entry is "Name/argument count:arguments joined by commas". A null argument joins as
        /// empty text, so UmengEvent("e3", null, 5) records "UmengEvent/3:e3,,5".
        /// </summary>
        public List<string> Calls = new List<string>();
        public Dictionary<string, object> Answers = new Dictionary<string, object>();

        /// <summary>
        /// DispatchProxy.Create returns one object that is both the interface and this proxy class.
        /// Casting it through object hands the test the recorder, while PluginTool receives the
        /// interface.
        /// </summary>
        public static IPluginTool Create(out RecordingPluginTool recorder, bool bInitAnswer = true)
        {
            IPluginTool tool = DispatchProxy.Create<IPluginTool, RecordingPluginTool>();
            recorder = (RecordingPluginTool)(object)tool;
            // Init is answered before PluginTool sees the proxy, because PluginTool.Init returns
            // what the implementation's Init returns.
            recorder.Answers["Init"] = bInitAnswer;
            return tool;
        }

        protected override object Invoke(MethodInfo targetMethod, object[] args)
        {
            Calls.Add(targetMethod.Name + "/" + args.Length + ":" + string.Join(",", args));
            object answer;
            // Answers are looked up by method name only, so all overloads of one method share an
            // answer. A method with no entry returns null.
            return Answers.TryGetValue(targetMethod.Name, out answer) ? answer : null;
        }
    }

    public class RecordingLog : Utility.Export.IXLog
    {
        public List<string> Lines = new List<string>();
        /// <summary>
        /// Each line is prefixed with its level, so the tests can check which level a message was
        /// written at.
        /// </summary>
        public void Debug(object message) { Lines.Add("debug " + message); }
        public void Error(object message) { Lines.Add("error " + message); }
        public void Fatal(object message) { Lines.Add("fatal " + message); }
    }

    public class PluginToolTests
    {
        /// <summary>
        /// A new PluginTool as at game start, reached through Singleton like any caller.
        /// </summary>
        private static PluginTool FreshPluginTool()
        {
            // Clearing the private static field makes Singleton build a new PluginTool, so calls
            // and implementations from earlier tests are not carried over.
            typeof(PluginTool).GetField("mInst", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            // The log is cleared as well, so messages go to the Unity console unless a test sets
            // its own log.
            PluginTool.Singleton.SetLog(null);
            return PluginTool.Singleton;
        }

        [Fact]
        public void PlatformCallsReachTheImplementationAfterInit()
        {
            PluginTool plugin = FreshPluginTool();
            RecordingPluginTool recorder;
            Assert.True(plugin.Init(RecordingPluginTool.Create(out recorder)));
            recorder.Answers["GetResPath"] = "/res";
            recorder.Answers["GetBundleId"] = "com.test";
            recorder.Answers["GetBundleVersion"] = "2.1.0";
            recorder.Answers["GetDeviceId"] = "device-7";
            recorder.Answers["FileExist"] = true;
            // OpenFile returns exactly the array from the table, which is compared below element
            // by element.
            recorder.Answers["OpenFile"] = new byte[] { 1, 2 };

            Assert.Equal("/res", plugin.GetResPath());
            Assert.Equal("com.test", plugin.GetBundleId());
            Assert.Equal("2.1.0", plugin.GetBundleVersion());
            Assert.Equal("device-7", plugin.GetDeviceId());
            Assert.True(plugin.FileExist("a.xml"));
            Assert.Equal(new byte[] { 1, 2 }, plugin.OpenFile("a.xml"));
            Assert.Contains("FileExist/1:a.xml", recorder.Calls);
            Assert.Contains("OpenFile/1:a.xml", recorder.Calls);
        }

        [Fact]
        public void BeforeInitCallsAnswerEmptyAndInitNullKeepsTheEarlierImplementation()
        {
            PluginTool plugin = FreshPluginTool();
            // Before any Init, the string getters return empty strings, FileExist returns false
            // and OpenFile returns null. Analytics calls do not throw.
            Assert.Equal(string.Empty, plugin.GetResPath());
            Assert.Equal(string.Empty, plugin.GetBundleId());
            Assert.Equal(string.Empty, plugin.GetBundleVersion());
            Assert.Equal(string.Empty, plugin.GetDeviceId());
            Assert.False(plugin.FileExist("a.xml"));
            Assert.Null(plugin.OpenFile("a.xml"));
            plugin.UmengEvent("ignored");
            Assert.False(plugin.Init(null));

            // The implementation's own Init answer comes back, and it is kept even when false.
            RecordingPluginTool recorder;
            // The recorder answers false to Init. PluginTool returns that false but keeps the
            // implementation: a later Init(null) returns false while GetBundleId still reaches the
            // recorder.
            Assert.False(plugin.Init(RecordingPluginTool.Create(out recorder, false)));
            recorder.Answers["GetBundleId"] = "com.kept";
            Assert.False(plugin.Init(null));
            Assert.Equal("com.kept", plugin.GetBundleId());
        }

        [Fact]
        public void AnalyticsAndShareCallsReachTheMatchingMember()
        {
            PluginTool plugin = FreshPluginTool();
            RecordingPluginTool recorder;
            plugin.Init(RecordingPluginTool.Create(out recorder));
            // The Init call from setup is cleared, so the list below holds only the calls made in
            // this test.
            recorder.Calls.Clear();

            plugin.BA("evt", null);
            plugin.UmengEvent("e1");
            plugin.UmengEvent("e2", null);
            plugin.UmengEvent("e3", null, 5);
            plugin.UmengEventBegin("span");
            plugin.UmengEventEnd("span");
            plugin.UmengStartLevel("L1");
            plugin.UmengFinishLevel("L1");
            plugin.UmengFailLevel("L2");
            plugin.UmengBuy("hammer", 2, 1.5);
            plugin.UmengUse("hammer", 1, 1.5);
            plugin.EventStream_ButtonClicked("b", "e");
            plugin.EventStream_Level_started(1, "m");
            plugin.EventStream_Level_played(1, 2, 3, 4, "m");
            plugin.EventStream_Level_played(1, 2, 3, "m");
            plugin.EventStream_Level_played(1, 2, "m");
            plugin.EventStream_Level_played(1, "m");
            plugin.EventStream_Funnel("f", 3);
            plugin.ShowSharePlatformList("shot.png");

            // Each overload is expected to reach the implementation member with the same number of
            // arguments, in call order. For example, EventStream_Level_played called with 4, 3 and
            // 2 arguments records those counts.
            Assert.Equal(new[]
            {
                "BA/2:evt,", "UmengEvent/1:e1", "UmengEvent/2:e2,", "UmengEvent/3:e3,,5",
                "UmengEventBegin/1:span", "UmengEventEnd/1:span", "UmengStartLevel/1:L1", "UmengFinishLevel/1:L1",
                "UmengFailLevel/1:L2", "UmengBuy/3:hammer,2,1.5", "UmengUse/3:hammer,1,1.5",
                "EventStream_ButtonClicked/2:b,e", "EventStream_Level_started/2:1,m", "EventStream_Level_played/5:1,2,3,4,m",
                "EventStream_Level_played/4:1,2,3,m", "EventStream_Level_played/3:1,2,m", "EventStream_Level_played/2:1,m",
                "EventStream_Funnel/2:f,3", "ShowSharePlatformList/1:shot.png",
            }, recorder.Calls);
        }

        [Fact]
        public void EventQueueHandsOutEventsInOrderThenFalse()
        {
            PluginTool plugin = FreshPluginTool();
            // PushEvent returns the event it queued. Param set afterwards is still seen on the
            // event that PopEvent hands back.
            plugin.PushEvent(EnumPluginEventType.ePluginEventType_Pay_Success).Param = "order-1";
            plugin.PushEvent(EnumPluginEventType.ePluginEventType_ShareFail).Param = "order-2";

            PluginEvent pluginEvent;
            Assert.True(plugin.PopEvent(out pluginEvent));
            Assert.Equal(EnumPluginEventType.ePluginEventType_Pay_Success, pluginEvent.Type);
            Assert.Equal("order-1", pluginEvent.Param);
            Assert.True(plugin.PopEvent(out pluginEvent));
            Assert.Equal(EnumPluginEventType.ePluginEventType_ShareFail, pluginEvent.Type);
            // On an empty queue PopEvent returns false and sets its out argument to null.
            Assert.False(plugin.PopEvent(out pluginEvent));
            Assert.Null(pluginEvent);
        }

        [Fact]
        public void LoggerWritesToTheExternalLogElseToTheUnityConsole()
        {
            PluginTool plugin = FreshPluginTool();
            RecordingLog log = new RecordingLog();
            plugin.SetLog(log);
            plugin.PushEvent(EnumPluginEventType.ePluginEventType_Login_Success);
            plugin.ShowSharePlatformList("shot.png");
            // With a log set, PushEvent writes a debug line naming the event type. A share call
            // with no implementation writes an error line.
            Assert.Equal(new[] { "debug PushEvent:ePluginEventType_Login_Success", "error null == m_pluginToolImpl" }, log.Lines);

            plugin.SetLog(null);
            // The console writers are swapped so the output can be captured, and they are restored
            // in finally so later tests write to the real streams.
            TextWriter oldOut = Console.Out, oldError = Console.Error;
            StringWriter output = new StringWriter(), error = new StringWriter();
            try
            {
                Console.SetOut(output);
                Console.SetError(error);
                plugin.PushEvent(EnumPluginEventType.ePluginEventType_Login_Fail);
                plugin.ShowSharePlatformList("shot.png");
            }
            finally
            {
                Console.SetOut(oldOut);
                Console.SetError(oldError);
            }
            // With no log, debug messages are expected on standard output and errors on standard
            // error.
            Assert.Contains("PushEvent:ePluginEventType_Login_Fail", output.ToString());
            Assert.Contains("null == m_pluginToolImpl", error.ToString());
            // After SetLog(null) the earlier log receives no more lines.
            Assert.Equal(2, log.Lines.Count);
        }

        [Fact]
        public void GetSysInfosReadsBundleFactsThroughPluginToolAndSettersOverride()
        {
            PluginTool plugin = FreshPluginTool();
            PlatformSysInfo.SetBuildConfiguration(null);
            // With the configuration cleared and sys info not yet read, the expected code is 'E'.
            Assert.Equal('E', PlatformSysInfo.GetBuildConfCode());

            RecordingPluginTool recorder;
            plugin.Init(RecordingPluginTool.Create(out recorder));
            recorder.Answers["GetBundleId"] = "com.info";
            recorder.Answers["GetBundleVersion"] = "3.0.1";
            // GetSysInfos reads the bundle id and version through PluginTool and sets the
            // configuration to release. In both cases here the code letter is the first letter of
            // the configuration name: 'r' for release, 'd' for debug.
            PlatformSysInfo.GetSysInfos();
            Assert.Equal('r', PlatformSysInfo.GetBuildConfCode());
            Assert.Equal("release", PlatformSysInfo.GetBuildConfiguration());
            Assert.Equal("com.info", PlatformSysInfo.GetBundleIdentifier());
            Assert.Equal("3.0.1", PlatformSysInfo.GetBundleVersion());

            // Values set directly replace the ones that GetSysInfos read.
            PlatformSysInfo.SetBuildConfiguration("debug");
            PlatformSysInfo.SetBundleIdentifier("com.other");
            PlatformSysInfo.SetBundleVersion("0.9");
            Assert.Equal('d', PlatformSysInfo.GetBuildConfCode());
            Assert.Equal("com.other", PlatformSysInfo.GetBundleIdentifier());
            Assert.Equal("0.9", PlatformSysInfo.GetBundleVersion());
        }
    }
}
